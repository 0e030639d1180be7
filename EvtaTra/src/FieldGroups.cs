/*
 * Loads the entity type's usable field names into the checked list, and the existing groups into
 * three parallel lists (names, descriptions, fields) kept index-aligned with the group list box.
 * Selecting a group re-checks its fields, and checking or unchecking a field edits that group's
 * list in place. On OK, FormClosing rebuilds the whole field string from the parallel lists and
 * writes it back only if it differs from the current value. EntityType must be set before the
 * dialog loads, since Load and groupsField both read it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits the field groups of an entity type: the Account field "Field Groups &lt;type&gt;", read by
	/// Util.GetFieldGroups* as entries "Name;Description:;field1;field2;" joined by '|'. OK writes the
	/// field; Cancel writes nothing.
	/// </summary>
	public class FieldGroups : Form
	{
		private ListBox listBoxGroups;
		private TextBox textBoxGroup;
		private Button buttonAdd;
		private Button buttonRemove;
		private Label labelFields;
		private CheckedListBox checkedListBoxFields;
		private Button buttonOK;
		private Button buttonCancel;

		private EntityType entityType;
		/// <summary>Per group in list order: its name, description and the checked field names</summary>
		private ArrayList names = new ArrayList();
		private ArrayList descriptions = new ArrayList();
		private ArrayList fields = new ArrayList();
		/// <summary>The entity type's field names in the order of the field list</summary>
		private ArrayList fieldNames = new ArrayList();
		/// <summary>
		/// True while the checks are set from code, so ItemCheck does not record them as user
		/// edits.
		/// </summary>
		private bool loading;

		public FieldGroups()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listBoxGroups = new ListBox();
			this.textBoxGroup = new TextBox();
			this.buttonAdd = new Button();
			this.buttonRemove = new Button();
			this.labelFields = new Label();
			this.checkedListBoxFields = new CheckedListBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.textBoxGroup.SetBounds(12, 12, 150, 20);
			this.textBoxGroup.TabIndex = 0;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.SetBounds(168, 10, 70, 25);
			this.buttonAdd.TabIndex = 1;
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.listBoxGroups.SetBounds(12, 40, 226, 230);
			this.listBoxGroups.TabIndex = 2;
			this.listBoxGroups.SelectedIndexChanged += new EventHandler(this.listBoxGroups_SelectedIndexChanged);
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.SetBounds(12, 276, 70, 25);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.labelFields.Text = "Fields of the group:";
			this.labelFields.SetBounds(250, 15, 226, 20);
			this.checkedListBoxFields.CheckOnClick = true;
			this.checkedListBoxFields.SetBounds(250, 40, 226, 230);
			this.checkedListBoxFields.TabIndex = 4;
			this.checkedListBoxFields.ItemCheck += new ItemCheckEventHandler(this.checkedListBoxFields_ItemCheck);
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(320, 276, 75, 25);
			this.buttonOK.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(401, 276, 75, 25);
			this.buttonCancel.TabIndex = 6;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(488, 313);
			this.Controls.AddRange(new Control[] { this.textBoxGroup, this.buttonAdd, this.listBoxGroups, this.buttonRemove,
				this.labelFields, this.checkedListBoxFields, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.FieldGroups_Load);
			this.FormClosing += new FormClosingEventHandler(this.FieldGroups_FormClosing);
			this.ResumeLayout(false);
		}

		public EntityType EntityType
		{
			get { return entityType; }
			set { entityType = value; }
		}

		private string groupsField
		{
			get { return FormWorkspace.getString(string.Format(CultureInfo.InvariantCulture, "Field Groups {0}", entityType)); }
		}

		private void FieldGroups_Load(object sender, EventArgs e)
		{
			Text = "Field Groups: " + FormWorkspace.getString(entityType.ToString());
			foreach (DataSetOnProject.FieldsRow fr in Util.GetFields(entityType))
			{
				// Field names starting with '|' and repeated names are skipped, so index i in
				// fieldNames is always item i of the checked list, which both the selection and
				// check handlers rely on.
				if (Util.okRow(fr) && !fr.Name.StartsWith("|") && !fieldNames.Contains(fr.Name))
				{
					fieldNames.Add(fr.Name);
					checkedListBoxFields.Items.Add(FormWorkspace.getString(fr.Name));
				}
			}
			foreach (DataRow r in Util.GetFieldGroupsTable(entityType).Rows)
			{
				names.Add((string)r["Name"]);
				descriptions.Add((string)r["Description"]);
				// Splitting on ';' drops empty entries, so "A;B;" gives [A, B].
				fields.Add(new ArrayList(((string)r["Choices"]).Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries)));
				listBoxGroups.Items.Add(r["Name"]);
			}
			// Without this account field there is nowhere to save, so OK is disabled while editing
			// still works.
			if (Util.GetField(Util.Account, groupsField) == null)
			{
				labelFields.Text = "The account has no field \"" + groupsField + "\".";
				buttonOK.Enabled = false;
			}
			listBoxGroups.SelectedIndex = names.Count > 0 ? 0 : -1;
			// Called directly so the checks and the enabled state are set even when no group is
			// selected.
			listBoxGroups_SelectedIndexChanged(this, null);
		}

		private void listBoxGroups_SelectedIndexChanged(object sender, EventArgs e)
		{
			int g = listBoxGroups.SelectedIndex;
			loading = true;
			for (int i = 0; i < fieldNames.Count; i++)
			{
				// With no selection (g = -1) every field is unchecked.
				checkedListBoxFields.SetItemChecked(i, g >= 0 && ((ArrayList)fields[g]).Contains(fieldNames[i]));
			}
			loading = false;
			checkedListBoxFields.Enabled = buttonRemove.Enabled = g >= 0;
		}

		private void checkedListBoxFields_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			int g = listBoxGroups.SelectedIndex;
			if (loading || g < 0) return;
			ArrayList list = (ArrayList)fields[g];
			string name = (string)fieldNames[e.Index];
			// Removing first means a check never duplicates the name and an uncheck simply drops
			// it.
			list.Remove(name);
			if (e.NewValue == CheckState.Checked)
			{
				// The group lists its fields in the order of the field list.
				int at = 0;
				while (at < list.Count && fieldNames.IndexOf(list[at]) < e.Index) at++;
				list.Insert(at, name);
			}
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			string name = textBoxGroup.Text.Trim();
			// Rejects names that fail Util.IsFieldGroupNameValid, names already used, and the
			// localized "All".
			if (!Util.IsFieldGroupNameValid(name) || names.Contains(name) || name == FormWorkspace.getString("All"))
			{
				MessageBox.Show(this, FormWorkspace.getString("InvalidFieldGroupName"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			names.Add(name);
			descriptions.Add(string.Empty);
			fields.Add(new ArrayList());
			listBoxGroups.Items.Add(name);
			// Selecting the new, empty group clears all checks through the selection handler.
			listBoxGroups.SelectedIndex = names.Count - 1;
			textBoxGroup.Text = string.Empty;
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			int g = listBoxGroups.SelectedIndex;
			if (g < 0) return;
			names.RemoveAt(g);
			descriptions.RemoveAt(g);
			fields.RemoveAt(g);
			listBoxGroups.Items.RemoveAt(g);
			// Keeps the same position, or moves to the new last group; with no groups left the
			// selection becomes -1.
			listBoxGroups.SelectedIndex = Math.Min(g, names.Count - 1);
			listBoxGroups_SelectedIndexChanged(this, null);
		}

		private void FieldGroups_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK) return;
			StringBuilder value = new StringBuilder();
			for (int g = 0; g < names.Count; g++)
			{
				// Example: group "Main" with an empty description and fields A and B gives
				// "Main;:;A;B;|".
				value.AppendFormat("{0};{1}:;", names[g], descriptions[g]);
				foreach (string f in (ArrayList)fields[g])
				{
					value.Append(f).Append(';');
				}
				value.Append('|');
			}
			if (value.ToString() != Util.GetDisplayValue(Util.Account, groupsField).ToString())
			{
				Util.SetDisplayValue(Util.Account, groupsField, value.ToString());
			}
		}
	}
}
