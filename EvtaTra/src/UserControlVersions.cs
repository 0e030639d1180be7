using System;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Versions tab: the versions of a document, or the status history of a task or issue, one
	/// row per version in their order with the version type's display columns. A double click
	/// opens the version.
	/// </summary>
	public class UserControlVersions : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView listViewVersions;
		private System.ComponentModel.Container components = null;

		public UserControlVersions()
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
			this.listViewVersions = new System.Windows.Forms.ListView();
			this.SuspendLayout();
			// 
			// listViewVersions
			// 
			this.listViewVersions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewVersions.FullRowSelect = true;
			this.listViewVersions.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewVersions.Location = new System.Drawing.Point(0, 0);
			this.listViewVersions.MultiSelect = false;
			this.listViewVersions.Name = "listViewVersions";
			this.listViewVersions.Size = new System.Drawing.Size(600, 300);
			this.listViewVersions.TabIndex = 0;
			this.listViewVersions.View = System.Windows.Forms.View.Details;
			this.listViewVersions.DoubleClick += new System.EventHandler(this.listViewVersions_DoubleClick);
			// 
			// UserControlVersions
			// 
			this.Controls.Add(this.listViewVersions);
			this.Name = "UserControlVersions";
			this.Size = new System.Drawing.Size(600, 300);
			this.ResumeLayout(false);
		}
		#endregion

		public DataSetOnProject.EntitiesRow Entity
		{
			set
			{
				listViewVersions.BeginUpdate();
				listViewVersions.Items.Clear();
				listViewVersions.Columns.Clear();
				if (Util.okRow(value))
				{
					EntityType versionType = (EntityType)value.IDEntityType == EntityType.Document ? EntityType.DocumentVersion
						: (EntityType)value.IDEntityType == EntityType.Task ? EntityType.TaskVersion : EntityType.IssueVersion;
					System.Collections.ArrayList columns = Util.GetDisplayColumns(versionType);
					listViewVersions.Columns.Add(FormWorkspace.getString("Version"), 60, HorizontalAlignment.Right);
					foreach (string column in columns)
					{
						listViewVersions.Columns.Add(column, 160, HorizontalAlignment.Left);
					}
					int number = 0;
					foreach (DataSetOnProject.EntitiesRow version in Util.GetChildEntities(value, versionType, true))
					{
						ListViewItem item = new ListViewItem((++number).ToString(System.Globalization.CultureInfo.CurrentCulture));
						foreach (string column in columns)
						{
							object v = Util.GetDisplayValue(version, column);
							item.SubItems.Add(v == null || v == DBNull.Value ? string.Empty : v is System.DateTime ? ((System.DateTime)v).ToString("g") : v.ToString());
						}
						item.Tag = version;
						listViewVersions.Items.Add(item);
					}
				}
				listViewVersions.EndUpdate();
			}
		}

		private void listViewVersions_DoubleClick(object sender, System.EventArgs e)
		{
			if (listViewVersions.SelectedItems.Count == 1)
			{
				DataSetOnProject.EntitiesRow version = (DataSetOnProject.EntitiesRow)listViewVersions.SelectedItems[0].Tag;
				Util.Edit(ParentForm, version, null, null, null, false, version);
			}
		}
	}
}
