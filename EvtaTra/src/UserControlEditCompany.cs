/*
 * Builds a company edit screen from three stacked group boxes: one for name and web address, a
 * contacts box holding the Emails, Phones and Address composite controls, and one for the
 * description. Group boxes are 664 pixels wide, with 508-pixel editors, and stack at y=8, 92 and
 * 348.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a company: name, web address, e-mail addresses, phones, addresses and description.
	/// </summary>
	public class UserControlEditCompany : UserControlScreenEdit
	{
		private GroupBox gbCompanyIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditString userControlEditStringWebAddress;
		private Label labelWebAddress;
		private GroupBox gbContacts;
		/// <summary>
		/// Set up with RequireValid false in InitializeComponent.
		/// </summary>
		private Emails emails;
		private Phones phones;
		/// <summary>
		/// Placed last in the contacts box, at y=148; that box is 248 pixels high to fit it.
		/// </summary>
		private Address address;
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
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
			this.gbCompanyIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditStringWebAddress = new UserControlEditString();
			this.labelWebAddress = new Label();
			this.gbContacts = new GroupBox();
			this.emails = new Emails();
			this.phones = new Phones();
			this.address = new Address();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbCompanyIdentifications.SuspendLayout();
			this.gbContacts.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCompanyIdentifications
			// 
			this.gbCompanyIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbCompanyIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbCompanyIdentifications.Controls.Add(this.labelName);
			this.gbCompanyIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbCompanyIdentifications.Controls.Add(this.labelWebAddress);
			this.gbCompanyIdentifications.Controls.Add(this.userControlEditStringWebAddress);
			this.gbCompanyIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbCompanyIdentifications.Location = new Point(8, 8);
			this.gbCompanyIdentifications.Name = "gbCompanyIdentifications";
			this.gbCompanyIdentifications.Size = new Size(664, 76);
			this.gbCompanyIdentifications.TabIndex = 0;
			this.gbCompanyIdentifications.TabStop = false;
			this.gbCompanyIdentifications.Text = "Company";
			// 
			// labelName
			// 
			this.labelName.ForeColor = SystemColors.ControlText;
			this.labelName.Location = new Point(8, 20);
			this.labelName.Name = "labelName";
			this.labelName.Size = new Size(136, 20);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name";
			this.labelName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringName
			// 
			this.userControlEditStringName.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringName.FieldName = "Name";
			this.userControlEditStringName.ForeColor = SystemColors.ControlText;
			this.userControlEditStringName.Location = new Point(148, 20);
			this.userControlEditStringName.Name = "userControlEditStringName";
			this.userControlEditStringName.Size = new Size(508, 20);
			this.userControlEditStringName.TabIndex = 1;
			// 
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = SystemColors.ControlText;
			this.labelWebAddress.Location = new Point(8, 46);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new Size(136, 20);
			this.labelWebAddress.TabIndex = 2;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringWebAddress
			// 
			this.userControlEditStringWebAddress.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringWebAddress.FieldName = "Web Address";
			this.userControlEditStringWebAddress.ForeColor = SystemColors.ControlText;
			this.userControlEditStringWebAddress.Location = new Point(148, 46);
			this.userControlEditStringWebAddress.Name = "userControlEditStringWebAddress";
			this.userControlEditStringWebAddress.Size = new Size(508, 20);
			this.userControlEditStringWebAddress.TabIndex = 3;
			// 
			// gbContacts
			// 
			this.gbContacts.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbContacts.BackColor = SystemColors.ControlLightLight;
			this.gbContacts.Controls.Add(this.emails);
			this.gbContacts.Controls.Add(this.phones);
			this.gbContacts.Controls.Add(this.address);
			this.gbContacts.ForeColor = SystemColors.ActiveCaption;
			this.gbContacts.Location = new Point(8, 92);
			this.gbContacts.Name = "gbContacts";
			this.gbContacts.Size = new Size(664, 248);
			this.gbContacts.TabIndex = 1;
			this.gbContacts.TabStop = false;
			this.gbContacts.Text = "E-mail, Phones and Address";
			// 
			// emails
			// 
			this.emails.Location = new Point(8, 20);
			this.emails.Name = "emails";
			this.emails.Size = new Size(330, 24);
			this.emails.TabIndex = 0;
			this.emails.RequireValid = false;
			// 
			// phones
			// 
			this.phones.Location = new Point(8, 50);
			this.phones.Name = "phones";
			this.phones.Size = new Size(320, 92);
			this.phones.TabIndex = 1;
			// 
			// address
			// 
			this.address.Location = new Point(8, 148);
			this.address.Name = "address";
			this.address.Size = new Size(330, 90);
			this.address.TabIndex = 2;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 348);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new Size(664, 94);
			this.gbDescription.TabIndex = 2;
			this.gbDescription.TabStop = false;
			this.gbDescription.Text = "Description";
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 20);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 0;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextDescription
			// 
			this.userControlEditTextDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditTextDescription.FieldName = "Description";
			this.userControlEditTextDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditTextDescription.Location = new Point(148, 20);
			this.userControlEditTextDescription.Name = "userControlEditTextDescription";
			this.userControlEditTextDescription.Size = new Size(508, 64);
			this.userControlEditTextDescription.TabIndex = 1;
			// 
			// UserControlEditCompany
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbCompanyIdentifications);
			this.Controls.Add(this.gbContacts);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditCompany";
			this.Size = new Size(680, 450);
			this.gbCompanyIdentifications.ResumeLayout(false);
			this.gbContacts.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
