/*
 * Code-behind for a WPF window whose constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views
{
    /// <summary>
    /// ReplenishmentDetailWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ReplenishmentDetailWindow : Window
    {
        public ReplenishmentDetailWindow()
        {
            InitializeComponent();
        }
    }
}
