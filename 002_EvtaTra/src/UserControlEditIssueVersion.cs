namespace EvtaTra
{
	/// <summary>
	/// Edits an entry of an issue's status history: status and comments.
	/// </summary>
	public class UserControlEditIssueVersion : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbIssueVersionIdentifications;
		private UserControlEditEnum userControlEditEnumStatus;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.GroupBox gbComments;
		private UserControlEditText userControlEditTextComments;
		private System.Windows.Forms.Label labelComments;
		private System.Windows.Forms.GroupBox gbChanges;
		private UserControlEditLabel userControlEditLabelCreatedBy;
		private System.Windows.Forms.Label labelCreatedBy;
		private UserControlEditLabel userControlEditLabelCreatedDate;
		private System.Windows.Forms.Label labelCreatedDate;
		private UserControlEditLabel userControlEditLabelModifiedBy;
		private System.Windows.Forms.Label labelModifiedBy;
		private UserControlEditLabel userControlEditLabelModifiedDate;
		private System.Windows.Forms.Label labelModifiedDate;
		private System.ComponentModel.Container components = null;

		public UserControlEditIssueVersion()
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
			this.gbIssueVersionIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditEnumStatus = new UserControlEditEnum();
			this.labelStatus = new System.Windows.Forms.Label();
			this.gbComments = new System.Windows.Forms.GroupBox();
			this.userControlEditTextComments = new UserControlEditText();
			this.labelComments = new System.Windows.Forms.Label();
			this.gbChanges = new System.Windows.Forms.GroupBox();
			this.userControlEditLabelCreatedBy = new UserControlEditLabel();
			this.labelCreatedBy = new System.Windows.Forms.Label();
			this.userControlEditLabelCreatedDate = new UserControlEditLabel();
			this.labelCreatedDate = new System.Windows.Forms.Label();
			this.userControlEditLabelModifiedBy = new UserControlEditLabel();
			this.labelModifiedBy = new System.Windows.Forms.Label();
			this.userControlEditLabelModifiedDate = new UserControlEditLabel();
			this.labelModifiedDate = new System.Windows.Forms.Label();
			this.gbIssueVersionIdentifications.SuspendLayout();
			this.gbComments.SuspendLayout();
			this.gbChanges.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIssueVersionIdentifications
			// 
			this.gbIssueVersionIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbIssueVersionIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbIssueVersionIdentifications.Controls.Add(this.labelStatus);
			this.gbIssueVersionIdentifications.Controls.Add(this.userControlEditEnumStatus);
			this.gbIssueVersionIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbIssueVersionIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbIssueVersionIdentifications.Name = "gbIssueVersionIdentifications";
			this.gbIssueVersionIdentifications.Size = new System.Drawing.Size(584, 50);
			this.gbIssueVersionIdentifications.TabIndex = 0;
			this.gbIssueVersionIdentifications.TabStop = false;
			this.gbIssueVersionIdentifications.Text = "Issue Version";
			// 
			// labelStatus
			// 
			this.labelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelStatus.Location = new System.Drawing.Point(8, 20);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(136, 20);
			this.labelStatus.TabIndex = 0;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditEnumStatus
			// 
			this.userControlEditEnumStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditEnumStatus.FieldName = "Status";
			this.userControlEditEnumStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditEnumStatus.Location = new System.Drawing.Point(148, 20);
			this.userControlEditEnumStatus.Name = "userControlEditEnumStatus";
			this.userControlEditEnumStatus.Size = new System.Drawing.Size(428, 20);
			this.userControlEditEnumStatus.TabIndex = 1;
			// 
			// gbComments
			// 
			this.gbComments.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbComments.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbComments.Controls.Add(this.labelComments);
			this.gbComments.Controls.Add(this.userControlEditTextComments);
			this.gbComments.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbComments.Location = new System.Drawing.Point(8, 66);
			this.gbComments.Name = "gbComments";
			this.gbComments.Size = new System.Drawing.Size(584, 94);
			this.gbComments.TabIndex = 1;
			this.gbComments.TabStop = false;
			this.gbComments.Text = "Comments";
			// 
			// labelComments
			// 
			this.labelComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelComments.Location = new System.Drawing.Point(8, 20);
			this.labelComments.Name = "labelComments";
			this.labelComments.Size = new System.Drawing.Size(136, 20);
			this.labelComments.TabIndex = 0;
			this.labelComments.Text = "Comments";
			this.labelComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextComments
			// 
			this.userControlEditTextComments.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditTextComments.FieldName = "Comments";
			this.userControlEditTextComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditTextComments.Location = new System.Drawing.Point(148, 20);
			this.userControlEditTextComments.Name = "userControlEditTextComments";
			this.userControlEditTextComments.Size = new System.Drawing.Size(428, 64);
			this.userControlEditTextComments.TabIndex = 1;
			// 
			// gbChanges
			// 
			this.gbChanges.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbChanges.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbChanges.Controls.Add(this.labelCreatedBy);
			this.gbChanges.Controls.Add(this.userControlEditLabelCreatedBy);
			this.gbChanges.Controls.Add(this.labelCreatedDate);
			this.gbChanges.Controls.Add(this.userControlEditLabelCreatedDate);
			this.gbChanges.Controls.Add(this.labelModifiedBy);
			this.gbChanges.Controls.Add(this.userControlEditLabelModifiedBy);
			this.gbChanges.Controls.Add(this.labelModifiedDate);
			this.gbChanges.Controls.Add(this.userControlEditLabelModifiedDate);
			this.gbChanges.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbChanges.Location = new System.Drawing.Point(8, 168);
			this.gbChanges.Name = "gbChanges";
			this.gbChanges.Size = new System.Drawing.Size(584, 128);
			this.gbChanges.TabIndex = 2;
			this.gbChanges.TabStop = false;
			this.gbChanges.Text = "Changes";
			// 
			// labelCreatedBy
			// 
			this.labelCreatedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelCreatedBy.Location = new System.Drawing.Point(8, 20);
			this.labelCreatedBy.Name = "labelCreatedBy";
			this.labelCreatedBy.Size = new System.Drawing.Size(136, 20);
			this.labelCreatedBy.TabIndex = 0;
			this.labelCreatedBy.Text = "Created By";
			this.labelCreatedBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelCreatedBy
			// 
			this.userControlEditLabelCreatedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelCreatedBy.FieldName = "Created By";
			this.userControlEditLabelCreatedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelCreatedBy.Location = new System.Drawing.Point(148, 20);
			this.userControlEditLabelCreatedBy.Name = "userControlEditLabelCreatedBy";
			this.userControlEditLabelCreatedBy.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelCreatedBy.TabIndex = 1;
			// 
			// labelCreatedDate
			// 
			this.labelCreatedDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelCreatedDate.Location = new System.Drawing.Point(8, 46);
			this.labelCreatedDate.Name = "labelCreatedDate";
			this.labelCreatedDate.Size = new System.Drawing.Size(136, 20);
			this.labelCreatedDate.TabIndex = 2;
			this.labelCreatedDate.Text = "Created Date";
			this.labelCreatedDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelCreatedDate
			// 
			this.userControlEditLabelCreatedDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelCreatedDate.FieldName = "Created Date";
			this.userControlEditLabelCreatedDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelCreatedDate.Location = new System.Drawing.Point(148, 46);
			this.userControlEditLabelCreatedDate.Name = "userControlEditLabelCreatedDate";
			this.userControlEditLabelCreatedDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelCreatedDate.TabIndex = 3;
			// 
			// labelModifiedBy
			// 
			this.labelModifiedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelModifiedBy.Location = new System.Drawing.Point(8, 72);
			this.labelModifiedBy.Name = "labelModifiedBy";
			this.labelModifiedBy.Size = new System.Drawing.Size(136, 20);
			this.labelModifiedBy.TabIndex = 4;
			this.labelModifiedBy.Text = "Modified By";
			this.labelModifiedBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedBy
			// 
			this.userControlEditLabelModifiedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelModifiedBy.FieldName = "Modified By";
			this.userControlEditLabelModifiedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelModifiedBy.Location = new System.Drawing.Point(148, 72);
			this.userControlEditLabelModifiedBy.Name = "userControlEditLabelModifiedBy";
			this.userControlEditLabelModifiedBy.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelModifiedBy.TabIndex = 5;
			// 
			// labelModifiedDate
			// 
			this.labelModifiedDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelModifiedDate.Location = new System.Drawing.Point(8, 98);
			this.labelModifiedDate.Name = "labelModifiedDate";
			this.labelModifiedDate.Size = new System.Drawing.Size(136, 20);
			this.labelModifiedDate.TabIndex = 6;
			this.labelModifiedDate.Text = "Modified Date";
			this.labelModifiedDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedDate
			// 
			this.userControlEditLabelModifiedDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelModifiedDate.FieldName = "Modified Date";
			this.userControlEditLabelModifiedDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelModifiedDate.Location = new System.Drawing.Point(148, 98);
			this.userControlEditLabelModifiedDate.Name = "userControlEditLabelModifiedDate";
			this.userControlEditLabelModifiedDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelModifiedDate.TabIndex = 7;
			// 
			// UserControlEditIssueVersion
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbIssueVersionIdentifications);
			this.Controls.Add(this.gbComments);
			this.Controls.Add(this.gbChanges);
			this.Name = "UserControlEditIssueVersion";
			this.Size = new System.Drawing.Size(600, 304);
			this.gbIssueVersionIdentifications.ResumeLayout(false);
			this.gbComments.ResumeLayout(false);
			this.gbChanges.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
