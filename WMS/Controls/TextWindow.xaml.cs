/*
 * Window showing a block of text. Text reads and writes the text element directly and keeps no
 * copy of its own, so it relies on InitializeComponent having run in the constructor.
 */
namespace Controls {
    using System.Windows;
    
    /// <summary>
    /// 显示一段只读文本的窗口
    /// </summary>
    public partial class TextWindow : Window {
        
        public TextWindow() {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Text
        /// </summary>
        public string Text {
            get {
                return this.text.Text;
            }
            set {
                this.text.Text = value;
            }
        }
    }
}
