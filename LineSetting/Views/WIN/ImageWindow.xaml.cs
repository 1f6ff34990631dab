/*
 * Window that shows one image. Source passes straight through to the image element, which exists
 * once the constructor has run, so it can be set before or after the window is shown.
 */
using System.Windows;
using System.Windows.Media;

namespace LineSetting.Views.WIN
{
    /// <summary>
    /// ImageWindow.xaml 的交互逻辑：显示一张图片
    /// </summary>
    public partial class ImageWindow : Window
    {
        public ImageWindow()
        {
            InitializeComponent();
        }

        public ImageSource Source
        {
            get => image.Source;
            set => image.Source = value;
        }
    }
}
