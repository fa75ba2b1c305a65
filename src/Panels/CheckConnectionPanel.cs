/*
 * Runs a four-ping check of the provider's server from a button. A BackgroundWorker sends the
 * pings and appends each outcome, with a timestamp, to the ping log. Each line is reported back
 * through progress, so the text box is filled on the thread that owns it. The button stays
 * disabled until the worker completes, which keeps runs from overlapping.
 */
#region

using System;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;

#endregion

namespace Sybenex.Panels
{
    public partial class CheckConnectionPanel : UserControl
    {
        /// <summary>
        /// The provider's server that the check pings.
        /// </summary>
        internal static string Host = "www.isp-portal.example";

        public CheckConnectionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Pings the provider's server four times off the UI thread; each reply goes to the text
        /// box and, with the time, to Program.pingLogPath.
        /// </summary>
        public void checkButton_Click(object sender, EventArgs e)
        {
            textBox1.Clear();
            checkButton.Enabled = false;
            var backgroundWorker1 = new BackgroundWorker { WorkerReportsProgress = true };
            backgroundWorker1.DoWork += (o, args) =>
            {
                using (var ping = new Ping())
                    for (var n = 0; n < 4; n++)
                    {
                        string reply;
                        try
                        {
                            // Each ping waits at most 1000 ms; a timeout comes back as a reply
                            // carrying its status, not as an exception.
                            var r = ping.Send(Host, 1000);
                            reply = string.Format("Ответ от {0}: время={1} мс, статус={2}", r.Address, r.RoundtripTime, r.Status);
                        }
                        catch (Exception ex)
                        {
                            // A name that does not resolve arrives as a PingException wrapping the
                            // real cause, so the inner message is shown when there is one.
                            reply = string.Format("Ошибка при проверке {0}: {1}", Host, (ex.InnerException ?? ex).Message);
                        }
                        // The log line is written before progress is reported, so the file already
                        // holds a line by the time the text box shows it.
                        File.AppendAllText(Program.pingLogPath, string.Format("{0}: {1}\r\n", DateTime.Now, reply));
                        backgroundWorker1.ReportProgress(n, reply);
                    }
            };
            backgroundWorker1.ProgressChanged += (o, args) => textBox1.AppendText(args.UserState + Environment.NewLine);
            backgroundWorker1.RunWorkerCompleted += (o, args) => checkButton.Enabled = true;
            backgroundWorker1.RunWorkerAsync();
        }
    }
}
