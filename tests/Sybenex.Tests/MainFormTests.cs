using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Sybenex.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ArgumentsOpenTheSettingsPanelAtThePosition()
        {
            var form = TestApp.Start("Show", "NoClose", "Settings", "Pos=120:80;;");
            form.Show();
            TestApp.WaitFor(() => false, 300);
            Assert.True(TestApp.Field<SettingsPanel>(form, "settingsPanel").Visible);
            Assert.False(form.detailsPanel.Visible);
            Assert.Equal(120, form.Left);
            Assert.Equal(80, form.Top);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
        }
    }
}
