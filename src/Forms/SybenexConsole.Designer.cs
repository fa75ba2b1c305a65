using Sybenex.Panels;

namespace Sybenex.Forms
{
    partial class SybenexConsole
    {
        private System.ComponentModel.IContainer components = null;

        public CheckConnectionPanel checkConnectionPanel1;

        private void InitializeComponent()
        {
            this.checkConnectionPanel1 = new CheckConnectionPanel();
            this.SuspendLayout();
            // 
            // checkConnectionPanel1
            // 
            this.checkConnectionPanel1.BackColor = System.Drawing.Color.Transparent;
            this.checkConnectionPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.checkConnectionPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkConnectionPanel1.Location = new System.Drawing.Point(0, 0);
            this.checkConnectionPanel1.Name = "checkConnectionPanel1";
            this.checkConnectionPanel1.Size = new System.Drawing.Size(764, 541);
            this.checkConnectionPanel1.TabIndex = 0;
            // 
            // SybenexConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 541);
            this.Controls.Add(this.checkConnectionPanel1);
            this.Name = "checkConnectionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sybenex - консоль";
            this.ResumeLayout(false);
        }
    }
}
