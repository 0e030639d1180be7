/*
 * Shows an entity's log in one grid and its created and modified details in a second grid. Setting
 * Entity fills the details table at once and then starts a worker thread that loads the log twice,
 * first from GetLogTop and then from GetLog. Each loaded table goes to showLog, which moves to the
 * UI thread and binds the table only if the entity it was loaded for is still the current one.
 * Because of that check, a slow load for an earlier entity cannot overwrite a newer one. The field
 * t holds the table last accepted, and setDataSource binds it.
 */
using System;
using System.Threading;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace EvtaTra
{
	public class UserControlLog : System.Windows.Forms.UserControl
	{
		public DevExpress.XtraGrid.GridControl gridControl;
		DevExpress.XtraGrid.Views.Grid.GridView gridView;
		DevExpress.XtraGrid.Columns.GridColumn gridColumnUser;
		DevExpress.XtraGrid.Columns.GridColumn gridColumnActionType;
		DevExpress.XtraGrid.Columns.GridColumn gridColumnDetails;
		DevExpress.XtraGrid.Columns.GridColumn gridColumnDateTime;
		/// <summary>
		/// Current entity. Each worker reads it once at start, and showLog compares against it by
		/// reference to drop results from a superseded load.
		/// </summary>
		private DataSetOnProject.EntitiesRow entity = null;
		public DevExpress.XtraGrid.GridControl gridControlDetails;
		DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
		private System.ComponentModel.Container components = null;

		public UserControlLog()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlLog));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnUser = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnActionType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnDetails = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridControlDetails = new DevExpress.XtraGrid.GridControl();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlDetails)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.AccessibleDescription = resources.GetString("gridControl.AccessibleDescription");
			this.gridControl.AccessibleName = resources.GetString("gridControl.AccessibleName");
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
			this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
			this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
			this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
			// 
			// 
			// 
			this.gridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl.EmbeddedNavigator.AccessibleDescription");
			this.gridControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl.EmbeddedNavigator.AccessibleName");
			this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
			this.gridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImage")));
			this.gridControl.EmbeddedNavigator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.EmbeddedNavigator.Dock")));
			this.gridControl.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl.EmbeddedNavigator.Enabled")));
			this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.EmbeddedNavigator.ImeMode")));
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.EmbeddedNavigator.Text = resources.GetString("gridControl.EmbeddedNavigator.Text");
			this.gridControl.Enabled = ((bool)(resources.GetObject("gridControl.Enabled")));
			this.gridControl.Font = ((System.Drawing.Font)(resources.GetObject("gridControl.Font")));
			this.gridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.ImeMode")));
			this.gridControl.Location = ((System.Drawing.Point)(resources.GetObject("gridControl.Location")));
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
			this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
			this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
			this.gridControl.Text = resources.GetString("gridControl.Text");
			this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
			// 
			// gridView
			// 
			this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							this.gridColumnDetails,
																							this.gridColumnUser,
																							this.gridColumnDateTime,
																							this.gridColumnActionType});
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
			this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsSelection.MultiSelect = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.PaintStyleName = "MixedXP";
			this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
			this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
			this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
			// 
			// gridColumnDateTime
			// 
			this.gridColumnDateTime.Caption = resources.GetString("gridColumnDateTime.Caption");
			this.gridColumnDateTime.DisplayFormat.FormatString = "g";
			this.gridColumnDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.gridColumnDateTime.FieldName = resources.GetString("gridColumnDateTime.FieldName");
			this.gridColumnDateTime.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDateTime.Fixed")));
			this.gridColumnDateTime.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDateTime.ImageAlignment")));
			this.gridColumnDateTime.ImageIndex = ((int)(resources.GetObject("gridColumnDateTime.ImageIndex")));
			this.gridColumnDateTime.Name = "gridColumnDateTime";
			this.gridColumnDateTime.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(922));
			this.gridColumnDateTime.SortIndex = 0;
			this.gridColumnDateTime.SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
			this.gridColumnDateTime.VisibleIndex = 2;
			// 
			// gridColumnUser
			// 
			this.gridColumnUser.Caption = resources.GetString("gridColumnUser.Caption");
			this.gridColumnUser.FieldName = resources.GetString("gridColumnUser.FieldName");
			this.gridColumnUser.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUser.Fixed")));
			this.gridColumnUser.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUser.ImageAlignment")));
			this.gridColumnUser.ImageIndex = ((int)(resources.GetObject("gridColumnUser.ImageIndex")));
			this.gridColumnUser.Name = "gridColumnUser";
			this.gridColumnUser.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(927));
			this.gridColumnUser.VisibleIndex = 1;
			// 
			// gridColumnActionType
			// 
			this.gridColumnActionType.Caption = resources.GetString("gridColumnActionType.Caption");
			this.gridColumnActionType.FieldName = resources.GetString("gridColumnActionType.FieldName");
			this.gridColumnActionType.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnActionType.Fixed")));
			this.gridColumnActionType.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnActionType.ImageAlignment")));
			this.gridColumnActionType.ImageIndex = ((int)(resources.GetObject("gridColumnActionType.ImageIndex")));
			this.gridColumnActionType.Name = "gridColumnActionType";
			this.gridColumnActionType.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(927));
			// 
			// gridColumnDetails
			// 
			this.gridColumnDetails.Caption = resources.GetString("gridColumnDetails.Caption");
			this.gridColumnDetails.FieldName = resources.GetString("gridColumnDetails.FieldName");
			this.gridColumnDetails.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDetails.Fixed")));
			this.gridColumnDetails.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDetails.ImageAlignment")));
			this.gridColumnDetails.ImageIndex = ((int)(resources.GetObject("gridColumnDetails.ImageIndex")));
			this.gridColumnDetails.Name = "gridColumnDetails";
			this.gridColumnDetails.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(922));
			this.gridColumnDetails.VisibleIndex = 0;
			// 
			// gridControlDetails
			// 
			this.gridControlDetails.AccessibleDescription = resources.GetString("gridControlDetails.AccessibleDescription");
			this.gridControlDetails.AccessibleName = resources.GetString("gridControlDetails.AccessibleName");
			this.gridControlDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlDetails.Anchor")));
			this.gridControlDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlDetails.BackgroundImage")));
			this.gridControlDetails.DataMember = resources.GetString("gridControlDetails.DataMember");
			this.gridControlDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlDetails.Dock")));
			// 
			// 
			// 
			this.gridControlDetails.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlDetails.EmbeddedNavigator.AccessibleDescription");
			this.gridControlDetails.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlDetails.EmbeddedNavigator.AccessibleName");
			this.gridControlDetails.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlDetails.EmbeddedNavigator.Anchor")));
			this.gridControlDetails.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlDetails.EmbeddedNavigator.BackgroundImage")));
			this.gridControlDetails.EmbeddedNavigator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControlDetails.EmbeddedNavigator.Dock")));
			this.gridControlDetails.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControlDetails.EmbeddedNavigator.Enabled")));
			this.gridControlDetails.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlDetails.EmbeddedNavigator.ImeMode")));
			this.gridControlDetails.EmbeddedNavigator.Name = "";
			this.gridControlDetails.EmbeddedNavigator.Text = resources.GetString("gridControlDetails.EmbeddedNavigator.Text");
			this.gridControlDetails.Enabled = ((bool)(resources.GetObject("gridControlDetails.Enabled")));
			this.gridControlDetails.Font = ((System.Drawing.Font)(resources.GetObject("gridControlDetails.Font")));
			this.gridControlDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlDetails.ImeMode")));
			this.gridControlDetails.Location = ((System.Drawing.Point)(resources.GetObject("gridControlDetails.Location")));
			this.gridControlDetails.MainView = this.gridView1;
			this.gridControlDetails.Name = "gridControlDetails";
			this.gridControlDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControlDetails.RightToLeft")));
			this.gridControlDetails.Size = ((System.Drawing.Size)(resources.GetObject("gridControlDetails.Size")));
			this.gridControlDetails.TabIndex = ((int)(resources.GetObject("gridControlDetails.TabIndex")));
			this.gridControlDetails.Text = resources.GetString("gridControlDetails.Text");
			this.gridControlDetails.Visible = ((bool)(resources.GetObject("gridControlDetails.Visible")));
			// 
			// gridView1
			// 
			this.gridView1.ChildGridLevelName = resources.GetString("gridView1.ChildGridLevelName");
			this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
																							 this.gridColumn1,
																							 this.gridColumn2,
																							 this.gridColumn3});
			this.gridView1.GridControl = this.gridControlDetails;
			this.gridView1.GroupFormat = resources.GetString("gridView1.GroupFormat");
			this.gridView1.GroupPanelText = resources.GetString("gridView1.GroupPanelText");
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView1.OptionsSelection.MultiSelect = true;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			this.gridView1.PaintStyleName = "MixedXP";
			this.gridView1.PreviewFieldName = resources.GetString("gridView1.PreviewFieldName");
			this.gridView1.VertScrollTipFieldName = resources.GetString("gridView1.VertScrollTipFieldName");
			this.gridView1.ViewCaption = resources.GetString("gridView1.ViewCaption");
			// 
			// gridColumn1
			// 
			this.gridColumn1.Caption = resources.GetString("gridColumn1.Caption");
			this.gridColumn1.FieldName = resources.GetString("gridColumn1.FieldName");
			this.gridColumn1.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn1.Fixed")));
			this.gridColumn1.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn1.ImageAlignment")));
			this.gridColumn1.ImageIndex = ((int)(resources.GetObject("gridColumn1.ImageIndex")));
			this.gridColumn1.Name = "gridColumn1";
			this.gridColumn1.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(447));
			this.gridColumn1.VisibleIndex = 0;
			// 
			// gridColumn2
			// 
			this.gridColumn2.Caption = resources.GetString("gridColumn2.Caption");
			this.gridColumn2.FieldName = resources.GetString("gridColumn2.FieldName");
			this.gridColumn2.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn2.Fixed")));
			this.gridColumn2.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn2.ImageAlignment")));
			this.gridColumn2.ImageIndex = ((int)(resources.GetObject("gridColumn2.ImageIndex")));
			this.gridColumn2.Name = "gridColumn2";
			this.gridColumn2.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(447));
			this.gridColumn2.VisibleIndex = 1;
			// 
			// gridColumn3
			// 
			this.gridColumn3.Caption = resources.GetString("gridColumn3.Caption");
			this.gridColumn3.FieldName = resources.GetString("gridColumn3.FieldName");
			this.gridColumn3.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumn3.Fixed")));
			this.gridColumn3.ImageAlignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn3.ImageAlignment")));
			this.gridColumn3.ImageIndex = ((int)(resources.GetObject("gridColumn3.ImageIndex")));
			this.gridColumn3.Name = "gridColumn3";
			this.gridColumn3.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(447));
			this.gridColumn3.VisibleIndex = 2;
			// 
			// UserControlLog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gridControlDetails);
			this.Controls.Add(this.gridControl);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlLog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlDetails)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Table last accepted by showLog on the UI thread. It may be null when a load returned no
		/// DataSet.
		/// </summary>
		DataTable t;

		public DataSetOnProject.EntitiesRow Entity
		{
			get {return entity;}
			set
			{
				entity = value;
				DataTable dt = new DataTable();
				dt.Columns.Add("Name");
				dt.Columns.Add("By");
				dt.Columns.Add("Date");
				// With a null entity, the details grid gets an empty table with the three columns.
				if (entity != null)
				{
					// Unboxing the created date to DateTime throws if the display value is null or
					// of another type, so the setter fails before the details grid is rebound.
					dt.Rows.Add(new object[] 
						   		{
									FormWorkspace.getString("Created"),
									Util.GetDisplayValue(entity, FormWorkspace.getString("Created By")),
									((DateTime)Util.GetDisplayValue(entity, FormWorkspace.getString("Created Date"))).ToShortDateString()});

					dt.Rows.Add(new object[] 
						   		{
									FormWorkspace.getString("LastModified"),
									Util.GetDisplayValue(entity, FormWorkspace.getString("Modified By")),
									((DateTime)Util.GetDisplayValue(entity, FormWorkspace.getString("Modified Date"))).ToShortDateString()});
				}
				// The details source is replaced on every set, so the previous entity's rows never
				// linger.
				gridControlDetails.DataSource = dt;
				// The log is loaded off the UI thread at the lowest priority so that setting
				// Entity returns without waiting on data access.
				Thread thr =  new Thread(new ThreadStart(getLog));
				thr.Priority = ThreadPriority.Lowest;
				thr.IsBackground = true;
				thr.Start();
				// Listeners are raised after the details source is set, with null event args.
				if (EntityChanged != null)
					EntityChanged(this, null);
			}
		}

		/// <summary>
		/// Runs on a worker thread. It loads the short top log first and shows it right away, then
		/// loads the full log and replaces the grid source, so users see something quickly.
		/// </summary>
		private void getLog()
		{
			
#region get Entity log
			// The local copy keeps both phases and the staleness check tied to the same row, even
			// if Entity is set again while this thread runs.
			DataSetOnProject.EntitiesRow ent = entity;
			DataTable table = null;
			if (ent != null)
			{
				// If this returns null, table stays null and showLog binds null, which clears the
				// log grid for the current entity.
				DataSet ds = FormWorkspace.dataAccess.GetLogTop(ent.ID);
				if (ds != null)
				{
					table = ds.Tables[0];
					// These are added as new columns, so DataColumnCollection.Add throws if the
					// result already has a column with either name.
					table.Columns.Add("User");
					table.Columns.Add("ActionType");
					foreach (DataRow row in table.Rows)
					{
						// The user id is resolved to a display name one row at a time.
						row["User"] = Util.GetDisplayValue(Util.GetEntity((Guid)row["IDUser"]), Util.FieldName);
						row["ActionType"] = this.getActionType((ActionType)row["IDActionType"]);
						// Log times are converted to local time before display. A non-DateTime
						// value here throws and ends the thread.
						row["DateTime"] = ((DateTime)row["DateTime"]).ToLocalTime();
						string desc = (string)row["Description"];
						// Only the first [[...]] pair is examined. A description holding a second
						// placeholder keeps it as raw text.
						int  i1 = desc.IndexOf("[[");
						int i2 = desc.IndexOf("]]");
						if (i1>=0 && i2>i1) // possibile id
						{
							// Takes the text between the markers. For example, with "[[" at 5 and
							// "]]" at 43, this reads 36 characters starting at index 7.
							String id = desc.Substring(i1+2, i2-i1-2);
							// If the text is not a Guid or the name lookup fails, the exception is
							// swallowed and the description stays unchanged.
							try
							{
								Guid idObj = new Guid(id);
								string name =(string) Util.GetValue(Util.GetEntity(idObj), Util.FieldName);
								row["Description"] = desc.Replace(string.Format("[[{0}]]", id), name);
							}
							catch
							{
							}
						}
					}
				}
			}
			// The first result is published before the second query starts, so the grid fills
			// while the full log is still loading.
			showLog(ent, table);
#endregion // get entity log
			
			
#region get subEntity log
			{
				if (ent != null)
				{
					// Same row processing on GetLog's result. If this returns null, table still
					// holds the first-phase table, and that table is shown again.
					DataSet ds = FormWorkspace.dataAccess.GetLog(ent.ID);
					if (ds != null)
					{
						table = ds.Tables[0];
						table.Columns.Add("User");
						table.Columns.Add("ActionType");
						foreach (DataRow row in table.Rows)
						{
							row["User"] = Util.GetDisplayValue(Util.GetEntity((Guid)row["IDUser"]), Util.FieldName);
							row["ActionType"] = getActionType((ActionType)row["IDActionType"]);
							row["DateTime"] = ((DateTime)row["DateTime"]).ToLocalTime();	
							string desc = (string)row["Description"];
							int  i1 = desc.IndexOf("[[");
							int i2 = desc.IndexOf("]]");
							if (i1>=0 && i2>i1) // possibile id
							{
								String id = desc.Substring(i1+2, i2-i1-2);
								try
								{
									Guid idObj = new Guid(id);
									string name =(string) Util.GetValue(Util.GetEntity(idObj), Util.FieldName);
									row["Description"] = desc.Replace(string.Format("[[{0}]]", id), name);
								}
								catch
								{
								}
							}							
						}
					}
				}
				// Replaces the first table in the grid, provided the entity has not changed in the
				// meantime.
				showLog(ent, table);
			}
#endregion
		}

		/// <summary>
		/// Sets the grid source; showLog calls it on the UI thread.
		/// </summary>
		private void setDataSource()
		{
			this.gridControl.DataSource = t;
		}

		/// <summary>
		/// Has the same signature as showLog so that showLog can re-enter itself through Invoke.
		/// </summary>
		private delegate void ShowLogHandler(DataSetOnProject.EntitiesRow ent, DataTable table);

		private void showLog(DataSetOnProject.EntitiesRow ent, DataTable table)
		{
			if (InvokeRequired)
			{
				try
				{
					// Invoke blocks the worker until the UI thread has run showLog. Failures from
					// a disposed control or one without a handle are swallowed, so the worker ends
					// quietly.
					Invoke(new ShowLogHandler(showLog), new object[] {ent, table});
				}
				catch (ObjectDisposedException)
				{
				}
				catch (InvalidOperationException)
				{
				}
			}
			else if (!IsDisposed && ent == entity)
			{
				// Runs only on the UI thread, for a live control whose entity is unchanged.
				t = table;
				setDataSource();
			}
		}

		private string getActionType(ActionType at)
		{
			// The enum member name is the lookup key, so a value with no named member passes its
			// number as the key.
			return FormWorkspace.getString(at.ToString());
		}

		/// <summary>
		/// Raised on whichever thread sets Entity, before either log table has been bound.
		/// </summary>
		public event EventHandler EntityChanged;
	}
}
