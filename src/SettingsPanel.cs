/*
 * Lists the machine's network adapters in a combo box and loads and saves the user's preferences
 * through Settings and the current user's Run registry key. GetNics builds the adapter list by
 * matching WMI NIC names to NetworkInterface objects by description. ApplySettings then fills the
 * controls and re-selects the stored adapter. Edits go back through SaveSettings when the panel is
 * hidden, when the adapter changes, when popups are toggled, when the login or password text
 * changes, and when the save button is clicked. Two flags, nicsRefreshing and Creating, stop these
 * handlers from saving while the list is rebuilt or the control is constructed.
 */
#pragma warning disable 649

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections;
using System.Text;
using System.Timers;
using Sybenex.Components;

namespace Sybenex
{
    public class SettingsPanel : UserControl
    {
        /// <summary>
        /// True only while the constructor runs; textBox1_TextChanged checks it so that text
        /// assigned during construction is not saved.
        /// </summary>
        readonly bool Creating;
        /// <summary>
        /// Maps each listed interface Name to the WMI NIC name it was matched from; GetNics clears
        /// and refills it on every call.
        /// </summary>
        public Dictionary<string, object> dict = new Dictionary<string, object>();
        /// <summary>
        /// Interface names in the same order as the combo box items.
        /// </summary>
        public List<String> connectionNames = new List<String>();

        /// <summary>
        /// Set while GetNics rebuilds the combo box so that the adapter-change handler returns
        /// early and saves nothing.
        /// </summary>
        bool nicsRefreshing;
        /// <summary>
        /// True only while checkBox2_CheckedChanged flips the box back after a declined prompt.
        /// </summary>
        bool reverting;

        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private Label label1;
        private CheckBox checkBox3;
        private CheckBox checkBox4;
        public TextBox textBox2;
        public TextBox textBox1;
        private CheckBox checkBox5;
        private Label label4;
        private Label label8;
        public MyComboBox myComboBox1;
        private PictureBox pictureBox1;
        private Label label9;
        private PictureBox pictureBox2;
        public TheButton theButton1;
        public TheButton theButton2;
        public NumericUpDown numericUpDown1;
        public TheButton theButton3;
        private CheckBox checkBox2;
        public TheButton btRenewInterfaces;
        public TheButton theButton4;

        public SettingsPanel()
        {
            Creating = true;
            try
            {

                // GetNics must run before ApplySettings so the combo box already has items for the
                // stored adapter to be selected from. The handlers are attached afterwards, so the
                // first load does not write back.
                InitializeComponent();
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                DoubleBuffered = true;
                GetNics();
                ApplySettings();
                // On a new adapter choice, the main form's interface is replaced and its byte
                // counters are rebased to that adapter's current IPv4 totals, so traffic deltas do
                // not mix counts from two adapters.
                myComboBox1.SelectedIndexChanged += (sender, e) =>
                {
                    if (nicsRefreshing)
                        return;
                    if (Program.MainForm != null)
                        Program.MainForm.Ninterface = GetInterface();
                    if (Program.MainForm == null || Program.MainForm.Ninterface == null)
                        return;
                    var ip4Statistics = Program.MainForm.Ninterface.GetIPv4Statistics();
                    Program.MainForm.bytesReceived = ip4Statistics.BytesReceived;
                    Program.MainForm.bytesSent = ip4Statistics.BytesSent;
                    Program.MainForm.oldReceived = Program.MainForm.oldTransmitted = 0;
                    SaveSettings();
                };
                // Showing the panel reloads from storage and hiding it saves, so a hide and a show
                // in a row commit the controls and re-read them.
                VisibleChanged += (sender, e) =>
                {
                    if (Visible)
                    {
                        Program.AddToLog("Загрузка пользовательских настроек...", "");
                        ApplySettings();
                        Program.AddToLog("Загрузка пользовательских настроек завершена успешно!", "");
                    }
                    else
                        SaveSettings();
                };
                // The popup display time can be edited only while popups are enabled.
                checkBox5.CheckedChanged += (sender, args) =>
                    {
                        SaveSettings();
                        numericUpDown1.Enabled = checkBox5.Checked;
                    };

                theButton1.Text = "Сохранить";
                theButton2.Text = "Проверка связи";
                theButton3.Text = "Интернет";
                btRenewInterfaces.Text = "Переподключиться";
                btRenewInterfaces.Font = new Font("Verdana", 8.25f);
                AutoScaleMode = AutoScaleMode.Inherit;
            }
            finally
            {
                Creating = false;
            }
        }

        /// <summary>
        /// Re-queries all interfaces and returns the live object whose Id matches the selected
        /// item's tag, or null if that adapter is gone. A selected item is needed.
        /// </summary>
        public NetworkInterface GetInterface()
        {
            return GetInterface(NetworkInterface.GetAllNetworkInterfaces(),
                                ((NetworkInterface)myComboBox1.SelectedItem.Tag).Id);
        }

        /// <summary>
        /// Linear search in which the first interface with an equal Description wins. It returns
        /// null when none matches or when the search throws, for example on a null desc.
        /// </summary>
        NetworkInterface GetInterfaceFromDescription(IEnumerable<NetworkInterface> interfaces, string desc)
        {
            try
            {
                foreach (var n in interfaces)
                    if (desc.Equals(n.Description))
                        return n;
                return null;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same search as above, but matching on Id, which is what AdapterName stores.
        /// </summary>
        NetworkInterface GetInterface(IEnumerable<NetworkInterface> interfaces, string id)
        {
            try
            {
                foreach (var n in interfaces)
                    if (id.Equals(n.Id))
                        return n;
                return null;
            }
            catch
            {
                return null;
            }
        }

        NetworkInterface GetInterface(string id)
        {
            return GetInterface(NetworkInterface.GetAllNetworkInterfaces(), id);
        }

        private void GetNics()
        {
            try
            {
                nicsRefreshing = true;
                NetworkInterface[] Interfaces = NetworkInterface.GetAllNetworkInterfaces();
                myComboBox1.ClearItems();
                ArrayList list = WMIHelper.GetNICNames();
                dict.Clear();
                connectionNames.Clear();
                foreach (object name in list)
                {
                    NetworkInterface n = GetInterfaceFromDescription(Interfaces, name.ToString());

                    // WMI names with no matching interface, or whose interface has an empty Name,
                    // are left out of the list.
                    if (n == null || string.IsNullOrEmpty(n.Name))
                        continue;
                    // Add throws on a repeated Name. The outer catch then logs the error and the
                    // list stays partly filled.
                    dict.Add(n.Name, name);
                    // The item text reads like "Ethernet (00:11:22:33:44:55), DHCP, Активно"; each
                    // suffix appears only when its condition holds.
                    MyComboBoxItem box = new MyComboBoxItem
                    {
                        Text = string.Format("{0} ({1}){2}{3}", n.Name, FormatAdress(n.GetPhysicalAddress().GetAddressBytes()), WMIHelper.GetDHCP(name.ToString())?", DHCP":"", n.OperationalStatus == OperationalStatus.Up ? ", Активно":""),
                        Tag = n
                    };
                    myComboBox1.AddItem(box);

                    connectionNames.Add(n.Name);
                }
            }
            catch (UnauthorizedAccessException)
            {
                Program.AddToLog("Ошибка при получении сетевых интерфейсов: недостаточно прав.", "Attention: ");
            }
            catch
            {
                Program.AddToLog("Непредвиденная ошибка при получении списка сетевых интерфейсов!", "Attention: ");
            }
            finally
            {
                nicsRefreshing = false;
            }

        }



        /// <summary>
        /// Returns "-" for null, empty or odd-length input, and otherwise uppercase hex pairs
        /// joined by colons: {0x0A, 0xFF} gives "0A:FF".
        /// </summary>
        public static string FormatAdress(byte[] MACBytes)
        {
            if (MACBytes == null || MACBytes.Length == 0 || MACBytes.Length % 2 == 1)
                return "-";

            var SB = new StringBuilder();

            for (int i = 0; i < MACBytes.Length; i++)
                SB.Append(MACBytes[i].ToString("X2") + ((i + 1 != MACBytes.Length) ? ":" : null));

            return SB.ToString();
        }



        /// <summary>
        /// Загружает настройки из реестра
        /// </summary>
        public void ApplySettings()
        {
            try
            {
                checkBox3.Checked = Convert.ToBoolean(Settings.GetSetting("MinimizeOnStart"));
                {
                    // Autostart counts as on when a "Sybenex.exe" value exists under Run.
                    // CreateSubKey opens the key, or creates it if absent.
                    using (var regKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                        if (regKey != null)
                            checkBox4.Checked = regKey.GetValue("Sybenex.exe") != null;
                }
                checkBox5.Checked = numericUpDown1.Enabled = Convert.ToBoolean(Settings.GetSetting("ShowPopupWindow"));
                // The stored DWORD must lie within the control's 5..90 range. Otherwise the
                // assignment throws, and the outer catch logs it and skips the rest of the load.
                numericUpDown1.Value = (int)Settings.GetSetting("PopupWindowShowTime");
                // Also pushes the flag into Program.LowAnimation; the stored value is an int, 0 or
                // 1.
                checkBox2.Checked = Program.LowAnimation = Convert.ToBoolean((int)Settings.GetSetting("LowAnimation"));
                textBox1.Text = Settings.GetSetting("Login").ToString();
                var inter = GetInterface(Settings.GetSetting("AdapterName").ToString());
                try
                {
                    // Selection order: the stored adapter by Id, else index 0. When the stored
                    // adapter no longer exists, the first adapter that is up is used, else index
                    // 0.
                    if (myComboBox1.Items.Count != 0 && inter != null)
                    {
                        MyComboBoxItem b =
                            myComboBox1.Items.Find(x => ((NetworkInterface)x.Tag).Id == inter.Id);
                        if (b == null)
                            myComboBox1.SelectedIndex = 0;
                        else
                            myComboBox1.SelectedItem = b;
                    }
                    else if (inter == null && myComboBox1.Items.Count > 0)
                    {
                        MyComboBoxItem b =
                            myComboBox1.Items.Find(x => ((NetworkInterface)x.Tag).OperationalStatus == OperationalStatus.Up);
                        if (b == null)
                            myComboBox1.SelectedIndex = 0;
                        else
                            myComboBox1.SelectedItem = b;
                    }
                }
                catch
                {
                    // Any failure while choosing falls back to the first item when the list is not
                    // empty.
                    if (myComboBox1.Items.Count > 0)
                        myComboBox1.SelectedIndex = 0;
                }

                try
                {
                    // A decryption failure is logged, and the password box keeps its previous
                    // text.
                    textBox2.Text = Crypt.Decrypt(Settings.GetSetting("Password").ToString());
                }
                catch
                {
                    Program.AddToLog("Ошибка при расшифровке пароля из реестра", "Attention: ");
                }

                GC.Collect();
            }
            catch (Exception e)
            {
                // Only the stack trace is logged, not the exception message.
                Program.AddToLog(string.Format("Ошибка при загрузке настроек из реестра: \r\nStack:\r\n{0}", e.StackTrace),
                                 "Error: ");
            }

        }

        /// <summary>
        /// Сохраняет настройки в реестр
        /// </summary>
        public void SaveSettings(bool addInfoToLog = true)
        {
            try
            {
                if (addInfoToLog)
                    Program.AddToLog("Сохранение пользовательский настроек...", "");

                // Flags are stored as DWORD 1 or 0, matching the Convert.ToBoolean reads in
                // ApplySettings.
                Settings.SetSetting("MinimizeOnStart", checkBox3.Checked ? 1 : 0, RegistryValueKind.DWord);
                // Autostart is a value named "Sybenex.exe" under the current user's Run key.
                // Deleting it passes false, so a missing value does not throw.
                using (var regKey = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    if (regKey != null)
                    {
                        if (checkBox4.Checked)
                        {
                            regKey.SetValue("Sybenex.exe", Application.ExecutablePath, RegistryValueKind.String);
                        }
                        else
                            regKey.DeleteValue("Sybenex.exe", false);
                        regKey.Close();
                    }
                Settings.SetSetting("ShowPopupWindow", checkBox5.Checked ? 1 : 0, RegistryValueKind.DWord);
                // Router and ShowAdv are written as 1 on every save, whatever the controls show.
                Settings.SetSetting("Router", 1, RegistryValueKind.DWord);
                Settings.SetSetting("LowAnimation", checkBox2.Checked ? 1 : 0, RegistryValueKind.DWord);
                Settings.SetSetting("PopupWindowShowTime", (int)numericUpDown1.Value, RegistryValueKind.DWord);
                Settings.SetSetting("Login", textBox1.Text, RegistryValueKind.String);
                Settings.SetSetting("Password", Crypt.Encrypt(textBox2.Text), RegistryValueKind.String);
                Settings.SetSetting("ShowAdv", 1, RegistryValueKind.DWord);
                // Written last. With no selected item this throws and is logged, but every setting
                // above has already been written.
                Settings.SetSetting("AdapterName", ((NetworkInterface)myComboBox1.SelectedItem.Tag).Id, RegistryValueKind.String);

                if (addInfoToLog)
                    Program.AddToLog("Сохранение пользовательских настроек прошло успешно!", "");
            }
            catch (Exception e)
            {
                Program.AddToLog(string.Format("Ошибка при сохранении настроек в реестр.\r\nStack:\r\n{0}", e.StackTrace),
                                 "Error: ");
            }

        }




        /// <summary>
        /// Toggling Visible fires VisibleChanged twice, saving and then reloading, so the autostart
        /// change reaches the Run key at once.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            Visible = false;
            Visible = true;
        }

        /// <summary>
        /// Serves both the login and the password boxes and saves quietly, without the log lines.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (!Creating)
                SaveSettings(false);
        }

        /// <summary>
        /// The refresh icon rebuilds the adapter list and then re-selects the stored or fallback
        /// adapter.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            GetNics();
            ApplySettings();
        }

        private void theButton1_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        private void theButton2_Click(object sender, EventArgs e)
        {
            // Calls the connection panel's check handler directly with null arguments.
            Program.MainForm.checkConnectionPanel.checkButton_Click(null, null);
        }

        private void theButton3_Click(object sender, EventArgs e)
        {
            // Asks the service to enable the adapter when it is down and to disable it otherwise,
            // by name. Program.MainForm.Ninterface must be set.
            var nic = Program.MainForm.Ninterface;
            if (nic.OperationalStatus == OperationalStatus.Down)
            {
                AdminActions.SendMessageToService("Enable||" + nic.Name);
            }
            else
            {
                AdminActions.SendMessageToService("Disable||" + nic.Name);
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped while no main form exists and while the box is being flipped back.
            if (Program.MainForm == null || reverting)
                return;

            if ( MessageBox.Show("Данная операция требует перезагрузки программы. Перезагрузить сейчас?", "SybenexMonitor", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes)
            {
                // On Yes: save first, write the embedded reload helper pr.exe into the program
                // directory, overwriting any earlier copy, start it with the executable path, mode
                // words and the window position "Pos=left:top;;", then close the main form.
                SaveSettings();
                Program.MainForm.Close();

                File.WriteAllBytes(Path.Combine(Program.MyDir, "pr.exe"), Properties.Resources.ProgramReload);
                var psi = new ProcessStartInfo(Path.Combine(Program.MyDir, "pr.exe"), 
                    string.Format("\"{2}\" Show NoClose Settings Pos={0}:{1};;", Program.MainForm.Left, Program.MainForm.Top, Application.ExecutablePath))
                    ;

                Process.Start(psi);
                Program.MainForm.Close();
            }
            else
            {
                // reverting stops the assignment below, which undoes the click, from running this
                // handler again and repeating the prompt. Both No and Cancel undo the user's click.
                reverting = true;
                checkBox2.Checked = !checkBox2.Checked;
                reverting = false;
            }
        }

        private void renewNetworkAdapters_Click(object sender, EventArgs e)
        {
            // All work is done in Utils.RenewNetworkAdapters.
            Utils.RenewNetworkAdapters();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base control cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The popup time spinner allows 5 to 90 seconds and starts at 20, the
        /// password box masks its characters, and the AutoScaleMode.Font set here is later replaced
        /// by Inherit in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Label();
            this.label1 = new Label();
            this.textBox2 = new TextBox();
            this.textBox1 = new TextBox();
            this.checkBox3 = new CheckBox();
            this.checkBox4 = new CheckBox();
            this.checkBox5 = new CheckBox();
            this.numericUpDown1 = new NumericUpDown();
            this.label4 = new Label();
            this.label8 = new Label();
            this.myComboBox1 = new MyComboBox();
            this.pictureBox1 = new PictureBox();
            this.label9 = new Label();
            this.pictureBox2 = new PictureBox();
            this.theButton1 = new TheButton();
            this.theButton2 = new TheButton();
            this.theButton3 = new TheButton();
            this.checkBox2 = new CheckBox();
            this.btRenewInterfaces = new TheButton();
            this.theButton4 = new TheButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new Point(66, 65);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 23);
            this.label2.TabIndex = 7;
            this.label2.Text = "Пароль:";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new Point(66, 44);
            this.label1.Name = "label1";
            this.label1.Size = new Size(44, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Логин:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox2
            // 
            this.textBox2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.textBox2.Location = new Point(128, 66);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(143, 21);
            this.textBox2.TabIndex = 5;
            this.textBox2.UseSystemPasswordChar = true;
            this.textBox2.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // textBox1
            // 
            this.textBox1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.textBox1.Location = new Point(128, 41);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(143, 21);
            this.textBox1.TabIndex = 4;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.checkBox3.Location = new Point(69, 155);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(258, 19);
            this.checkBox3.TabIndex = 10;
            this.checkBox3.Text = "Запускать программу в свёрнутом виде";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.checkBox4.Location = new Point(69, 178);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new Size(220, 19);
            this.checkBox4.TabIndex = 11;
            this.checkBox4.Text = "Запускаться при старте Windows";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new EventHandler(this.checkBox4_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.checkBox5.Location = new Point(69, 201);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new Size(213, 19);
            this.checkBox5.TabIndex = 12;
            this.checkBox5.Text = "Показывать всплывающие окна";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.numericUpDown1.Location = new Point(286, 200);
            this.numericUpDown1.Maximum = new decimal(new int[] { 90, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new Size(40, 21);
            this.numericUpDown1.TabIndex = 15;
            this.numericUpDown1.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown1.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new Point(333, 202);
            this.label4.Name = "label4";
            this.label4.Size = new Size(45, 15);
            this.label4.TabIndex = 16;
            this.label4.Text = "секунд";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new Point(66, 101);
            this.label8.Name = "label8";
            this.label8.Size = new Size(370, 15);
            this.label8.TabIndex = 24;
            this.label8.Text = "Выберите сетевой адаптер, подключенный к SYBENEX:";
            // 
            // myComboBox1
            // 
            this.myComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.myComboBox1.FormattingEnabled = true;
            this.myComboBox1.Location = new Point(69, 119);
            this.myComboBox1.Name = "myComboBox1";
            this.myComboBox1.SelectedItem = null;
            this.myComboBox1.Size = new Size(368, 21);
            this.myComboBox1.TabIndex = 28;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Properties.Resources.RefreshBrowser;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Location = new Point(437, 119);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(21, 21);
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.label9.ForeColor = Color.FromArgb(38, 144, 0);
            this.label9.Location = new Point(65, 12);
            this.label9.Name = "label9";
            this.label9.Size = new Size(206, 20);
            this.label9.TabIndex = 30;
            this.label9.Text = "Настройки соединения";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Properties.Resources.settings;
            this.pictureBox2.Location = new Point(15, 14);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new Size(40, 40);
            this.pictureBox2.TabIndex = 31;
            this.pictureBox2.TabStop = false;
            // 
            // theButton1
            // 
            this.theButton1.BackColor = Color.DarkGray;
            this.theButton1.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.theButton1.Location = new Point(69, 252);
            this.theButton1.Margin = new Padding(4);
            this.theButton1.Name = "theButton1";
            this.theButton1.Size = new Size(120, 23);
            this.theButton1.TabIndex = 32;
            this.theButton1.Click += new EventHandler(this.theButton1_Click);
            // 
            // theButton2
            // 
            this.theButton2.BackColor = Color.ForestGreen;
            this.theButton2.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.theButton2.Location = new Point(195, 252);
            this.theButton2.Margin = new Padding(4);
            this.theButton2.Name = "theButton2";
            this.theButton2.Size = new Size(149, 23);
            this.theButton2.TabIndex = 33;
            this.theButton2.Click += new EventHandler(this.theButton2_Click);
            // 
            // theButton3
            // 
            this.theButton3.BackColor = Color.DarkGray;
            this.theButton3.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.theButton3.Location = new Point(69, 279);
            this.theButton3.Margin = new Padding(4);
            this.theButton3.Name = "theButton3";
            this.theButton3.Size = new Size(275, 23);
            this.theButton3.TabIndex = 34;
            this.theButton3.Visible = false;
            this.theButton3.Click += new EventHandler(this.theButton3_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.checkBox2.Location = new Point(69, 226);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(312, 19);
            this.checkBox2.TabIndex = 36;
            this.checkBox2.Text = "Упростить анимацию (для слабых компьютеров)";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new EventHandler(this.checkBox2_CheckedChanged);
            // 
            // btRenewInterfaces
            // 
            this.btRenewInterfaces.BackColor = Color.DarkGray;
            this.btRenewInterfaces.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.btRenewInterfaces.Location = new Point(458, 119);
            this.btRenewInterfaces.Margin = new Padding(4);
            this.btRenewInterfaces.Name = "btRenewInterfaces";
            this.btRenewInterfaces.Size = new Size(120, 21);
            this.btRenewInterfaces.TabIndex = 37;
            this.btRenewInterfaces.Click += new EventHandler(this.renewNetworkAdapters_Click);
            // 
            // theButton4
            // 
            this.theButton4.BackColor = Color.DarkGray;
            this.theButton4.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.theButton4.Location = new Point(458, 119);
            this.theButton4.Margin = new Padding(4);
            this.theButton4.Name = "theButton4";
            this.theButton4.Size = new Size(95, 21);
            this.theButton4.TabIndex = 37;
            // 
            // SettingsPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.btRenewInterfaces);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.theButton3);
            this.Controls.Add(this.theButton2);
            this.Controls.Add(this.theButton1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.myComboBox1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Name = "SettingsPanel";
            this.Size = new Size(594, 405);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
