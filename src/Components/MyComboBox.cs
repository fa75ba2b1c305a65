using System.Collections.Generic;
using System.Windows.Forms;

namespace Sybenex.Components
{
	/// <summary>
	/// Выпадающий список, хранящий элементы MyComboBoxItem и показывающий их Text
	/// </summary>
	public class MyComboBox : ComboBox
	{
		public new List<MyComboBoxItem> Items { get; } = new List<MyComboBoxItem>();

		public new MyComboBoxItem SelectedItem
		{
			get { return (MyComboBoxItem)base.SelectedItem; }
			set { base.SelectedItem = value; }
		}

		public void ClearItems()
		{
			Items.Clear();
			base.Items.Clear();
		}

		public void AddItem(MyComboBoxItem item)
		{
			Items.Add(item);
			base.Items.Add(item);
		}
	}

	public class MyComboBoxItem
	{
		public string Text;
		public object Tag;

		public override string ToString()
		{
			return Text;
		}
	}
}
