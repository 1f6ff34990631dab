/*
 * Code-behind for a WPF window; construction only loads the layout declared in its XAML through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views
{
    /// <summary>
    /// ReplenishmentDetailOfWlmsWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ReplenishmentDetailOfWlmsWindow : Window
    {
        public ReplenishmentDetailOfWlmsWindow()
        {
            InitializeComponent();
        }
    }
}
