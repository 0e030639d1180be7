/*
 * Lets the user pick a user or group of the account, a permission type and the item levels it
 * covers. The choice is exposed through Identity, PermissionType and PermissionLevelFlags for the
 * caller to apply after OK. The list box and identities are filled in step, so a list index is
 * also an index into identities. Choosing Manager forces both levels and locks the check boxes.
 * Closing with OK is refused until an identity and at least one level are chosen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Assign to: chooses a user or group of the account, a permission type and the levels it
	/// covers (the item itself, its sub-items or both). The caller grants it on OK.
	/// </summary>
	public class GrantPermission : Form
	{
		private Label labelIdentity;
		private ListBox listBoxIdentities;
		private Label labelPermissionType;
		private ComboBox comboBoxPermissionType;
		private CheckBox checkBoxCurrentItem;
		private CheckBox checkBoxSubItems;
		private Button buttonOK;
		private Button buttonCancel;

		/// <summary>The users and groups in the order of the list</summary>
		private ArrayList identities = new ArrayList();
		/// <summary>
		/// Item order of the permission combo box. Both permission properties map between the
		/// selected index and this array.
		/// </summary>
		private static readonly PermissionType[] permissionTypes = { PermissionType.Reader, PermissionType.Contributor, PermissionType.Manager };

		public GrantPermission()
		{
			InitializeComponent();
			foreach (EntityType t in new EntityType[] { EntityType.User, EntityType.UserGroup })
			{
				foreach (DataSetOnProject.EntitiesRow er in Util.GetAllChildEntities(Util.Account, t))
				{
					// An entity returned under both types appears once, labelled by the first type
					// it was found under.
					if (!identities.Contains(er))
					{
						identities.Add(er);
						listBoxIdentities.Items.Add(t == EntityType.User ? Util.GetDisplayValue(er, Util.FieldName).ToString()
							: string.Format("{0} ({1})", Util.GetDisplayValue(er, Util.FieldName), FormWorkspace.getString(t.ToString())));
					}
				}
			}
			foreach (PermissionType pt in permissionTypes)
			{
				comboBoxPermissionType.Items.Add(FormWorkspace.getString(pt.ToString()));
			}
			// Setting the type raises SelectedIndexChanged, which sets up the check boxes before
			// the level default is applied.
			PermissionType = PermissionType.Contributor;
			PermissionLevelFlags = PermissionLevelFlags.CurrentItemSubitems;
		}

		private void InitializeComponent()
		{
			this.labelIdentity = new Label();
			this.listBoxIdentities = new ListBox();
			this.labelPermissionType = new Label();
			this.comboBoxPermissionType = new ComboBox();
			this.checkBoxCurrentItem = new CheckBox();
			this.checkBoxSubItems = new CheckBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelIdentity.Text = "Assign to user or group:";
			this.labelIdentity.SetBounds(12, 12, 276, 20);
			this.listBoxIdentities.SetBounds(12, 35, 276, 160);
			this.listBoxIdentities.TabIndex = 0;
			this.labelPermissionType.Text = "Permission:";
			this.labelPermissionType.SetBounds(12, 208, 80, 20);
			this.comboBoxPermissionType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.comboBoxPermissionType.SetBounds(95, 205, 193, 21);
			this.comboBoxPermissionType.TabIndex = 1;
			this.comboBoxPermissionType.SelectedIndexChanged += new EventHandler(this.comboBoxPermissionType_SelectedIndexChanged);
			this.checkBoxCurrentItem.Text = "On the item itself";
			this.checkBoxCurrentItem.SetBounds(95, 232, 193, 20);
			this.checkBoxCurrentItem.TabIndex = 2;
			this.checkBoxSubItems.Text = "On its sub-items";
			this.checkBoxSubItems.SetBounds(95, 254, 193, 20);
			this.checkBoxSubItems.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(132, 287, 75, 25);
			this.buttonOK.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(213, 287, 75, 25);
			this.buttonCancel.TabIndex = 5;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(300, 324);
			this.Controls.AddRange(new Control[] { this.labelIdentity, this.listBoxIdentities, this.labelPermissionType, this.comboBoxPermissionType,
				this.checkBoxCurrentItem, this.checkBoxSubItems, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Assign To";
			this.FormClosing += new FormClosingEventHandler(this.GrantPermission_FormClosing);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The chosen user or group entity; its identity gets the permission.
		/// </summary>
		public DataSetOnProject.EntitiesRow Identity
		{
			// With no selection this returns null, which FormClosing rejects.
			get { return listBoxIdentities.SelectedIndex < 0 ? null : (DataSetOnProject.EntitiesRow)identities[listBoxIdentities.SelectedIndex]; }
			// An entity not in the list gives -1, which clears the selection.
			set { listBoxIdentities.SelectedIndex = identities.IndexOf(value); }
		}

		public PermissionType PermissionType
		{
			// With nothing selected, index -1 is clamped to 0 and Reader is returned.
			get { return permissionTypes[Math.Max(comboBoxPermissionType.SelectedIndex, 0)]; }
			set { comboBoxPermissionType.SelectedIndex = Array.IndexOf(permissionTypes, value); }
		}

		/// <summary>
		/// Both levels make CurrentItemSubitems, as the permission checks read it.
		/// </summary>
		public PermissionLevelFlags PermissionLevelFlags
		{
			get
			{
				if (checkBoxCurrentItem.Checked && checkBoxSubItems.Checked) return PermissionLevelFlags.CurrentItemSubitems;
				if (checkBoxCurrentItem.Checked) return PermissionLevelFlags.CurrentItem;
				if (checkBoxSubItems.Checked) return PermissionLevelFlags.SubItems;
				return PermissionLevelFlags.None;
			}
			set
			{
				// Each check box is ticked when the value includes its level; None clears both.
				checkBoxCurrentItem.Checked = value == PermissionLevelFlags.CurrentItem || value == PermissionLevelFlags.CurrentItemSubitems;
				checkBoxSubItems.Checked = value == PermissionLevelFlags.SubItems || value == PermissionLevelFlags.CurrentItemSubitems;
			}
		}

		/// <summary>
		/// A manager always holds the item and its sub-items (Util.AddPermission).
		/// </summary>
		private void comboBoxPermissionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool manager = PermissionType == PermissionType.Manager;
			// The levels are set before the boxes are disabled, so the disabled boxes still show
			// both ticks.
			if (manager) PermissionLevelFlags = PermissionLevelFlags.CurrentItemSubitems;
			checkBoxCurrentItem.Enabled = checkBoxSubItems.Enabled = !manager;
		}

		private void GrantPermission_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the close keeps the dialog open. Closing with Cancel skips this check.
			if (DialogResult == DialogResult.OK && (Identity == null || PermissionLevelFlags == PermissionLevelFlags.None))
			{
				MessageBox.Show(this, FormWorkspace.getString("GrantPermissionIncomplete"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				e.Cancel = true;
			}
		}
	}
}
