/*
 * Keeps a pending list of account users and groups in a ListView, where each line carries an Item
 * in its Tag, and an Item with a null Entity is one still to be created. The constructor fills the
 * list from the data. The add buttons check a new entry and append it. Remove drops the line and
 * queues an existing row in removed. On OK, the closing handler deletes the queued rows and then
 * creates every Item still lacking an Entity, while Edit works on existing rows at once and only
 * refreshes the line's text.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// The users and groups of the account: lists them, adds users (under Everyone) and groups
	/// (under the account), removes them. The additions and removals are made on OK; Cancel makes
	/// none. Edit opens a listed user or group in the edit dialog (Util.Edit), which saves on its
	/// own. The server replacement sends no e-mail, so there is no invitation.
	/// </summary>
	public class Users : Form
	{
		private ListView listViewUsers;
		private Button buttonRemove;
		private Button buttonEdit;
		private GroupBox groupBoxNew;
		private TextBox textBoxName;
		private TextBox textBoxUsername;
		private TextBox textBoxPassword;
		private TextBox textBoxEmail;
		private Button buttonAddUser;
		private Button buttonAddGroup;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>
		/// These captions double as field names: the same strings title the columns and labels and
		/// are passed to Util.GetDisplayValue and SetDisplayValue, so changing one changes both.
		/// </summary>
		private string usernameField = FormWorkspace.getString("Username");
		private string passwordField = FormWorkspace.getString("Password");
		private string emailField = FormWorkspace.getString("E-mail");
		/// <summary>Existing users and groups to delete on OK</summary>
		private ArrayList removed = new ArrayList();

		/// <summary>One line of the list: an existing entity, or a user or group to add on OK</summary>
		private class Item
		{
			/// <summary>
			/// Null for an added line until OK creates the row; Remove, Edit, the selection handler
			/// and the closing handler all branch on this.
			/// </summary>
			public DataSetOnProject.EntitiesRow Entity;
			public EntityType Type;
			/// <summary>
			/// Password is set only for added users and stays null for listed ones; Username and
			/// Email stay null for groups.
			/// </summary>
			public string Name, Username, Password, Email;
		}

		public Users()
		{
			InitializeComponent();
			// Users are listed before groups, each in the order Util.GetAllChildEntities returns
			// them.
			foreach (EntityType t in new EntityType[] { EntityType.User, EntityType.UserGroup })
			{
				foreach (DataSetOnProject.EntitiesRow er in Util.GetAllChildEntities(Util.Account, t))
				{
					Item item = new Item();
					item.Entity = er;
					item.Type = t;
					// read must run before add, since add takes the line's text from the Item's
					// fields.
					read(item);
					add(item);
				}
			}
		}

		private void InitializeComponent()
		{
			this.listViewUsers = new ListView();
			this.buttonRemove = new Button();
			this.buttonEdit = new Button();
			this.groupBoxNew = new GroupBox();
			this.textBoxName = new TextBox();
			this.textBoxUsername = new TextBox();
			this.textBoxPassword = new TextBox();
			this.textBoxEmail = new TextBox();
			this.buttonAddUser = new Button();
			this.buttonAddGroup = new Button();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.listViewUsers.View = View.Details;
			this.listViewUsers.FullRowSelect = true;
			this.listViewUsers.HideSelection = false;
			this.listViewUsers.MultiSelect = false;
			this.listViewUsers.Columns.Add(FormWorkspace.getString("Name"), 130);
			this.listViewUsers.Columns.Add("Type", 80);
			this.listViewUsers.Columns.Add(usernameField, 100);
			this.listViewUsers.Columns.Add(emailField, 150);
			this.listViewUsers.SetBounds(12, 12, 480, 200);
			this.listViewUsers.TabIndex = 0;
			this.listViewUsers.SelectedIndexChanged += new EventHandler(this.listViewUsers_SelectedIndexChanged);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Enabled = false;
			this.buttonRemove.SetBounds(12, 218, 75, 25);
			this.buttonRemove.TabIndex = 1;
			this.buttonRemove.Click += new EventHandler(this.buttonRemove_Click);
			this.buttonEdit.Name = "buttonEdit";
			this.buttonEdit.Text = "Edit...";
			this.buttonEdit.Enabled = false;
			this.buttonEdit.SetBounds(93, 218, 75, 25);
			this.buttonEdit.TabIndex = 1;
			this.buttonEdit.Click += new EventHandler(this.buttonEdit_Click);
			this.groupBoxNew.Text = "New user or group";
			this.groupBoxNew.SetBounds(12, 252, 480, 110);
			this.groupBoxNew.TabIndex = 2;
			addRow(FormWorkspace.getString("Name") + ":", this.textBoxName, "textBoxName", 12, 22);
			addRow(usernameField + ":", this.textBoxUsername, "textBoxUsername", 12, 50);
			addRow(passwordField + ":", this.textBoxPassword, "textBoxPassword", 250, 22);
			addRow(emailField + ":", this.textBoxEmail, "textBoxEmail", 250, 50);
			this.textBoxPassword.UseSystemPasswordChar = true;
			this.buttonAddUser.Name = "buttonAddUser";
			this.buttonAddUser.Text = "Add user";
			this.buttonAddUser.SetBounds(309, 78, 75, 25);
			this.buttonAddUser.Click += new EventHandler(this.buttonAddUser_Click);
			this.buttonAddGroup.Name = "buttonAddGroup";
			this.buttonAddGroup.Text = "Add group";
			this.buttonAddGroup.SetBounds(390, 78, 75, 25);
			this.buttonAddGroup.Click += new EventHandler(this.buttonAddGroup_Click);
			this.groupBoxNew.Controls.AddRange(new Control[] { this.buttonAddUser, this.buttonAddGroup });
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(336, 372, 75, 25);
			this.buttonOK.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(417, 372, 75, 25);
			this.buttonCancel.TabIndex = 4;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(504, 409);
			this.Controls.AddRange(new Control[] { this.listViewUsers, this.buttonRemove, this.buttonEdit, this.groupBoxNew, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Users and Groups";
			this.FormClosing += new FormClosingEventHandler(this.Users_FormClosing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Sets each label 3 pixels lower than its box so the texts line up. The box's tab index is
		/// the group box's control count before the pair is added, so the first call gives 0, the
		/// second 2, and so on in call order.
		/// </summary>
		private void addRow(string text, TextBox textBox, string name, int left, int top)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(left, top + 3, 70, 20);
			textBox.Name = name;
			textBox.SetBounds(left + 73, top, 140, 20);
			textBox.TabIndex = this.groupBoxNew.Controls.Count;
			this.groupBoxNew.Controls.Add(label);
			this.groupBoxNew.Controls.Add(textBox);
		}

		private void add(Item item)
		{
			// The column order must match InitializeComponent, because buttonEdit_Click rewrites
			// sub-items 0, 2 and 3 by position; the type text comes from FormWorkspace.getString
			// of the enum name.
			ListViewItem line = new ListViewItem(new string[] { item.Name,
				FormWorkspace.getString(item.Type.ToString()), item.Username ?? string.Empty, item.Email ?? string.Empty });
			line.Tag = item;
			listViewUsers.Items.Add(line);
		}

		/// <summary>The line's item as the data holds it now</summary>
		private void read(Item item)
		{
			item.Name = Util.GetDisplayValue(item.Entity, Util.FieldName).ToString();
			if (item.Type == EntityType.User)
			{
				item.Username = Util.GetDisplayValue(item.Entity, usernameField).ToString();
				item.Email = Util.GetDisplayValue(item.Entity, emailField).ToString();
			}
		}

		private Item selected
		{
			// MultiSelect is off, so this is the one selected line's Item, or null when nothing is
			// selected.
			get { return listViewUsers.SelectedItems.Count == 1 ? (Item)listViewUsers.SelectedItems[0].Tag : null; }
		}

		/// <summary>
		/// The account's Everyone group and the logged-in user stay (Util.DeleteEntity keeps them).
		/// </summary>
		private void listViewUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			Item item = selected;
			// An added line can always be removed; an existing one only if it is neither Everyone
			// nor the current user.
			buttonRemove.Enabled = item != null && (item.Entity == null || (item.Entity != Util.Everyone && item.Entity != Util.CurrentUserEntity));
			// a user or group added here exists once OK has made it
			buttonEdit.Enabled = item != null && item.Entity != null;
		}

		private void buttonEdit_Click(object sender, EventArgs e)
		{
			Item item = selected;
			if (item == null || item.Entity == null) return;
			Util.Edit(this, item.Entity, null, null, null, false, null);
			// When Util.okRow returns false for the row, the line keeps its old text.
			if (!Util.okRow(item.Entity)) return;
			read(item);
			ListViewItem line = listViewUsers.SelectedItems[0];
			line.SubItems[0].Text = item.Name;
			line.SubItems[2].Text = item.Username ?? string.Empty;
			line.SubItems[3].Text = item.Email ?? string.Empty;
		}

		private void buttonRemove_Click(object sender, EventArgs e)
		{
			Item item = selected;
			if (item == null) return;
			if (item.Entity != null)
			{
				// Only existing rows are queued; an added line just disappears, since nothing was
				// made for it.
				removed.Add(item.Entity);
			}
			listViewUsers.Items.Remove(listViewUsers.SelectedItems[0]);
		}

		private bool taken(string value, bool email)
		{
			foreach (ListViewItem line in listViewUsers.Items)
			{
				string s = email ? ((Item)line.Tag).Email : ((Item)line.Tag).Username;
				// The caller passes a trimmed value, and listed names are trimmed here, so "Bob"
				// and " bob" count as the same.
				if (s != null && string.Equals(s.Trim(), value, StringComparison.OrdinalIgnoreCase)) return true;
			}
			return false;
		}

		private void warn(string text)
		{
			MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		private void buttonAddUser_Click(object sender, EventArgs e)
		{
			Item item = new Item();
			item.Type = EntityType.User;
			item.Username = textBoxUsername.Text.Trim();
			item.Password = textBoxPassword.Text;
			item.Email = textBoxEmail.Text.Trim();
			// An empty or blank name falls back to the username.
			item.Name = textBoxName.Text.Trim().Length > 0 ? textBoxName.Text.Trim() : item.Username;
			if (item.Username.Length == 0 || item.Password.Length == 0)
			{
				warn(FormWorkspace.getString("UserNeedsUsernamePassword"));
				return;
			}
			try
			{
				// Removed users keep their names on the server until OK: their names stay taken.
				if (taken(item.Username, false) || FormWorkspace.dataAccess.ExistsUsername(item.Username))
				{
					warn(FormWorkspace.getString("UsernameTaken"));
					return;
				}
				// The e-mail is optional: an empty one skips both checks and is not written on OK.
				if (item.Email.Length > 0 && (taken(item.Email, true) || FormWorkspace.dataAccess.ExistsEmail(item.Email)))
				{
					warn(FormWorkspace.getString("EmailTaken"));
					return;
				}
			}
			catch (Exception ex)
			{
				// A failing server check is shown as a warning and adds nothing.
				warn(ex.Message);
				return;
			}
			add(item);
			// The boxes are cleared only after a successful add, so a rejected entry stays to be
			// corrected.
			textBoxName.Text = textBoxUsername.Text = textBoxPassword.Text = textBoxEmail.Text = string.Empty;
		}

		private void buttonAddGroup_Click(object sender, EventArgs e)
		{
			Item item = new Item();
			item.Type = EntityType.UserGroup;
			// A group needs only a name, which is not checked against other names; the other boxes
			// are ignored and kept.
			item.Name = textBoxName.Text.Trim();
			if (item.Name.Length == 0)
			{
				warn(FormWorkspace.getString("GroupNeedsName"));
				return;
			}
			add(item);
			textBoxName.Text = string.Empty;
		}

		private void Users_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Any other result leaves the data untouched, though changes already saved through
			// Edit stay.
			if (DialogResult != DialogResult.OK) return;
			foreach (DataSetOnProject.EntitiesRow er in removed)
			{
				Util.DeleteEntity(er);
			}
			foreach (ListViewItem line in listViewUsers.Items)
			{
				Item item = (Item)line.Tag;
				// A line with an Entity already exists and needs nothing here; setting item.Entity
				// below marks the line as made.
				if (item.Entity != null) continue;
				item.Entity = Util.CreateEntity(item.Type == EntityType.User ? Util.Everyone : Util.Account, item.Type);
				Util.SetDisplayValue(item.Entity, Util.FieldName, item.Name);
				if (item.Type == EntityType.User)
				{
					Util.SetDisplayValue(item.Entity, usernameField, item.Username);
					Util.SetDisplayValue(item.Entity, passwordField, item.Password);
					if (item.Email.Length > 0)
					{
						Util.SetDisplayValue(item.Entity, emailField, item.Email);
					}
				}
			}
		}
	}
}
