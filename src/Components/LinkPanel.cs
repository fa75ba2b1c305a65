using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sybenex.Components
{
	/// <summary>
	/// Ссылка на сервис: картинка слева, заголовок и описание ("\n" в описании - перенос строки)
	/// </summary>
	public class LinkPanel : UserControl
	{
		private bool IsHover;

		public string Title { get; set; }
		public string Description { get; set; }
		public Image Image { get; set; }
		public bool Strech { get; set; }

		public LinkPanel()
		{
			// Anti-Flickering
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			DoubleBuffered = true;
			Cursor = Cursors.Hand;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			IsHover = true;
			Invalidate();
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			IsHover = false;
			Invalidate();
			base.OnMouseLeave(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			var gr = e.Graphics;
			if (IsHover)
				using (var brush = new SolidBrush(Color.FromArgb(30, 48, 157, 1)))
					gr.FillRectangle(brush, ClientRectangle);

			// The picture box is square, as high as the control less the margins.
			var box = new Rectangle(5, 5, Height - 10, Height - 10);
			if (Image != null)
			{
				if (Strech)
					gr.DrawImage(Image, box);
				else
					gr.DrawImage(Image, box.X, box.Y, Image.Width, Image.Height);
			}

			var left = box.Right + 10;
			using (var brush = new SolidBrush(Color.FromArgb(38, 144, 0)))
				gr.DrawString(Title, Font, brush, left, 5);
			using (var font = new Font(Font.FontFamily, 8.25F, FontStyle.Regular))
				gr.DrawString((Description ?? "").Replace("\\n", "\n"), font, Brushes.DimGray, left, 10 + Font.Height);
			base.OnPaint(e);
		}
	}
}
