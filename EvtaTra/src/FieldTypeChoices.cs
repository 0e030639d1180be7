/*
 * Edits a copy of Values taken at load, so Add, Remove, the moves and Cancel never touch the
 * caller's list, and OK copies the edited choices back into that same list instance. refreshList
 * rebuilds the list box and then calls the selection handler. That handler enables Remove, Move up
 * and Move down only when neither the selected item nor the neighbour it would swap with is a
 * system choice, so system choices keep their places.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits the choices of a choice field. A value ending in '\t' is a system choice: it is shown
	/// read-only and stays. Values is changed only on OK.
	/// </summary>
	public class FieldTypeChoices : Form
	{
		private ListBox listBoxValues;
		private TextBox textBoxValue;
		private Button buttonAdd;
		private Button buttonRemove;
		private Button buttonUp;
		private Button buttonDown;
		private Button buttonOK;
		private Button buttonCancel;

		private ArrayList values = new ArrayList();
		/// <summary>The values in list order, system ones with their '\t'</summary>
		private ArrayList items = new ArrayList();

		public FieldTypeChoices()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.listBoxValues = new ListBox();
			this.textBoxValue = new TextBox();
			this.buttonAdd = new Button();
			this.buttonRemove = new Button();
			this.buttonUp = new Button();
			this.buttonDown = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.textBoxValue.SetBounds(12, 12, 200, 20);
			this.textBoxValue.TabIndex = 0;
			this.listBoxValues.SetBounds(12, 40, 200, 170);
			this.listBoxValues.TabIndex = 2;
			this.listBoxValues.SelectedIndexChanged += new EventHandler(this.listBoxValues_SelectedIndexChanged);
			setButton(this.buttonAdd, "Add", 10, 1);
			setButton(this.buttonRemove, "Remove", 40, 3);
			setButton(this.buttonUp, "Move up", 70, 4);
			setButton(this.buttonDown, "Move down", 100, 5);
			this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonUp.Click += new EventHandler(this.buttonUp_Click);
			this.buttonDown.Click += new EventHandler(this.buttonDown_Click);
			this.buttonOK.Text = "OK";
			this.buttonOK.SetBounds(137, 222, 75, 25);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(218, 222, 75, 25);
			this.buttonCancel.TabIndex = 7;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(305, 259);
			this.Controls.AddRange(new Control[] { this.textBoxValue, this.listBoxValues, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Choices";
			this.Load += new EventHandler(this.FieldTypeChoices_Load);
			this.ResumeLayout(false);
		}

		private void setButton(Button button, string text, int top, int tabIndex)
		{
			button.Text = text;
			button.SetBounds(218, top, 75, 25);
			button.TabIndex = tabIndex;
			// Add, Remove, Move up and Move down join Controls only here, since the AddRange holds
			// just the text box, list and OK/Cancel.
			this.Controls.Add(button);
		}

		/// <summary>
		/// The choices (strings). The callers fill the list after setting it, so it is read when
		/// the dialog opens; on OK it holds the edited choices.
		/// </summary>
		public ArrayList Values
		{
			get { return values; }
			set { values = value; }
		}

		private void FieldTypeChoices_Load(object sender, EventArgs e)
		{
			// Copied at Load rather than in the setter, because callers fill Values after
			// assigning it.
			items = new ArrayList(values);
			refreshList(-1);
		}

		private void refreshList(int selected)
		{
			listBoxValues.BeginUpdate();
			listBoxValues.Items.Clear();
			foreach (string s in items)
			{
				// Only the shown text loses the tab and gets "(system)"; items keeps the tab that
				// isSystem tests.
				listBoxValues.Items.Add(s.EndsWith("\t") ? s.TrimEnd('\t') + "  (system)" : s);
			}
			listBoxValues.EndUpdate();
			// Clamps the selection. Example: removing index 2 of 3 items passes 2 with 2 items
			// left, so index 1 is selected; -1, or an empty list, leaves nothing selected.
			listBoxValues.SelectedIndex = selected < items.Count ? selected : items.Count - 1;
			listBoxValues_SelectedIndexChanged(this, null);
		}

		private bool isSystem(int i)
		{
			return i >= 0 && ((string)items[i]).EndsWith("\t");
		}

		private void listBoxValues_SelectedIndexChanged(object sender, EventArgs e)
		{
			int i = listBoxValues.SelectedIndex;
			buttonRemove.Enabled = i >= 0 && !isSystem(i);
			buttonUp.Enabled = i > 0 && !isSystem(i) && !isSystem(i - 1);
			buttonDown.Enabled = i >= 0 && i < items.Count - 1 && !isSystem(i) && !isSystem(i + 1);
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			string s = textBoxValue.Text.Trim();
			if (s.Length == 0) return;
			foreach (string v in items)
			{
				// Trailing tabs are ignored, so a value equal to a system choice is refused; the
				// comparison is case-sensitive.
				if (v.TrimEnd('\t') == s)
				{
					MessageBox.Show(this, FormWorkspace.getString("ChoiceExists"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			items.Add(s);
			textBoxValue.Text = string.Empty;
			refreshList(items.Count - 1);
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			int i = listBoxValues.SelectedIndex;
			if (i < 0 || isSystem(i)) return;
			items.RemoveAt(i);
			refreshList(i);
		}

		private void move(int by)
		{
			int i = listBoxValues.SelectedIndex;
			object s = items[i];
			items.RemoveAt(i);
			// Relies on the button states: Move up and Move down are enabled only when i + by is a
			// valid index.
			items.Insert(i + by, s);
			refreshList(i + by);
		}

		private void buttonUp_Click(object sender, EventArgs e)
		{
			move(-1);
		}

		private void buttonDown_Click(object sender, EventArgs e)
		{
			move(1);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Clears and refills the caller's list instance instead of replacing it, so a caller
			// holding that reference sees the edited choices.
			values.Clear();
			values.AddRange(items);
			DialogResult = DialogResult.OK;
		}
	}
}
