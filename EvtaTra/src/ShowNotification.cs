  /*
   * Shows one notification as a borderless, topmost popup anchored to the bottom-right corner of
   * the primary screen's working area. Setting Notification fills a one-row table from the
   * matching log entry, collapses the form to zero height and starts timerLoad, which grows it by
   * step pixels per tick. At full height timerClose starts, waits its designer interval, then
   * shrinks the form downward until it closes. Mouse movement over the grid restarts that wait.
   * The entity link (or any grid click) opens the workspace on that entity, the dismiss link
   * deletes the notification row, and both close the popup.
   */
  using System;
  using System.Data;
  using System.Windows.Forms;

namespace EvtaTra
{
	public class ShowNotification : System.Windows.Forms.Form
	{
		/// <summary>
		/// Pixels added or removed per animation tick, and also timerLoad's interval in
		/// milliseconds.
		/// </summary>
		private const int step = 10;
		/// <summary>
		/// timerClose interval after its first tick: the first tick comes after the 10000 ms wait,
		/// later ticks shrink the form every 20 ms.
		/// </summary>
		private const int stepInterval = 20;
		private System.Windows.Forms.Panel panel;
		public DevExpress.XtraGrid.GridControl gridControl;
		public DevExpress.XtraGrid.Views.Card.CardView cardView;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntity;
		private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditEntity;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnActionType;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateTime;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDetails;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnUser;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnDismiss;
		private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditOptions;
		private System.Windows.Forms.Timer timerClose;
		private System.Windows.Forms.Timer timerLoad;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Full height saved by the Notification setter; the target that timerLoad_Tick grows
		/// toward.
		/// </summary>
		private int height;

        public ShowNotification()
		{
			InitializeComponent();
		}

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

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ShowNotification));
            this.panel = new System.Windows.Forms.Panel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.cardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumnEntity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEditEntity = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gridColumnActionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDismiss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEditOptions = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.timerClose = new System.Windows.Forms.Timer(this.components);
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditOptions)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AccessibleDescription = resources.GetString("panel.AccessibleDescription");
            this.panel.AccessibleName = resources.GetString("panel.AccessibleName");
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel.Anchor")));
            this.panel.AutoScroll = ((bool)(resources.GetObject("panel.AutoScroll")));
            this.panel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMargin")));
            this.panel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMinSize")));
            this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
            this.panel.Controls.Add(this.gridControl);
            this.panel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel.Dock")));
            this.panel.Enabled = ((bool)(resources.GetObject("panel.Enabled")));
            this.panel.Font = ((System.Drawing.Font)(resources.GetObject("panel.Font")));
            this.panel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel.ImeMode")));
            this.panel.Location = ((System.Drawing.Point)(resources.GetObject("panel.Location")));
            this.panel.Name = "panel";
            this.panel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel.RightToLeft")));
            this.panel.Size = ((System.Drawing.Size)(resources.GetObject("panel.Size")));
            this.panel.TabIndex = ((int)(resources.GetObject("panel.TabIndex")));
            this.panel.Text = resources.GetString("panel.Text");
            this.panel.Visible = ((bool)(resources.GetObject("panel.Visible")));
            // 
            // gridControl
            // 
            this.gridControl.AccessibleDescription = resources.GetString("gridControl.AccessibleDescription");
            this.gridControl.AccessibleName = resources.GetString("gridControl.AccessibleName");
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
            this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
            this.gridControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
            this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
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
            this.gridControl.MainView = this.cardView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
																				this.repositoryItemHyperLinkEditOptions,
																				this.repositoryItemHyperLinkEditEntity});
            this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
            this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
            this.gridControl.Styles.AddReplace("EmptySpace", new DevExpress.Utils.ViewStyleEx("EmptySpace", "CardView", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveCaptionText, System.Drawing.SystemColors.WindowText, System.Drawing.SystemColors.InactiveCaption, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal));
            this.gridControl.Styles.AddReplace("CardCaption", new DevExpress.Utils.ViewStyleEx("CardCaption", "CardView", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.InactiveCaption, System.Drawing.SystemColors.InactiveCaptionText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl.Styles.AddReplace("FocusedCardCaption", new DevExpress.Utils.ViewStyleEx("FocusedCardCaption", "CardView", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ActiveCaption, System.Drawing.SystemColors.ActiveCaptionText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
            this.gridControl.Text = resources.GetString("gridControl.Text");
            this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
            this.gridControl.Click += new System.EventHandler(gridControl_Click);
            this.gridControl.MouseMove += new System.Windows.Forms.MouseEventHandler(gridControl_MouseMove);
            // 
            // cardView
            // 
            this.cardView.CardCaptionFormat = resources.GetString("cardView.CardCaptionFormat");
            this.cardView.CardInterval = 0;
            this.cardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                                                                                            this.gridColumnEntity,
                                                                                            this.gridColumnActionType,
                                                                                            this.gridColumnDateTime,
                                                                                            this.gridColumnDetails,
                                                                                            this.gridColumnUser,
                                                                                            this.gridColumnDismiss});
            this.cardView.FocusedCardTopFieldIndex = 0;
            this.cardView.GridControl = this.gridControl;
            this.cardView.Name = "cardView";
            this.cardView.OptionsBehavior.AutoFocusNewCard = true;
            this.cardView.OptionsBehavior.AutoHorzWidth = true;
            this.cardView.OptionsView.ShowEmptyFields = false;
            this.cardView.OptionsView.ShowHorzScrollBar = false;
            this.cardView.OptionsView.ShowLines = false;
            this.cardView.ViewCaption = resources.GetString("cardView.ViewCaption");
            // 
            // gridColumnEntity
            // 
            this.gridColumnEntity.Caption = resources.GetString("gridColumnEntity.Caption");
            this.gridColumnEntity.ColumnEdit = this.repositoryItemHyperLinkEditEntity;
            this.gridColumnEntity.FieldName = resources.GetString("gridColumnEntity.FieldName");
            this.gridColumnEntity.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEntity.Fixed")));
            this.gridColumnEntity.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEntity.ImageAlignment"))));
            this.gridColumnEntity.ImageIndex = ((int)(resources.GetObject("gridColumnEntity.ImageIndex")));
            this.gridColumnEntity.Name = "gridColumnEntity";
            this.gridColumnEntity.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(446));
            this.gridColumnEntity.VisibleIndex = 0;
            // 
            // repositoryItemHyperLinkEditEntity
            // 
            this.repositoryItemHyperLinkEditEntity.AutoHeight = false;
            this.repositoryItemHyperLinkEditEntity.MaskData.BeepOnError = ((bool)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.BeepOnError")));
            this.repositoryItemHyperLinkEditEntity.MaskData.Blank = resources.GetString("repositoryItemHyperLinkEditEntity.MaskData.Blank");
            this.repositoryItemHyperLinkEditEntity.MaskData.EditMask = resources.GetString("repositoryItemHyperLinkEditEntity.MaskData.EditMask");
            this.repositoryItemHyperLinkEditEntity.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEditEntity.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.MaskType")));
            this.repositoryItemHyperLinkEditEntity.MaskData.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.SaveLiteral")));
            this.repositoryItemHyperLinkEditEntity.Name = "repositoryItemHyperLinkEditEntity";
            this.repositoryItemHyperLinkEditEntity.NullText = resources.GetString("repositoryItemHyperLinkEditEntity.NullText");
            this.repositoryItemHyperLinkEditEntity.Click += new System.EventHandler(this.repositoryItemHyperLinkEditEntity_Click);
            // 
            // gridColumnActionType
            // 
            this.gridColumnActionType.Caption = resources.GetString("gridColumnActionType.Caption");
            this.gridColumnActionType.FieldName = resources.GetString("gridColumnActionType.FieldName");
            this.gridColumnActionType.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnActionType.Fixed")));
            this.gridColumnActionType.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnActionType.ImageAlignment"))));
            this.gridColumnActionType.ImageIndex = ((int)(resources.GetObject("gridColumnActionType.ImageIndex")));
            this.gridColumnActionType.Name = "gridColumnActionType";
            this.gridColumnActionType.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            // 
            // gridColumnDateTime
            // 
            this.gridColumnDateTime.Caption = resources.GetString("gridColumnDateTime.Caption");
            this.gridColumnDateTime.DisplayFormat.FormatString = "g";
            this.gridColumnDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnDateTime.FieldName = resources.GetString("gridColumnDateTime.FieldName");
            this.gridColumnDateTime.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDateTime.Fixed")));
            this.gridColumnDateTime.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDateTime.ImageAlignment"))));
            this.gridColumnDateTime.ImageIndex = ((int)(resources.GetObject("gridColumnDateTime.ImageIndex")));
            this.gridColumnDateTime.Name = "gridColumnDateTime";
            this.gridColumnDateTime.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            // 
            // gridColumnDetails
            // 
            this.gridColumnDetails.Caption = resources.GetString("gridColumnDetails.Caption");
            this.gridColumnDetails.FieldName = resources.GetString("gridColumnDetails.FieldName");
            this.gridColumnDetails.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDetails.Fixed")));
            this.gridColumnDetails.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDetails.ImageAlignment"))));
            this.gridColumnDetails.ImageIndex = ((int)(resources.GetObject("gridColumnDetails.ImageIndex")));
            this.gridColumnDetails.Name = "gridColumnDetails";
            this.gridColumnDetails.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            this.gridColumnDetails.VisibleIndex = 1;
            // 
            // gridColumnUser
            // 
            this.gridColumnUser.Caption = resources.GetString("gridColumnUser.Caption");
            this.gridColumnUser.FieldName = resources.GetString("gridColumnUser.FieldName");
            this.gridColumnUser.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUser.Fixed")));
            this.gridColumnUser.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUser.ImageAlignment"))));
            this.gridColumnUser.ImageIndex = ((int)(resources.GetObject("gridColumnUser.ImageIndex")));
            this.gridColumnUser.Name = "gridColumnUser";
            this.gridColumnUser.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            this.gridColumnUser.VisibleIndex = 2;
            // 
            // gridColumnDismiss
            // 
            this.gridColumnDismiss.Caption = resources.GetString("gridColumnDismiss.Caption");
            this.gridColumnDismiss.ColumnEdit = this.repositoryItemHyperLinkEditOptions;
            this.gridColumnDismiss.FieldName = resources.GetString("gridColumnDismiss.FieldName");
            this.gridColumnDismiss.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDismiss.Fixed")));
            this.gridColumnDismiss.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDismiss.ImageAlignment"))));
            this.gridColumnDismiss.ImageIndex = ((int)(resources.GetObject("gridColumnDismiss.ImageIndex")));
            this.gridColumnDismiss.Name = "gridColumnDismiss";
            this.gridColumnDismiss.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(424));
            this.gridColumnDismiss.VisibleIndex = 3;
            // 
            // repositoryItemHyperLinkEditOptions
            // 
            this.repositoryItemHyperLinkEditOptions.AutoHeight = false;
            this.repositoryItemHyperLinkEditOptions.MaskData.BeepOnError = ((bool)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.BeepOnError")));
            this.repositoryItemHyperLinkEditOptions.MaskData.Blank = resources.GetString("repositoryItemHyperLinkEditOptions.MaskData.Blank");
            this.repositoryItemHyperLinkEditOptions.MaskData.EditMask = resources.GetString("repositoryItemHyperLinkEditOptions.MaskData.EditMask");
            this.repositoryItemHyperLinkEditOptions.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEditOptions.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.MaskType")));
            this.repositoryItemHyperLinkEditOptions.MaskData.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.SaveLiteral")));
            this.repositoryItemHyperLinkEditOptions.Name = "repositoryItemHyperLinkEditOptions";
            this.repositoryItemHyperLinkEditOptions.NullText = resources.GetString("repositoryItemHyperLinkEditOptions.NullText");
            this.repositoryItemHyperLinkEditOptions.Click += new System.EventHandler(this.repositoryItemHyperLinkEditOptions_Click);
            // 
            // timerClose
            // 
            this.timerClose.Interval = 10000;
            this.timerClose.Tick += new System.EventHandler(this.timerClose_Tick);
            // 
            // timerLoad
            // 
            this.timerLoad.Interval = step;
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // ShowNotification
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.panel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ShowNotification";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.TopMost = true;
            this.Closed += new System.EventHandler(this.ShowNotification_Closed);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditOptions)).EndInit();
            this.ResumeLayout(false);

        }

        #region Events

        private void repositoryItemHyperLinkEditOptions_Click(object sender, System.EventArgs e)
		{
			// "ID" holds the notification's IDLog (see the setter), looked up together with the
			// current user's identity.
			Guid ID = (Guid) cardView.GetDataRow(cardView.FocusedRowHandle)["ID"];
		
			DataSetOnProject.NotificationsRow n = Util.Data.Notifications.FindByIDLogIDUser(ID, Util.CurrentUser.IDIdentity);
			// If no row matches, nothing is deleted but the popup still closes.
			if(n != null) n.Delete();

			Close();
		}

		private void repositoryItemHyperLinkEditEntity_Click(object sender, System.EventArgs e)
		{
			Guid IDEntity = (Guid) cardView.GetDataRow(cardView.FocusedRowHandle)["IDEntity"];

			FormWorkspace.formWorkspace.Show();
			if(FormWorkspace.formWorkspace.WindowState == FormWindowState.Minimized)
			{
				FormWorkspace.formWorkspace.WindowState = FormWindowState.Normal;
			}
			FormWorkspace.formWorkspace.Activate();
		
			// Switch to the all-items tab first so the tree selection below is the one shown.
			FormWorkspace.formWorkspace.userControlWorkspace.tabControlHierarchy.SelectedTab = FormWorkspace.formWorkspace.userControlWorkspace.tabItemAllItems;
			FormWorkspace.formWorkspace.userControlWorkspace.userControlTreeAllItems.SelectedEntityID = IDEntity;

			Close();
		}

		private void timerClose_Tick(object sender, System.EventArgs e)
		{
			if(timerClose.Interval > stepInterval)		timerClose.Interval = stepInterval;

			// Top += step keeps the bottom edge fixed. Example: height 100 shrinks to 90 … 10,
			// then 10 > 10 fails and the form closes.
			if(Height > step)
			{
				Height -= step;
				Top += step;
				Refresh();
			}
			else
			{
				timerClose.Stop();
				base.Close();
			}
		}

		public DataSetOnProject.NotificationsRow Notification
		{
			set
			{
				// Column order must match the object array added below.
				DataTable table = new DataTable("Notifications");
				table.Columns.Add("ID", typeof(Guid));
				table.Columns.Add("IDEntity", typeof(Guid));
				table.Columns.Add("Entity");
				table.Columns.Add("User");
				table.Columns.Add("ActionType");
				table.Columns.Add("DateTime", typeof(DateTime));
				table.Columns.Add("IDEntityType", typeof(int));
				table.Columns.Add("AllParentIds");
				table.Columns.Add("UserAllParentIds");
				table.Columns.Add("Description");
				table.Columns.Add("Options");
				
				DataSetOnProject.NotificationsRow n = value;
				// For another user's notification this returns before the grid is bound and
				// timerLoad started, so the popup never animates.
				if(Util.CurrentUser != n.UsersRow)	return;

				DataSetOnProject.LogRow l = Util.Data.Log.FindByID(n.IDLog);

				// With no log entry the table stays empty but the popup still animates.
				if(l != null)
				{
					DataSetOnProject.EntitiesRow e = Util.GetEntity(l.UsersRow.IDIdentity);

					string user = Util.GetDisplayValue(e, Util.FieldName).ToString();
					if(user == null || user.Length <= 0)	user = FormWorkspace.getString("Unknown");

					table.Rows.Add(new object[] {
													n.IDLog,
													l.IDEntity,
													Util.GetDisplayValue(l.EntitiesRow, Util.FieldName),
													user,
													getActionType((ActionType) l.IDActionType),
													l.DateTime,
													l.EntitiesRow.IDEntityType,
													Util.GetAllParentIds(l.EntitiesRow),
													Util.GetAllParentIds(e),
													n.Description,
													FormWorkspace.getString("Dismiss")
												});
				}

				gridControl.DataSource = table;

				// Save the height before zeroing it; it is the grow target.
				height = this.Height;
				this.Height = 0;
				// Computed after Height = 0, so the form starts on the working area's bottom edge.
				this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height;
				this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width;
				
				timerLoad.Start();
			}
		}

		private string getActionType(ActionType at)
		{
			// The enum member's name is the localization key.
			return FormWorkspace.getString(Enum.GetName(typeof(ActionType), at));
		}

		private void timerLoad_Tick(object sender, System.EventArgs e)
		{
			// Ticks are ignored until the window handle exists.
			if(!this.IsHandleCreated)	return;

			// Example: height 95 grows 0, 10 … 90; 100 > 95 fails, so the else branch snaps to
			// exactly 95.
			if(Height + step <= height)
			{
				Height += step;
				Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height;
				this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width;

				Refresh();
			}
			else
			{
				timerLoad.Stop();
				Height = height;
				this.Top = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - this.Height;
				this.Left = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - this.Width;

				Refresh();

				// The close countdown begins only once the popup is fully shown.
				timerClose.Start();
			}
		}

		#endregion

		private void ShowNotification_Closed(object sender, System.EventArgs e)
		{
			// Clears the static reference held by UserControlNotifications.
			UserControlNotifications.CurrentShowNotification = null;
		}

		private void gridControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Restarting resets the countdown; during shrinking the interval is already 20 ms, so
			// shrinking continues.
			if(timerClose.Enabled)
			{
				timerClose.Stop();
				timerClose.Start();
			}
		}

		private void gridControl_Click(object sender, System.EventArgs e)
		{
			// A click anywhere on the grid acts like the entity link.
			repositoryItemHyperLinkEditEntity_Click(this, null);
		}
	}
}
