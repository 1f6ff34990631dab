/*
 * Code-behind for a WPF window whose constructor only loads the XAML-defined layout via
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views
{
    /// <summary>
    /// OrderProblemUpdateWindow.xaml 的交互逻辑
    /// </summary>
    public partial class OrderProblemUpdateWindow : Window
    {
        public OrderProblemUpdateWindow()
        {
            InitializeComponent();
        }
    }
}
