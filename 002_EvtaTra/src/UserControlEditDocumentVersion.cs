namespace EvtaTra
{
	/// <summary>
	/// Edits a version of a document: its name, file and comments.
	/// </summary>
	public class UserControlEditDocumentVersion : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbDocumentVersionIdentifications;
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditLabel userControlEditLabelVersion;
		private System.Windows.Forms.Label labelVersion;
		private UserControlEditLabel userControlEditLabelFileType;
		private System.Windows.Forms.Label labelFileType;
		private UserControlEditFile userControlEditFileContents;
		private System.Windows.Forms.Label labelContents;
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

		public UserControlEditDocumentVersion()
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
			this.gbDocumentVersionIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditLabelVersion = new UserControlEditLabel();
			this.labelVersion = new System.Windows.Forms.Label();
			this.userControlEditLabelFileType = new UserControlEditLabel();
			this.labelFileType = new System.Windows.Forms.Label();
			this.userControlEditFileContents = new UserControlEditFile();
			this.labelContents = new System.Windows.Forms.Label();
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
			this.gbDocumentVersionIdentifications.SuspendLayout();
			this.gbComments.SuspendLayout();
			this.gbChanges.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDocumentVersionIdentifications
			// 
			this.gbDocumentVersionIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbDocumentVersionIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelName);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelVersion);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditLabelVersion);
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelFileType);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditLabelFileType);
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelContents);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditFileContents);
			this.gbDocumentVersionIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDocumentVersionIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbDocumentVersionIdentifications.Name = "gbDocumentVersionIdentifications";
			this.gbDocumentVersionIdentifications.Size = new System.Drawing.Size(584, 128);
			this.gbDocumentVersionIdentifications.TabIndex = 0;
			this.gbDocumentVersionIdentifications.TabStop = false;
			this.gbDocumentVersionIdentifications.Text = "Document Version";
			// 
			// labelName
			// 
			this.labelName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelName.Location = new System.Drawing.Point(8, 20);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(136, 20);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringName
			// 
			this.userControlEditStringName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringName.FieldName = "Name";
			this.userControlEditStringName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringName.Location = new System.Drawing.Point(148, 20);
			this.userControlEditStringName.Name = "userControlEditStringName";
			this.userControlEditStringName.Size = new System.Drawing.Size(428, 20);
			this.userControlEditStringName.TabIndex = 1;
			// 
			// labelVersion
			// 
			this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelVersion.Location = new System.Drawing.Point(8, 46);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(136, 20);
			this.labelVersion.TabIndex = 2;
			this.labelVersion.Text = "Version";
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelVersion
			// 
			this.userControlEditLabelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelVersion.FieldName = "Version";
			this.userControlEditLabelVersion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelVersion.Location = new System.Drawing.Point(148, 46);
			this.userControlEditLabelVersion.Name = "userControlEditLabelVersion";
			this.userControlEditLabelVersion.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelVersion.TabIndex = 3;
			// 
			// labelFileType
			// 
			this.labelFileType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelFileType.Location = new System.Drawing.Point(8, 72);
			this.labelFileType.Name = "labelFileType";
			this.labelFileType.Size = new System.Drawing.Size(136, 20);
			this.labelFileType.TabIndex = 4;
			this.labelFileType.Text = "File Type";
			this.labelFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelFileType
			// 
			this.userControlEditLabelFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelFileType.FieldName = "File Type";
			this.userControlEditLabelFileType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelFileType.Location = new System.Drawing.Point(148, 72);
			this.userControlEditLabelFileType.Name = "userControlEditLabelFileType";
			this.userControlEditLabelFileType.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelFileType.TabIndex = 5;
			// 
			// labelContents
			// 
			this.labelContents.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelContents.Location = new System.Drawing.Point(8, 98);
			this.labelContents.Name = "labelContents";
			this.labelContents.Size = new System.Drawing.Size(136, 20);
			this.labelContents.TabIndex = 6;
			this.labelContents.Text = "Contents";
			this.labelContents.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditFileContents
			// 
			this.userControlEditFileContents.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditFileContents.FieldName = "Contents";
			this.userControlEditFileContents.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditFileContents.Location = new System.Drawing.Point(148, 98);
			this.userControlEditFileContents.Name = "userControlEditFileContents";
			this.userControlEditFileContents.Size = new System.Drawing.Size(428, 20);
			this.userControlEditFileContents.TabIndex = 7;
			// 
			// gbComments
			// 
			this.gbComments.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbComments.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbComments.Controls.Add(this.labelComments);
			this.gbComments.Controls.Add(this.userControlEditTextComments);
			this.gbComments.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbComments.Location = new System.Drawing.Point(8, 144);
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
			this.gbChanges.Location = new System.Drawing.Point(8, 246);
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
			// UserControlEditDocumentVersion
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbDocumentVersionIdentifications);
			this.Controls.Add(this.gbComments);
			this.Controls.Add(this.gbChanges);
			this.Name = "UserControlEditDocumentVersion";
			this.Size = new System.Drawing.Size(600, 382);
			this.gbDocumentVersionIdentifications.ResumeLayout(false);
			this.gbComments.ResumeLayout(false);
			this.gbChanges.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
