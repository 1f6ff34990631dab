/*
 * Holds one row's selection flag. Every set of IsSelected raises PropertyChanged, even when the
 * value is unchanged, so bindings to the row refresh.
 */
using System.ComponentModel;

namespace LineSetting.Models
{
    /// <summary>
    /// 可选中的行，DataGridExt 同步它的 IsSelected
    /// </summary>
    public class Selectable : INotifyPropertyChanged
    {
        private bool isSelected;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsSelected)));
            }
        }
    }
}
