/*
 * Tests of the main window. They cover the start arguments together with the MinimizeOnStart
 * setting, and the tick that turns IPv4 byte counters into the speed line. They also cover the
 * unit steps of the speed text, the file signal that brings a hidden window back, and the
 * Ctrl+Shift+T test-mode toggle.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Sybenex.Components;
using Xunit;

namespace Sybenex.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ArgumentsOpenTheSettingsPanelAtThePosition()
        {
            Settings.SetSetting("MinimizeOnStart", 1, Microsoft.Win32.RegistryValueKind.DWord);
            // With MinimizeOnStart on, a start without arguments comes up minimized; the next
            // start passes "Show" to override it.
            Assert.Equal(FormWindowState.Minimized, TestApp.Start().WindowState);
            var form = TestApp.Start("Show", "NoClose", "Settings", "Pos=120:80;;");
            // The setting is turned off before the asserts, so a failure does not leave later
            // starts minimized.
            Settings.SetSetting("MinimizeOnStart", 0, Microsoft.Win32.RegistryValueKind.DWord);
            form.Show();
            // The condition never holds, so this waits out its 300 ms and lets the shown window
            // settle.
            TestApp.WaitFor(() => false, 300);
            Assert.True(TestApp.Field<SettingsPanel>(form, "settingsPanel").Visible);
            Assert.False(form.detailsPanel.Visible);
            Assert.Equal(120, form.Left);
            Assert.Equal(80, form.Top);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
        }

        [Fact]
        public void TickTurnsByteDeltasIntoSpeeds()
        {
            var form = TestApp.MainForm;
            Assert.NotNull(form.Ninterface);
            form.bytesReceived = form.bytesSent = 0;
            TestApp.Call(form, "timer1_Tick", null, EventArgs.Empty);
            // From a zero baseline the delta is the whole counter, which becomes the new baseline.
            Assert.Equal(form.bytesReceived, form.oldReceived);
            Assert.Equal(form.bytesSent, form.oldTransmitted);
            Assert.Equal(string.Format("Приём: {0}    Передача: {1}", Form1.GetFileSizeAsStringBit(form.oldReceived * 8),
                                       Form1.GetFileSizeAsStringBit(form.oldTransmitted * 8)),
                         TestApp.Field<Label>(form, "speedLabel").Text);
        }

        /// <summary>
        /// 999 stays in bits; 1000 is the first value to step up; 3000000000 divides three times to
        /// 3. 5000000000000 stops at Гбит/с, the last unit, leaving 5000.
        /// </summary>
        [Theory]
        [InlineData(999, "999 бит/с")]
        [InlineData(1000, "1 Кбит/с")]
        [InlineData(3000000000, "3 Гбит/с")]
        [InlineData(5000000000000, "5000 Гбит/с")]
        public void SpeedTextSteps(long bitsPerSecond, string text)
        {
            Assert.Equal(text, Form1.GetFileSizeAsStringBit(bitsPerSecond));
        }

        [Fact]
        public void SecondCopySignalBringsTheWindowUp()
        {
            var form = TestApp.MainForm;
            form.Hide();
            var signal = Path.Combine(Program.MyDir, "~.tmp");
            // An empty file is enough; the tick only checks that it exists, deletes it and shows
            // the window.
            File.Create(signal).Close();
            TestApp.Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.False(File.Exists(signal));
            Assert.True(form.Visible);
        }

        [Fact]
        public void CtrlShiftTTogglesTestMode()
        {
            var form = TestApp.MainForm;
            form.Show();
            // Starting with test mode off makes the two presses give a known on and then off
            // state, stored as 1 and 0 in the settings.
            Utils.SetTestMode(false);
            var keys = new KeyEventArgs(Keys.Control | Keys.Shift | Keys.T);
            TestApp.Call(form, "Form1_KeyDown", form, keys);
            Assert.True(form.TestModeLabel.Visible);
            Assert.Equal(1, Settings.GetSetting("TestMode"));
            TestApp.Call(form, "Form1_KeyDown", form, keys);
            Assert.False(form.TestModeLabel.Visible);
            Assert.Equal(0, Settings.GetSetting("TestMode"));
        }
    }
}
