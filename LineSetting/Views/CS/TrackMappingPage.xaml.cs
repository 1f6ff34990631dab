/*
 * Code-behind for a WPF page; its constructor only loads the page's XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views.CS
{
    /// <summary>
    /// TrackMappingPage.xaml 的交互逻辑
    /// </summary>
    public partial class TrackMappingPage : Page
    {
        public TrackMappingPage()
        {
            InitializeComponent();
        }
    }
}
