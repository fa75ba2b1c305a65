using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Web;
using Sybenex.Components;

namespace Sybenex
{
	/// <summary>
	/// Класс - панель информации о пользователе
	/// </summary>
	public class UserPropertiesPanel : UserControl
	{
		/* ----------------------------------------------------
		 * класс для создания панели информации о пользователе
		 * ---------------------------------------------------- */
		public List<Line> lines = new List<Line>(); // Линии
		private Rectangle cRectangle = new Rectangle(0, 0, 0, 0);
		private Boolean IsInControl;
		public int scrollPos; // Позиция ползунка
		private int contentHeight; // весь объём текста окна
		private MouseEventArgs thumbGrab; // Нажатие на ползунке
		private Boolean IsMouseDown; // Кнопка мыши нажата
		private Boolean WasMouseDown; // Кнопка мыши была нажата до этого
		private Boolean IsMouseHover; // Курсор находится над панелью
		public ToolTip toolTip1; // Компонент ToolTip1 из InitializeComponent
		private int leftAlignment;
		private System.ComponentModel.IContainer components = null;
		
		public UserPropertiesPanel()
		{
			/* ----------------------------------------------------
			 * конструктор
			 * ---------------------------------------------------- */
			InitializeComponent();
			
			// Anti-Flickering
			this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
			this.DoubleBuffered = true;
			this.AutoScaleMode = AutoScaleMode.Inherit;

			// Лефт пояснительного текста
			LeftAlign = 2;
			// Отступ сверху от начала 0 если 0-начало
			TopAlign = 0;
			// Пространство между пояснительным текстом и результатом
			Space = 10;
			// Отступ между категориями
			TopSpace = 0;
			// Положение текста по вертикали
			TextAlign = 0;
		}
		private int topAlignment;
		private int space;
		private int topSpace;
		private Boolean autoTable;
		private int textAlignment;
		private Color autoTableColor1;
		private Color autoTableColor2;
		private Boolean gridLines;
		private Color linesColor;
		
		/// <summary>
		/// Replacing the list scrolls back to the top and repaints immediately. Changing items
		/// inside the list needs an explicit Invalidate.
		/// </summary>
		public List<Line> Lines
		{
			/* ----------------------------------------------------
			 * свойство "линии", умеет меняется извне
			 * ---------------------------------------------------- */
			get { return lines; }
			set {
				lines = value;
				scrollPos = 0;
				this.Invalidate();
			}
		}
		
		public int LeftAlign
		{
			/* ----------------------------------------------------
			 * свойство "лефт", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				this.leftAlignment = value;
			}
			get { return leftAlignment; }
		}
		
		public int TopAlign
		{
			/* ----------------------------------------------------
			 * свойство "верх", умеет меняется извне
			 * ---------------------------------------------------- */
			get { return topAlignment; }
			set {
				topAlignment = value;
			}
		}
		
		public int Space
		{
			/* ----------------------------------------------------
			 * свойство "пространство", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				space = value;
			}
			get { return space; }
		}
		
		public int TopSpace
		{
			/* ----------------------------------------------------
			 * свойство "верх пространство", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				topSpace = value;
			}
			get { return topSpace; }
		}
		
		public Boolean AutoTable
		{
			/* ----------------------------------------------------
			 * свойство "автотаблица", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				autoTable = value;
			}
			get { return autoTable; }
		}
		
		public int TextAlign
		{
			/* ----------------------------------------------------
			 * свойство "положение текста по вертикали", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				textAlignment = value;
			}
			get { return textAlignment; }
		}
		
		public Color AutoTableColor1
		{
			/* ----------------------------------------------------
			 * свойство "автотаблица цвет 1", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				autoTableColor1 = value;
			}
			get { return autoTableColor1; }
		}
		
		public Color AutoTableColor2
		{
			/* ----------------------------------------------------
			 * свойство "автотаблица цвет 2", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				autoTableColor2 = value;
			}
			get { return autoTableColor2; }
		}
		
		public Boolean GridLines
		{
			/* ----------------------------------------------------
			 * свойство "линии сетки", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				gridLines = value;
			}
			get { return gridLines; }
		}
		
		public Color LinesColor
		{
			/* ----------------------------------------------------
			 * свойство "цвет линий", умеет меняется извне
			 * ---------------------------------------------------- */
			set {
				linesColor = value;
			}
			get { return linesColor; }
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			/* ----------------------------------------------------
			 * перевизульфикация
			 * ---------------------------------------------------- */
			// Проверка вообще на видимость
			if (!this.Visible) return;
			
			// Вывод
			DrawScroll(e.Graphics, DrawStrings(e.Graphics));
			base.OnPaint(e);
		}

		private void DrawToolTip(string text)
		{
			/* ----------------------------------------------------
			 * вывод подсказки по месту расположения курсора
			 * ---------------------------------------------------- */
			Point cord = this.PointToClient(Cursor.Position); // Координаты в окне
            toolTip1.Show(text, this, cord.X, cord.Y, 5000); // Показ
		}
		
		private int DrawStrings(Graphics gr)
		{
			/* ----------------------------------------------------
			 * вывод строк
			 * ---------------------------------------------------- */
			int leftAlign = 0; // Через сколько выводить
			
			// Если да то показ ручки
			Boolean isHandShown = false;
			
			// Если нету то создать
			if (lines == null) lines = new List<Line>();
			
			// Настройка отрисовки текста
			gr.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
			
			// Расчёт первое
			int rowLeftAlign;
			foreach (Line l in lines)
			{
				// First pass, which sets the x of the value column: the widest definition plus
				// LeftAlign plus Space. For example, a widest label of 80 px with LeftAlign 2 and
				// Space 10 puts every value at x = 92.
				rowLeftAlign = (int)gr.MeasureString(l.definition.Text, l.definition.Font).Width + LeftAlign + Space;
				if (leftAlign < rowLeftAlign)
					leftAlign = rowLeftAlign;
			}

			int topAlign = TopAlign;

			// Если не создано то создать
			if (lines == null)
				lines = new List<Line>();
			
			// t is kept outside the loop so the filler below the last row can continue the stripe
			// parity. Odd rows use AutoTableColor1, even rows AutoTableColor2.
			int t = 0;
			for (; t < lines.Count; t++)
			{
				SizeF s1, s2, s3;
				Boolean overDefinition, overValue, overButton;
				int buttonLeft, buttonTop;
				Rectangle r3;
				
				// Размер текста
				s1 = gr.MeasureString(lines[t].definition.Text, lines[t].definition.Font);
				s2 = gr.MeasureString(lines[t].value.Text, lines[t].value.Font);
				s3 = gr.MeasureString(lines[t].button.Text, lines[t].button.Font);

				// Рисовать фон?
				if (AutoTable)
					using (var brush = new SolidBrush(t % 2 == 1 ? AutoTableColor1 : AutoTableColor2))
						gr.FillRectangle(brush,
						                 0, topAlign + TopSpace - scrollPos, // Y и X соотвественно
						                 this.Width, // Длина
						                 (int)Math.Max(
						                 Math.Max(s1.Height, s2.Height), s3.Height) // Высота
						                 + TopSpace // Прибавить текущую высоту
						                );
				// Рисовать линии сетки?
				if (GridLines)
					using (var pen = new Pen(LinesColor))
						gr.DrawLine(pen,
						            0, topAlign + TopSpace - scrollPos, // Расчётное
						            this.Width, topAlign + TopSpace - scrollPos);
				
				// C меняющимся цветом наведение мыши.
				overDefinition = new Rectangle(LeftAlign, topAlign + TopSpace - scrollPos
				                   + TextAlign, (int)s1.Width, (int)s1.Height).
					Contains(this.PointToClient(Cursor.Position));
				if (overDefinition)
					using (var brush = new SolidBrush(lines[t].definition.EnterColor))
						gr.DrawString(lines[t].definition.Text, lines[t].definition.EnterFont,
						              brush, LeftAlign,
						              topAlign + TopSpace - scrollPos + TextAlign);
				else // Первый обычный
					using (var brush = new SolidBrush(lines[t].definition.FontColor))
						gr.DrawString(lines[t].definition.Text, lines[t].definition.Font,
						              brush, LeftAlign,
						              topAlign + TopSpace - scrollPos + TextAlign);
				// Второй текст
				overValue = new Rectangle(leftAlign, topAlign + TopSpace - scrollPos
				                   + TextAlign, (int)s2.Width, (int)s2.Height).
					Contains(this.PointToClient(Cursor.Position));
				if (overValue)
				{
					using (var brush = new SolidBrush(lines[t].value.EnterColor))
						gr.DrawString(lines[t].value.Text, lines[t].value.EnterFont,
						              brush, leftAlign,
						              topAlign + TopSpace - scrollPos + TextAlign);
					// The tooltip is shown from inside painting, so it reappears on every repaint
					// while the cursor stays over the value.
					DrawToolTip(lines[t].value.EnterText);
				}
				else
					using (var brush = new SolidBrush(lines[t].value.FontColor))
						gr.DrawString(lines[t].value.Text, lines[t].value.Font,
						              brush, leftAlign,
						              topAlign + TopSpace - scrollPos + TextAlign);
				
				// A link opens on the paint after the button is released: IsMouseDown is false now,
				// but WasMouseDown still holds the pressed state from the previous paint over this
				// value. This test must run before WasMouseDown is updated below, or the release is
				// never seen.
				if ( (!IsMouseDown) && (WasMouseDown) && (overValue) &&
				    (!string.IsNullOrEmpty(lines[t].value.Link)) )
					Utils.OpenLink(lines[t].value.Link); // Ссылка
				
				// WasMouseDown is refreshed here while the cursor is over the value, and after the
				// last row wherever it is, so a press released elsewhere is not taken for a click on
				// a later hover. A press that starts elsewhere and is released over the text still
				// counts.
				if (overValue)
					WasMouseDown = IsMouseDown; // Проверка, была ли нажата кнопка мыши перед этим
				
				// Изменение cursor
				if ( (overValue) && (!string.IsNullOrEmpty(lines[t].value.Link)) )
					isHandShown = true;

				// Only thumbGrab (a drag in progress) keeps IsDown; without a drag every row is reset
				// on each paint.
				if (thumbGrab == null)
                    lines[t].IsDown = false;

				// Третий как ссылка
				if (!string.IsNullOrEmpty(lines[t].button.Text))
				{
					// The button text starts 3 px right of the value text, and its hit box is 4 px
					// wider than the text.
					buttonLeft = (int)(leftAlign + s2.Width + 3); // Через сколько
					buttonTop = topAlign + TopSpace - scrollPos + 1; // Расчётное

					// Панель, рисующаяся над кнопкой
					r3 = new Rectangle(buttonLeft, buttonTop + 1 + TextAlign, (int)s3.Width + 4, (int)s3.Height);
					overButton = r3.Contains(this.PointToClient(Cursor.Position));

					// Рисование
					using (var brush = new SolidBrush(lines[t].button.FontColor))
						gr.DrawString(lines[t].button.Text, lines[t].button.Font,
						              brush, buttonLeft + 1, buttonTop - 1 + TextAlign);
					
					// Проверка на клик
					if ( (!IsMouseDown) && (WasMouseDown) && (overButton) &&
					    (!string.IsNullOrEmpty(lines[t].button.Link)) )
						Utils.OpenLink(lines[t].button.Link); // Ссылка

					// Проверка, была ли нажата кнопка мыши перед этим
					if (overButton) WasMouseDown = IsMouseDown;

					// Изменение cursor
					if ( (overButton) && (!string.IsNullOrEmpty(lines[t].button.Link)) )
						isHandShown = true;
				}

				// Следующая строка
				topAlign += TopSpace +
                    (int)Math.Max(Math.Max(s1.Height, s2.Height), s3.Height);
			}
			WasMouseDown = IsMouseDown;

			// Рисовать фон до конца окна?
			if (AutoTable)
				using (var brush = new SolidBrush(t % 2 == 1 ? AutoTableColor1 : AutoTableColor2))
					gr.FillRectangle(brush,
					                 0, topAlign + TopSpace - scrollPos,
					                 this.Width, this.Height - (topAlign + TopSpace - scrollPos));
			
			// НУжно ли рисовать линии?
			if (GridLines)
				using (var pen = new Pen(LinesColor))
					gr.DrawLine(pen,
					            leftAlign - LeftAlign, TopAlign + TopSpace,
					            leftAlign - LeftAlign, this.Height - TopAlign);

			// Изменение ручки мыши
			if ((isHandShown) && (this.Cursor == Cursors.Default))
				this.Cursor = Cursors.Hand;
			else if ((!isHandShown) && (this.Cursor == Cursors.Hand))
				this.Cursor = Cursors.Default;

			// Возвращение высоты выведенного текста
			return topAlign;
		}
		
		/// <summary>
		/// Both paths only invalidate; a failure of the first call is retried once and a second
		/// failure is not caught.
		/// </summary>
		private void CheckInvalidate()
		{
			try
			{
				this.Invalidate();
			}
			catch
			{
				this.Invalidate();
			}
		}

		/// <summary>
		/// contentHeight is taken from the last paint, so the mouse handlers always work with the
		/// height of what was last drawn. Nothing is drawn when the content fits.
		/// </summary>
		private void DrawScroll(Graphics gr, int height)
		{
			/* ----------------------------------------------------
			 * вывод ползунка и расчёт
			 * ---------------------------------------------------- */
			contentHeight = height;
			if (height < this.Height) return; // Если всё помещается в окно

			// Бордюр для ползунка
			gr.DrawRectangle(Pens.Gray,
				new Rectangle(this.Width - 13, 2, 8, this.Height - 4));

			// Ползунок
			Rectangle r = new Rectangle(this.Width - 12, 3 + scrollPos,
				7, this.Height - (4 + (height - this.Height)));
			gr.FillRectangle(Brushes.DarkGray, r);
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			/* ----------------------------------------------------
			 * нажатие
			 * ---------------------------------------------------- */
			if (e.Button == MouseButtons.Left)
				IsMouseDown = true;
			
			base.OnMouseDown(e);

			// Если нажатие левой кнопкой на ползунке то запомнить
			if ((e.Button == MouseButtons.Left) && (this.contentHeight >= this.Height) &&
				new Rectangle(this.Width - 13, 2 + scrollPos, 8,
				this.Height - (4 + (this.contentHeight - this.Height)))
				.Contains(this.PointToClient(Cursor.Position)))
				thumbGrab = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y - scrollPos, e.Delta); // Y less scrollPos: the drag moves on from here

			this.Invalidate(); // Убрать мусор
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			/* ----------------------------------------------------
			 * скролл мыши
			 * ---------------------------------------------------- */
			base.OnMouseWheel(e);

			// Сброс наведения мыши
			if (IsMouseHover)
			{
				IsMouseHover = false;
				this.Invalidate(); // Отобразить
			}

			// Если всё помещается в окно то не прокручивать
			if (this.contentHeight < this.Height) return;

			// One standard wheel notch (Delta 120) scrolls 12 px. A Delta under 10 in size gives 0
			// and is ignored.
			int step = e.Delta / 10; // Шаг
			if (step == 0) return; // Если центр не сдвигается значит ничего не надо отображать

			int newScrollPos = scrollPos - step; // Временные данные
			// Clamps scrollPos to 0 .. contentHeight - Height, so the thumb bottom never passes
			// Height - 4.
			scrollPos = newScrollPos < 0 ? 0 :
				newScrollPos + this.Height - (4 + (this.contentHeight - this.Height))
				> (this.Height - 4) ? // Чтобы не выходило за пределы окна
				(this.Height - 4) - (this.Height - (4 + (this.contentHeight - this.Height))) : newScrollPos;
			
			this.Invalidate(); // Убрать мусор
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			/* ----------------------------------------------------
			 * Отжимание кнопки мыши
			 * ---------------------------------------------------- */
			if (e.Button == MouseButtons.Left)
				IsMouseDown = false;
			base.OnMouseUp(e);
			// Clearing thumbGrab ends any thumb drag and lets the next paint reset IsDown on every
			// row.
			thumbGrab = null; // Убрать мусор
			this.Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			/* ----------------------------------------------------
			 * Перемещение мыши
			 * ---------------------------------------------------- */
			base.OnMouseMove(e);

			// Перерисовка
			CheckInvalidate();

			// Если ползунок не захвачен то выйти
			if (thumbGrab == null) return;
			
			// Временные данные
			int newScrollPos = this.PointToClient(Cursor.Position).Y - thumbGrab.Y;

			// The thumb top follows the cursor minus the grab offset, with the same clamp as the
			// wheel.
			scrollPos = newScrollPos < 0 ? 0 : newScrollPos + this.Height - (4 + (this.contentHeight - this.Height)) > this.Height - 4 ?
				(this.Height - 4) - (this.Height - (4 + (this.contentHeight - this.Height))) : newScrollPos;
			
			this.Invalidate(); // Убрать мусор
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			/* ----------------------------------------------------
			 * Убрать мусор при выходе
			 * ---------------------------------------------------- */
			this.Invalidate();
			base.OnMouseLeave(e);
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
			/* ----------------------------------------------------
			 * обновление
			 * ---------------------------------------------------- */
			Program.MainForm.detailsPanel.RefreshInfo();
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip1 = new ToolTip(this.components);
			this.SuspendLayout();
			this.toolTip1.ShowAlways = true;
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.Transparent;
			this.Name = "UserPropertiesPanel";
			this.Size = new Size(515, 204);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
