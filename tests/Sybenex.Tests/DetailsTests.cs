/*
 * Tests of the details panel against the account data the portal serves. RefreshInfo stores a
 * login and an encrypted password in the settings, then reloads the panel. The facts check three
 * things: the rows built for a known account, the single error row for a wrong password, and
 * DownloadFile's null result on a failed request. Mouse handling of the account panel is also
 * tested: the wheel, the thumb drag and link clicks. These are driven through its handlers, with
 * the real cursor moved to match.
 */
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Sybenex.Components;
using Xunit;

namespace Sybenex.Tests
{
    public class DetailsTests
    {
        static DetailsPanel RefreshInfo(string login, string password)
        {
            Settings.SetSetting("Login", login, RegistryValueKind.String);
            Settings.SetSetting("Password", Crypt.Encrypt(password), RegistryValueKind.String);
            var panel = TestApp.MainForm.detailsPanel;
            panel.RefreshInfo();
            return panel;
        }

        [Fact]
        public void SignsInAndShowsTheAccount()
        {
            // Zone is reset first, so reading 4 afterwards proves that this refresh set it.
            Program.zone = 0;
            var lines = RefreshInfo("ivanov", "secret1").userPropertiesPanel1.Lines;
            Assert.Equal(4, Program.zone);
            Assert.Equal(1001, Program.aid);
            Assert.Equal(new[] { "Абонент:", "Баланс:", "Тариф:" }, lines.Select(l => l.definition.Text));
            // The second row is the balance, with a top-up button linking to the pay page; the
            // third row's value links to the tariffs.
            Assert.Equal("350,00 руб.", lines[1].value.Text);
            Assert.Equal("Пополнить", lines[1].button.Text);
            Assert.Equal("http://www.isp-portal.example/pay", lines[1].button.Link);
            Assert.Equal("http://www.isp-portal.example/tariffs", lines[2].value.Link);
            Assert.Equal("Подробнее о тарифах", lines[2].value.EnterText);
        }

        [Fact]
        public void WrongPasswordShowsTheCouldNotLoadLine()
        {
            Program.zone = 0;
            var lines = RefreshInfo("ivanov", "wrong").userPropertiesPanel1.Lines;
            Assert.Equal("Не удалось загрузить информацию об абоненте", Assert.Single(lines).value.Text);
            // Zone still being 0 shows that a rejected sign-in leaves it untouched.
            Assert.Equal(0, Program.zone);
        }

        [Fact]
        public void DownloadFileGivesNullOnAFailure()
        {
            Assert.Null(DetailsPanel.DownloadFile("http://news.example/monitor/news/404.xml"));
            Assert.NotNull(DetailsPanel.DownloadFile("http://news.example/monitor/news/info.xml"));
        }

        /// <summary>
        /// The account's panel, shown in the main window and painted.
        /// </summary>
        static UserPropertiesPanel ShownPanel(string login, string password)
        {
            // Showing the form and the details panel gives the account panel its real size before
            // it is painted.
            TestApp.MainForm.Show();
            TestApp.Call(TestApp.MainForm, "ShowPanel", TestApp.MainForm.detailsPanel);
            var panel = RefreshInfo(login, password).userPropertiesPanel1;
            panel.Refresh();
            return panel;
        }

        /// <summary>
        /// A mouse event with the pointer at x:y of the panel, then a paint, as in the program.
        /// </summary>
        static void Mouse(UserPropertiesPanel panel, string handler, int x, int y, int delta = 0)
        {
            // Cursor.Position is set to the same point, as it would be for a real event.
            Cursor.Position = panel.PointToScreen(new Point(x, y));
            TestApp.Call(panel, handler, new MouseEventArgs(MouseButtons.Left, 1, x, y, delta));
            // Refresh repaints at once rather than queueing a paint, so each step sees the panel
            // as painted.
            panel.Refresh();
        }

        [Fact]
        public void ThumbDragsFromWhereItIsAndANewListStartsAtTheTop()
        {
            var panel = ShownPanel("sidorov", "123456");
            // Content height minus panel height is the largest scroll position; the fact needs
            // more than 10 px of it.
            var overflow = TestApp.Field<int>(panel, "contentHeight") - panel.Height;
            Assert.True(overflow > 10);
            for (var n = 0; n < 10; n++)
                Mouse(panel, "OnMouseWheel", 100, 100, -120);
            // Ten downward notches must stop exactly at the overflow, never beyond it.
            Assert.Equal(overflow, panel.scrollPos);

            // The thumb, grabbed at the bottom of the list and moved up 5 px, moves up 5 px.
            var x = panel.Width - 9;
            Mouse(panel, "OnMouseDown", x, overflow + 20);
            Mouse(panel, "OnMouseMove", x, overflow + 15);
            Mouse(panel, "OnMouseUp", x, overflow + 15);
            // The position falling by exactly 5 shows the drag is measured from where the thumb
            // was grabbed, without jumping the thumb to the pointer.
            Assert.Equal(overflow - 5, panel.scrollPos);

            // A shorter list is shown from its top, and a drag in the strip of the thumb, which
            // is not drawn for a list that fits, scrolls nothing.
            panel = ShownPanel("ivanov", "secret1");
            // Showing another account starts its list at scroll position 0.
            Assert.Equal(0, panel.scrollPos);
            Mouse(panel, "OnMouseDown", x, 100);
            Mouse(panel, "OnMouseMove", x, 110);
            Mouse(panel, "OnMouseUp", x, 110);
            Assert.Equal(0, panel.scrollPos);
        }

        [Fact]
        public void LinkOpensOnAClickButNotOnAHoverAfterAPressReleasedElsewhere()
        {
            var panel = ShownPanel("ivanov", "secret1");
            int left;
            using (var g = panel.CreateGraphics())
                left = panel.Lines.Max(l => (int)g.MeasureString(l.definition.Text, l.definition.Font).Width) + panel.LeftAlign + panel.Space;
            // The third row's value links to the tariffs.
            int y = TestApp.Field<int>(panel, "contentHeight") * 5 / 6, opened = Opened();
            Mouse(panel, "OnMouseDown", left + 5, y);
            Mouse(panel, "OnMouseUp", left + 5, y);
            // A press and release on the link opens it once, as counted from the log.
            Assert.Equal(opened + 1, Opened());

            Mouse(panel, "OnMouseDown", left + 5, y);
            // The press is released 100 px lower, off the link, so no click happens; moving back
            // over the link with no button pressed must not open it either.
            Mouse(panel, "OnMouseMove", left + 5, y + 100);
            Mouse(panel, "OnMouseUp", left + 5, y + 100);
            Mouse(panel, "OnMouseMove", left + 5, y);
            Assert.Equal(opened + 1, Opened());
        }

        static int Opened()
        {
            // Counts the log lines that name the tariffs address, one for each opening.
            return Regex.Matches(TestApp.Log(), "Адрес: http://www.isp-portal.example/tariffs").Count;
        }
    }
}
