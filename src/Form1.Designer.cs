namespace Sybenex
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private Sybenex.Panels.UpPanel upPanel1;
        private Sybenex.Components.TheButton btDetails;
        private Sybenex.Components.TheButton btSettings;
        private Sybenex.Components.TheButton btServices;
        private Sybenex.Components.TheButton btCheckConnection;
        private Sybenex.Components.TheButton btConnectionQuality;
        public DetailsPanel detailsPanel;
        private SettingsPanel settingsPanel;
        private ServicesPanel servicesPanel;
        public Sybenex.Panels.CheckConnectionPanel checkConnectionPanel;
        private Sybenex.Panels.ConnectionQualityPanel connectionQualityPanel;
        private System.Windows.Forms.Label speedLabel;
        public System.Windows.Forms.Label TestModeLabel;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem consoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Timer timer1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.upPanel1 = new Sybenex.Panels.UpPanel();
            this.btDetails = new Sybenex.Components.TheButton();
            this.btSettings = new Sybenex.Components.TheButton();
            this.btServices = new Sybenex.Components.TheButton();
            this.btCheckConnection = new Sybenex.Components.TheButton();
            this.btConnectionQuality = new Sybenex.Components.TheButton();
            this.detailsPanel = new DetailsPanel();
            this.settingsPanel = new SettingsPanel();
            this.servicesPanel = new ServicesPanel();
            this.checkConnectionPanel = new Sybenex.Panels.CheckConnectionPanel();
            this.connectionQualityPanel = new Sybenex.Panels.ConnectionQualityPanel();
            this.speedLabel = new System.Windows.Forms.Label();
            this.TestModeLabel = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.consoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // upPanel1
            // 
            this.upPanel1.Location = new System.Drawing.Point(3, 0);
            this.upPanel1.Name = "upPanel1";
            this.upPanel1.Size = new System.Drawing.Size(594, 13);
            this.upPanel1.TabIndex = 0;
            // 
            // btDetails
            // 
            this.btDetails.BackColor = System.Drawing.Color.ForestGreen;
            this.btDetails.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btDetails.Location = new System.Drawing.Point(3, 19);
            this.btDetails.Name = "btDetails";
            this.btDetails.Size = new System.Drawing.Size(114, 25);
            this.btDetails.TabIndex = 1;
            this.btDetails.Text = "Кабинет";
            this.btDetails.Click += new System.EventHandler(this.btDetails_Click);
            // 
            // btSettings
            // 
            this.btSettings.BackColor = System.Drawing.Color.ForestGreen;
            this.btSettings.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btSettings.Location = new System.Drawing.Point(123, 19);
            this.btSettings.Name = "btSettings";
            this.btSettings.Size = new System.Drawing.Size(114, 25);
            this.btSettings.TabIndex = 2;
            this.btSettings.Text = "Настройки";
            this.btSettings.Click += new System.EventHandler(this.btSettings_Click);
            // 
            // btServices
            // 
            this.btServices.BackColor = System.Drawing.Color.ForestGreen;
            this.btServices.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btServices.Location = new System.Drawing.Point(243, 19);
            this.btServices.Name = "btServices";
            this.btServices.Size = new System.Drawing.Size(114, 25);
            this.btServices.TabIndex = 3;
            this.btServices.Text = "Сервисы";
            this.btServices.Click += new System.EventHandler(this.btServices_Click);
            // 
            // btCheckConnection
            // 
            this.btCheckConnection.BackColor = System.Drawing.Color.ForestGreen;
            this.btCheckConnection.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCheckConnection.Location = new System.Drawing.Point(363, 19);
            this.btCheckConnection.Name = "btCheckConnection";
            this.btCheckConnection.Size = new System.Drawing.Size(114, 25);
            this.btCheckConnection.TabIndex = 4;
            this.btCheckConnection.Text = "Проверка связи";
            this.btCheckConnection.Click += new System.EventHandler(this.btCheckConnection_Click);
            // 
            // btConnectionQuality
            // 
            this.btConnectionQuality.BackColor = System.Drawing.Color.ForestGreen;
            this.btConnectionQuality.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btConnectionQuality.Location = new System.Drawing.Point(483, 19);
            this.btConnectionQuality.Name = "btConnectionQuality";
            this.btConnectionQuality.Size = new System.Drawing.Size(114, 25);
            this.btConnectionQuality.TabIndex = 5;
            this.btConnectionQuality.Text = "Качество связи";
            this.btConnectionQuality.Click += new System.EventHandler(this.btConnectionQuality_Click);
            // 
            // detailsPanel
            // 
            this.detailsPanel.Location = new System.Drawing.Point(3, 50);
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Size = new System.Drawing.Size(594, 405);
            this.detailsPanel.TabIndex = 6;
            // 
            // settingsPanel
            // 
            this.settingsPanel.Location = new System.Drawing.Point(3, 50);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(594, 405);
            this.settingsPanel.TabIndex = 7;
            // 
            // servicesPanel
            // 
            this.servicesPanel.Location = new System.Drawing.Point(3, 50);
            this.servicesPanel.Name = "servicesPanel";
            this.servicesPanel.Size = new System.Drawing.Size(594, 405);
            this.servicesPanel.TabIndex = 8;
            // 
            // checkConnectionPanel
            // 
            this.checkConnectionPanel.Location = new System.Drawing.Point(3, 50);
            this.checkConnectionPanel.Name = "checkConnectionPanel";
            this.checkConnectionPanel.Size = new System.Drawing.Size(594, 405);
            this.checkConnectionPanel.TabIndex = 9;
            // 
            // connectionQualityPanel
            // 
            this.connectionQualityPanel.Location = new System.Drawing.Point(3, 50);
            this.connectionQualityPanel.Name = "connectionQualityPanel";
            this.connectionQualityPanel.Size = new System.Drawing.Size(560, 285);
            this.connectionQualityPanel.TabIndex = 10;
            // 
            // speedLabel
            // 
            this.speedLabel.AutoSize = true;
            this.speedLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.speedLabel.Location = new System.Drawing.Point(8, 466);
            this.speedLabel.Name = "speedLabel";
            this.speedLabel.Size = new System.Drawing.Size(10, 15);
            this.speedLabel.TabIndex = 11;
            this.speedLabel.Text = "-";
            // 
            // TestModeLabel
            // 
            this.TestModeLabel.AutoSize = true;
            this.TestModeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.TestModeLabel.ForeColor = System.Drawing.Color.Red;
            this.TestModeLabel.Location = new System.Drawing.Point(480, 466);
            this.TestModeLabel.Name = "TestModeLabel";
            this.TestModeLabel.Size = new System.Drawing.Size(110, 15);
            this.TestModeLabel.TabIndex = 12;
            this.TestModeLabel.Text = "Тестовый режим";
            this.TestModeLabel.Visible = false;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Text = "Sybenex - монитор соединения";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.consoleToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(122, 48);
            // 
            // consoleToolStripMenuItem
            // 
            this.consoleToolStripMenuItem.Name = "consoleToolStripMenuItem";
            this.consoleToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.consoleToolStripMenuItem.Text = "Консоль";
            this.consoleToolStripMenuItem.Click += new System.EventHandler(this.ConsoleToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(121, 22);
            this.exitToolStripMenuItem.Text = "Выход";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(600, 490);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.connectionQualityPanel);
            this.Controls.Add(this.checkConnectionPanel);
            this.Controls.Add(this.servicesPanel);
            this.Controls.Add(this.settingsPanel);
            this.Controls.Add(this.detailsPanel);
            this.Controls.Add(this.btConnectionQuality);
            this.Controls.Add(this.btCheckConnection);
            this.Controls.Add(this.btServices);
            this.Controls.Add(this.btSettings);
            this.Controls.Add(this.btDetails);
            this.Controls.Add(this.upPanel1);
            this.Controls.Add(this.speedLabel);
            this.Controls.Add(this.TestModeLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sybenex - монитор соединения";
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
