/*
 * Handles mouse events for a detail window. Double-clicking an image shows it in a modal
 * ImageWindow. Double-clicking a list entry hands that entry's DataRowView to the
 * OrderProblemDetailViewModel held in DataContext, then runs either the describe or the feedback
 * download command.
 */
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LineSetting.Views.WIN;

namespace LineSetting.Views
{
    /// <summary>
    /// OrderProblemDetailWindows.xaml 的交互逻辑
    /// </summary>
    public partial class OrderProblemDetailWindows : Window
    {
        public OrderProblemDetailWindows()
        {
            InitializeComponent();
        }
        private void ImageClick(object sender, MouseButtonEventArgs e)
        {
            // ClickCount above one means a double or faster click, so single clicks are ignored.
            if (e.ClickCount > 1)
            {
                ImageWindow window = new ImageWindow();
                // The clicked Image's Source is passed to the viewer, and ShowDialog blocks until
                // that viewer closes.
                window.Source = ((System.Windows.Controls.Image)sender).Source;
                window.ShowDialog();
            }
        }

        private void TextBox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
        }

        private void ListBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {

        }

        private void ListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The selected row is set on the view model before the command runs, because the
            // download reads it from RowDescribe.
            var item = (sender as ListBox).SelectedItem as DataRowView;
            var vm = DataContext as ViewModels.OrderProblemDetailViewModel;
            vm.RowDescribe = item;
            vm.DownloadDescribeCommand.Execute();
        }

        private void ListBox_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            // Mirrors the describe handler: RowFeeBack is set before DownloadFeeBackCommand
            // executes.
            var item = (sender as ListBox).SelectedItem as DataRowView;
            var vm = DataContext as ViewModels.OrderProblemDetailViewModel;
            vm.RowFeeBack = item;
            vm.DownloadFeeBackCommand.Execute();
        }
    }
}
