using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Sybenex.Components;
using Sybenex.Forms;

namespace Sybenex
{
    /// <summary>
    /// Главное окно монитора соединения
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// True only while exiting, so that no popup opens while the program closes.
        /// </summary>
        public bool NoShow;

        public NetworkInterface Ninterface;
        /// <summary>
        /// Byte counters of the last tick (the baseline) and the deltas of that tick.
        /// </summary>
        public long bytesReceived, bytesSent, oldReceived, oldTransmitted;

        /// <summary>
        /// Arguments: "Show" shows the window even when MinimizeOnStart is set, "Settings" opens
        /// it on the settings panel, "Pos=X:Y;;" places it at X:Y.
        /// </summary>
        public Form1(List<string> args)
        {
            // UpPanel's timer reads LowAnimation once, when it is created below.
            Program.LowAnimation = Convert.ToBoolean(Settings.GetSetting("LowAnimation"));
            InitializeComponent();
            Icon = notifyIcon1.Icon = Properties.Resources.icon;

            ShowPanel(args.Contains("Settings") ? (Control)settingsPanel : detailsPanel);
            var pos = args.Find(a => a.StartsWith("Pos="));
            if (pos != null)
            {
                var xy = pos.Substring(4).TrimEnd(';').Split(':');
                StartPosition = FormStartPosition.Manual;
                Location = new Point(int.Parse(xy[0]), int.Parse(xy[1]));
            }
            if (Convert.ToBoolean(Settings.GetSetting("MinimizeOnStart")) && !args.Contains("Show"))
                WindowState = FormWindowState.Minimized;

            if (settingsPanel.myComboBox1.SelectedItem != null)
                Ninterface = settingsPanel.GetInterface();
            if (Ninterface != null)
            {
                var ip4Statistics = Ninterface.GetIPv4Statistics();
                bytesReceived = ip4Statistics.BytesReceived;
                bytesSent = ip4Statistics.BytesSent;
            }
        }

        /// <summary>
        /// Bits per second as a short text: 999 gives "999 бит/с", 20000000 "20 Мбит/с".
        /// </summary>
        public static string GetFileSizeAsStringBit(long bitsPerSecond)
        {
            string[] units = { "бит/с", "Кбит/с", "Мбит/с", "Гбит/с" };
            double value = bitsPerSecond;
            var unit = 0;
            while (value >= 1000 && unit < units.Length - 1)
            {
                value /= 1000;
                unit++;
            }
            return string.Format("{0:0.##} {1}", value, units[unit]);
        }

        private void ShowPanel(Control panel)
        {
            foreach (var p in new Control[] { detailsPanel, settingsPanel, servicesPanel, checkConnectionPanel, connectionQualityPanel })
                if (p != panel) p.Visible = false;
            panel.Visible = true;
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            Utils.SetTestMode(Convert.ToBoolean(Settings.GetSetting("TestMode")));
            // The news filter reads the zone that RefreshInfo sets.
            detailsPanel.RefreshInfo();
            NewsHelper.LoadNews();
        }

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.T)
                Utils.SetTestMode(!Program.TestMode);
        }

        /// <summary>
        /// Every second: a "~.tmp" left by a second copy brings the window up, and the byte
        /// deltas of the chosen adapter become the speeds shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            var signal = Path.Combine(Program.MyDir, "~.tmp");
            if (File.Exists(signal))
            {
                File.Delete(signal);
                Show();
                WindowState = FormWindowState.Normal;
                Activate();
            }

            if (Ninterface == null) return;
            var ip4Statistics = Ninterface.GetIPv4Statistics();
            oldReceived = ip4Statistics.BytesReceived - bytesReceived;
            oldTransmitted = ip4Statistics.BytesSent - bytesSent;
            bytesReceived = ip4Statistics.BytesReceived;
            bytesSent = ip4Statistics.BytesSent;
            speedLabel.Text = string.Format("Приём: {0}    Передача: {1}",
                GetFileSizeAsStringBit(oldReceived * 8), GetFileSizeAsStringBit(oldTransmitted * 8));
        }

        private void ConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SybenexConsole().Show();
        }

        public void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            NoShow = true;
            notifyIcon1.Visible = false;
            Application.Exit();
        }

        private void btDetails_Click(object sender, EventArgs e)
        {
            ShowPanel(detailsPanel);
        }

        private void btSettings_Click(object sender, EventArgs e)
        {
            ShowPanel(settingsPanel);
        }

        private void btServices_Click(object sender, EventArgs e)
        {
            ShowPanel(servicesPanel);
        }

        private void btCheckConnection_Click(object sender, EventArgs e)
        {
            ShowPanel(checkConnectionPanel);
        }

        private void btConnectionQuality_Click(object sender, EventArgs e)
        {
            ShowPanel(connectionQualityPanel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
