/*
 * Holds one DataGridSelectionUnit for grids to bind to, starting at FullRow. Setting Value raises
 * PropertyChanged every time, so bound grids pick up the new selection unit.
 */
namespace Core.Utils {
    using System.ComponentModel;
    using System.Windows.Controls;
    
    /// <summary>
    /// 表格的选择单位（资源 SelectionUnit），表格绑定到 Value
    /// </summary>
    public class SelectionUnitViewModel : INotifyPropertyChanged {
        
        private DataGridSelectionUnit value = DataGridSelectionUnit.FullRow;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public DataGridSelectionUnit Value {
            get {
                return this.value;
            }
            set {
                this.value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }
    }
}
