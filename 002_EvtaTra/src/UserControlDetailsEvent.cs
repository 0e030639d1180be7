namespace EvtaTra
{
	/// <summary>
	/// Read-only view of an event's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsEvent : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbEventDetails;
		private UserControlEditLabel userControlEditLabelName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditLabel userControlEditLabelType;
		private System.Windows.Forms.Label labelType;
		private UserControlEditLabel userControlEditLabelStartDate;
		private System.Windows.Forms.Label labelStartDate;
		private UserControlEditLabel userControlEditLabelEndDate;
		private System.Windows.Forms.Label labelEndDate;
		private UserControlEditLabel userControlEditLabelDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsEvent()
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
			this.gbEventDetails = new System.Windows.Forms.GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditLabelType = new UserControlEditLabel();
			this.labelType = new System.Windows.Forms.Label();
			this.userControlEditLabelStartDate = new UserControlEditLabel();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.userControlEditLabelEndDate = new UserControlEditLabel();
			this.labelEndDate = new System.Windows.Forms.Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbEventDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbEventDetails
			// 
			this.gbEventDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbEventDetails.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbEventDetails.Controls.Add(this.labelName);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelName);
			this.gbEventDetails.Controls.Add(this.labelType);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelType);
			this.gbEventDetails.Controls.Add(this.labelStartDate);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelStartDate);
			this.gbEventDetails.Controls.Add(this.labelEndDate);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelEndDate);
			this.gbEventDetails.Controls.Add(this.labelDescription);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbEventDetails.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbEventDetails.Location = new System.Drawing.Point(8, 8);
			this.gbEventDetails.Name = "gbEventDetails";
			this.gbEventDetails.Size = new System.Drawing.Size(584, 154);
			this.gbEventDetails.TabIndex = 0;
			this.gbEventDetails.TabStop = false;
			this.gbEventDetails.Text = "Event";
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
			// labelType
			// 
			this.labelType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelType.Location = new System.Drawing.Point(8, 46);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(136, 20);
			this.labelType.TabIndex = 2;
			this.labelType.Text = "Type";
			this.labelType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelType
			// 
			this.userControlEditLabelType.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelType.FieldName = "Type";
			this.userControlEditLabelType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelType.Location = new System.Drawing.Point(148, 46);
			this.userControlEditLabelType.Name = "userControlEditLabelType";
			this.userControlEditLabelType.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelType.TabIndex = 3;
			// 
			// labelStartDate
			// 
			this.labelStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelStartDate.Location = new System.Drawing.Point(8, 72);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new System.Drawing.Size(136, 20);
			this.labelStartDate.TabIndex = 4;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelStartDate
			// 
			this.userControlEditLabelStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelStartDate.FieldName = "Start Date";
			this.userControlEditLabelStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelStartDate.Location = new System.Drawing.Point(148, 72);
			this.userControlEditLabelStartDate.Name = "userControlEditLabelStartDate";
			this.userControlEditLabelStartDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelStartDate.TabIndex = 5;
			// 
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelEndDate.Location = new System.Drawing.Point(8, 98);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new System.Drawing.Size(136, 20);
			this.labelEndDate.TabIndex = 6;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelEndDate
			// 
			this.userControlEditLabelEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelEndDate.FieldName = "End Date";
			this.userControlEditLabelEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelEndDate.Location = new System.Drawing.Point(148, 98);
			this.userControlEditLabelEndDate.Name = "userControlEditLabelEndDate";
			this.userControlEditLabelEndDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelEndDate.TabIndex = 7;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDescription.Location = new System.Drawing.Point(8, 124);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(136, 20);
			this.labelDescription.TabIndex = 8;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new System.Drawing.Point(148, 124);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 9;
			// 
			// UserControlDetailsEvent
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbEventDetails);
			this.Name = "UserControlDetailsEvent";
			this.Size = new System.Drawing.Size(600, 170);
			this.gbEventDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
