/*
 * Shows a "useful services" heading over five LinkPanel entries. Each entry keeps its URL in Tag,
 * and all five share one Click handler that opens that URL through Utils.OpenLink.
 */
using System;
using System.Windows.Forms;

namespace Sybenex
{
	/* ------------------------------------
	 * панель - полезные сервисы
	 * ------------------------------------ */
	public class ServicesPanel : UserControl
	{
		#region variables
		System.ComponentModel.IContainer components = null;
		
		/* ------------------------------------
		 * линки
		 * ------------------------------------ */
		private Components.LinkPanel linkPanel1;
		private Components.LinkPanel linkPanel2;
		private Components.LinkPanel linkPanel3;
		private Components.LinkPanel linkPanel4;
		
		/* ------------------------------------
		 * пояснительный текст
		 * ------------------------------------ */
		private Label label9;
        private Sybenex.Components.LinkPanel linkPanel5;
        #endregion

		// Конструктор
		public ServicesPanel()
		{
			/* ------------------------------------
			 * запуск компонентов
			 * ------------------------------------ */
			InitializeComponent();
			
			// Anti-Flickering
			this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
			this.DoubleBuffered = true;
		}
		
		#region click panel
		private void LinkPanel_Click(object sender, EventArgs e)
		{
			// The URL comes from the sender's Tag, so a new entry needs only a Tag and this
			// handler on its Click.
			Sybenex.Components.Utils.OpenLink(((Components.LinkPanel)sender).Tag.ToString());
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region ServicesPanel компоненты

		#region InitializeComponent
		/// <summary>
		/// Entries sit at Y = 30, 105, 180, 255 and 330, each 75 px high, so the last one ends
		/// exactly at the control's 405-px height.
		/// </summary>
		private void InitializeComponent()
		{
			this.label9 = new System.Windows.Forms.Label();
			this.linkPanel5 = new Sybenex.Components.LinkPanel();
			this.linkPanel3 = new Sybenex.Components.LinkPanel();
			this.linkPanel4 = new Sybenex.Components.LinkPanel();
			this.linkPanel2 = new Sybenex.Components.LinkPanel();
			this.linkPanel1 = new Sybenex.Components.LinkPanel();
			this.SuspendLayout();
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.label9.ForeColor = System.Drawing.Color.FromArgb(38, 144, 0);
			this.label9.Location = new System.Drawing.Point(82, 8);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(184, 20);
			this.label9.TabIndex = 31;
			this.label9.Text = "Полезные сервисы";
			// 
			// linkPanel5
			// 
			this.linkPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.linkPanel5.BackColor = System.Drawing.Color.Transparent;
			this.linkPanel5.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkPanel5.Description = "Игровой портал для настоящих геймеров. Играйте в популярные шутеры\\nонлайн.";
			this.linkPanel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkPanel5.Image = Properties.Resources.games;
			this.linkPanel5.Location = new System.Drawing.Point(24, 330);
			this.linkPanel5.Margin = new System.Windows.Forms.Padding(5);
			this.linkPanel5.Name = "linkPanel5";
			this.linkPanel5.Size = new System.Drawing.Size(550, 75);
			this.linkPanel5.Strech = false;
			this.linkPanel5.TabIndex = 32;
			this.linkPanel5.Tag = "http://games.provider-portal.example";
			this.linkPanel5.Title = "Игровой портал";
			this.linkPanel5.Click += new System.EventHandler(this.LinkPanel_Click);
			// 
			// linkPanel3
			// 
			this.linkPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.linkPanel3.BackColor = System.Drawing.Color.Transparent;
			this.linkPanel3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkPanel3.Description = "Смотрите фильмы онлайн в удобное время с высоким качеством\\nизображения. Фильмоте" +
				"ка содержит более 3000 фильмов на любой вкус!";
			this.linkPanel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkPanel3.Image = Properties.Resources.films;
			this.linkPanel3.Location = new System.Drawing.Point(24, 255);
			this.linkPanel3.Margin = new System.Windows.Forms.Padding(5);
			this.linkPanel3.Name = "linkPanel3";
			this.linkPanel3.Size = new System.Drawing.Size(550, 75);
			this.linkPanel3.Strech = false;
			this.linkPanel3.TabIndex = 3;
			this.linkPanel3.Tag = "http://video.provider-portal.example";
			this.linkPanel3.Title = "Кинозал";
			this.linkPanel3.Click += new System.EventHandler(this.LinkPanel_Click);
			// 
			// linkPanel4
			// 
			this.linkPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.linkPanel4.BackColor = System.Drawing.Color.Transparent;
			this.linkPanel4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkPanel4.Description = "Участвуйте в обсуждении интересных тем на форуме. Знакомьтесь,\\nобщайтесь.";
			this.linkPanel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkPanel4.Image = Properties.Resources.forum;
			this.linkPanel4.Location = new System.Drawing.Point(24, 180);
			this.linkPanel4.Margin = new System.Windows.Forms.Padding(5);
			this.linkPanel4.Name = "linkPanel4";
			this.linkPanel4.Size = new System.Drawing.Size(550, 75);
			this.linkPanel4.Strech = false;
			this.linkPanel4.TabIndex = 2;
			this.linkPanel4.Tag = "http://www.provider-portal.example/forum";
			this.linkPanel4.Title = "Форум SYBENEX";
			this.linkPanel4.Click += new System.EventHandler(this.LinkPanel_Click);
			// 
			// linkPanel2
			// 
			this.linkPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.linkPanel2.BackColor = System.Drawing.Color.Transparent;
			this.linkPanel2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkPanel2.Description = "Становитесь участником Бонусной программы SMILE, зарабатывайте\\nсмайлы и меняйте" +
				" их на подарки. ";
			this.linkPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkPanel2.Image = Properties.Resources.smile;
			this.linkPanel2.Location = new System.Drawing.Point(24, 105);
			this.linkPanel2.Margin = new System.Windows.Forms.Padding(5);
			this.linkPanel2.Name = "linkPanel2";
			this.linkPanel2.Size = new System.Drawing.Size(550, 75);
			this.linkPanel2.Strech = true;
			this.linkPanel2.TabIndex = 1;
			this.linkPanel2.Tag = "http://smile.provider-portal.example";
			this.linkPanel2.Title = "Бонусная программа SMILE";
			this.linkPanel2.Click += new System.EventHandler(this.LinkPanel_Click);
			// 
			// linkPanel1
			// 
			this.linkPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.linkPanel1.BackColor = System.Drawing.Color.Transparent;
			this.linkPanel1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.linkPanel1.Description = "Сайт компании SYBENEX, на котором вы всегда сможете узнать последние\\nновости по" +
				" тарифам и новым акциям.";
			this.linkPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.linkPanel1.Image = Properties.Resources.sybenex_website;
			this.linkPanel1.Location = new System.Drawing.Point(24, 30);
			this.linkPanel1.Margin = new System.Windows.Forms.Padding(5);
			this.linkPanel1.Name = "linkPanel1";
			this.linkPanel1.Size = new System.Drawing.Size(550, 75);
			this.linkPanel1.Strech = false;
			this.linkPanel1.TabIndex = 0;
			this.linkPanel1.Tag = "http://www.provider-portal.example";
			this.linkPanel1.Title = "Сайт SYBENEX";
			this.linkPanel1.Click += new System.EventHandler(this.LinkPanel_Click);
			// 
			// ServicesPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.linkPanel5);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.linkPanel3);
			this.Controls.Add(this.linkPanel4);
			this.Controls.Add(this.linkPanel2);
			this.Controls.Add(this.linkPanel1);
			this.Name = "ServicesPanel";
			this.Size = new System.Drawing.Size(594, 405);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#endregion
    }
}
