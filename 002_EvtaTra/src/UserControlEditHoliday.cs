namespace EvtaTra
{
	/// <summary>
	/// Edits a holiday: name, dates and description.
	/// </summary>
	public class UserControlEditHoliday : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbHolidayIdentifications;
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditDate userControlEditDateStartDate;
		private System.Windows.Forms.Label labelStartDate;
		private UserControlEditDate userControlEditDateEndDate;
		private System.Windows.Forms.Label labelEndDate;
		private System.Windows.Forms.GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlEditHoliday()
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
			this.gbHolidayIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditDateStartDate = new UserControlEditDate();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.userControlEditDateEndDate = new UserControlEditDate();
			this.labelEndDate = new System.Windows.Forms.Label();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbHolidayIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbHolidayIdentifications
			// 
			this.gbHolidayIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbHolidayIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbHolidayIdentifications.Controls.Add(this.labelName);
			this.gbHolidayIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbHolidayIdentifications.Controls.Add(this.labelStartDate);
			this.gbHolidayIdentifications.Controls.Add(this.userControlEditDateStartDate);
			this.gbHolidayIdentifications.Controls.Add(this.labelEndDate);
			this.gbHolidayIdentifications.Controls.Add(this.userControlEditDateEndDate);
			this.gbHolidayIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbHolidayIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbHolidayIdentifications.Name = "gbHolidayIdentifications";
			this.gbHolidayIdentifications.Size = new System.Drawing.Size(584, 102);
			this.gbHolidayIdentifications.TabIndex = 0;
			this.gbHolidayIdentifications.TabStop = false;
			this.gbHolidayIdentifications.Text = "Holiday";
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
			// labelStartDate
			// 
			this.labelStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelStartDate.Location = new System.Drawing.Point(8, 46);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new System.Drawing.Size(136, 20);
			this.labelStartDate.TabIndex = 2;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateStartDate
			// 
			this.userControlEditDateStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDateStartDate.FieldName = "Start Date";
			this.userControlEditDateStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDateStartDate.Location = new System.Drawing.Point(148, 46);
			this.userControlEditDateStartDate.Name = "userControlEditDateStartDate";
			this.userControlEditDateStartDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDateStartDate.TabIndex = 3;
			// 
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelEndDate.Location = new System.Drawing.Point(8, 72);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new System.Drawing.Size(136, 20);
			this.labelEndDate.TabIndex = 4;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateEndDate
			// 
			this.userControlEditDateEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDateEndDate.FieldName = "End Date";
			this.userControlEditDateEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDateEndDate.Location = new System.Drawing.Point(148, 72);
			this.userControlEditDateEndDate.Name = "userControlEditDateEndDate";
			this.userControlEditDateEndDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDateEndDate.TabIndex = 5;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDescription.Location = new System.Drawing.Point(8, 118);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new System.Drawing.Size(584, 94);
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
			// UserControlEditHoliday
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbHolidayIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditHoliday";
			this.Size = new System.Drawing.Size(600, 220);
			this.gbHolidayIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
