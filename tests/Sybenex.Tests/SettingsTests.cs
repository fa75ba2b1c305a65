/*
 * Tests the Settings registry store and SettingsPanel. CheckRegistry should write missing defaults
 * without overwriting stored values. Every panel control should survive a save and a reload. The
 * reconnect action should show and then close its wait window, and the adapter list should match
 * this machine. A new SettingsPanel reads the registry when it is built, which is how a value
 * saved by one panel is checked through another.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using Sybenex.Components;
using Xunit;

namespace Sybenex.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void CheckRegistryWritesMissingDefaultsAndKeepsStoredValues()
        {
            // Passing false means no exception when the key is already absent; the test starts
            // from an empty key holding only Login.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Sybenex\Monitor", false);
            Settings.SetSetting("Login", "ivanov", RegistryValueKind.String);
            Settings.CheckRegistry();
            Assert.Equal("ivanov", Settings.GetSetting("Login"));
            Assert.Equal(0, Settings.GetSetting("MinimizeOnStart"));
            Assert.Equal(1, Settings.GetSetting("ShowPopupWindow"));
            Assert.Equal(20, Settings.GetSetting("PopupWindowShowTime"));
            Assert.Equal(0, Settings.GetSetting("LowAnimation"));
            Assert.Equal(0, Settings.GetSetting("NewsNumber"));
            Assert.Equal(1, Settings.GetSetting("Router"));
            Assert.Equal(1, Settings.GetSetting("ShowAdv"));
            Assert.Equal(0, Settings.GetSetting("TestMode"));
            Assert.Equal("", Settings.GetSetting("AdapterName"));
            // The password is stored encrypted, so the default is checked after decryption.
            Assert.Equal("", Crypt.Decrypt((string)Settings.GetSetting("Password")));
        }

        [Fact]
        public void PanelSavesAndLoadsEverySetting()
        {
            var mainForm = Program.MainForm;
            // Without a main window, ticking the animation box asks for no restart.
            Program.MainForm = null;
            // The finally block puts the main window back even if an assertion fails, because
            // other tests reach it through Program.MainForm.
            try
            {
                Settings.CheckRegistry();
                var panel = new SettingsPanel();
                panel.textBox1.Text = "petrov";
                panel.textBox2.Text = "qwerty";
                foreach (var box in new[] { "checkBox2", "checkBox3", "checkBox4", "checkBox5" })
                    TestApp.Field<CheckBox>(panel, box).Checked = true;
                panel.numericUpDown1.Value = 33;
                // The last adapter is chosen so that the saved choice is not simply the first, or
                // default, item.
                var adapter = panel.myComboBox1.Items.Last();
                panel.myComboBox1.SelectedItem = adapter;
                // Clicking the button saves every field to the registry.
                panel.theButton1.PerformClick();

                // The password must not be stored as it was typed.
                Assert.NotEqual("qwerty", Settings.GetSetting("Password"));
                // Saving with these boxes ticked adds a Sybenex.exe value to the user's Run key.
                using (var run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    Assert.NotNull(run.GetValue("Sybenex.exe"));

                // A fresh panel loads from the registry, so its fields show what was saved.
                var loaded = new SettingsPanel();
                Assert.Equal("petrov", loaded.textBox1.Text);
                Assert.Equal("qwerty", loaded.textBox2.Text);
                foreach (var box in new[] { "checkBox2", "checkBox3", "checkBox4", "checkBox5" })
                    Assert.True(TestApp.Field<CheckBox>(loaded, box).Checked, box);
                Assert.Equal(33, loaded.numericUpDown1.Value);
                // Items are compared by text because the new panel builds its own item objects.
                Assert.Equal(adapter.Text, loaded.myComboBox1.SelectedItem.Text);

                // An empty login is saved and read back as empty; unticked boxes stay unticked.
                loaded.textBox1.Text = "";
                foreach (var box in new[] { "checkBox2", "checkBox3", "checkBox4", "checkBox5" })
                    TestApp.Field<CheckBox>(loaded, box).Checked = false;
                // SaveSettings is called directly here, with no button click.
                loaded.SaveSettings();
                var cleared = new SettingsPanel();
                Assert.Equal("", cleared.textBox1.Text);
                foreach (var box in new[] { "checkBox2", "checkBox3", "checkBox4", "checkBox5" })
                    Assert.False(TestApp.Field<CheckBox>(cleared, box).Checked, box);
            }
            finally
            {
                Program.MainForm = mainForm;
            }
        }

        [Fact]
        public void ReconnectShowsTheWaitWindowUntilTheLeasesAreRenewed()
        {
            TestApp.MainForm.Show();
            // A WindowsFormsSynchronizationContext on the test thread lets the work that the
            // handler posts back run while WaitFor pumps messages.
            System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            TestApp.Call(TestApp.Field<SettingsPanel>(TestApp.MainForm, "settingsPanel"), "renewNetworkAdapters_Click", null, EventArgs.Empty);
            // The wait window is already open when the handler returns.
            Assert.Single(Application.OpenForms.OfType<Sybenex.Forms.HiForm>());
            // WaitFor pumps messages for up to 10 seconds while the leases are renewed and the
            // wait window closes.
            Assert.True(TestApp.WaitFor(() => !Application.OpenForms.OfType<Sybenex.Forms.HiForm>().Any()));
            // A popup showing an error code would mean the renewal failed.
            Assert.DoesNotContain(Application.OpenForms.OfType<PopupWindow>(), p => p.label1.Text.Contains("Код ошибки"));
        }

        [Fact]
        public void AdapterListShowsThisMachinesInterfaces()
        {
            var panel = new SettingsPanel();
            // Only IPv4-capable interfaces are listed, in the order the system returns them.
            var interfaces = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.Supports(NetworkInterfaceComponent.IPv4)).ToList();
            Assert.Equal(interfaces.Select(n => n.Name), panel.myComboBox1.Items.Select(i => ((NetworkInterface)i.Tag).Name));
            foreach (var n in interfaces)
            {
                var text = panel.myComboBox1.Items.Single(i => ((NetworkInterface)i.Tag).Name == n.Name).Text;
                // Each row begins with the interface name and its formatted physical address in
                // parentheses.
                Assert.StartsWith(string.Format("{0} ({1})", n.Name, SettingsPanel.FormatAdress(n.GetPhysicalAddress().GetAddressBytes())), text);
                // The ", Активно" suffix appears exactly when the interface is up.
                Assert.Equal(n.OperationalStatus == OperationalStatus.Up, text.EndsWith(", Активно"));
            }
        }
    }
}
