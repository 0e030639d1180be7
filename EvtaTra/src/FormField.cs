/*
 * Runs the field dialog. Load fills the type list with the writable plain field types plus a final
 * "Choice list" item, and reads the field's name, type and sorted choices into the controls. The
 * choice values are kept as strings in choices, edited through FieldTypeChoices and shown joined
 * in labelChoices. Nothing is written until FormClosing. On OK it validates through check and
 * keeps the dialog open on an error; it then writes the name and either switches to a plain type,
 * rewrites the field's own choice type in place, or gives the field a new choice type. Any other
 * close writes nothing and deletes a field flagged IsNew.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Creates or edits a custom fieldRow of an entity type: its name, its type, and for a choice
	/// fieldRow its choices (a fieldRow type of its own, Util.CreateFieldType). OK writes the fieldRow;
	/// Cancel leaves it as it was and deletes a new one again (Util.CreateField made it before the
	/// dialog opened).
	/// </summary>
	public class FormField : Form
	{
		private Label labelName;
		private TextBox textBoxName;
		private Label labelType;
		private ComboBox comboBoxType;
		private Button buttonChoices;
		private Label labelChoices;
		private Button buttonOK;
		private Button buttonCancel;

		private EntityType entityType;
		private bool isNew;
		private DataSetOnProject.FieldsRow fieldRow;
		/// <summary>The plain fieldRow types offered, in the order of the list; the last item is "Choice list"</summary>
		private ArrayList types = new ArrayList();
		/// <summary>
		/// Choice values as strings, in list order. Load fills it from the choice rows, and
		/// FormClosing hands it to the field's type.
		/// </summary>
		private ArrayList choices = new ArrayList();

		public FormField()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelName = new Label();
			this.textBoxName = new TextBox();
			this.labelType = new Label();
			this.comboBoxType = new ComboBox();
			this.buttonChoices = new Button();
			this.labelChoices = new Label();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelName.Text = "Name:";
			this.labelName.SetBounds(12, 15, 70, 20);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.SetBounds(85, 12, 230, 20);
			this.textBoxName.TabIndex = 0;
			this.labelType.Text = "Type:";
			this.labelType.SetBounds(12, 43, 70, 20);
			this.comboBoxType.Name = "comboBoxType";
			this.comboBoxType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxType.SetBounds(85, 40, 230, 21);
			this.comboBoxType.TabIndex = 1;
			this.comboBoxType.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);
			this.buttonChoices.Name = "buttonChoices";
			this.buttonChoices.Text = "Choices...";
			this.buttonChoices.SetBounds(85, 68, 75, 25);
			this.buttonChoices.TabIndex = 2;
			this.buttonChoices.Click += new EventHandler(this.buttonChoices_Click);
			this.labelChoices.SetBounds(165, 73, 150, 20);
			this.labelChoices.AutoEllipsis = true;
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(159, 106, 75, 25);
			this.buttonOK.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(240, 106, 75, 25);
			this.buttonCancel.TabIndex = 4;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(327, 143);
			this.Controls.AddRange(new Control[] { this.labelName, this.textBoxName, this.labelType, this.comboBoxType,
				this.buttonChoices, this.labelChoices, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Field";
			this.Load += new EventHandler(this.FormField_Load);
			this.FormClosing += new FormClosingEventHandler(this.FormField_FormClosing);
			this.ResumeLayout(false);
		}

		/// <summary>The entity type the fieldRow belongs to</summary>
		public EntityType EntityType
		{
			get { return entityType; }
			set { entityType = value; }
		}

		/// <summary>The fieldRow was just made by Util.CreateField: Cancel deletes it</summary>
		public bool IsNew
		{
			get { return isNew; }
			set { isNew = value; }
		}

		public DataSetOnProject.FieldsRow Field
		{
			get { return fieldRow; }
			set { fieldRow = value; }
		}

		private static bool isChoiceType(DataSetOnProject.FieldTypesRow ft)
		{
			// A type counts as a choice type by its name mark or by having any choice rows, so
			// such types are kept out of the plain list.
			return ft.Name.StartsWith(Util.customFieldTypeMark) || ft.GetFieldTypeChoicesRows().Length > 0;
		}

		private bool choiceSelected
		{
			// "Choice list" is added after the plain types, so its index equals types.Count: with
			// 3 plain types it is item 3.
			get { return comboBoxType.SelectedIndex == types.Count; }
		}

		private void FormField_Load(object sender, EventArgs e)
		{
			Text = (isNew ? "New Field: " : "Field: ") + FormWorkspace.getString(entityType.ToString());
			foreach (DataSetOnProject.FieldTypesRow ft in Util.Data.FieldTypes.Rows)
			{
				if (Util.okRow(ft) && !ft.ReadOnly && !isChoiceType(ft))
				{
					types.Add(ft);
					comboBoxType.Items.Add(FormWorkspace.getString(ft.Name));
				}
			}
			comboBoxType.Items.Add("Choice list");
			// A new field's name starts as "|" and its ID: it is no name for the user.
			textBoxName.Text = fieldRow.Name.StartsWith("|") ? string.Empty : fieldRow.Name;
			if (isChoiceType(fieldRow.FieldTypesRow))
			{
				foreach (DataSetOnProject.FieldTypeChoicesRow c in fieldRow.FieldTypesRow.GetFieldTypeChoicesRows())
				{
					choices.Add(c);
				}
				// The rows are sorted by Order first and then replaced in place by their Value, so
				// choices ends up as strings in display order.
				choices.Sort(new ChoiceOrder());
				for (int i = 0; i < choices.Count; i++)
				{
					choices[i] = ((DataSetOnProject.FieldTypeChoicesRow)choices[i]).Value;
				}
				comboBoxType.SelectedIndex = types.Count;
			}
			else
			{
				// IndexOf gives -1 when the current type is not offered, for example a read-only
				// one, and Math.Max then selects the first plain type.
				comboBoxType.SelectedIndex = Math.Max(types.IndexOf(fieldRow.FieldTypesRow), 0);
			}
			refreshChoices();
		}

		private class ChoiceOrder : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((DataSetOnProject.FieldTypeChoicesRow)x).Order.CompareTo(((DataSetOnProject.FieldTypeChoicesRow)y).Order);
			}
		}

		private void refreshChoices()
		{
			buttonChoices.Enabled = choiceSelected;
			// The ArrayList becomes a string array for Join, so choices {"Low","High"} show as
			// "Low, High".
			labelChoices.Text = choiceSelected ? string.Join(", ", (string[])choices.ToArray(typeof(string))) : string.Empty;
		}

		private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			refreshChoices();
		}

		private void buttonChoices_Click(object sender, EventArgs e)
		{
			FieldTypeChoices f = new FieldTypeChoices();
			// The child dialog edits a copy, so cancelling it leaves choices unchanged.
			f.Values = new ArrayList(choices);
			if (f.ShowDialog(this) == DialogResult.OK)
			{
				choices = f.Values;
				refreshChoices();
			}
		}

		/// <summary>
		/// Returns the first problem as a display string, or null when all checks pass. The name
		/// must be valid and unique among this entity type's other usable fields, compared by
		/// display name, and a choice list needs at least one value.
		/// </summary>
		private string check(string name)
		{
			if (!Util.IsFieldNameValid(name))
			{
				return FormWorkspace.getString("InvalidFieldName");
			}
			foreach (DataSetOnProject.FieldsRow f in Util.GetFields(entityType))
			{
				if (f != fieldRow && Util.okRow(f) && FormWorkspace.getString(f.Name) == name)
				{
					return FormWorkspace.getString("FieldNameExists");
				}
			}
			if (choiceSelected && choices.Count == 0)
			{
				return FormWorkspace.getString("NoChoices");
			}
			return null;
		}

		private void FormField_FormClosing(object sender, FormClosingEventArgs e)
		{
			// On any close other than OK, a field made for this dialog is deleted and an existing
			// one is left untouched.
			if (DialogResult != DialogResult.OK)
			{
				if (isNew)
				{
					Util.DeleteField(fieldRow);
				}
				return;
			}
			string name = textBoxName.Text.Trim();
			string error = check(name);
			if (error != null)
			{
				MessageBox.Show(this, error, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Cancelling the close keeps the dialog open with the user's input.
				e.Cancel = true;
				return;
			}
			if (fieldRow.Name != name)
			{
				fieldRow.Name = name;
			}
			DataSetOnProject.FieldTypesRow old = fieldRow.FieldTypesRow;
			// True when the old type is a custom choice type that this field alone uses. Only such
			// a type is edited in place or deleted below.
			bool oldOwn = old.Name.StartsWith(Util.customFieldTypeMark) && old.GetFieldsRows().Length == 1;
			if (!choiceSelected)
			{
				if (old != types[comboBoxType.SelectedIndex])
				{
					fieldRow.FieldTypesRow = (DataSetOnProject.FieldTypesRow)types[comboBoxType.SelectedIndex];
				}
			}
			else if (oldOwn)
			{
				// The field's own choice type: its choices are replaced when they changed.
				ArrayList current = new ArrayList();
				foreach (DataSetOnProject.FieldTypeChoicesRow c in old.GetFieldTypeChoicesRows())
				{
					current.Add(c);
				}
				current.Sort(new ChoiceOrder());
				bool same = current.Count == choices.Count;
				for (int i = 0; same && i < current.Count; i++)
				{
					same = ((DataSetOnProject.FieldTypeChoicesRow)current[i]).Value == (string)choices[i];
				}
				if (!same)
				{
					// A choice that stays keeps its row (its order may change); only the removed ones are deleted.
					int o = 0;
					// Example: current rows A(0), B(1), C(2) and choices C, A, D. C gets order 0,
					// A gets order 1, D is added with order 2, and B stays in current and is
					// deleted after the loop.
					foreach (string s in choices)
					{
						DataSetOnProject.FieldTypeChoicesRow kept = null;
						foreach (DataSetOnProject.FieldTypeChoicesRow c in current)
						{
							if (c.Value == s)
							{
								kept = c;
							}
						}
						if (kept == null)
						{
							Util.Data.FieldTypeChoices.AddFieldTypeChoicesRow(old, s, o, false);
						}
						else
						{
							// Removing the matched row from current leaves only the rows with no
							// matching string for the delete loop.
							current.Remove(kept);
							if (kept.Order != o)
							{
								kept.Order = o;
							}
						}
						o++;
					}
					foreach (DataSetOnProject.FieldTypeChoicesRow c in current)
					{
						c.Delete();
					}
				}
			}
			else
			{
				// The old type is plain or shared with other fields, so a new choice type is built
				// from the strings instead of changing the shared one.
				fieldRow.FieldTypesRow = Util.CreateFieldType(choices);
			}
			// The field has left its own choice type, which no other field uses, so that type is
			// deleted.
			if (oldOwn && fieldRow.FieldTypesRow != old)
			{
				Util.DeleteFieldType(old);
			}
		}
	}
}
