namespace EvtaTra
{
	/// <summary>
	/// Edits a contact: names, web address, e-mail addresses, phones, addresses and description.
	/// </summary>
	public class UserControlEditContact : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbContactIdentifications;
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditString userControlEditStringFirstName;
		private System.Windows.Forms.Label labelFirstName;
		private UserControlEditString userControlEditStringLastName;
		private System.Windows.Forms.Label labelLastName;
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

		public UserControlEditContact()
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
			this.gbContactIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditStringFirstName = new UserControlEditString();
			this.labelFirstName = new System.Windows.Forms.Label();
			this.userControlEditStringLastName = new UserControlEditString();
			this.labelLastName = new System.Windows.Forms.Label();
			this.userControlEditStringWebAddress = new UserControlEditString();
			this.labelWebAddress = new System.Windows.Forms.Label();
			this.gbContacts = new System.Windows.Forms.GroupBox();
			this.emails = new Emails();
			this.phones = new Phones();
			this.address = new Address();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbContactIdentifications.SuspendLayout();
			this.gbContacts.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbContactIdentifications
			// 
			this.gbContactIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbContactIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbContactIdentifications.Controls.Add(this.labelName);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbContactIdentifications.Controls.Add(this.labelFirstName);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringFirstName);
			this.gbContactIdentifications.Controls.Add(this.labelLastName);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringLastName);
			this.gbContactIdentifications.Controls.Add(this.labelWebAddress);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringWebAddress);
			this.gbContactIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbContactIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbContactIdentifications.Name = "gbContactIdentifications";
			this.gbContactIdentifications.Size = new System.Drawing.Size(664, 128);
			this.gbContactIdentifications.TabIndex = 0;
			this.gbContactIdentifications.TabStop = false;
			this.gbContactIdentifications.Text = "Contact";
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
			// labelFirstName
			// 
			this.labelFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelFirstName.Location = new System.Drawing.Point(8, 46);
			this.labelFirstName.Name = "labelFirstName";
			this.labelFirstName.Size = new System.Drawing.Size(136, 20);
			this.labelFirstName.TabIndex = 2;
			this.labelFirstName.Text = "First Name";
			this.labelFirstName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringFirstName
			// 
			this.userControlEditStringFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringFirstName.FieldName = "First Name";
			this.userControlEditStringFirstName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringFirstName.Location = new System.Drawing.Point(148, 46);
			this.userControlEditStringFirstName.Name = "userControlEditStringFirstName";
			this.userControlEditStringFirstName.Size = new System.Drawing.Size(508, 20);
			this.userControlEditStringFirstName.TabIndex = 3;
			// 
			// labelLastName
			// 
			this.labelLastName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelLastName.Location = new System.Drawing.Point(8, 72);
			this.labelLastName.Name = "labelLastName";
			this.labelLastName.Size = new System.Drawing.Size(136, 20);
			this.labelLastName.TabIndex = 4;
			this.labelLastName.Text = "Last Name";
			this.labelLastName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringLastName
			// 
			this.userControlEditStringLastName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringLastName.FieldName = "Last Name";
			this.userControlEditStringLastName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringLastName.Location = new System.Drawing.Point(148, 72);
			this.userControlEditStringLastName.Name = "userControlEditStringLastName";
			this.userControlEditStringLastName.Size = new System.Drawing.Size(508, 20);
			this.userControlEditStringLastName.TabIndex = 5;
			// 
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelWebAddress.Location = new System.Drawing.Point(8, 98);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new System.Drawing.Size(136, 20);
			this.labelWebAddress.TabIndex = 6;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringWebAddress
			// 
			this.userControlEditStringWebAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringWebAddress.FieldName = "Web Address";
			this.userControlEditStringWebAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringWebAddress.Location = new System.Drawing.Point(148, 98);
			this.userControlEditStringWebAddress.Name = "userControlEditStringWebAddress";
			this.userControlEditStringWebAddress.Size = new System.Drawing.Size(508, 20);
			this.userControlEditStringWebAddress.TabIndex = 7;
			// 
			// gbContacts
			// 
			this.gbContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbContacts.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbContacts.Controls.Add(this.emails);
			this.gbContacts.Controls.Add(this.phones);
			this.gbContacts.Controls.Add(this.address);
			this.gbContacts.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbContacts.Location = new System.Drawing.Point(8, 144);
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
			this.gbDescription.Location = new System.Drawing.Point(8, 400);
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
			// UserControlEditContact
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbContactIdentifications);
			this.Controls.Add(this.gbContacts);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditContact";
			this.Size = new System.Drawing.Size(680, 502);
			this.gbContactIdentifications.ResumeLayout(false);
			this.gbContacts.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
