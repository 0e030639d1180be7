namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a document's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsDocument : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbDocumentDetails;
		private UserControlEditLabel userControlEditLabelName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditLabel userControlEditLabelFileType;
		private System.Windows.Forms.Label labelFileType;
		private UserControlEditLabel userControlEditLabelVersion;
		private System.Windows.Forms.Label labelVersion;
		private UserControlEditLabel userControlEditLabelModifiedBy;
		private System.Windows.Forms.Label labelModifiedBy;
		private UserControlEditLabel userControlEditLabelModifiedDate;
		private System.Windows.Forms.Label labelModifiedDate;
		private UserControlEditLabel userControlEditLabelDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsDocument()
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
			this.gbDocumentDetails = new System.Windows.Forms.GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditLabelFileType = new UserControlEditLabel();
			this.labelFileType = new System.Windows.Forms.Label();
			this.userControlEditLabelVersion = new UserControlEditLabel();
			this.labelVersion = new System.Windows.Forms.Label();
			this.userControlEditLabelModifiedBy = new UserControlEditLabel();
			this.labelModifiedBy = new System.Windows.Forms.Label();
			this.userControlEditLabelModifiedDate = new UserControlEditLabel();
			this.labelModifiedDate = new System.Windows.Forms.Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbDocumentDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDocumentDetails
			// 
			this.gbDocumentDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbDocumentDetails.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDocumentDetails.Controls.Add(this.labelName);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelName);
			this.gbDocumentDetails.Controls.Add(this.labelFileType);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelFileType);
			this.gbDocumentDetails.Controls.Add(this.labelVersion);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelVersion);
			this.gbDocumentDetails.Controls.Add(this.labelModifiedBy);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelModifiedBy);
			this.gbDocumentDetails.Controls.Add(this.labelModifiedDate);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelModifiedDate);
			this.gbDocumentDetails.Controls.Add(this.labelDescription);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbDocumentDetails.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDocumentDetails.Location = new System.Drawing.Point(8, 8);
			this.gbDocumentDetails.Name = "gbDocumentDetails";
			this.gbDocumentDetails.Size = new System.Drawing.Size(584, 180);
			this.gbDocumentDetails.TabIndex = 0;
			this.gbDocumentDetails.TabStop = false;
			this.gbDocumentDetails.Text = "Document";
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
			// userControlEditLabelName
			// 
			this.userControlEditLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelName.FieldName = "Name";
			this.userControlEditLabelName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelName.Location = new System.Drawing.Point(148, 20);
			this.userControlEditLabelName.Name = "userControlEditLabelName";
			this.userControlEditLabelName.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelName.TabIndex = 1;
			// 
			// labelFileType
			// 
			this.labelFileType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelFileType.Location = new System.Drawing.Point(8, 46);
			this.labelFileType.Name = "labelFileType";
			this.labelFileType.Size = new System.Drawing.Size(136, 20);
			this.labelFileType.TabIndex = 2;
			this.labelFileType.Text = "File Type";
			this.labelFileType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelFileType
			// 
			this.userControlEditLabelFileType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelFileType.FieldName = "File Type";
			this.userControlEditLabelFileType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelFileType.Location = new System.Drawing.Point(148, 46);
			this.userControlEditLabelFileType.Name = "userControlEditLabelFileType";
			this.userControlEditLabelFileType.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelFileType.TabIndex = 3;
			// 
			// labelVersion
			// 
			this.labelVersion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelVersion.Location = new System.Drawing.Point(8, 72);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(136, 20);
			this.labelVersion.TabIndex = 4;
			this.labelVersion.Text = "Version";
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelVersion
			// 
			this.userControlEditLabelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelVersion.FieldName = "Version";
			this.userControlEditLabelVersion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelVersion.Location = new System.Drawing.Point(148, 72);
			this.userControlEditLabelVersion.Name = "userControlEditLabelVersion";
			this.userControlEditLabelVersion.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelVersion.TabIndex = 5;
			// 
			// labelModifiedBy
			// 
			this.labelModifiedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelModifiedBy.Location = new System.Drawing.Point(8, 98);
			this.labelModifiedBy.Name = "labelModifiedBy";
			this.labelModifiedBy.Size = new System.Drawing.Size(136, 20);
			this.labelModifiedBy.TabIndex = 6;
			this.labelModifiedBy.Text = "Modified By";
			this.labelModifiedBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedBy
			// 
			this.userControlEditLabelModifiedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelModifiedBy.FieldName = "Modified By";
			this.userControlEditLabelModifiedBy.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelModifiedBy.Location = new System.Drawing.Point(148, 98);
			this.userControlEditLabelModifiedBy.Name = "userControlEditLabelModifiedBy";
			this.userControlEditLabelModifiedBy.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelModifiedBy.TabIndex = 7;
			// 
			// labelModifiedDate
			// 
			this.labelModifiedDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelModifiedDate.Location = new System.Drawing.Point(8, 124);
			this.labelModifiedDate.Name = "labelModifiedDate";
			this.labelModifiedDate.Size = new System.Drawing.Size(136, 20);
			this.labelModifiedDate.TabIndex = 8;
			this.labelModifiedDate.Text = "Modified Date";
			this.labelModifiedDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedDate
			// 
			this.userControlEditLabelModifiedDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelModifiedDate.FieldName = "Modified Date";
			this.userControlEditLabelModifiedDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelModifiedDate.Location = new System.Drawing.Point(148, 124);
			this.userControlEditLabelModifiedDate.Name = "userControlEditLabelModifiedDate";
			this.userControlEditLabelModifiedDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelModifiedDate.TabIndex = 9;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDescription.Location = new System.Drawing.Point(8, 150);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(136, 20);
			this.labelDescription.TabIndex = 10;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new System.Drawing.Point(148, 150);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 11;
			// 
			// UserControlDetailsDocument
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbDocumentDetails);
			this.Name = "UserControlDetailsDocument";
			this.Size = new System.Drawing.Size(600, 196);
			this.gbDocumentDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
