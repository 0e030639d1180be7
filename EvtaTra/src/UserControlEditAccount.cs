/*
 * Builds an account edit screen of three stacked group boxes: identification (name),
 * update-by-e-mail settings (from address and subject password), and a multi-line description.
 * Each box stretches horizontally and sits 8 pixels below the previous one, at y=8, 66 and 150, so
 * the 252-pixel control holds all three.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits the account: its name, description and the settings of updates by e-mail.
	/// </summary>
	public class UserControlEditAccount : UserControlScreenEdit
	{
		private GroupBox gbAccountIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private GroupBox gbUpdateByEmail;
		private UserControlEditString userControlEditStringUpdateByEmailFromAddress;
		private Label labelUpdateByEmailFromAddress;
		/// <summary>
		/// The only editor on this screen that is created with PasswordValue set to true.
		/// </summary>
		private UserControlEditString userControlEditStringUpdateByEmailSubjectPassword;
		private Label labelUpdateByEmailSubjectPassword;
		private GroupBox gbDescription;
		/// <summary>
		/// At 64 pixels it is taller than the single-line editors, so its group box is 94 pixels
		/// high.
		/// </summary>
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlEditAccount()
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
			this.gbAccountIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.gbUpdateByEmail = new GroupBox();
			this.userControlEditStringUpdateByEmailFromAddress = new UserControlEditString();
			this.labelUpdateByEmailFromAddress = new Label();
			this.userControlEditStringUpdateByEmailSubjectPassword = new UserControlEditString();
			this.labelUpdateByEmailSubjectPassword = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbAccountIdentifications.SuspendLayout();
			this.gbUpdateByEmail.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbAccountIdentifications
			// 
			this.gbAccountIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbAccountIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbAccountIdentifications.Controls.Add(this.labelName);
			this.gbAccountIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbAccountIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbAccountIdentifications.Location = new Point(8, 8);
			this.gbAccountIdentifications.Name = "gbAccountIdentifications";
			this.gbAccountIdentifications.Size = new Size(584, 50);
			this.gbAccountIdentifications.TabIndex = 0;
			this.gbAccountIdentifications.TabStop = false;
			this.gbAccountIdentifications.Text = "Account";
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
			this.userControlEditStringName.Size = new Size(428, 20);
			this.userControlEditStringName.TabIndex = 1;
			// 
			// gbUpdateByEmail
			// 
			this.gbUpdateByEmail.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbUpdateByEmail.BackColor = SystemColors.ControlLightLight;
			this.gbUpdateByEmail.Controls.Add(this.labelUpdateByEmailFromAddress);
			this.gbUpdateByEmail.Controls.Add(this.userControlEditStringUpdateByEmailFromAddress);
			this.gbUpdateByEmail.Controls.Add(this.labelUpdateByEmailSubjectPassword);
			this.gbUpdateByEmail.Controls.Add(this.userControlEditStringUpdateByEmailSubjectPassword);
			this.gbUpdateByEmail.ForeColor = SystemColors.ActiveCaption;
			this.gbUpdateByEmail.Location = new Point(8, 66);
			this.gbUpdateByEmail.Name = "gbUpdateByEmail";
			this.gbUpdateByEmail.Size = new Size(584, 76);
			this.gbUpdateByEmail.TabIndex = 1;
			this.gbUpdateByEmail.TabStop = false;
			this.gbUpdateByEmail.Text = "Update by E-mail";
			// 
			// labelUpdateByEmailFromAddress
			// 
			this.labelUpdateByEmailFromAddress.ForeColor = SystemColors.ControlText;
			this.labelUpdateByEmailFromAddress.Location = new Point(8, 20);
			this.labelUpdateByEmailFromAddress.Name = "labelUpdateByEmailFromAddress";
			this.labelUpdateByEmailFromAddress.Size = new Size(136, 20);
			this.labelUpdateByEmailFromAddress.TabIndex = 0;
			this.labelUpdateByEmailFromAddress.Text = "Update by Email From Address";
			this.labelUpdateByEmailFromAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringUpdateByEmailFromAddress
			// 
			this.userControlEditStringUpdateByEmailFromAddress.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringUpdateByEmailFromAddress.FieldName = "Update by Email From Address";
			this.userControlEditStringUpdateByEmailFromAddress.ForeColor = SystemColors.ControlText;
			this.userControlEditStringUpdateByEmailFromAddress.Location = new Point(148, 20);
			this.userControlEditStringUpdateByEmailFromAddress.Name = "userControlEditStringUpdateByEmailFromAddress";
			this.userControlEditStringUpdateByEmailFromAddress.Size = new Size(428, 20);
			this.userControlEditStringUpdateByEmailFromAddress.TabIndex = 1;
			// 
			// labelUpdateByEmailSubjectPassword
			// 
			this.labelUpdateByEmailSubjectPassword.ForeColor = SystemColors.ControlText;
			this.labelUpdateByEmailSubjectPassword.Location = new Point(8, 46);
			this.labelUpdateByEmailSubjectPassword.Name = "labelUpdateByEmailSubjectPassword";
			this.labelUpdateByEmailSubjectPassword.Size = new Size(136, 20);
			this.labelUpdateByEmailSubjectPassword.TabIndex = 2;
			this.labelUpdateByEmailSubjectPassword.Text = "Update by Email Subject Password";
			this.labelUpdateByEmailSubjectPassword.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringUpdateByEmailSubjectPassword
			// 
			this.userControlEditStringUpdateByEmailSubjectPassword.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringUpdateByEmailSubjectPassword.FieldName = "Update by Email Subject Password";
			this.userControlEditStringUpdateByEmailSubjectPassword.ForeColor = SystemColors.ControlText;
			this.userControlEditStringUpdateByEmailSubjectPassword.Location = new Point(148, 46);
			this.userControlEditStringUpdateByEmailSubjectPassword.Name = "userControlEditStringUpdateByEmailSubjectPassword";
			this.userControlEditStringUpdateByEmailSubjectPassword.PasswordValue = true;
			this.userControlEditStringUpdateByEmailSubjectPassword.Size = new Size(428, 20);
			this.userControlEditStringUpdateByEmailSubjectPassword.TabIndex = 3;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 150);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new Size(584, 94);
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
			this.userControlEditTextDescription.Size = new Size(428, 64);
			this.userControlEditTextDescription.TabIndex = 1;
			// 
			// UserControlEditAccount
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbAccountIdentifications);
			this.Controls.Add(this.gbUpdateByEmail);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditAccount";
			this.Size = new Size(600, 252);
			this.gbAccountIdentifications.ResumeLayout(false);
			this.gbUpdateByEmail.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
