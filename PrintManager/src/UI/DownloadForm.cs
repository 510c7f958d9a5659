/*
 * Downloads the photos of a queued set of orders on a BackgroundWorker and shows the progress.
 * Callers clear and fill the order list, set the target directory, call SetControns to reset the
 * counters and the total, then call StartDownload. The worker creates one folder per order and one
 * per product under the target directory, saves each photo as a JPEG and reports progress. The
 * UI-thread handler updates the labels, the bar and one list row per order. When every photo
 * succeeded the form closes itself after a short pause; otherwise Redownload repeats the run,
 * skipping files already on disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;
using static LorleMex.Logger;
using AirComponent;

namespace Print.Manager.UI
{
    public partial class DownloadForm : Form
    {
        /// <summary>
        /// Total photos across all queued orders, summed in SetControns; it is the divisor of every
        /// percentage shown.
        /// </summary>
        private int allImageCount;
        /// <summary>
        /// Photos handled so far, successful or not, so it equals the sum of the next two counters;
        /// the worker increments these fields and ProgressChanged reads them on the UI thread.
        /// </summary>
        private int downloadingCount;
        private int downloadCorrectlyCount;
        private int downloadErrorCount;
        private string downloadDirectory;
        /// <summary>
        /// Set true by SetControns and cleared by the first failed photo; at completion it decides
        /// whether the form closes itself.
        /// </summary>
        private bool downloadFlag=false;
        /// <summary>
        /// Orders for the next run; the worker enumerates this same list, so it must not be changed
        /// while a run is in progress.
        /// </summary>
        private List<Order> downloadOrderList=new List<Order> ();

        public DownloadForm()
        {
            InitializeComponent();
            this.downloadingCount = 0;  
            this.downloadCorrectlyCount = 0;
            this.downloadErrorCount = 0;
        }
        /// <summary>
        /// 下载前清理清单，下载专用
        /// </summary>
        public void ClearDownloadList()
        {
            if (downloadOrderList.Count > 0)
            {
                downloadOrderList.Clear();
            }
        }
        /// <summary>
        /// 增加订单，下载部分使用
        /// </summary>
        /// <param name="o"></param>
        public void AddOrder(Order o)
        {
            this.downloadOrderList.Add(o);
        }
        /// <summary>
        /// 用来设置控件的值
        /// </summary>
        public void SetControns()
        {
            downloadFlag = true;
            this.allImageCount = 0;
            this.progressNumberLabel.Text = "0%";
            // The total must be set before StartDownload, since each progress report divides by
            // it.
            foreach (var order in this.downloadOrderList)
            {
                this.allImageCount += order.OrderItems.Count;
            }
            this.downloadingCount = 0;
            this.downloadCorrectlyCount = 0;
            this.downloadErrorCount = 0;
            this.downloadingCountLabel.Text = downloadingCount.ToString();
            this.allImageCountLabel.Text = allImageCount.ToString();
            this.downloadingCountLabel.Text = downloadingCount.ToString();
            this.downloadCorrectlyCountLabel.Text = downloadCorrectlyCount.ToString();
            this.downloadErrorCountLabel.Text = downloadErrorCount.ToString();
        }

        /// <summary>
        /// 设置下载文件的目录
        /// </summary>
        /// <param name="downloadDirectory"></param>
        public void SetDownloadDirectory(string downloadDirectory)
        {
            this.downloadDirectory = downloadDirectory;
        }
        /// <summary>
        /// 开始下载，后台异步下载
        /// </summary>
        public void StartDownload()
        {
            this.redownloaducButton.Enabled = false;
            this.downloadImageBackgroundWorker.RunWorkerAsync(this.downloadOrderList);
        }
        /// <summary>
        /// 后台异步下载过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadImageBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            var orderList = (List<Order>)e.Argument;
            // The root that every created folder must stay inside. Paths are built by plain
            // concatenation, so downloadDirectory is expected to end with a separator: with D:\dl\
            // the root is D:\dl, and order 42 gets D:\dl\ plus the fixed prefix and 42.
            var downloadRoot = Path.GetDirectoryName(Path.GetFullPath(downloadDirectory + "Caltalix_"));

            //遍历文件夹
            foreach (var order in orderList)
            {
                var orderDirectoy = downloadDirectory + "Caltalix_" + order.OrderID + "\\";
                // An order ID that leads outside the root leaves its folder uncreated, and every
                // photo of that order is then counted as an error.
                bool orderDirectoryInside = IsWithinDirectory(downloadRoot, orderDirectoy);
                if (orderDirectoryInside && !Directory.Exists(orderDirectoy))
                {
                    Directory.CreateDirectory(orderDirectoy);
                }
                int orderDownloadErrorCount = 0;
                int orderDownloadCorrectCount = 0;

                //遍历图片
                foreach (var orderItem in order.OrderItems)
                {
                    // Close asks the worker to stop: it ends before the next photo.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    var orderItemDirectory = orderDirectoy + orderItem.ProductName + "\\";
                    // The product folder must lie inside the order folder, so a product name that
                    // climbs with .. or is a rooted path is refused.
                    bool itemDirectoryInside = orderDirectoryInside && IsWithinDirectory(orderDirectoy, orderItemDirectory);
                    if (itemDirectoryInside && !Directory.Exists(orderItemDirectory))
                    {
                        Directory.CreateDirectory(orderItemDirectory);
                    }
                    // Both outcomes advance downloadingCount and send an "Order" report whose
                    // percentage slot carries that count, not a percentage.
                    if (!itemDirectoryInside || !DownloadImage(orderItemDirectory, orderItem.ID + ".jpg", orderItem.NormalHttpFilePath))
                    {
                        ++downloadErrorCount;
                        ++orderDownloadErrorCount;
                        ++downloadingCount;
                        // One failure is enough to keep the form open at the end.
                        downloadFlag = false;
                        //这里参数两个比较有用
                        worker.ReportProgress(downloadingCount, "Order");
                    }
                    else
                    {
                        ++downloadCorrectlyCount;
                        ++downloadingCount;
                        ++orderDownloadCorrectCount;
                        worker.ReportProgress(downloadingCount, "Order");
                    }
                }
                // After the order's photos, one row of ID, successes and errors is sent; passing
                // the array as the state routes it to the list branch of ProgressChanged.
                string[] statusArray = new string[3];
                statusArray[0] = order.OrderID;
                statusArray[1] = orderDownloadCorrectCount.ToString();
                statusArray[2] = orderDownloadErrorCount.ToString();
                worker.ReportProgress(orderDownloadErrorCount, statusArray);//数组
            }
        }

        /// <summary>
        /// 异步任务改变的时候，要改变进度条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadImageBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Dispatches on the state's text: a string array turns into its type name, so
            // per-order rows fall through to the last branch.
            if (e.UserState.ToString() == "All")
            {
                this.allImageCountLabel.Text = e.ProgressPercentage.ToString();
            }
            else if (e.UserState.ToString() == "Order")
            {
                // Turns the processed count into a whole percent by integer division: 3 of 8
                // photos gives 300 / 8 = 37%. The counter labels read the shared fields directly
                // rather than values carried by the report.
                int progressValue = e.ProgressPercentage * 100 / allImageCount;
                progressNumberLabel.Text = progressValue.ToString() + "%";
                downloadProgressBar.Value = progressValue; 
                downloadErrorCountLabel.Text = downloadErrorCount.ToString();
                downloadCorrectlyCountLabel.Text = downloadCorrectlyCount.ToString();
                downloadingCountLabel.Text = downloadingCount.ToString();
            }
            else
            {
                string[] statusArray = e.UserState as string[];
                ListViewItem lv = new ListViewItem();
                lv.Text = statusArray[0];
                lv.SubItems.Add(statusArray[1]);
                lv.SubItems.Add(statusArray[2]);
                this.downloadStatusListView.Items.Add(lv);
            }
        }

        /// <summary>
        /// 根据URL获取图片信息
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Image getUrlImage1(string url)
        {
            // These protocol options are process-wide, so they apply to every later request in the
            // application.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            HttpWebRequest request = null;
            if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
            {
                // For https the global callback accepts the server certificate only when
                // validation found no errors, and the request is sent as HTTP/1.0.
                ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);
                request = WebRequest.Create(url) as HttpWebRequest;
                request.ProtocolVersion = HttpVersion.Version10;
            }
            else
            { 
                request= WebRequest.Create(url) as HttpWebRequest;
            }
            request.Method = "GET";
            // The photo is read into memory, which the image keeps, so the response is closed and
            // its connection freed.
            using (HttpWebResponse response = request.GetResponse() as HttpWebResponse)
            using (Stream stream = response.GetResponseStream())
            {
                MemoryStream memory = new MemoryStream();
                stream.CopyTo(memory);
                return Image.FromStream(memory);
            }
        }
        /// <summary>
        /// Returns true only when the policy check reported no error of any kind.
        /// </summary>
        private static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            if (errors == System.Net.Security.SslPolicyErrors.None)
            {
                return true;
            }
            return false;
        } 
        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="orderItemDirectory"></param>
        /// <param name="fileName"></param>
        /// <param name="url"></param>
        /// <returns></returns>
        private bool DownloadImage(string orderItemDirectory, string fileName, string url)
        {
            try
            {
                // The file name comes from the item ID, so it is checked to stay inside the
                // product folder.
                if (!IsWithinDirectory(orderItemDirectory, orderItemDirectory + fileName))
                {
                    return false;
                }
                // An existing file counts as success without any download, which is why Redownload
                // fetches only what is missing.
                if (!File.Exists(orderItemDirectory + fileName))
                {
                    // The photo is decoded and re-encoded as JPEG, so a response that is not a
                    // readable image throws and lands in the catch.
                    using (var image = getUrlImage1(url))
                    {
                        image.Save(Path.GetFullPath(orderItemDirectory + fileName), ImageFormat.Jpeg);
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any failure, whether network, decoding or disk, is logged and returned as false
                // rather than thrown to the worker.
                Log.Error("", e);
                return false;
            }
        }

        /// <summary>
        /// Resolves both paths to full form and tests for a prefix. The separator appended to the
        /// base keeps D:\dl from matching D:\dl2\x. An empty base means the current directory, and
        /// the comparison ignores case.
        /// </summary>
        private static bool IsWithinDirectory(string baseDirectory, string path)
        {
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 异步任务结束的时候要种第一个关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void downloadImageBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a run without failures closes the form. It waits 2.5 seconds while pumping
            // messages, so the final counts stay visible and the window stays responsive, and then
            // it closes.
            if (this.downloadFlag == true)
            {
                //关闭
                int lastTick = Environment.TickCount;
                while (Math.Abs(Environment.TickCount - lastTick) < 2500)//等待2.5秒
                {
                    Application.DoEvents();
                }
                this.Close();
            }
             
                // The button disabled in StartDownload is enabled again whatever the outcome,
                // including a cancelled run.
                this.redownloaducButton.Enabled = true;
          
        }

        private void downloadTitle_OnClose(object sender, EventArgs e)
        {
            Close();
        }

        private void redownloaducButton_OnClick(object sender, EventArgs e)
        {
            //重新下载
            this.SetControns();
            // Counters and the percentage are reset before the restart; the list rows from earlier
            // runs remain.
            this.StartDownload();
        }

        private void btnClose_OnClick(object sender, EventArgs e)
        {
            // Cancellation is requested only while a run is active, and the form closes without
            // waiting for the worker to stop.
            if (this.downloadImageBackgroundWorker.IsBusy)
            {
                this.downloadImageBackgroundWorker.CancelAsync();
            }
            this.Close();
        }
    }
}
