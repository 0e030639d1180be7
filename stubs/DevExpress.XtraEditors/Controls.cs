// Replacement for the DevExpress XtraEditors library (editor items, buttons, masks), written for this project.
using System;
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D }
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, OK, Plus, Minus, Delete, Undo, Redo, Search, Clear }
	public enum StyleIndeterminate { Inactive, Unchecked, Uncheck = Unchecked, Checked }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum TimeFormat { Short, Long, HourMinSec = Long }

	// A collection that tells its owner when its content changed (after EndUpdate when updates are batched).
	public class NotifyingCollection : CollectionBase
	{
		private int updateCount;
		internal event EventHandler Changed;

		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) OnChanged(); }
		internal void OnChanged() { if (updateCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
		public bool Contains(object item) { return InnerList.Contains(item); }
		public int IndexOf(object item) { return InnerList.IndexOf(item); }
		public void Remove(object item) { InnerList.Remove(item); OnChanged(); }
		protected int AddItem(object item) { int i = InnerList.Add(item); OnChanged(); return i; }
		protected override void OnClearComplete() { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
	}

	public class ComboBoxItem
	{
		public ComboBoxItem(object value) { Value = value; }
		public object Value { get; set; }
		public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
	}

	public class ComboBoxItemCollection : NotifyingCollection
	{
		public object this[int index] { get { return InnerList[index]; } set { InnerList[index] = value; OnChanged(); } }
		public int Add(object item) { return AddItem(item); }
		public void AddRange(object[] items) { BeginUpdate(); foreach (object o in items) InnerList.Add(o); EndUpdate(); }
		// An item added in its ComboBoxItem is found by its value too.
		public new bool Contains(object item)
		{
			foreach (object o in InnerList)
				if (object.Equals(o, item) || (o is ComboBoxItem && object.Equals(((ComboBoxItem)o).Value, item)))
					return true;
			return false;
		}
	}

	public class ImageComboBoxItem : ComboBoxItem
	{
		public ImageComboBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }
		public ImageComboBoxItem(string description, object value, int imageIndex) : this(value, imageIndex) { Description = description; }
		public int ImageIndex { get; set; }
		public string Description { get; set; }
		public override string ToString() { return Description ?? base.ToString(); }
	}

	public class ImageComboBoxItemCollection : NotifyingCollection
	{
		public ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)InnerList[index]; } }
		public int Add(ImageComboBoxItem item) { return AddItem(item); }
		public ImageComboBoxItem GetItem(object value)
		{
			foreach (ImageComboBoxItem i in InnerList)
				if (object.Equals(i.Value, value) || (i.Value != null && value != null && i.Value.ToString() == value.ToString()))
					return i;
			return null;
		}
	}

	public class RadioGroupItem
	{
		public RadioGroupItem(object value, string description) { Value = value; Description = description; }
		public object Value { get; set; }
		public string Description { get; set; }
		public override string ToString() { return Description ?? Convert.ToString(Value); }
	}

	public class RadioGroupItemCollection : NotifyingCollection
	{
		public RadioGroupItem this[int index] { get { return (RadioGroupItem)InnerList[index]; } }
		public int Add(RadioGroupItem item) { return AddItem(item); }
	}

	public class CheckedListBoxItem
	{
		private CheckState checkState;
		internal CheckedListBoxItemCollection Owner;

		public CheckedListBoxItem(object value) { Value = value; }
		public CheckedListBoxItem(object value, bool isChecked) : this(value) { checkState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
		public object Value { get; set; }
		public string Description { get; set; }
		public CheckState CheckState
		{
			get { return checkState; }
			set { if (checkState == value) return; checkState = value; Owner?.OnChanged(); }
		}
		internal void SetCheckState(CheckState value) { checkState = value; }
		public override string ToString() { return Description ?? Convert.ToString(Value); }
	}

	public class CheckedListBoxItemCollection : NotifyingCollection
	{
		public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)InnerList[index]; } }
		public int Add(object item)
		{
			CheckedListBoxItem i = item as CheckedListBoxItem ?? new CheckedListBoxItem(item);
			i.Owner = this;
			return AddItem(i);
		}
		public void AddRange(object[] items) { BeginUpdate(); foreach (object i in items) Add(i); EndUpdate(); }
	}

	public class EditorButton
	{
		private bool visible = true;
		internal event EventHandler Changed;

		public EditorButton() { Kind = ButtonPredefines.Combo; }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		public ButtonPredefines Kind { get; set; }
		public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public string Caption { get; set; }
	}

	public class EditorButtonCollection : NotifyingCollection
	{
		public EditorButton this[int index] { get { return (EditorButton)InnerList[index]; } }
		public int Add(EditorButton button) { button.Changed += delegate { OnChanged(); }; return AddItem(button); }
		public void AddRange(EditorButton[] buttons) { BeginUpdate(); foreach (EditorButton b in buttons) Add(b); EndUpdate(); }
	}

	public class ConvertEditValueEventArgs : EventArgs
	{
		public ConvertEditValueEventArgs(object value) { Value = value; }
		public object Value { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

	public class QueryResultValueEventArgs : EventArgs
	{
		public QueryResultValueEventArgs(object value) { Value = value; }
		public object Value { get; set; }
	}
	public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

	public class ItemCheckEventArgs : EventArgs
	{
		public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
		public int Index { get; private set; }
		public CheckState State { get; private set; }
	}
	public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType { None, Simple, Regular, RegEx, Numeric, DateTime, DateTimeAdvancingCaret, Custom }

	// Input masks are stored only; the editors take any text.
	public class MaskData
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; } = string.Empty;
		public bool BeepOnError { get; set; }
		public bool IgnoreMaskBlank { get; set; } = true;
		public bool SaveLiteral { get; set; } = true;
		public string Blank { get; set; } = "_";
	}
}
