namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a contact's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsContact : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox gbContactDetails;
		private UserControlEditLabel userControlEditLabelName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditLabel userControlEditLabelEMail;
		private System.Windows.Forms.Label labelEMail;
		private UserControlEditLabel userControlEditLabelBusinessPhone;
		private System.Windows.Forms.Label labelBusinessPhone;
		private UserControlEditLabel userControlEditLabelMobilePhone;
		private System.Windows.Forms.Label labelMobilePhone;
		private UserControlEditLabel userControlEditLabelWebAddress;
		private System.Windows.Forms.Label labelWebAddress;
		private UserControlEditLabel userControlEditLabelDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsContact()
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
			this.gbContactDetails = new System.Windows.Forms.GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditLabelEMail = new UserControlEditLabel();
			this.labelEMail = new System.Windows.Forms.Label();
			this.userControlEditLabelBusinessPhone = new UserControlEditLabel();
			this.labelBusinessPhone = new System.Windows.Forms.Label();
			this.userControlEditLabelMobilePhone = new UserControlEditLabel();
			this.labelMobilePhone = new System.Windows.Forms.Label();
			this.userControlEditLabelWebAddress = new UserControlEditLabel();
			this.labelWebAddress = new System.Windows.Forms.Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbContactDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbContactDetails
			// 
			this.gbContactDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbContactDetails.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbContactDetails.Controls.Add(this.labelName);
			this.gbContactDetails.Controls.Add(this.userControlEditLabelName);
			this.gbContactDetails.Controls.Add(this.labelEMail);
			this.gbContactDetails.Controls.Add(this.userControlEditLabelEMail);
			this.gbContactDetails.Controls.Add(this.labelBusinessPhone);
			this.gbContactDetails.Controls.Add(this.userControlEditLabelBusinessPhone);
			this.gbContactDetails.Controls.Add(this.labelMobilePhone);
			this.gbContactDetails.Controls.Add(this.userControlEditLabelMobilePhone);
			this.gbContactDetails.Controls.Add(this.labelWebAddress);
			this.gbContactDetails.Controls.Add(this.userControlEditLabelWebAddress);
			this.gbContactDetails.Controls.Add(this.labelDescription);
			this.gbContactDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbContactDetails.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbContactDetails.Location = new System.Drawing.Point(8, 8);
			this.gbContactDetails.Name = "gbContactDetails";
			this.gbContactDetails.Size = new System.Drawing.Size(584, 180);
			this.gbContactDetails.TabIndex = 0;
			this.gbContactDetails.TabStop = false;
			this.gbContactDetails.Text = "Contact";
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
			// labelBusinessPhone
			// 
			this.labelBusinessPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelBusinessPhone.Location = new System.Drawing.Point(8, 72);
			this.labelBusinessPhone.Name = "labelBusinessPhone";
			this.labelBusinessPhone.Size = new System.Drawing.Size(136, 20);
			this.labelBusinessPhone.TabIndex = 4;
			this.labelBusinessPhone.Text = "Business Phone";
			this.labelBusinessPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelBusinessPhone
			// 
			this.userControlEditLabelBusinessPhone.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelBusinessPhone.FieldName = "Business Phone";
			this.userControlEditLabelBusinessPhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelBusinessPhone.Location = new System.Drawing.Point(148, 72);
			this.userControlEditLabelBusinessPhone.Name = "userControlEditLabelBusinessPhone";
			this.userControlEditLabelBusinessPhone.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelBusinessPhone.TabIndex = 5;
			// 
			// labelMobilePhone
			// 
			this.labelMobilePhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelMobilePhone.Location = new System.Drawing.Point(8, 98);
			this.labelMobilePhone.Name = "labelMobilePhone";
			this.labelMobilePhone.Size = new System.Drawing.Size(136, 20);
			this.labelMobilePhone.TabIndex = 6;
			this.labelMobilePhone.Text = "Mobile Phone";
			this.labelMobilePhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelMobilePhone
			// 
			this.userControlEditLabelMobilePhone.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelMobilePhone.FieldName = "Mobile Phone";
			this.userControlEditLabelMobilePhone.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelMobilePhone.Location = new System.Drawing.Point(148, 98);
			this.userControlEditLabelMobilePhone.Name = "userControlEditLabelMobilePhone";
			this.userControlEditLabelMobilePhone.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelMobilePhone.TabIndex = 7;
			// 
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelWebAddress.Location = new System.Drawing.Point(8, 124);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new System.Drawing.Size(136, 20);
			this.labelWebAddress.TabIndex = 8;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelWebAddress
			// 
			this.userControlEditLabelWebAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelWebAddress.FieldName = "Web Address";
			this.userControlEditLabelWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelWebAddress.Location = new System.Drawing.Point(148, 124);
			this.userControlEditLabelWebAddress.Name = "userControlEditLabelWebAddress";
			this.userControlEditLabelWebAddress.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelWebAddress.TabIndex = 9;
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
			// UserControlDetailsContact
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbContactDetails);
			this.Name = "UserControlDetailsContact";
			this.Size = new System.Drawing.Size(600, 196);
			this.gbContactDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
