using System.Collections;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Members tab of a user group or of the account: the users and groups it holds as children.
	/// Checking one links it on Save, unchecking unlinks it (without deleting it). A member held
	/// here only stays checked, as Remove Link is refused for an item with one parent. The members
	/// of the Everyone group are all users, so its list cannot be changed.
	/// </summary>
	public class UserControlMembers : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label labelMembers;
		private System.Windows.Forms.CheckedListBox checkedListBoxMembers;
		private DataSetOnProject.EntitiesRow entity;
		/// <summary>The candidates in the order of the list's items</summary>
		private ArrayList candidates = new ArrayList();
		private System.ComponentModel.Container components = null;

		public UserControlMembers()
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
			this.labelMembers = new System.Windows.Forms.Label();
			this.checkedListBoxMembers = new System.Windows.Forms.CheckedListBox();
			this.SuspendLayout();
			// 
			// labelMembers
			// 
			this.labelMembers.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelMembers.Location = new System.Drawing.Point(4, 4);
			this.labelMembers.Name = "labelMembers";
			this.labelMembers.Size = new System.Drawing.Size(592, 20);
			this.labelMembers.TabIndex = 0;
			this.labelMembers.Text = "Members";
			this.labelMembers.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// checkedListBoxMembers
			// 
			this.checkedListBoxMembers.CheckOnClick = true;
			this.checkedListBoxMembers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.checkedListBoxMembers.IntegralHeight = false;
			this.checkedListBoxMembers.Location = new System.Drawing.Point(4, 24);
			this.checkedListBoxMembers.Name = "checkedListBoxMembers";
			this.checkedListBoxMembers.Size = new System.Drawing.Size(592, 272);
			this.checkedListBoxMembers.TabIndex = 1;
			this.checkedListBoxMembers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxMembers_ItemCheck);
			// 
			// UserControlMembers
			// 
			this.Controls.Add(this.checkedListBoxMembers);
			this.Controls.Add(this.labelMembers);
			this.DockPadding.All = 4;
			this.Name = "UserControlMembers";
			this.Size = new System.Drawing.Size(600, 300);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lists the groups, and for a group also the users, that the entity may hold: its
		/// present members checked, the others unchecked. A group never lists itself or a group
		/// above it.
		/// </summary>
		public DataSetOnProject.EntitiesRow Entity
		{
			set
			{
				entity = value;
				candidates.Clear();
				checkedListBoxMembers.Items.Clear();
				if (!Util.okRow(entity)) return;
				ArrayList members = Util.GetChildEntities(entity);
				ArrayList all = Util.GetAllChildEntities(Util.Account, EntityType.UserGroup, false);
				all.AddRange(Util.GetAllChildEntities(Util.Everyone, EntityType.User, false));
				foreach (DataSetOnProject.EntitiesRow c in all)
				{
					if (candidates.Contains(c) || !members.Contains(c) && !Util.CanContain(entity, c)) continue;
					candidates.Add(c);
					checkedListBoxMembers.Items.Add(Util.GetDisplayValue(c, FormWorkspace.getString("Name")).ToString(), members.Contains(c));
				}
				checkedListBoxMembers.Enabled = entity != Util.Everyone && Util.HasPermission(entity, PermissionType.Manager);
			}
		}

		private void checkedListBoxMembers_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			DataSetOnProject.EntitiesRow c = (DataSetOnProject.EntitiesRow)candidates[e.Index];
			if (e.NewValue == CheckState.Unchecked && Util.GetParentEntities(c).Count <= 1 && Util.GetChildEntities(entity).Contains(c))
				e.NewValue = CheckState.Checked;
		}

		public bool HasChanges
		{
			get { return changedMembers().Count > 0; }
		}

		public void Save()
		{
			foreach (DataSetOnProject.EntitiesRow c in changedMembers())
			{
				if (checkedListBoxMembers.GetItemChecked(candidates.IndexOf(c)))
					Util.AddEntity(entity, c);
				else
					Util.RemoveEntity(entity, c, false);
			}
		}

		/// <summary>
		/// The candidates whose check differs from their link in the data.
		/// </summary>
		private ArrayList changedMembers()
		{
			ArrayList changed = new ArrayList();
			if (!Util.okRow(entity)) return changed;
			ArrayList members = Util.GetChildEntities(entity);
			for (int i = 0; i < candidates.Count; i++)
			{
				if (checkedListBoxMembers.GetItemChecked(i) != members.Contains(candidates[i])) changed.Add(candidates[i]);
			}
			return changed;
		}
	}
}
