/*
 * Measures download speed. A background worker reads from a fixed portal port for 20 seconds,
 * while a one-second UI timer shows the running bit rate and how much of the 20 seconds has
 * passed. The worker and the timer share data only through the byte count and start time fields.
 */
#region

using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

#endregion

namespace Sybenex.Panels
{
    public partial class ConnectionQualityPanel : UserControl
    {
        /// <summary>
        /// Written by the worker thread and read by the timer on the UI thread; reset at the start
        /// of each run.
        /// </summary>
        long bytesReceived;
        DateTime startTime = DateTime.Now;

        public ConnectionQualityPanel()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // One run at a time: the runs share the byte count and the start time.
            button1.Enabled = false;
            var backgroundWorker1 = new BackgroundWorker();
            backgroundWorker1.DoWork += (o, args) =>
            {
                bytesReceived = 0;
                // Each read fills at most this 1 MiB buffer, and only the returned count is added,
                // not the buffer size.
                var buff = new byte[1048576];
                startTime = DateTime.Now;
                var fileReq = (HttpWebRequest) WebRequest.Create("http://www.isp-portal.example:4444/");
                using (var fileResp = (HttpWebResponse) fileReq.GetResponse())
                {
                    var responseStream = fileResp.GetResponseStream();
                    // Reading continues until 20 seconds have passed since startTime, the same
                    // span the timer treats as 100 percent.
                    if (responseStream != null)
                        while (DateTime.Now.Subtract(startTime).TotalMilliseconds < 20000)
                        {

                            bytesReceived += responseStream.Read(buff, 0, buff.Length);
                        }
                }
            };
            backgroundWorker1.RunWorkerAsync();
            // This Windows Forms timer ticks on the UI thread, so it may set the label and
            // progress bar directly.
            var tm = new Timer{Interval = 1000, Enabled = true};
            // Raised on the UI thread because the worker was started from it. An exception thrown
            // in DoWork, such as a failed request, arrives here as args.Error.
            backgroundWorker1.RunWorkerCompleted += (o, args) =>
            {
                button1.Enabled = true;
                // With no bytes received the timer below would wait for them for ever.
                if (bytesReceived == 0) tm.Stop();
                if (args.Error != null)
                {
                    label2.Text = args.Error.Message;
                    Program.AddToLog(string.Format("Ошибка при проверке скорости: {0}", args.Error.Message), "Error: ");
                }
            };

            tm.Tick += (o, args) =>
            {
                if (bytesReceived == 0) return;
                double t = DateTime.Now.Subtract(startTime).TotalMilliseconds;
                // Bytes per second times 8 gives bits per second. For example, 25,000,000 bytes
                // after 10 s is 20,000,000 bit/s, and 10000 / 20000 * 100 gives 50 percent.
                label2.Text = Form1.GetFileSizeAsStringBit((long)(bytesReceived/DateTime.Now.Subtract(startTime).TotalSeconds*8));
                var percent = (int)(t / 20000 * 100);
                // Past 20 seconds the timer stops and the bar is pinned at 100, since a
                // ProgressBar rejects values above its maximum.
                if (percent > 100)
                {
                    tm.Stop();
                    progressBar1.Value = 100;
                } else
                    progressBar1.Value = percent;
            };
        }
    }
}
