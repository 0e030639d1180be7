namespace EvtaTra
{
	/// <summary>
	/// Edits an issue: name, status, category, priority, due date, the users it is assigned to and its description.
	/// </summary>
	public class UserControlEditIssue : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbIssueIdentifications;
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditEnum userControlEditEnumStatus;
		private System.Windows.Forms.Label labelStatus;
		private UserControlEditString userControlEditStringCategory;
		private System.Windows.Forms.Label labelCategory;
		private UserControlEditEnum userControlEditEnumPriority;
		private System.Windows.Forms.Label labelPriority;
		private UserControlEditDate userControlEditDateEndDate;
		private System.Windows.Forms.Label labelEndDate;
		private UserControlEditString userControlEditStringAssignedToList;
		private System.Windows.Forms.Label labelAssignedToList;
		private UserControlEditBoolean userControlEditBooleanLocked;
		private System.Windows.Forms.Label labelLocked;
		private System.Windows.Forms.GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private System.Windows.Forms.Label labelDescription;
		private UserControlEditText userControlEditTextComments;
		private System.Windows.Forms.Label labelComments;
		private System.ComponentModel.Container components = null;

		public UserControlEditIssue()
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
			this.gbIssueIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditEnumStatus = new UserControlEditEnum();
			this.labelStatus = new System.Windows.Forms.Label();
			this.userControlEditStringCategory = new UserControlEditString();
			this.labelCategory = new System.Windows.Forms.Label();
			this.userControlEditEnumPriority = new UserControlEditEnum();
			this.labelPriority = new System.Windows.Forms.Label();
			this.userControlEditDateEndDate = new UserControlEditDate();
			this.labelEndDate = new System.Windows.Forms.Label();
			this.userControlEditStringAssignedToList = new UserControlEditString();
			this.labelAssignedToList = new System.Windows.Forms.Label();
			this.userControlEditBooleanLocked = new UserControlEditBoolean();
			this.labelLocked = new System.Windows.Forms.Label();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new System.Windows.Forms.Label();
			this.userControlEditTextComments = new UserControlEditText();
			this.labelComments = new System.Windows.Forms.Label();
			this.gbIssueIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIssueIdentifications
			// 
			this.gbIssueIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbIssueIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbIssueIdentifications.Controls.Add(this.labelName);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbIssueIdentifications.Controls.Add(this.labelStatus);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditEnumStatus);
			this.gbIssueIdentifications.Controls.Add(this.labelCategory);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditStringCategory);
			this.gbIssueIdentifications.Controls.Add(this.labelPriority);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditEnumPriority);
			this.gbIssueIdentifications.Controls.Add(this.labelEndDate);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditDateEndDate);
			this.gbIssueIdentifications.Controls.Add(this.labelAssignedToList);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditStringAssignedToList);
			this.gbIssueIdentifications.Controls.Add(this.labelLocked);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditBooleanLocked);
			this.gbIssueIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbIssueIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbIssueIdentifications.Name = "gbIssueIdentifications";
			this.gbIssueIdentifications.Size = new System.Drawing.Size(584, 206);
			this.gbIssueIdentifications.TabIndex = 0;
			this.gbIssueIdentifications.TabStop = false;
			this.gbIssueIdentifications.Text = "Issue";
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
			// labelStatus
			// 
			this.labelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelStatus.Location = new System.Drawing.Point(8, 46);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(136, 20);
			this.labelStatus.TabIndex = 2;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditEnumStatus
			// 
			this.userControlEditEnumStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditEnumStatus.FieldName = "Status";
			this.userControlEditEnumStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditEnumStatus.Location = new System.Drawing.Point(148, 46);
			this.userControlEditEnumStatus.Name = "userControlEditEnumStatus";
			this.userControlEditEnumStatus.Size = new System.Drawing.Size(428, 20);
			this.userControlEditEnumStatus.TabIndex = 3;
			// 
			// labelCategory
			// 
			this.labelCategory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelCategory.Location = new System.Drawing.Point(8, 72);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Size = new System.Drawing.Size(136, 20);
			this.labelCategory.TabIndex = 4;
			this.labelCategory.Text = "Category";
			this.labelCategory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringCategory
			// 
			this.userControlEditStringCategory.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringCategory.FieldName = "Category";
			this.userControlEditStringCategory.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringCategory.Location = new System.Drawing.Point(148, 72);
			this.userControlEditStringCategory.Name = "userControlEditStringCategory";
			this.userControlEditStringCategory.Size = new System.Drawing.Size(428, 20);
			this.userControlEditStringCategory.TabIndex = 5;
			// 
			// labelPriority
			// 
			this.labelPriority.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPriority.Location = new System.Drawing.Point(8, 98);
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.Size = new System.Drawing.Size(136, 20);
			this.labelPriority.TabIndex = 6;
			this.labelPriority.Text = "Priority";
			this.labelPriority.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditEnumPriority
			// 
			this.userControlEditEnumPriority.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditEnumPriority.FieldName = "Priority";
			this.userControlEditEnumPriority.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditEnumPriority.Location = new System.Drawing.Point(148, 98);
			this.userControlEditEnumPriority.Name = "userControlEditEnumPriority";
			this.userControlEditEnumPriority.Size = new System.Drawing.Size(428, 20);
			this.userControlEditEnumPriority.TabIndex = 7;
			// 
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelEndDate.Location = new System.Drawing.Point(8, 124);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new System.Drawing.Size(136, 20);
			this.labelEndDate.TabIndex = 8;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateEndDate
			// 
			this.userControlEditDateEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDateEndDate.FieldName = "End Date";
			this.userControlEditDateEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDateEndDate.Location = new System.Drawing.Point(148, 124);
			this.userControlEditDateEndDate.Name = "userControlEditDateEndDate";
			this.userControlEditDateEndDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDateEndDate.TabIndex = 9;
			// 
			// labelAssignedToList
			// 
			this.labelAssignedToList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAssignedToList.Location = new System.Drawing.Point(8, 150);
			this.labelAssignedToList.Name = "labelAssignedToList";
			this.labelAssignedToList.Size = new System.Drawing.Size(136, 20);
			this.labelAssignedToList.TabIndex = 10;
			this.labelAssignedToList.Text = "Assigned To (List)";
			this.labelAssignedToList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringAssignedToList
			// 
			this.userControlEditStringAssignedToList.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringAssignedToList.FieldName = "Assigned To (List)";
			this.userControlEditStringAssignedToList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringAssignedToList.Location = new System.Drawing.Point(148, 150);
			this.userControlEditStringAssignedToList.Name = "userControlEditStringAssignedToList";
			this.userControlEditStringAssignedToList.Size = new System.Drawing.Size(428, 20);
			this.userControlEditStringAssignedToList.TabIndex = 11;
			// 
			// labelLocked
			// 
			this.labelLocked.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelLocked.Location = new System.Drawing.Point(8, 176);
			this.labelLocked.Name = "labelLocked";
			this.labelLocked.Size = new System.Drawing.Size(136, 20);
			this.labelLocked.TabIndex = 12;
			this.labelLocked.Text = "Locked";
			this.labelLocked.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanLocked
			// 
			this.userControlEditBooleanLocked.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditBooleanLocked.FieldName = "Locked";
			this.userControlEditBooleanLocked.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditBooleanLocked.Location = new System.Drawing.Point(148, 176);
			this.userControlEditBooleanLocked.Name = "userControlEditBooleanLocked";
			this.userControlEditBooleanLocked.Size = new System.Drawing.Size(428, 20);
			this.userControlEditBooleanLocked.TabIndex = 13;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.Controls.Add(this.labelComments);
			this.gbDescription.Controls.Add(this.userControlEditTextComments);
			this.gbDescription.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDescription.Location = new System.Drawing.Point(8, 222);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new System.Drawing.Size(584, 164);
			this.gbDescription.TabIndex = 1;
			this.gbDescription.TabStop = false;
			this.gbDescription.Text = "Description";
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDescription.Location = new System.Drawing.Point(8, 20);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(136, 20);
			this.labelDescription.TabIndex = 0;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextDescription
			// 
			this.userControlEditTextDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditTextDescription.FieldName = "Description";
			this.userControlEditTextDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditTextDescription.Location = new System.Drawing.Point(148, 20);
			this.userControlEditTextDescription.Name = "userControlEditTextDescription";
			this.userControlEditTextDescription.Size = new System.Drawing.Size(428, 64);
			this.userControlEditTextDescription.TabIndex = 1;
			// 
			// labelComments
			// 
			this.labelComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelComments.Location = new System.Drawing.Point(8, 90);
			this.labelComments.Name = "labelComments";
			this.labelComments.Size = new System.Drawing.Size(136, 20);
			this.labelComments.TabIndex = 2;
			this.labelComments.Text = "Comments";
			this.labelComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextComments
			// 
			this.userControlEditTextComments.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditTextComments.FieldName = "Comments";
			this.userControlEditTextComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditTextComments.Location = new System.Drawing.Point(148, 90);
			this.userControlEditTextComments.Name = "userControlEditTextComments";
			this.userControlEditTextComments.Size = new System.Drawing.Size(428, 64);
			this.userControlEditTextComments.TabIndex = 3;
			// 
			// UserControlEditIssue
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbIssueIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditIssue";
			this.Size = new System.Drawing.Size(600, 394);
			this.gbIssueIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
