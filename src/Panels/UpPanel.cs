/*
 * Draws a 13-pixel green header strip with diagonal hatching and a top gloss, and sweeps a soft
 * white highlight across it. A 20 ms Windows Forms timer and OnPaint share the sweeping and
 * position fields. While a sweep runs, each tick moves the highlight one pixel right and repaints,
 * until it passes Width + 50. When idle, a tick starts a new sweep at once if IsRandom is false,
 * or by chance if it is true. Program.LowAnimation both keeps the timer off and hides the
 * highlight.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Sybenex.Panels
{
	public class UpPanel : UserControl
	{
		private System.ComponentModel.IContainer components = null;

		#region Строка (анимация)
		// Включено или выключено?
		private bool sweeping = false;

		// Случайный выбор включения анимации
		private bool isRandom;
		/// <summary>
		/// When false, every idle tick restarts the sweep, so the highlight loops without pause;
		/// when true, each idle tick starts one only if rnd.Next(500) returns 0, a 1 in 500 chance.
		/// </summary>
		public bool IsRandom
		{
			set
			{
				isRandom = value;
			}
			get
			{
				return isRandom;
			}
		}
		
		// Местоположение
		private int position = -50;
		#endregion

		public UpPanel()
		{
			InitializeComponent();
			
			// Anti-Flickering
			this.SetStyle(ControlStyles.UserPaint |
				ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.DoubleBuffered = true;
			// Overrides the Font mode that InitializeComponent just set, because this assignment
			// runs later.
			this.AutoScaleMode = AutoScaleMode.Inherit;
			
			Random rnd = new Random();
			
			// Таймер анимации
			Timer tmr = new Timer()
			{
                Interval = 20,
				// DesignMode is not yet set in a constructor; the designer is told by the usage mode
				Enabled = (LicenseManager.UsageMode != LicenseUsageMode.Designtime) && (!Program.LowAnimation)
			};
			
			// On a 594-px panel a sweep moves position from -50 to 645, about 695 ticks or roughly
			// 14 seconds at 20 ms a tick.
			tmr.Tick += (sender, e) => {
				if (sweeping)
				{
					// Вкл.
					if (position > this.Width + 50) sweeping = false;
					else position++;
					
					// Only an active sweep invalidates, so an idle strip is never repainted by the
					// timer.
					this.Invalidate();
				}
				else
				{
					// Вык.
					if ( (rnd.Next(500) == 0) || (!IsRandom) )
					{
						sweeping = true;
						// Starting at -50 puts both highlight halves (x -100 to 0) fully left of
						// the strip.
						position = -50;
					}
				}
			};
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Outside the designer, a hidden main form means timer invalidates draw nothing.
			if (!this.DesignMode && !Program.MainForm.Visible) return;
			
			// Рисование
			Graphics gr = e.Graphics;
			
			// Фон
			Rectangle r1 = new Rectangle(0, 0, this.Width, 13);
			
			// Заливка
			using (var brush = new SolidBrush(Color.FromArgb(48, 157, 1)))
				gr.FillRectangle(brush, r1);
			
			// Полоса
			using (var brush = new HatchBrush(HatchStyle.DarkUpwardDiagonal,
                               Color.FromArgb(38, 126, 1), Color.Transparent))
				gr.FillRectangle(brush, r1);
			
			// Бриллиантовая полоса
			using (var brush = new LinearGradientBrush(
                               new Rectangle(0, 0, Width, 6),
                               Color.Transparent, Color.FromArgb(75, 255, 255, 255),
                               LinearGradientMode.Vertical))
				gr.FillRectangle(brush, new Rectangle(0, 0, Width, 6));
			
			if (!Program.LowAnimation)
			{
				// Анимация
				Rectangle r2 = new Rectangle(position-50, 0, 50, 13);
				// The highlight is 100 px wide: r2 brightens from transparent towards position, r3 fades
				// from position back to transparent, so the brightest edge sits at x = position.
				Rectangle r3 = new Rectangle(position, 0, 50, 13);
				
				using (var brush = new LinearGradientBrush(r2,
                               Color.Transparent, Color.FromArgb(100, Color.White),
        	                   LinearGradientMode.Horizontal))
					gr.FillRectangle(brush, r2);
				using (var brush = new LinearGradientBrush(r3,
                               Color.FromArgb(100, Color.White), Color.Transparent,
                               LinearGradientMode.Horizontal))
					gr.FillRectangle(brush, r3);
			}
			
			base.OnPaint(e);
		}
		
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		#region InitializeComponent
		/// <summary>
		/// The 13-pixel default height matches the fixed 13-pixel bands OnPaint fills.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "UpPanel";
			this.Size = new Size(594, 13);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
