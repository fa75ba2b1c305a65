using System.Linq;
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
            Program.zone = 0;
            var lines = RefreshInfo("ivanov", "secret1").userPropertiesPanel1.Lines;
            Assert.Equal(4, Program.zone);
            Assert.Equal(1001, Program.aid);
            Assert.Equal(new[] { "Абонент:", "Баланс:", "Тариф:" }, lines.Select(l => l.definition.Text));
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
            Assert.Equal(0, Program.zone);
        }

        [Fact]
        public void DownloadFileGivesNullOnAFailure()
        {
            Assert.Null(DetailsPanel.DownloadFile("http://news.example/monitor/news/404.xml"));
            Assert.NotNull(DetailsPanel.DownloadFile("http://news.example/monitor/news/info.xml"));
        }
    }
}
