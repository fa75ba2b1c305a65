/*
 * Loads news for a chosen zone, optionally in test mode, and checks the popups that result: which
 * items show, their titles and links, the stored NewsNumber, and how popups stack. LoadNews resets
 * the shared state first by closing open popups, zeroing NewsNumber, switching popups on and
 * setting Program.zone, so a result never depends on an earlier test. Test mode is switched back
 * off right after loading. The tests share the registry settings, Program.zone and
 * Application.OpenForms, so each one sets what it relies on before acting.
 */
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Sybenex.Components;
using Xunit;

namespace Sybenex.Tests
{
    /// <summary>
    /// Against the server stand-in's news: items 1 to 4, item 3 for zones "1..5,!3", the others
    /// for every zone; in test mode one item with the zone "x".
    /// </summary>
    public class NewsTests
    {
        /// <summary>
        /// Returns the label texts of the popups open after loading, in the order
        /// Application.OpenForms lists them.
        /// </summary>
        static string[] LoadNews(long zone, bool testMode = false)
        {
            // Reading MainForm starts the app on first use, so the registry defaults and the main
            // window exist before news is loaded.
            var form = TestApp.MainForm;
            Utils.SetTestMode(testMode);
            ClosePopups();
            // With NewsNumber at 0 every item counts as new, so all items for the zone are
            // candidates.
            Settings.SetSetting("NewsNumber", 0, RegistryValueKind.DWord);
            Settings.SetSetting("ShowPopupWindow", 1, RegistryValueKind.DWord);
            Program.zone = zone;
            NewsHelper.LoadNews();
            // Turned off before reading the popups so later tests run in normal mode even if this
            // one fails.
            Utils.SetTestMode(false);
            return Popups().Select(p => p.label1.Text).ToArray();
        }

        static PopupWindow[] Popups()
        {
            return Application.OpenForms.OfType<PopupWindow>().ToArray();
        }

        static void ClosePopups()
        {
            foreach (var p in Popups()) p.Close();
        }

        [Fact]
        public void ShowsTheTwoNewestItemsOfTheZoneAndStoresTheNumber()
        {
            // Zone 4 falls inside "1..5,!3", so all four items qualify and only the two newest
            // show: item 3 (the zone item) and then item 4.
            var shown = LoadNews(4);
            Assert.Equal(new[] { "Акция для зон с 1 по 5, кроме третьей.", "Плановые работы в ночь на субботу." }, shown);
            Assert.Equal(4, Settings.GetSetting("NewsNumber"));
            Assert.Equal("Sybenex - Акция", Popups()[0].Text);
            Assert.Equal("http://www.isp-portal.example/action", Popups()[0].Link);
            Assert.Equal("http://www.isp-portal.example/news/4", Popups()[1].Link);

            // NewsNumber is now 4, so a second load finds nothing newer and opens no popup.
            ClosePopups();
            NewsHelper.LoadNews();
            Assert.Empty(Popups());
        }

        [Fact]
        public void ExcludedZoneSkipsOnlyThatItemAndStoresTheNumber()
        {
            // Zone 3 is excluded by "!3", so item 3 is skipped and only item 4 shows, yet the
            // stored number still moves on to 4.
            Assert.Equal(new[] { "Плановые работы в ночь на субботу." }, LoadNews(3));
            Assert.Equal(4, Settings.GetSetting("NewsNumber"));
        }

        [Fact]
        public void TestModeReadsTheTestFolderAndLogsABadZone()
        {
            // The item whose zone is "x" still shows, and the non-numeric zone is written to the
            // log.
            Assert.Equal(new[] { "Тестовая новость с ошибкой в зоне." }, LoadNews(4, true));
            Assert.Contains("указано нечисловое значение: x", TestApp.Log());
        }

        [Fact]
        public void PopupsStackAndMoveDownWhenALowerOneCloses()
        {
            TestApp.MainForm.Show();
            ClosePopups();
            Settings.SetSetting("ShowPopupWindow", 1, RegistryValueKind.DWord);
            for (var n = 1; n <= 3; n++)
                Utils.ShowMessage("Сообщение " + n, "Sybenex", PopupType.Exclamation);
            var popups = Popups();
            var bottom = Screen.PrimaryScreen.WorkingArea.Bottom;
            // The popup at index n sits n+1 heights above the working area's bottom. For example,
            // with a bottom of 1000 and a height of 100, the tops are 900, 800 and 700.
            for (var n = 0; n < 3; n++)
                Assert.Equal(bottom - popups[n].Height * (n + 1), popups[n].Top);

            // Closing the lowest popup moves each popup above it down by one height.
            popups[0].Close();
            Assert.Equal(bottom - popups[1].Height, popups[1].Top);
            Assert.Equal(bottom - popups[2].Height * 2, popups[2].Top);

            // A click on a popup with an address opens it and closes the popup.
            popups[2].Link = "http://www.isp-portal.example/action";
            // The handler is private, so it is called through reflection with the popup as sender.
            TestApp.Call(popups[2], "Popup_Click", popups[2], System.EventArgs.Empty);
            Assert.Contains("Адрес: http://www.isp-portal.example/action", TestApp.Log());
            // The clicked popup has closed, leaving only popups[1].
            Assert.Single(Popups());

            // With popups switched off the three-argument form shows nothing.
            Settings.SetSetting("ShowPopupWindow", 0, RegistryValueKind.DWord);
            Utils.ShowMessage("Сообщение", "Sybenex", PopupType.Exclamation);
            Assert.Single(Popups());
            // Restored so later tests that rely on popups still get them.
            Settings.SetSetting("ShowPopupWindow", 1, RegistryValueKind.DWord);
        }
    }
}
