namespace EvtaTra
{
	/// <summary>
	/// Edits a company: name, web address, e-mail addresses, phones, addresses and description.
	/// </summary>
	public class UserControlEditCompany : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbCompanyIdentifications;
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditString userControlEditStringWebAddress;
		private System.Windows.Forms.Label labelWebAddress;
		private System.Windows.Forms.GroupBox gbContacts;
		private Emails emails;
		private Phones phones;
		private Address address;
		private System.Windows.Forms.GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private System.Windows.Forms.Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlEditCompany()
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
			this.gbCompanyIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditStringWebAddress = new UserControlEditString();
			this.labelWebAddress = new System.Windows.Forms.Label();
			this.gbContacts = new System.Windows.Forms.GroupBox();
			this.emails = new Emails();
			this.phones = new Phones();
			this.address = new Address();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbCompanyIdentifications.SuspendLayout();
			this.gbContacts.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCompanyIdentifications
			// 
			this.gbCompanyIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbCompanyIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbCompanyIdentifications.Controls.Add(this.labelName);
			this.gbCompanyIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbCompanyIdentifications.Controls.Add(this.labelWebAddress);
			this.gbCompanyIdentifications.Controls.Add(this.userControlEditStringWebAddress);
			this.gbCompanyIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbCompanyIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbCompanyIdentifications.Name = "gbCompanyIdentifications";
			this.gbCompanyIdentifications.Size = new System.Drawing.Size(664, 76);
			this.gbCompanyIdentifications.TabIndex = 0;
			this.gbCompanyIdentifications.TabStop = false;
			this.gbCompanyIdentifications.Text = "Company";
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
			this.userControlEditStringName.Size = new System.Drawing.Size(508, 20);
			this.userControlEditStringName.TabIndex = 1;
			// 
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelWebAddress.Location = new System.Drawing.Point(8, 46);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new System.Drawing.Size(136, 20);
			this.labelWebAddress.TabIndex = 2;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringWebAddress
			// 
			this.userControlEditStringWebAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringWebAddress.FieldName = "Web Address";
			this.userControlEditStringWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringWebAddress.Location = new System.Drawing.Point(148, 46);
			this.userControlEditStringWebAddress.Name = "userControlEditStringWebAddress";
			this.userControlEditStringWebAddress.Size = new System.Drawing.Size(508, 20);
			this.userControlEditStringWebAddress.TabIndex = 3;
			// 
			// gbContacts
			// 
			this.gbContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbContacts.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbContacts.Controls.Add(this.emails);
			this.gbContacts.Controls.Add(this.phones);
			this.gbContacts.Controls.Add(this.address);
			this.gbContacts.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbContacts.Location = new System.Drawing.Point(8, 92);
			this.gbContacts.Name = "gbContacts";
			this.gbContacts.Size = new System.Drawing.Size(664, 248);
			this.gbContacts.TabIndex = 1;
			this.gbContacts.TabStop = false;
			this.gbContacts.Text = "E-mail, Phones and Address";
			// 
			// emails
			// 
			this.emails.Location = new System.Drawing.Point(8, 20);
			this.emails.Name = "emails";
			this.emails.Size = new System.Drawing.Size(330, 24);
			this.emails.TabIndex = 0;
			this.emails.RequireValid = false;
			// 
			// phones
			// 
			this.phones.Location = new System.Drawing.Point(8, 50);
			this.phones.Name = "phones";
			this.phones.Size = new System.Drawing.Size(320, 92);
			this.phones.TabIndex = 1;
			// 
			// address
			// 
			this.address.Location = new System.Drawing.Point(8, 148);
			this.address.Name = "address";
			this.address.Size = new System.Drawing.Size(330, 90);
			this.address.TabIndex = 2;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDescription.Location = new System.Drawing.Point(8, 348);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new System.Drawing.Size(664, 94);
			this.gbDescription.TabIndex = 2;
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
			this.userControlEditTextDescription.Size = new System.Drawing.Size(508, 64);
			this.userControlEditTextDescription.TabIndex = 1;
			// 
			// UserControlEditCompany
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbCompanyIdentifications);
			this.Controls.Add(this.gbContacts);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditCompany";
			this.Size = new System.Drawing.Size(680, 450);
			this.gbCompanyIdentifications.ResumeLayout(false);
			this.gbContacts.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
