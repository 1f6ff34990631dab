/*
 * A Label whose NumberType moves through five display formats, one step each time its mouse-up
 * handler runs. The meaning of each value is given in the property's own comment.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LineSetting.Ext
{
    /// <summary>
    /// NumberLabel.xaml 的交互逻辑
    /// </summary>
    public partial class NumberLabel : Label
    {
        public NumberLabel()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// 0: _/_ | 1: 01/12 | 2: 1/12 | 3: 01/1 | 4: 1/1
        /// </summary>
        public static readonly DependencyProperty NumberTypeProperty =
            DependencyProperty.Register("NumberType",
                typeof(int),
                typeof(NumberLabel),
                new PropertyMetadata(0));
        
        /// <summary>
        /// 0: _/_ | 1: 01/12 | 2: 1/12 | 3: 01/1 | 4: 1/1
        /// </summary>
        public int NumberType
        {
            get => (int)GetValue(NumberTypeProperty);
            set => SetValue(NumberTypeProperty, value);
        }
        
        /// <summary>
        /// Steps 0→1→2→3→4 and wraps 4 back to 0; a value outside 0–4 matches no case and stays as
        /// it is. Both parameters default to null, so the method can also be called with no
        /// arguments.
        /// </summary>
        private void Label_MouseUp(object sender = null, MouseButtonEventArgs e = null)
        {
            switch (NumberType)
            {
                case 0:
                    NumberType = 1;
                    break;
                case 1:
                    NumberType = 2;
                    break;
                case 2:
                    NumberType = 3;
                    break;
                case 3:
                    NumberType = 4;
                    break;
                case 4:
                    NumberType = 0;
                    break;
            }
        }
    }
}
