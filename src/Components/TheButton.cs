using System.Drawing;
using System.Windows.Forms;

namespace Sybenex.Components
{
	/// <summary>
	/// Плоская цветная кнопка
	/// </summary>
	public class TheButton : Button
	{
		public TheButton()
		{
			FlatStyle = FlatStyle.Flat;
			FlatAppearance.BorderSize = 0;
			ForeColor = Color.White;
			Cursor = Cursors.Hand;
		}
	}
}
