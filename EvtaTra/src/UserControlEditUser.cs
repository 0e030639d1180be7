/*
 * Lays out a scrollable user editor in four stacked group boxes: identity fields with a masked
 * password and a display colour, the Emails, Phones and Address controls, notification options,
 * and a description. Besides the layout, it offers three members that a caller uses around a save.
 * Email gives the first address for a duplicate check. BeforeSave fills an empty Name before that
 * check. AfterSave refreshes the password editor once every tab has been saved. All three read or
 * write the editors that InitializeComponent creates, so they are valid only after construction.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a user: names, login, e-mail addresses, phones, addresses, notification options and description.
	/// </summary>
	public class UserControlEditUser : UserControlScreenEdit
	{
		private GroupBox gbUserIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditString userControlEditStringFirstName;
		private Label labelFirstName;
		private UserControlEditString userControlEditStringLastName;
		private Label labelLastName;
		private UserControlEditString userControlEditStringUsername;
		private Label labelUsername;
		private UserControlEditString userControlEditStringPassword;
		private Label labelPassword;
		private UserControlEditColor userControlEditColorDisplayColor;
		private Label labelDisplayColor;
		private GroupBox gbContacts;
		private Emails emails;
		private Phones phones;
		private Address address;
		private GroupBox gbNotifications;
		private UserControlEditString userControlEditStringEmailNotification;
		private Label labelEmailNotification;
		private UserControlEditBoolean userControlEditBooleanLimitNotificationsToFavorites;
		private Label labelLimitNotificationsToFavorites;
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlEditUser()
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
			this.gbUserIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditStringFirstName = new UserControlEditString();
			this.labelFirstName = new Label();
			this.userControlEditStringLastName = new UserControlEditString();
			this.labelLastName = new Label();
			this.userControlEditStringUsername = new UserControlEditString();
			this.labelUsername = new Label();
			this.userControlEditStringPassword = new UserControlEditString();
			this.labelPassword = new Label();
			this.userControlEditColorDisplayColor = new UserControlEditColor();
			this.labelDisplayColor = new Label();
			this.gbContacts = new GroupBox();
			this.emails = new Emails();
			this.phones = new Phones();
			this.address = new Address();
			this.gbNotifications = new GroupBox();
			this.userControlEditStringEmailNotification = new UserControlEditString();
			this.labelEmailNotification = new Label();
			this.userControlEditBooleanLimitNotificationsToFavorites = new UserControlEditBoolean();
			this.labelLimitNotificationsToFavorites = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbUserIdentifications.SuspendLayout();
			this.gbContacts.SuspendLayout();
			this.gbNotifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbUserIdentifications
			// 
			this.gbUserIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbUserIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbUserIdentifications.Controls.Add(this.labelName);
			this.gbUserIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbUserIdentifications.Controls.Add(this.labelFirstName);
			this.gbUserIdentifications.Controls.Add(this.userControlEditStringFirstName);
			this.gbUserIdentifications.Controls.Add(this.labelLastName);
			this.gbUserIdentifications.Controls.Add(this.userControlEditStringLastName);
			this.gbUserIdentifications.Controls.Add(this.labelUsername);
			this.gbUserIdentifications.Controls.Add(this.userControlEditStringUsername);
			this.gbUserIdentifications.Controls.Add(this.labelPassword);
			this.gbUserIdentifications.Controls.Add(this.userControlEditStringPassword);
			this.gbUserIdentifications.Controls.Add(this.labelDisplayColor);
			this.gbUserIdentifications.Controls.Add(this.userControlEditColorDisplayColor);
			this.gbUserIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbUserIdentifications.Location = new Point(8, 8);
			this.gbUserIdentifications.Name = "gbUserIdentifications";
			this.gbUserIdentifications.Size = new Size(664, 180);
			this.gbUserIdentifications.TabIndex = 0;
			this.gbUserIdentifications.TabStop = false;
			this.gbUserIdentifications.Text = "User";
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
			// labelUsername
			// 
			this.labelUsername.ForeColor = SystemColors.ControlText;
			this.labelUsername.Location = new Point(8, 98);
			this.labelUsername.Name = "labelUsername";
			this.labelUsername.Size = new Size(136, 20);
			this.labelUsername.TabIndex = 6;
			this.labelUsername.Text = "Username";
			this.labelUsername.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringUsername
			// 
			this.userControlEditStringUsername.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringUsername.FieldName = "Username";
			this.userControlEditStringUsername.ForeColor = SystemColors.ControlText;
			this.userControlEditStringUsername.Location = new Point(148, 98);
			this.userControlEditStringUsername.Name = "userControlEditStringUsername";
			this.userControlEditStringUsername.Size = new Size(508, 20);
			this.userControlEditStringUsername.TabIndex = 7;
			// 
			// labelPassword
			// 
			this.labelPassword.ForeColor = SystemColors.ControlText;
			this.labelPassword.Location = new Point(8, 124);
			this.labelPassword.Name = "labelPassword";
			this.labelPassword.Size = new Size(136, 20);
			this.labelPassword.TabIndex = 8;
			this.labelPassword.Text = "Password";
			this.labelPassword.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringPassword
			// 
			this.userControlEditStringPassword.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringPassword.FieldName = "Password";
			this.userControlEditStringPassword.ForeColor = SystemColors.ControlText;
			this.userControlEditStringPassword.Location = new Point(148, 124);
			this.userControlEditStringPassword.Name = "userControlEditStringPassword";
			this.userControlEditStringPassword.PasswordValue = true;
			this.userControlEditStringPassword.Size = new Size(508, 20);
			this.userControlEditStringPassword.TabIndex = 9;
			// 
			// labelDisplayColor
			// 
			this.labelDisplayColor.ForeColor = SystemColors.ControlText;
			this.labelDisplayColor.Location = new Point(8, 150);
			this.labelDisplayColor.Name = "labelDisplayColor";
			this.labelDisplayColor.Size = new Size(136, 20);
			this.labelDisplayColor.TabIndex = 10;
			this.labelDisplayColor.Text = "Display Color";
			this.labelDisplayColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditColorDisplayColor
			// 
			this.userControlEditColorDisplayColor.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditColorDisplayColor.FieldName = "Display Color";
			this.userControlEditColorDisplayColor.ForeColor = SystemColors.ControlText;
			this.userControlEditColorDisplayColor.Location = new Point(148, 150);
			this.userControlEditColorDisplayColor.Name = "userControlEditColorDisplayColor";
			this.userControlEditColorDisplayColor.Size = new Size(508, 20);
			this.userControlEditColorDisplayColor.TabIndex = 11;
			// 
			// gbContacts
			// 
			this.gbContacts.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbContacts.BackColor = SystemColors.ControlLightLight;
			this.gbContacts.Controls.Add(this.emails);
			this.gbContacts.Controls.Add(this.phones);
			this.gbContacts.Controls.Add(this.address);
			this.gbContacts.ForeColor = SystemColors.ActiveCaption;
			this.gbContacts.Location = new Point(8, 196);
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
			// 
			// phones
			// 
			this.phones.Location = new Point(8, 50);
			this.phones.Name = "phones";
			this.phones.Size = new Size(320, 100);
			this.phones.TabIndex = 1;
			// 
			// address
			// 
			this.address.Location = new Point(8, 152);
			this.address.Name = "address";
			this.address.Size = new Size(330, 90);
			this.address.TabIndex = 2;
			// 
			// gbNotifications
			// 
			this.gbNotifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbNotifications.BackColor = SystemColors.ControlLightLight;
			this.gbNotifications.Controls.Add(this.labelEmailNotification);
			this.gbNotifications.Controls.Add(this.userControlEditStringEmailNotification);
			this.gbNotifications.Controls.Add(this.labelLimitNotificationsToFavorites);
			this.gbNotifications.Controls.Add(this.userControlEditBooleanLimitNotificationsToFavorites);
			this.gbNotifications.ForeColor = SystemColors.ActiveCaption;
			this.gbNotifications.Location = new Point(8, 452);
			this.gbNotifications.Name = "gbNotifications";
			this.gbNotifications.Size = new Size(664, 76);
			this.gbNotifications.TabIndex = 2;
			this.gbNotifications.TabStop = false;
			this.gbNotifications.Text = "Notifications";
			// 
			// labelEmailNotification
			// 
			this.labelEmailNotification.ForeColor = SystemColors.ControlText;
			this.labelEmailNotification.Location = new Point(8, 20);
			this.labelEmailNotification.Name = "labelEmailNotification";
			this.labelEmailNotification.Size = new Size(136, 20);
			this.labelEmailNotification.TabIndex = 0;
			this.labelEmailNotification.Text = "Email Notification";
			this.labelEmailNotification.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringEmailNotification
			// 
			this.userControlEditStringEmailNotification.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringEmailNotification.FieldName = "Email Notification";
			this.userControlEditStringEmailNotification.ForeColor = SystemColors.ControlText;
			this.userControlEditStringEmailNotification.Location = new Point(148, 20);
			this.userControlEditStringEmailNotification.Name = "userControlEditStringEmailNotification";
			this.userControlEditStringEmailNotification.Size = new Size(508, 20);
			this.userControlEditStringEmailNotification.TabIndex = 1;
			// 
			// labelLimitNotificationsToFavorites
			// 
			this.labelLimitNotificationsToFavorites.ForeColor = SystemColors.ControlText;
			this.labelLimitNotificationsToFavorites.Location = new Point(8, 46);
			this.labelLimitNotificationsToFavorites.Name = "labelLimitNotificationsToFavorites";
			this.labelLimitNotificationsToFavorites.Size = new Size(136, 20);
			this.labelLimitNotificationsToFavorites.TabIndex = 2;
			this.labelLimitNotificationsToFavorites.Text = "Limit Notifications to Favorites";
			this.labelLimitNotificationsToFavorites.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanLimitNotificationsToFavorites
			// 
			this.userControlEditBooleanLimitNotificationsToFavorites.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditBooleanLimitNotificationsToFavorites.FieldName = "Limit Notifications to Favorites";
			this.userControlEditBooleanLimitNotificationsToFavorites.ForeColor = SystemColors.ControlText;
			this.userControlEditBooleanLimitNotificationsToFavorites.Location = new Point(148, 46);
			this.userControlEditBooleanLimitNotificationsToFavorites.Name = "userControlEditBooleanLimitNotificationsToFavorites";
			this.userControlEditBooleanLimitNotificationsToFavorites.Size = new Size(508, 20);
			this.userControlEditBooleanLimitNotificationsToFavorites.TabIndex = 3;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 536);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new Size(664, 94);
			this.gbDescription.TabIndex = 3;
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
			// UserControlEditUser
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbUserIdentifications);
			this.Controls.Add(this.gbContacts);
			this.Controls.Add(this.gbNotifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditUser";
			this.Size = new Size(680, 638);
			this.gbUserIdentifications.ResumeLayout(false);
			this.gbContacts.ResumeLayout(false);
			this.gbNotifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The first e-mail address as typed; FormEditEntity refuses the save when another user
		/// has it.
		/// </summary>
		public string Email
		{
			get { return emails.Email.Trim(); }
		}

		/// <summary>
		/// Runs before the e-mail check and the save: a user without a name is named after the
		/// first and last name, so that lists of users (such as "Assigned To (List)") can show it.
		/// </summary>
		public void BeforeSave()
		{
			object name = userControlEditStringName.Value;
			// A name that is null, DBNull or only spaces counts as missing; any other name is kept
			// as typed and is never replaced.
			if (name != null && name != System.DBNull.Value && name.ToString().Trim().Length > 0) return;
			// For example, first "Ann" and empty last gives "Ann " and then "Ann" after Trim.
			string full = (text(userControlEditStringFirstName.Value) + " " + text(userControlEditStringLastName.Value)).Trim();
			// When both parts are empty, full is "" and Name stays empty.
			if (full.Length > 0) userControlEditStringName.Value = full;
		}

		/// <summary>
		/// Runs after every tab has been saved: the password typed is not kept on the screen.
		/// </summary>
		public void AfterSave()
		{
			userControlEditStringPassword.RefreshValue();
		}

		private static string text(object value)
		{
			// Null and DBNull both become an empty string, so the concatenation in BeforeSave
			// never calls ToString on a missing value.
			return value == null || value == System.DBNull.Value ? string.Empty : value.ToString().Trim();
		}
	}
}
