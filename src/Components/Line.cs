using System.Drawing;

namespace Sybenex.Components
{
	/// <summary>
	/// Строка панели информации о пользователе: пояснение, значение и кнопка-ссылка
	/// </summary>
	public class Line
	{
		public LineText definition = new LineText();
		public LineText value = new LineText();
		public LineText button = new LineText();
		public bool IsDown;
	}

	public class LineText
	{
		public string Text = "";
		public Font Font = new Font("Microsoft Sans Serif", 9F);
		public Color FontColor = Color.Black;
		public Font EnterFont = new Font("Microsoft Sans Serif", 9F);
		public Color EnterColor = Color.Black;
		/// <summary>
		/// Подсказка под курсором
		/// </summary>
		public string EnterText = "";
		public string Link = "";
	}
}
