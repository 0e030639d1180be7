using System.Collections;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Resources tab of a project or task: the users it is assigned to, that is the users holding
	/// a Contributor permission on the item itself ("Assigned To (List)" shows their names).
	/// Checked users are assigned by Save; outside the edit dialog a change is saved at once.
	/// </summary>
	public class UserControlResources : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelResources;
		private System.Windows.Forms.CheckedListBox checkedListBoxUsers;
		private DataSetOnProject.EntitiesRow entity;
		/// <summary>The users in the order of the list's items</summary>
		private ArrayList users = new ArrayList();
		private System.ComponentModel.Container components = null;

		public UserControlResources()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelResources = new System.Windows.Forms.Label();
			this.checkedListBoxUsers = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// labelResources
			// 
			this.labelResources.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelResources.Location = new System.Drawing.Point(4, 4);
			this.labelResources.Name = "labelResources";
			this.labelResources.Size = new System.Drawing.Size(592, 20);
			this.labelResources.TabIndex = 0;
			this.labelResources.Text = "Assigned To";
			this.labelResources.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkedListBoxUsers
			// 
			this.checkedListBoxUsers.CheckOnClick = true;
			this.checkedListBoxUsers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkedListBoxUsers.IntegralHeight = false;
			this.checkedListBoxUsers.Location = new System.Drawing.Point(4, 24);
			this.checkedListBoxUsers.Name = "checkedListBoxUsers";
			this.checkedListBoxUsers.Size = new System.Drawing.Size(592, 272);
			this.checkedListBoxUsers.TabIndex = 1;
			this.checkedListBoxUsers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxUsers_ItemCheck);
			// 
			// UserControlResources
			// 
			this.Controls.Add(this.checkedListBoxUsers);
			this.Controls.Add(this.labelResources);
			this.DockPadding.All = 4;
			this.Name = "UserControlResources";
			this.Size = new System.Drawing.Size(600, 300);
			this.ResumeLayout(false);
		}
		#endregion

		public DataSetOnProject.EntitiesRow Entity
		{
			set
			{
				entity = value;
				users.Clear();
				checkedListBoxUsers.Items.Clear();
				if (!Util.okRow(entity)) return;
				ArrayList assigned = Util.GetAllContributors(entity);
				foreach (DataSetOnProject.EntitiesRow user in Util.GetAllChildEntities(Util.Everyone, EntityType.User, false))
				{
					users.Add(user);
					checkedListBoxUsers.Items.Add(Util.GetDisplayValue(user, FormWorkspace.getString("Name")).ToString(), assigned.Contains(user));
				}
				checkedListBoxUsers.Enabled = Util.HasPermission(entity, PermissionType.Contributor);
			}
		}

		public bool HasChanges
		{
			get { return changedUsers().Count > 0; }
		}

		public void Save()
		{
			foreach (DataSetOnProject.EntitiesRow user in changedUsers())
			{
				DataSetOnProject.IdentitiesRow identity = Util.Data.Identities.FindByIDEntity(user.ID);
				if (identity == null) continue;
				if (checkedListBoxUsers.GetItemChecked(users.IndexOf(user)))
					Util.AddPermission(entity, identity, PermissionType.Contributor, PermissionLevelFlags.CurrentItem, null);
				else
					Util.RemovePermission(entity, identity, PermissionType.Contributor, PermissionLevelFlags.CurrentItem, null);
			}
		}

		/// <summary>
		/// The users whose check differs from their assignment in the data.
		/// </summary>
		private ArrayList changedUsers()
		{
			ArrayList changed = new ArrayList();
			if (!Util.okRow(entity)) return changed;
			ArrayList assigned = Util.GetAllContributors(entity);
			for (int i = 0; i < users.Count; i++)
			{
				if (checkedListBoxUsers.GetItemChecked(i) != assigned.Contains(users[i])) changed.Add(users[i]);
			}
			return changed;
		}

		/// <summary>
		/// The check changes after this event, so the immediate save waits for it.
		/// </summary>
		private void checkedListBoxUsers_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (!(ParentForm is FormEditEntity) && IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(Save));
			}
		}
	}
}
