/*
 * Code-behind for a WPF window; the constructor only loads the layout declared in XAML via
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views
{
    /// <summary>
    /// ServiceProviderPayDetail.xaml 的交互逻辑
    /// </summary>
    public partial class ServiceProviderPayDetail : Window
    {
        public ServiceProviderPayDetail()
        {
            InitializeComponent();
        }
    }
}
