/*
 * Lays out a contact screen as three stacked group boxes at y 8, 144 and 400 inside a 680 by 502
 * scrolling panel, each anchored left and right so it widens with the control. The constructor
 * builds every child through InitializeComponent, and Dispose releases the components container
 * before the base class.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a contact: names, web address, e-mail addresses, phones, addresses and description.
	/// </summary>
	public class UserControlEditContact : UserControlScreenEdit
	{
		private GroupBox gbContactIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditString userControlEditStringFirstName;
		private Label labelFirstName;
		private UserControlEditString userControlEditStringLastName;
		private Label labelLastName;
		private UserControlEditString userControlEditStringWebAddress;
		private Label labelWebAddress;
		private GroupBox gbContacts;
		/// <summary>
		/// Emails, Phones and Address are whole sub-controls placed inside gbContacts, and emails
		/// is set with RequireValid false.
		/// </summary>
		private Emails emails;
		private Phones phones;
		private Address address;
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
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
				// InitializeComponent never assigns components, so this check keeps Dispose from
				// failing.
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
			this.gbContactIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditStringFirstName = new UserControlEditString();
			this.labelFirstName = new Label();
			this.userControlEditStringLastName = new UserControlEditString();
			this.labelLastName = new Label();
			this.userControlEditStringWebAddress = new UserControlEditString();
			this.labelWebAddress = new Label();
			this.gbContacts = new GroupBox();
			this.emails = new Emails();
			this.phones = new Phones();
			this.address = new Address();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbContactIdentifications.SuspendLayout();
			this.gbContacts.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbContactIdentifications
			// 
			this.gbContactIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbContactIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbContactIdentifications.Controls.Add(this.labelName);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbContactIdentifications.Controls.Add(this.labelFirstName);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringFirstName);
			this.gbContactIdentifications.Controls.Add(this.labelLastName);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringLastName);
			this.gbContactIdentifications.Controls.Add(this.labelWebAddress);
			this.gbContactIdentifications.Controls.Add(this.userControlEditStringWebAddress);
			this.gbContactIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbContactIdentifications.Location = new Point(8, 8);
			this.gbContactIdentifications.Name = "gbContactIdentifications";
			this.gbContactIdentifications.Size = new Size(664, 128);
			this.gbContactIdentifications.TabIndex = 0;
			this.gbContactIdentifications.TabStop = false;
			this.gbContactIdentifications.Text = "Contact";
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
			// labelFirstName
			// 
			this.labelFirstName.ForeColor = SystemColors.ControlText;
			this.labelFirstName.Location = new Point(8, 46);
			this.labelFirstName.Name = "labelFirstName";
			this.labelFirstName.Size = new Size(136, 20);
			this.labelFirstName.TabIndex = 2;
			this.labelFirstName.Text = "First Name";
			this.labelFirstName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringFirstName
			// 
			this.userControlEditStringFirstName.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringFirstName.FieldName = "First Name";
			this.userControlEditStringFirstName.ForeColor = SystemColors.ControlText;
			this.userControlEditStringFirstName.Location = new Point(148, 46);
			this.userControlEditStringFirstName.Name = "userControlEditStringFirstName";
			this.userControlEditStringFirstName.Size = new Size(508, 20);
			this.userControlEditStringFirstName.TabIndex = 3;
			// 
			// labelLastName
			// 
			this.labelLastName.ForeColor = SystemColors.ControlText;
			this.labelLastName.Location = new Point(8, 72);
			this.labelLastName.Name = "labelLastName";
			this.labelLastName.Size = new Size(136, 20);
			this.labelLastName.TabIndex = 4;
			this.labelLastName.Text = "Last Name";
			this.labelLastName.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringLastName
			// 
			this.userControlEditStringLastName.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringLastName.FieldName = "Last Name";
			this.userControlEditStringLastName.ForeColor = SystemColors.ControlText;
			this.userControlEditStringLastName.Location = new Point(148, 72);
			this.userControlEditStringLastName.Name = "userControlEditStringLastName";
			this.userControlEditStringLastName.Size = new Size(508, 20);
			this.userControlEditStringLastName.TabIndex = 5;
			// 
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = SystemColors.ControlText;
			this.labelWebAddress.Location = new Point(8, 98);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new Size(136, 20);
			this.labelWebAddress.TabIndex = 6;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringWebAddress
			// 
			this.userControlEditStringWebAddress.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringWebAddress.FieldName = "Web Address";
			this.userControlEditStringWebAddress.ForeColor = SystemColors.ControlText;
			this.userControlEditStringWebAddress.Location = new Point(148, 98);
			this.userControlEditStringWebAddress.Name = "userControlEditStringWebAddress";
			this.userControlEditStringWebAddress.Size = new Size(508, 20);
			this.userControlEditStringWebAddress.TabIndex = 7;
			// 
			// gbContacts
			// 
			this.gbContacts.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbContacts.BackColor = SystemColors.ControlLightLight;
			this.gbContacts.Controls.Add(this.emails);
			this.gbContacts.Controls.Add(this.phones);
			this.gbContacts.Controls.Add(this.address);
			this.gbContacts.ForeColor = SystemColors.ActiveCaption;
			this.gbContacts.Location = new Point(8, 144);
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
			this.gbDescription.Location = new Point(8, 400);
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
			// UserControlEditContact
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbContactIdentifications);
			this.Controls.Add(this.gbContacts);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditContact";
			this.Size = new Size(680, 502);
			this.gbContactIdentifications.ResumeLayout(false);
			this.gbContacts.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
