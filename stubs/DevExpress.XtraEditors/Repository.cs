// Replacement for the DevExpress XtraEditors library (repository items: editor settings shared by editors and grid cells), written for this project.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
	// Settings of one kind of editor. An editor control keeps its item as Properties; a grid or tree list
	// cell asks the item for its text (GetDisplayText) and for an editor to edit it (CreateEditor), which
	// shares this item so ReadOnly, Items and formats apply.
	public class RepositoryItem : Component, ISupportInitialize
	{
		private bool readOnly, enabled = true;
		internal event EventHandler Changed;

		public RepositoryItem()
		{
			DisplayFormat.Changed += delegate { OnChanged(); };
			EditFormat.Changed += delegate { OnChanged(); };
		}

		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public FormatInfo EditFormat { get; } = new FormatInfo();
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
		public string Name { get; set; }
		public string NullText { get; set; } = string.Empty;
		public BorderStyles BorderStyle { get; set; }
		public ViewStyle Style { get; set; }
		public bool AutoHeight { get; set; } = true;

		public event ConvertEditValueEventHandler FormatEditValue;

		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

		public virtual BaseEdit CreateEditor() { return new TextEdit(this); }

		public virtual string GetDisplayText(object editValue)
		{
			editValue = FormatValue(editValue);
			if (editValue == null || editValue is DBNull)
				return NullText ?? string.Empty;
			return ValueText(editValue);
		}

		internal object FormatValue(object editValue)
		{
			if (FormatEditValue == null)
				return editValue;
			ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(editValue);
			FormatEditValue(this, e);
			return e.Value;
		}

		protected virtual string ValueText(object value) { return DisplayFormat.GetDisplayText(value); }

		/// <summary>
		/// BeginInit does nothing here, so each setting changed between BeginInit and EndInit still
		/// raises Changed straight away, and EndInit raises it once more. In DevExpress the item
		/// holds back its change notifications until EndInit.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { OnChanged(); }
	}

	public class RepositoryItemCollection : CollectionBase
	{
		public RepositoryItem this[int index] { get { return (RepositoryItem)InnerList[index]; } }
		public int Add(RepositoryItem item) { return InnerList.Add(item); }
		public void AddRange(RepositoryItem[] items) { InnerList.AddRange(items); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		private char passwordChar;
		public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
		public MaskData MaskData { get; } = new MaskData();
	}

	public class RepositoryItemMemoEdit : RepositoryItemTextEdit
	{
		public override BaseEdit CreateEditor() { return new MemoEdit(this); }
	}

	public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
	{
		public event EventHandler Click;
		internal void RaiseClick(object editor) { Click?.Invoke(editor, EventArgs.Empty); }
		public override BaseEdit CreateEditor() { return new HyperLinkEdit(this); }
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		private TextEditStyles textEditStyle;
		public RepositoryItemButtonEdit() { Buttons.Changed += delegate { OnChanged(); }; }
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
	}

	public class RepositoryItemComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemComboBox() { Items.Changed += delegate { OnChanged(); }; }
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public event EventHandler SelectedValueChanged;
		internal void RaiseSelectedValueChanged(object editor) { SelectedValueChanged?.Invoke(editor, EventArgs.Empty); }
		public override BaseEdit CreateEditor() { return new ComboBoxEdit(this); }
	}

	public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
	{
		public RepositoryItemImageComboBox() { Items.Changed += delegate { OnChanged(); }; }
		public ImageComboBoxItemCollection Items { get; } = new ImageComboBoxItemCollection();
		public ImageList LargeImages { get; set; }
		public ImageList SmallImages { get; set; }
		public override BaseEdit CreateEditor() { return new ImageComboBoxEdit(this); }

		// The picture of the item whose Value equals the value, or null.
		public Image GetImage(object editValue)
		{
			ImageComboBoxItem i = Items.GetItem(editValue);
			ImageList l = SmallImages ?? LargeImages;
			return i != null && l != null && i.ImageIndex >= 0 && i.ImageIndex < l.Images.Count ? l.Images[i.ImageIndex] : null;
		}

		protected override string ValueText(object value)
		{
			ImageComboBoxItem i = Items.GetItem(value);
			return i != null ? i.Description ?? string.Empty : base.ValueText(value);
		}
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public bool ShowPopupCloseButton { get; set; } = true;
		public event CancelEventHandler QueryPopUp;
		internal bool RaiseQueryPopUp(object editor)
		{
			CancelEventArgs e = new CancelEventArgs();
			QueryPopUp?.Invoke(editor, e);
			return !e.Cancel;
		}
	}

	public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
	{
		public PopupContainerControl PopupControl { get; set; }
		public event QueryResultValueEventHandler QueryResultValue;
		internal object RaiseQueryResultValue(object editor, object value)
		{
			QueryResultValueEventArgs e = new QueryResultValueEventArgs(value);
			QueryResultValue?.Invoke(editor, e);
			return e.Value;
		}
		public override BaseEdit CreateEditor() { return new PopupContainerEdit(this); }
	}

	public class RepositoryItemDateEdit : RepositoryItemPopupBase
	{
		public RepositoryItemDateEdit()
		{
			DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime;
			DisplayFormat.FormatString = EditFormat.FormatString = "d";
		}
		public bool ShowClear { get; set; } = true;
		public override BaseEdit CreateEditor() { return new DateEdit(this); }
	}

	public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
	{
		public RepositoryItemTimeEdit()
		{
			DisplayFormat.FormatType = EditFormat.FormatType = FormatType.DateTime;
			DisplayFormat.FormatString = EditFormat.FormatString = "T";
		}
		public TimeFormat TimeFormat { get; set; }
		public bool UseCtrlIncrement { get; set; }
		public override BaseEdit CreateEditor() { return new TimeEdit(this); }
	}

	public class RepositoryItemColorEdit : RepositoryItemPopupBase
	{
		public override BaseEdit CreateEditor() { return new ColorEdit(this); }
		protected override string ValueText(object value) { return value is Color ? (((Color)value).IsEmpty ? string.Empty : ((Color)value).Name) : base.ValueText(value); }
	}

	public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
	{
		public bool ShowIcon { get; set; } = true;
		public override BaseEdit CreateEditor() { return new MemoEdit(this); }
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		private string caption = string.Empty;
		private HorzAlignment glyphAlignment;
		public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
		public StyleIndeterminate NullStyle { get; set; } = StyleIndeterminate.Unchecked;
		public bool AllowGrayed { get; set; }
		public HorzAlignment GlyphAlignment { get { return glyphAlignment; } set { glyphAlignment = value; OnChanged(); } }
		public ViewStyle StyleDisabled { get; set; }
		public override BaseEdit CreateEditor() { return new CheckEdit(this); }
		protected override string ValueText(object value) { return value is bool ? ((bool)value ? "\u2611" : "\u2610") : base.ValueText(value); }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public bool ShowMenu { get; set; } = true;
		public override BaseEdit CreateEditor() { return new PictureEdit(this); }
		protected override string ValueText(object value) { return string.Empty; }

		// The picture of a value, an Image or its bytes, or null.
		public Image GetImage(object editValue)
		{
			byte[] b = editValue as byte[];
			if (b != null && b.Length > 0)
			{
				try { return Image.FromStream(new MemoryStream(b)); }
				catch (ArgumentException) { }
			}
			return editValue as Image;
		}
	}

	public class RepositoryItemImageEdit : RepositoryItemPictureEdit
	{
	}

	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup() { Items.Changed += delegate { OnChanged(); }; }
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
		public ViewStyle StyleDisabled { get; set; }
		public override BaseEdit CreateEditor() { return new RadioGroup(this); }
		protected override string ValueText(object value)
		{
			foreach (RadioGroupItem i in Items)
				if (object.Equals(i.Value, value))
					return i.ToString();
			return base.ValueText(value);
		}
	}
}
