/*
 * Backs a problem-detail view with two attachment lists, each paired with a selected-row property
 * and a download command. Both commands share one static Download routine. It asks for a save
 * path, prefilled from the row's NAME column, and then fetches the row's URL into that file.
 */
using System.Data;
using System.Net;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Win32;

namespace LineSetting.ViewModels
{
    /// <summary>
    /// 问题件详情：问题描述与反馈的附件（行含 NAME、URL），双击一行时下载该附件
    /// </summary>
    public class OrderProblemDetailViewModel
    {
        public OrderProblemDetailViewModel()
        {
            // The lambdas read RowDescribe and RowFeeBack when the command runs, not when it is
            // built, so each download follows whichever row is selected at that moment.
            DownloadDescribeCommand = new DelegateCommand(() => Download(RowDescribe));
            DownloadFeeBackCommand = new DelegateCommand(() => Download(RowFeeBack));
        }

        /// <summary>
        /// 问题描述的附件
        /// </summary>
        public DataView DescribeList { get; set; }

        /// <summary>
        /// 反馈的附件
        /// </summary>
        public DataView FeeBackList { get; set; }

        public DataRowView RowDescribe { get; set; }

        public DataRowView RowFeeBack { get; set; }

        public DelegateCommand DownloadDescribeCommand { get; }

        public DelegateCommand DownloadFeeBackCommand { get; }

        /// <summary>
        /// 把所选行的 URL 下载到用户选择的文件
        /// </summary>
        private static void Download(DataRowView row)
        {
            // A command can fire while no row is selected; returning here keeps the code from
            // indexing a null row.
            if (row == null)
            {
                return;
            }
            var dialog = new SaveFileDialog { FileName = System.Convert.ToString(row["NAME"]) };
            // ShowDialog returns a nullable bool, so cancelling or closing the dialog downloads
            // nothing.
            if (dialog.ShowDialog() == true)
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(System.Convert.ToString(row["URL"]), dialog.FileName);
                }
            }
        }
    }
}
