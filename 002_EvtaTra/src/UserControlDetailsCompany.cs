namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a company's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsCompany : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbCompanyDetails;
		private UserControlEditLabel userControlEditLabelName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditLabel userControlEditLabelEMail;
		private System.Windows.Forms.Label labelEMail;
		private UserControlEditLabel userControlEditLabelWebAddress;
		private System.Windows.Forms.Label labelWebAddress;
		private UserControlEditLabel userControlEditLabelBusinessPhone;
		private System.Windows.Forms.Label labelBusinessPhone;
		private UserControlEditLabel userControlEditLabelDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsCompany()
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
			this.gbCompanyDetails = new System.Windows.Forms.GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditLabelEMail = new UserControlEditLabel();
			this.labelEMail = new System.Windows.Forms.Label();
			this.userControlEditLabelWebAddress = new UserControlEditLabel();
			this.labelWebAddress = new System.Windows.Forms.Label();
			this.userControlEditLabelBusinessPhone = new UserControlEditLabel();
			this.labelBusinessPhone = new System.Windows.Forms.Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbCompanyDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCompanyDetails
			// 
			this.gbCompanyDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbCompanyDetails.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbCompanyDetails.Controls.Add(this.labelName);
			this.gbCompanyDetails.Controls.Add(this.userControlEditLabelName);
			this.gbCompanyDetails.Controls.Add(this.labelEMail);
			this.gbCompanyDetails.Controls.Add(this.userControlEditLabelEMail);
			this.gbCompanyDetails.Controls.Add(this.labelWebAddress);
			this.gbCompanyDetails.Controls.Add(this.userControlEditLabelWebAddress);
			this.gbCompanyDetails.Controls.Add(this.labelBusinessPhone);
			this.gbCompanyDetails.Controls.Add(this.userControlEditLabelBusinessPhone);
			this.gbCompanyDetails.Controls.Add(this.labelDescription);
			this.gbCompanyDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbCompanyDetails.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbCompanyDetails.Location = new System.Drawing.Point(8, 8);
			this.gbCompanyDetails.Name = "gbCompanyDetails";
			this.gbCompanyDetails.Size = new System.Drawing.Size(584, 154);
			this.gbCompanyDetails.TabIndex = 0;
			this.gbCompanyDetails.TabStop = false;
			this.gbCompanyDetails.Text = "Company";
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
			// labelEMail
			// 
			this.labelEMail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelEMail.Location = new System.Drawing.Point(8, 46);
			this.labelEMail.Name = "labelEMail";
			this.labelEMail.Size = new System.Drawing.Size(136, 20);
			this.labelEMail.TabIndex = 2;
			this.labelEMail.Text = "E-mail";
			this.labelEMail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelEMail
			// 
			this.userControlEditLabelEMail.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelEMail.FieldName = "E-mail";
			this.userControlEditLabelEMail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelEMail.Location = new System.Drawing.Point(148, 46);
			this.userControlEditLabelEMail.Name = "userControlEditLabelEMail";
			this.userControlEditLabelEMail.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelEMail.TabIndex = 3;
			// 
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelWebAddress.Location = new System.Drawing.Point(8, 72);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new System.Drawing.Size(136, 20);
			this.labelWebAddress.TabIndex = 4;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelWebAddress
			// 
			this.userControlEditLabelWebAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelWebAddress.FieldName = "Web Address";
			this.userControlEditLabelWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelWebAddress.Location = new System.Drawing.Point(148, 72);
			this.userControlEditLabelWebAddress.Name = "userControlEditLabelWebAddress";
			this.userControlEditLabelWebAddress.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelWebAddress.TabIndex = 5;
			// 
			// labelBusinessPhone
			// 
			this.labelBusinessPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelBusinessPhone.Location = new System.Drawing.Point(8, 98);
			this.labelBusinessPhone.Name = "labelBusinessPhone";
			this.labelBusinessPhone.Size = new System.Drawing.Size(136, 20);
			this.labelBusinessPhone.TabIndex = 6;
			this.labelBusinessPhone.Text = "Business Phone";
			this.labelBusinessPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelBusinessPhone
			// 
			this.userControlEditLabelBusinessPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelBusinessPhone.FieldName = "Business Phone";
			this.userControlEditLabelBusinessPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelBusinessPhone.Location = new System.Drawing.Point(148, 98);
			this.userControlEditLabelBusinessPhone.Name = "userControlEditLabelBusinessPhone";
			this.userControlEditLabelBusinessPhone.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelBusinessPhone.TabIndex = 7;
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
			// UserControlDetailsCompany
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbCompanyDetails);
			this.Name = "UserControlDetailsCompany";
			this.Size = new System.Drawing.Size(600, 170);
			this.gbCompanyDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
