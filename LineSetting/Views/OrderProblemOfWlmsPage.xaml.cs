/*
 * Code-behind for a WPF page whose constructor only loads the XAML-defined layout via
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views
{
    /// <summary>
    /// OrderProblemOfWlmsPage.xaml 的交互逻辑
    /// </summary>
    public partial class OrderProblemOfWlmsPage : Page
    {
        public OrderProblemOfWlmsPage()
        {
            InitializeComponent();
        }
    }
}
