/*
 * Code-behind for a WPF window; the constructor only loads its XAML-defined layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace LineSetting.Views.CS
{
    /// <summary>
    /// TrackSettingInputWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TrackSettingInputWindow : Window
    {
        public TrackSettingInputWindow()
        {
            InitializeComponent();
        }
    }
}
