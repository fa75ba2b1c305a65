/*
 * Clicks the fifth link row of the main window's services panel and expects the log to record the
 * address it opens; the log is emptied first so only this click can match.
 */
using System;
using System.Linq;
using Sybenex.Components;
using Xunit;

namespace Sybenex.Tests
{
    public class ServicesPanelTests
    {
        [Fact]
        public void ClickOnARowOpensItsAddress()
        {
            var panel = TestApp.MainForm.Controls.OfType<ServicesPanel>().Single();
            System.IO.File.WriteAllText(Program.logPath, "");
            TestApp.Call(TestApp.Field<LinkPanel>(panel, "linkPanel5"), "OnClick", EventArgs.Empty);
            Assert.Matches(@"Адрес: http://games\.provider-portal\.example\s", TestApp.Log());
        }
    }
}
