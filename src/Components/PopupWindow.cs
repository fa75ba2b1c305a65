using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sybenex.Components
{
	/// <summary>
	/// Всплывающее окно в правом нижнем углу экрана. Окна складываются стопкой вверх:
	/// окно с номером index стоит на index высот выше нижнего края рабочей области.
	/// </summary>
	public class PopupWindow : Form
	{
		private System.ComponentModel.IContainer components = null;
		public Label label1;
		private Label label2;
		public Timer timer1;

		public int index;
		public int m;
		public string Link;

		private PopupType type;
		public PopupType Type
		{
			get { return type; }
			set
			{
				type = value;
				BackColor = type == PopupType.Exclamation ? Color.FromArgb(255, 224, 192) : Color.FromArgb(220, 240, 210);
			}
		}

		public PopupWindow()
		{
			InitializeComponent();
			TextChanged += (sender, e) => label2.Text = Text;
			Load += (sender, e) => PlaceAt(index);
		}

		private void PlaceAt(int place)
		{
			var area = Screen.PrimaryScreen.WorkingArea;
			Location = new Point(area.Right - Width, area.Bottom - Height * place);
		}

		/// <summary>
		/// A popup below this one (closedIndex) has closed: this one moves one place down.
		/// </summary>
		public void Down(int closedIndex)
		{
			if (closedIndex >= index) return;
			index--;
			PlaceAt(index);
		}

		private void Popup_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(Link))
				Utils.OpenLink(Link);
			Close();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			timer1.Stop();
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new Label();
			this.label2 = new Label();
			this.timer1 = new Timer(this.components);
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
			this.label2.Location = new Point(8, 6);
			this.label2.Name = "label2";
			this.label2.Size = new Size(284, 18);
			this.label2.TabIndex = 0;
			this.label2.Click += new EventHandler(this.Popup_Click);
			// 
			// label1
			// 
			this.label1.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
			this.label1.Location = new Point(8, 26);
			this.label1.Name = "label1";
			this.label1.Size = new Size(284, 68);
			this.label1.TabIndex = 1;
			this.label1.Click += new EventHandler(this.Popup_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// PopupWindow
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(300, 100);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label2);
			this.Cursor = Cursors.Hand;
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "PopupWindow";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.TopMost = true;
			this.Click += new EventHandler(this.Popup_Click);
			this.ResumeLayout(false);
		}
	}
}
