/*
 * Code-behind for a WPF page; the constructor only loads its XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views
{
    /// <summary>
    /// OrderProblemPage.xaml 的交互逻辑
    /// </summary>
    public partial class OrderProblemPage : Page
    {
        public OrderProblemPage()
        {
            InitializeComponent();
        }
    }
}
