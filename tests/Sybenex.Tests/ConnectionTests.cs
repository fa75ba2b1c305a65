/*
 * Tests of the connection check and of the speed measurement. Check points the panel at a given
 * host and clicks through the handler. It waits for the button to be enabled again, then compares
 * the four shown lines with the ping log. Two facts use it, one for the mapped server and one for
 * a name that cannot resolve. A third runs a speed measurement on a new quality panel.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sybenex.Panels;
using Xunit;

namespace Sybenex.Tests
{
    public class ConnectionTests
    {
        static string[] Check(string host)
        {
            var panel = TestApp.MainForm.checkConnectionPanel;
            var textBox = TestApp.Field<TextBox>(panel, "textBox1");
            var log = Program.pingLogPath;
            // Deleting the log first lets its lines be matched one-to-one with the four shown.
            if (File.Exists(log)) File.Delete(log);
            // As in the running program, the worker's progress comes back on the window's thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var mapped = CheckConnectionPanel.Host;
            CheckConnectionPanel.Host = host;
            try
            {
                panel.checkButton_Click(null, null);
                Assert.True(TestApp.WaitFor(() => TestApp.Field<Button>(panel, "checkButton").Enabled, 20000));
            }
            finally
            {
                // Restoring the host in finally keeps a failed wait from leaving later tests
                // pinging the wrong name.
                CheckConnectionPanel.Host = mapped;
            }
            var lines = textBox.Lines.Where(l => l != "").ToArray();
            Assert.Equal(4, lines.Length);
            // Each log line is the timestamp, ": ", then the reply; cutting at the first ": "
            // leaves the reply text.
            Assert.Equal(lines, File.ReadAllLines(log).Select(l => l.Substring(l.IndexOf(": ") + 2)));
            return lines;
        }

        [Fact]
        public void CheckPingsTheMappedServerFourTimes()
        {
            Assert.All(Check(CheckConnectionPanel.Host), l => Assert.StartsWith("Ответ от 127.0.0.1: время=", l));
        }

        [Fact]
        public void CheckShowsTheFailureForANameThatDoesNotResolve()
        {
            Assert.All(Check("no-such-host.invalid"), l => Assert.StartsWith("Ошибка при проверке no-such-host.invalid", l));
        }

        [Fact]
        public void SpeedRunShowsARate()
        {
            var panel = new ConnectionQualityPanel();
            TestApp.Call(panel, "button1_Click", null, EventArgs.Empty);
            var rate = TestApp.Field<Label>(panel, "label2");
            Assert.True(TestApp.WaitFor(() => rate.Text != "-", 10000));
            // The rate must start with a nonzero digit and carry one of the units
            // GetFileSizeAsStringBit produces.
            Assert.Matches(@"^[1-9][\d.,]* [КМГ]?бит/с$", rate.Text);
            Assert.InRange(TestApp.Field<ProgressBar>(panel, "progressBar1").Value, 1, 50);
        }
    }
}
