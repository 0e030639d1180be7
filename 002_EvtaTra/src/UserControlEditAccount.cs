namespace EvtaTra
{
	/// <summary>
	/// Edits the account: its name, description and the settings of updates by e-mail.
	/// </summary>
	public class UserControlEditAccount : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbAccountIdentifications;
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.GroupBox gbUpdateByEmail;
		private UserControlEditString userControlEditStringUpdateByEmailFromAddress;
		private System.Windows.Forms.Label labelUpdateByEmailFromAddress;
		private UserControlEditString userControlEditStringUpdateByEmailSubjectPassword;
		private System.Windows.Forms.Label labelUpdateByEmailSubjectPassword;
		private System.Windows.Forms.GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private System.Windows.Forms.Label labelDescription;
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
			this.gbAccountIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new System.Windows.Forms.Label();
			this.gbUpdateByEmail = new System.Windows.Forms.GroupBox();
			this.userControlEditStringUpdateByEmailFromAddress = new UserControlEditString();
			this.labelUpdateByEmailFromAddress = new System.Windows.Forms.Label();
			this.userControlEditStringUpdateByEmailSubjectPassword = new UserControlEditString();
			this.labelUpdateByEmailSubjectPassword = new System.Windows.Forms.Label();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new System.Windows.Forms.Label();
			this.gbAccountIdentifications.SuspendLayout();
			this.gbUpdateByEmail.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbAccountIdentifications
			// 
			this.gbAccountIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbAccountIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbAccountIdentifications.Controls.Add(this.labelName);
			this.gbAccountIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbAccountIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbAccountIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbAccountIdentifications.Name = "gbAccountIdentifications";
			this.gbAccountIdentifications.Size = new System.Drawing.Size(584, 50);
			this.gbAccountIdentifications.TabIndex = 0;
			this.gbAccountIdentifications.TabStop = false;
			this.gbAccountIdentifications.Text = "Account";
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
			// gbUpdateByEmail
			// 
			this.gbUpdateByEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbUpdateByEmail.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbUpdateByEmail.Controls.Add(this.labelUpdateByEmailFromAddress);
			this.gbUpdateByEmail.Controls.Add(this.userControlEditStringUpdateByEmailFromAddress);
			this.gbUpdateByEmail.Controls.Add(this.labelUpdateByEmailSubjectPassword);
			this.gbUpdateByEmail.Controls.Add(this.userControlEditStringUpdateByEmailSubjectPassword);
			this.gbUpdateByEmail.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbUpdateByEmail.Location = new System.Drawing.Point(8, 66);
			this.gbUpdateByEmail.Name = "gbUpdateByEmail";
			this.gbUpdateByEmail.Size = new System.Drawing.Size(584, 76);
			this.gbUpdateByEmail.TabIndex = 1;
			this.gbUpdateByEmail.TabStop = false;
			this.gbUpdateByEmail.Text = "Update by E-mail";
			// 
			// labelUpdateByEmailFromAddress
			// 
			this.labelUpdateByEmailFromAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelUpdateByEmailFromAddress.Location = new System.Drawing.Point(8, 20);
			this.labelUpdateByEmailFromAddress.Name = "labelUpdateByEmailFromAddress";
			this.labelUpdateByEmailFromAddress.Size = new System.Drawing.Size(136, 20);
			this.labelUpdateByEmailFromAddress.TabIndex = 0;
			this.labelUpdateByEmailFromAddress.Text = "Update by Email From Address";
			this.labelUpdateByEmailFromAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringUpdateByEmailFromAddress
			// 
			this.userControlEditStringUpdateByEmailFromAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringUpdateByEmailFromAddress.FieldName = "Update by Email From Address";
			this.userControlEditStringUpdateByEmailFromAddress.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringUpdateByEmailFromAddress.Location = new System.Drawing.Point(148, 20);
			this.userControlEditStringUpdateByEmailFromAddress.Name = "userControlEditStringUpdateByEmailFromAddress";
			this.userControlEditStringUpdateByEmailFromAddress.Size = new System.Drawing.Size(428, 20);
			this.userControlEditStringUpdateByEmailFromAddress.TabIndex = 1;
			// 
			// labelUpdateByEmailSubjectPassword
			// 
			this.labelUpdateByEmailSubjectPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelUpdateByEmailSubjectPassword.Location = new System.Drawing.Point(8, 46);
			this.labelUpdateByEmailSubjectPassword.Name = "labelUpdateByEmailSubjectPassword";
			this.labelUpdateByEmailSubjectPassword.Size = new System.Drawing.Size(136, 20);
			this.labelUpdateByEmailSubjectPassword.TabIndex = 2;
			this.labelUpdateByEmailSubjectPassword.Text = "Update by Email Subject Password";
			this.labelUpdateByEmailSubjectPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringUpdateByEmailSubjectPassword
			// 
			this.userControlEditStringUpdateByEmailSubjectPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringUpdateByEmailSubjectPassword.FieldName = "Update by Email Subject Password";
			this.userControlEditStringUpdateByEmailSubjectPassword.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringUpdateByEmailSubjectPassword.Location = new System.Drawing.Point(148, 46);
			this.userControlEditStringUpdateByEmailSubjectPassword.Name = "userControlEditStringUpdateByEmailSubjectPassword";
			this.userControlEditStringUpdateByEmailSubjectPassword.PasswordValue = true;
			this.userControlEditStringUpdateByEmailSubjectPassword.Size = new System.Drawing.Size(428, 20);
			this.userControlEditStringUpdateByEmailSubjectPassword.TabIndex = 3;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDescription.Location = new System.Drawing.Point(8, 150);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new System.Drawing.Size(584, 94);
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
			this.userControlEditTextDescription.Size = new System.Drawing.Size(428, 64);
			this.userControlEditTextDescription.TabIndex = 1;
			// 
			// UserControlEditAccount
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbAccountIdentifications);
			this.Controls.Add(this.gbUpdateByEmail);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditAccount";
			this.Size = new System.Drawing.Size(600, 252);
			this.gbAccountIdentifications.ResumeLayout(false);
			this.gbUpdateByEmail.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
