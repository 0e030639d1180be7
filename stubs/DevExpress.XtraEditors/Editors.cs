// Replacement for the DevExpress XtraEditors library (editor controls built on WinForms controls), written for this project.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	// An editor: holds EditValue, shows it in a WinForms control, and raises EditValueChanged when the
	// value changes (set from code or entered by the user). Its settings live in Properties.
	public class BaseEdit : Control
	{
		private RepositoryItem properties;
		private object editValue;
		protected bool updating;

		protected BaseEdit(RepositoryItem properties)
		{
			this.properties = properties;
			properties.Changed += PropertiesChanged;
		}

		public RepositoryItem Properties { get { return properties; } }

		public event EventHandler EditValueChanged;

		public virtual object EditValue
		{
			get { return editValue; }
			set
			{
				if (object.Equals(editValue, value))
					return;
				editValue = value;
				ShowValue();
				OnEditValueChanged(EventArgs.Empty);
			}
		}

		public override string Text
		{
			get { return properties.GetDisplayText(editValue); }
			set { EditValue = value; }
		}

		// Called when the user changed the value in the inner control.
		protected void SetValueFromUser(object value)
		{
			if (updating || object.Equals(editValue, value))
				return;
			editValue = value;
			OnEditValueChanged(EventArgs.Empty);
		}

		protected virtual void OnEditValueChanged(EventArgs e) { EditValueChanged?.Invoke(this, e); }

		private Control inner;

		// The inner control fills the editor; its keys are reported as the editor's and focus goes to it.
		protected void Init(Control inner)
		{
			this.inner = inner;
			inner.KeyDown += (s, e) => OnKeyDown(e);
			inner.KeyUp += (s, e) => OnKeyUp(e);
			inner.KeyPress += (s, e) => OnKeyPress(e);
			inner.Dock = DockStyle.Fill;
			Controls.Add(inner);
			PropertiesChanged(this, EventArgs.Empty);
		}

		private void PropertiesChanged(object sender, EventArgs e)
		{
			updating = true;
			try { ApplyProperties(); ShowValue(); }
			finally { updating = false; }
		}

		protected virtual void ApplyProperties() { }

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (inner != null && inner.CanFocus)
				inner.Focus();
		}

		// Puts EditValue into the inner control without reporting it as a user change.
		protected void ShowValue()
		{
			bool u = updating;
			updating = true;
			try { DisplayValue(); }
			finally { updating = u; }
		}

		protected virtual void DisplayValue() { }

		protected bool IsNull { get { return editValue == null || editValue is DBNull; } }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				properties.Changed -= PropertiesChanged;
			base.Dispose(disposing);
		}
	}

	public class TextEdit : BaseEdit
	{
		protected readonly TextBox textBox = new TextBox();
		private Type valueType;
		private bool editing;

		public TextEdit() : this(new RepositoryItemTextEdit()) { }
		internal TextEdit(RepositoryItem properties) : base(properties)
		{
			Size = new Size(100, 20);
			textBox.TextChanged += delegate { if (!updating) SetValueFromUser(ParseText(textBox.Text)); };
			textBox.Enter += delegate { editing = true; ShowValue(); };
			textBox.Leave += delegate { editing = false; ShowValue(); };
			textBox.Click += delegate { OnClick(EventArgs.Empty); };
			Init(textBox);
		}

		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

		public override string Text { get { return textBox.Text; } set { EditValue = value; } }

		public override object EditValue
		{
			get { return base.EditValue; }
			set
			{
				if (value != null && !(value is DBNull) && !(value is string))
					valueType = value.GetType();
				base.EditValue = value;
			}
		}

		protected override void ApplyProperties()
		{
			RepositoryItem p = base.Properties;
			textBox.ReadOnly = p.ReadOnly;
			textBox.Enabled = p.Enabled;
			RepositoryItemTextEdit t = p as RepositoryItemTextEdit;
			textBox.PasswordChar = t != null ? t.PasswordChar : '\0';
		}

		protected override void DisplayValue()
		{
			object v = base.Properties.FormatValue(EditValue);
			if (v == null || v is DBNull)
				textBox.Text = editing ? string.Empty : base.Properties.NullText;
			else
				textBox.Text = (editing ? base.Properties.EditFormat : base.Properties.DisplayFormat).GetDisplayText(v);
		}

		// Typed text becomes a value of the kind the editor was given (number, date), when it parses.
		private object ParseText(string text)
		{
			Type t = valueType;
			if (t == null && base.Properties.EditFormat.FormatType == FormatType.Numeric)
				t = typeof(decimal);
			if (t == null || text.Trim().Length == 0)
				return text;
			try
			{
				if (t == typeof(DateTime))
					return DateTime.Parse(text, CultureInfo.CurrentCulture);
				if (t.IsPrimitive || t == typeof(decimal))
				{
					// a number the kind given can't hold (7.5 for a whole number) stays as typed
					decimal d = decimal.Parse(text, NumberStyles.Any, CultureInfo.CurrentCulture);
					object v = Convert.ChangeType(d, t, CultureInfo.CurrentCulture);
					return Convert.ToDecimal(v, CultureInfo.CurrentCulture) == d ? v : d;
				}
			}
			catch (FormatException) { }
			catch (OverflowException) { }
			catch (InvalidCastException) { }
			return text;
		}
	}

	public class MemoEdit : TextEdit
	{
		public MemoEdit() : this(new RepositoryItemMemoEdit()) { }
		internal MemoEdit(RepositoryItem properties) : base(properties)
		{
			textBox.Multiline = true;
			textBox.AcceptsReturn = true;
			textBox.ScrollBars = ScrollBars.Vertical;
		}

		public new RepositoryItemMemoEdit Properties { get { return base.Properties as RepositoryItemMemoEdit; } }
	}

	public class HyperLinkEdit : TextEdit
	{
		public HyperLinkEdit() : this(new RepositoryItemHyperLinkEdit()) { }
		internal HyperLinkEdit(RepositoryItemHyperLinkEdit properties) : base(properties)
		{
			textBox.ForeColor = Color.Blue;
			textBox.Font = new Font(textBox.Font, FontStyle.Underline);
			textBox.Cursor = Cursors.Hand;
			textBox.Click += delegate { properties.RaiseClick(this); };
		}

		public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }
	}

	public class ComboBoxEdit : BaseEdit
	{
		private readonly ComboBox comboBox = new ComboBox();

		public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }
		internal ComboBoxEdit(RepositoryItemComboBox properties) : base(properties)
		{
			Size = new Size(100, 21);
			comboBox.SelectedIndexChanged += delegate
			{
				if (updating)
					return;
				SetValueFromUser(ItemValue(comboBox.SelectedItem));
				ReportIndex();
			};
			comboBox.TextChanged += delegate { if (!updating && comboBox.DropDownStyle == ComboBoxStyle.DropDown && comboBox.SelectedIndex < 0) SetValueFromUser(comboBox.Text); };
			Init(comboBox);
		}

		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

		public event EventHandler SelectedIndexChanged;
		public event EventHandler SelectedValueChanged;

		public int SelectedIndex { get { return comboBox.SelectedIndex; } set { SelectedItem = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; } }

		// The selected item's value, as the setter takes it; a value that is none of the items is the selected item too.
		public object SelectedItem
		{
			get { return comboBox.SelectedIndex >= 0 ? ItemValue(comboBox.SelectedItem) : EditValue; }
			set { EditValue = ItemValue(value); }
		}

		private static object ItemValue(object item) { return item is ComboBoxItem ? ((ComboBoxItem)item).Value : item; }

		private int reportedIndex = -1;
		private bool itemsChanged;

		// Selection events fire once the shown selection settled, for the user's choice or a value set from code;
		// a change of the items alone moves the index without them.
		private void ReportIndex()
		{
			if (itemsChanged)
			{
				itemsChanged = false;
				reportedIndex = comboBox.SelectedIndex;
				return;
			}
			if (comboBox.SelectedIndex == reportedIndex)
				return;
			reportedIndex = comboBox.SelectedIndex;
			// a value set before the editor is created (while its owner is being filled) raises none
			if (!Created)
				return;
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
			SelectedValueChanged?.Invoke(this, EventArgs.Empty);
			Properties.RaiseSelectedValueChanged(this);
		}

		protected override void ApplyProperties()
		{
			RepositoryItemComboBox p = Properties;
			comboBox.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			comboBox.Enabled = p.Enabled && !p.ReadOnly;
			itemsChanged = true;
			comboBox.BeginUpdate();
			comboBox.Items.Clear();
			foreach (object o in p.Items)
				comboBox.Items.Add(o);
			comboBox.EndUpdate();
		}

		protected override void DisplayValue()
		{
			int index = -1;
			for (int i = 0; i < Properties.Items.Count && !IsNull; i++)
			{
				object v = ItemValue(Properties.Items[i]);
				if (object.Equals(v, EditValue) || (v != null && v.ToString() == EditValue.ToString()))
				{
					index = i;
					break;
				}
			}
			comboBox.SelectedIndex = index;
			if (index < 0 && comboBox.DropDownStyle == ComboBoxStyle.DropDown)
				comboBox.Text = IsNull ? string.Empty : Properties.DisplayFormat.GetDisplayText(EditValue);
			ReportIndex();
		}
	}

	public class ImageComboBoxEdit : BaseEdit
	{
		private readonly ComboBox comboBox = new ComboBox();

		public ImageComboBoxEdit() : this(new RepositoryItemImageComboBox()) { }
		internal ImageComboBoxEdit(RepositoryItemImageComboBox properties) : base(properties)
		{
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.DrawMode = DrawMode.OwnerDrawFixed;
			comboBox.DrawItem += (s, e) =>
			{
				e.DrawBackground();
				if (e.Index < 0) return;
				ImageComboBoxItem i = properties.Items[e.Index];
				Image img = properties.GetImage(i.Value);
				int x = e.Bounds.X + 1;
				if (img != null) { e.Graphics.DrawImage(img, x, e.Bounds.Y, e.Bounds.Height, e.Bounds.Height); x += e.Bounds.Height + 2; }
				TextRenderer.DrawText(e.Graphics, i.Description ?? string.Empty, e.Font, new Point(x, e.Bounds.Y), e.ForeColor);
			};
			comboBox.SelectedIndexChanged += delegate { if (!updating && comboBox.SelectedIndex >= 0) SetValueFromUser(properties.Items[comboBox.SelectedIndex].Value); };
			Init(comboBox);
		}

		public new RepositoryItemImageComboBox Properties { get { return (RepositoryItemImageComboBox)base.Properties; } }

		protected override void ApplyProperties()
		{
			comboBox.Enabled = Properties.Enabled && !Properties.ReadOnly;
			comboBox.Items.Clear();
			foreach (ImageComboBoxItem i in Properties.Items)
				comboBox.Items.Add(i);
		}

		protected override void DisplayValue() { comboBox.SelectedItem = Properties.Items.GetItem(EditValue); }
	}

	public class DateEdit : BaseEdit
	{
		protected readonly DateTimePicker picker = new DateTimePicker();

		public DateEdit() : this(new RepositoryItemDateEdit()) { }
		internal DateEdit(RepositoryItem properties) : base(properties)
		{
			Size = new Size(100, 20);
			// A null value shows here as a cleared check box beside the last picked date, whereas
			// the DevExpress date editor shows its NullText in an empty box.
			picker.ShowCheckBox = true;
			EventHandler picked = delegate { if (!updating) SetValueFromUser(picker.Checked ? (object)PickedValue() : null); };
			picker.ValueChanged += picked;
			// Mono's picker raises no ValueChanged when its box is ticked or cleared (by the mouse, the space key or the drop-down)
			EventHandler ticked = delegate { if (picker.Checked != (base.Properties.FormatValue(EditValue) is DateTime)) picked(picker, EventArgs.Empty); };
			picker.MouseDown += (s, e) => ticked(s, e);
			picker.KeyPress += (s, e) => ticked(s, e);
			Init(picker);
		}

		public new RepositoryItemDateEdit Properties { get { return base.Properties as RepositoryItemDateEdit; } }

		protected virtual DateTime PickedValue() { return base.Properties.EditFormat.FormatString == "d" ? picker.Value.Date : picker.Value; }

		protected override void ApplyProperties()
		{
			picker.Enabled = base.Properties.Enabled && !base.Properties.ReadOnly;
			string f = base.Properties.DisplayFormat.FormatString;
			if (f == "d")
				picker.Format = DateTimePickerFormat.Short;
			else if (f.Length == 1)
			{
				picker.Format = DateTimePickerFormat.Custom;
				picker.CustomFormat = CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(f[0])[0];
			}
			else
			{
				picker.Format = DateTimePickerFormat.Custom;
				picker.CustomFormat = f;
			}
		}

		protected override void DisplayValue()
		{
			object v = base.Properties.FormatValue(EditValue);
			picker.Checked = v is DateTime;
			if (v is DateTime && (DateTime)v >= picker.MinDate && (DateTime)v <= picker.MaxDate)
				picker.Value = (DateTime)v;
		}
	}

	public class TimeEdit : DateEdit
	{
		public TimeEdit() : this(new RepositoryItemTimeEdit()) { }
		internal TimeEdit(RepositoryItemTimeEdit properties) : base(properties) { picker.ShowUpDown = true; }

		public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)((BaseEdit)this).Properties; } }

		protected override DateTime PickedValue() { return picker.Value; }
	}

	public class CheckEdit : BaseEdit
	{
		private readonly CheckBox checkBox = new CheckBox();

		public CheckEdit() : this(new RepositoryItemCheckEdit()) { }
		internal CheckEdit(RepositoryItemCheckEdit properties) : base(properties)
		{
			Size = new Size(75, 19);
			checkBox.CheckStateChanged += delegate
			{
				if (!updating)
					SetValueFromUser(checkBox.CheckState == CheckState.Indeterminate ? null : (object)checkBox.Checked);
			};
			Init(checkBox);
		}

		public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

		public bool Checked { get { return EditValue is bool && (bool)EditValue; } set { EditValue = value; } }

		// A check box's text is its caption, not its value.
		public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; checkBox.Text = value; } }

		protected override void ApplyProperties()
		{
			RepositoryItemCheckEdit p = Properties;
			checkBox.Text = p.Caption;
			checkBox.ThreeState = p.AllowGrayed;
			checkBox.AutoCheck = !p.ReadOnly;
			checkBox.Enabled = p.Enabled;
			checkBox.CheckAlign = p.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
		}

		protected override void DisplayValue()
		{
			if (EditValue is bool)
				checkBox.CheckState = (bool)EditValue ? CheckState.Checked : CheckState.Unchecked;
			else
				checkBox.CheckState = Properties.NullStyle == StyleIndeterminate.Inactive ? CheckState.Indeterminate : Properties.NullStyle == StyleIndeterminate.Checked ? CheckState.Checked : CheckState.Unchecked;
		}
	}

	// Shows the colour; a click opens the colour dialog and the chosen colour becomes EditValue.
	public class ColorEdit : BaseEdit
	{
		private readonly Label swatch = new Label();

		public ColorEdit() : this(new RepositoryItemColorEdit()) { }
		internal ColorEdit(RepositoryItemColorEdit properties) : base(properties)
		{
			Size = new Size(100, 20);
			swatch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			swatch.TextAlign = ContentAlignment.MiddleCenter;
			// Clicking opens the standard WinForms colour dialog, whereas the DevExpress colour
			// editor drops down a palette below the editor.
			swatch.Click += delegate
			{
				if (properties.ReadOnly || !properties.Enabled)
					return;
				using (ColorDialog d = new ColorDialog())
				{
					if (EditValue is Color)
						d.Color = (Color)EditValue;
					if (d.ShowDialog(FindForm()) == DialogResult.OK)
						EditValue = d.Color;
				}
			};
			Init(swatch);
		}

		public new RepositoryItemColorEdit Properties { get { return (RepositoryItemColorEdit)base.Properties; } }

		public Color Color { get { return EditValue is Color ? (Color)EditValue : Color.Empty; } set { EditValue = value; } }

		protected override void DisplayValue()
		{
			Color c = Color;
			swatch.BackColor = c.IsEmpty ? SystemColors.Window : c;
			swatch.ForeColor = c.IsEmpty || c.GetBrightness() > 0.5f ? Color.Black : Color.White;
			swatch.Text = Properties.GetDisplayText(EditValue);
		}
	}

	// Shows an image given as an Image or as its bytes. Its context menu loads a picture from a file
	// or deletes it (no value); ShowMenu is kept, not applied.
	public class PictureEdit : BaseEdit
	{
		private readonly PictureBox pictureBox = new PictureBox();

		public PictureEdit() : this(new RepositoryItemPictureEdit()) { }
		internal PictureEdit(RepositoryItemPictureEdit properties) : base(properties)
		{
			pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox.Click += delegate { OnClick(EventArgs.Empty); };
			ContextMenuStrip menu = new ContextMenuStrip();
			// Only Load and Delete are offered here, whereas the DevExpress picture editor's
			// context menu also has Cut, Copy, Paste and Save.
			ToolStripItem load = menu.Items.Add("Load...", null, delegate { LoadImage(); });
			ToolStripItem delete = menu.Items.Add("Delete", null, delegate { EditValue = null; });
			menu.Opening += delegate
			{
				load.Enabled = properties.Enabled && !properties.ReadOnly;
				delete.Enabled = load.Enabled && !IsNull;
			};
			pictureBox.ContextMenuStrip = menu;
			Init(pictureBox);
		}

		private void LoadImage()
		{
			using (OpenFileDialog d = new OpenFileDialog())
			{
				d.Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.ico;*.emf;*.wmf|All files|*.*";
				if (d.ShowDialog(this) != DialogResult.OK)
					return;
				try { EditValue = Image.FromStream(new MemoryStream(File.ReadAllBytes(d.FileName))); }
				catch (ArgumentException) { }
			}
		}

		public new RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)base.Properties; } }

		public Image Image { get { return pictureBox.Image; } set { EditValue = value; } }

		protected override void DisplayValue() { pictureBox.Image = Properties.GetImage(EditValue); }
	}

	public class RadioGroup : BaseEdit
	{
		private readonly Panel panel = new Panel();
		private int reportedIndex = -1;

		public RadioGroup() : this(new RepositoryItemRadioGroup()) { }
		internal RadioGroup(RepositoryItemRadioGroup properties) : base(properties)
		{
			panel.Layout += delegate { Arrange(); };
			Init(panel);
		}

		// The items share the editor's height in equal rows, one below the other, each as wide as the editor.
		private void Arrange()
		{
			int n = panel.Controls.Count;
			for (int i = 0; i < n; i++)
				panel.Controls[i].SetBounds(0, i * panel.ClientSize.Height / n, panel.ClientSize.Width, panel.ClientSize.Height / n);
		}

		public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

		public event EventHandler SelectedIndexChanged;

		// The index of the item whose Value is EditValue, or -1.
		public int SelectedIndex
		{
			get
			{
				for (int k = 0; k < Properties.Items.Count && !IsNull; k++)
					if (object.Equals(Properties.Items[k].Value, EditValue))
						return k;
				return -1;
			}
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
		}

		protected override void OnEditValueChanged(EventArgs e)
		{
			base.OnEditValueChanged(e);
			int i = SelectedIndex;
			if (i == reportedIndex)
				return;
			reportedIndex = i;
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void ApplyProperties()
		{
			panel.Controls.Clear();
			for (int i = 0; i < Properties.Items.Count; i++)
			{
				RadioButton b = new RadioButton();
				b.Text = Properties.Items[i].ToString();
				b.Tag = Properties.Items[i];
				b.AutoCheck = !Properties.ReadOnly;
				b.Enabled = Properties.Enabled;
				b.CheckedChanged += (s, e) => { RadioButton r = (RadioButton)s; if (r.Checked && !updating) { SetValueFromUser(((RadioGroupItem)r.Tag).Value); } };
				panel.Controls.Add(b);
			}
		}

		protected override void DisplayValue()
		{
			foreach (RadioButton b in panel.Controls)
				b.Checked = !IsNull && object.Equals(((RadioGroupItem)b.Tag).Value, EditValue);
		}
	}

	// A text box with a drop-down button; the drop-down shows the item's PopupControl. QueryPopUp may
	// cancel the opening; on closing QueryResultValue gives the new EditValue.
	public class PopupContainerEdit : BaseEdit
	{
		private readonly TextBox textBox = new TextBox();
		private readonly Button button = new Button();

		public PopupContainerEdit() : this(new RepositoryItemPopupContainerEdit()) { }
		internal PopupContainerEdit(RepositoryItemPopupContainerEdit properties) : base(properties)
		{
			Size = new Size(100, 20);
			textBox.ReadOnly = true;
			button.Paint += (s, e) => ControlPaint.DrawComboButton(e.Graphics, button.ClientRectangle, button.Enabled ? ButtonState.Normal : ButtonState.Inactive);
			button.Dock = DockStyle.Right;
			button.Width = 20;
			button.Click += delegate { ShowPopup(); };
			Controls.Add(button);
			Init(textBox);
		}

		public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

		public void ShowPopup()
		{
			RepositoryItemPopupContainerEdit p = Properties;
			if (p.ReadOnly || !p.Enabled || p.PopupControl == null || !p.RaiseQueryPopUp(this))
				return;
			Control c = p.PopupControl;
			Control oldParent = c.Parent;
			ToolStripDropDown drop = new ToolStripDropDown();
			ToolStripControlHost host = new ToolStripControlHost(c);
			host.AutoSize = false;
			host.Size = c.Size;
			c.Visible = true;
			drop.Items.Add(host);
			drop.Closed += delegate
			{
				EditValue = p.RaiseQueryResultValue(this, EditValue);
				drop.Items.Remove(host);
				if (oldParent != null && !oldParent.IsDisposed)
				{
					oldParent.Controls.Add(c);
					c.Visible = false;
				}
			};
			drop.Show(this, new Point(0, Height));
		}

		protected override void ApplyProperties() { button.Enabled = Properties.Enabled && !Properties.ReadOnly; }

		protected override void DisplayValue() { textBox.Text = Properties.GetDisplayText(EditValue); }
	}

	// Holds the control shown in a PopupContainerEdit's drop-down; hidden where it is parked.
	public class PopupContainerControl : Panel
	{
		public PopupContainerControl() { Visible = false; }
	}

	public class BaseStyleControl : Control
	{
		public ViewStyle Style { get; set; }
	}

	public class SimpleButton : Button
	{
		public ViewStyle Style { get; set; }
		public new Image Image { get { return base.Image; } set { base.Image = value; ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = value != null ? TextImageRelation.ImageBeforeText : TextImageRelation.Overlay; } }
	}

	// A list of items with check boxes; Items hold the values and their CheckState.
	public class CheckedListBoxControl : Control, ISupportInitialize
	{
		private readonly CheckedListBox listBox = new CheckedListBox();
		private bool filling;

		public CheckedListBoxControl()
		{
			listBox.Dock = DockStyle.Fill;
			listBox.IntegralHeight = false;
			Controls.Add(listBox);
			Items.Changed += delegate { Fill(); };
			listBox.ItemCheck += (s, e) =>
			{
				if (filling) return;
				Items[e.Index].SetCheckState(e.NewValue);
				ItemCheck?.Invoke(this, new Controls.ItemCheckEventArgs(e.Index, e.NewValue));
			};
		}

		public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
		public bool CheckOnClick { get { return listBox.CheckOnClick; } set { listBox.CheckOnClick = value; } }
		public event Controls.ItemCheckEventHandler ItemCheck;

		private void Fill()
		{
			filling = true;
			try
			{
				listBox.BeginUpdate();
				listBox.Items.Clear();
				foreach (CheckedListBoxItem i in Items)
					listBox.Items.Add(i, i.CheckState);
				listBox.EndUpdate();
			}
			finally { filling = false; }
		}

		protected override void OnEnabledChanged(EventArgs e) { listBox.Enabled = Enabled; base.OnEnabledChanged(e); }

		/// <summary>
		/// These do nothing in this stub, so each change to Items during initialisation refills the
		/// list at once, unlike DevExpress, which holds updates back until EndInit.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }
	}
}
