/*
 * Builds a fixed panel for a contact: a group box holding six rows, each a caption Label beside a
 * UserControlEditLabel whose FieldName matches the caption text. All layout is set once by the
 * constructor, and no value is assigned to the fields in this class.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a contact's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsContact : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Sized 584x180 to fit six 20-pixel rows spaced 26 pixels apart from y=20, so the last row
		/// ends at 170.
		/// </summary>
		private GroupBox gbContactDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelEMail;
		private Label labelEMail;
		private UserControlEditLabel userControlEditLabelBusinessPhone;
		private Label labelBusinessPhone;
		private UserControlEditLabel userControlEditLabelMobilePhone;
		private Label labelMobilePhone;
		private UserControlEditLabel userControlEditLabelWebAddress;
		private Label labelWebAddress;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because every control field stays null until it
		/// does.
		/// </summary>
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
			// Runs even when disposing is false; the base Control releases the group box and its
			// children through the Controls collection.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbContactDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelEMail = new UserControlEditLabel();
			this.labelEMail = new Label();
			this.userControlEditLabelBusinessPhone = new UserControlEditLabel();
			this.labelBusinessPhone = new Label();
			this.userControlEditLabelMobilePhone = new UserControlEditLabel();
			this.labelMobilePhone = new Label();
			this.userControlEditLabelWebAddress = new UserControlEditLabel();
			this.labelWebAddress = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbContactDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbContactDetails
			// 
			this.gbContactDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbContactDetails.BackColor = SystemColors.ControlLightLight;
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
			this.gbContactDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbContactDetails.Location = new Point(8, 8);
			this.gbContactDetails.Name = "gbContactDetails";
			this.gbContactDetails.Size = new Size(584, 180);
			this.gbContactDetails.TabIndex = 0;
			this.gbContactDetails.TabStop = false;
			this.gbContactDetails.Text = "Contact";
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
			// userControlEditLabelName
			// 
			this.userControlEditLabelName.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelName.FieldName = "Name";
			this.userControlEditLabelName.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelName.Location = new Point(148, 20);
			this.userControlEditLabelName.Name = "userControlEditLabelName";
			this.userControlEditLabelName.Size = new Size(428, 20);
			this.userControlEditLabelName.TabIndex = 1;
			// 
			// labelEMail
			// 
			this.labelEMail.ForeColor = SystemColors.ControlText;
			this.labelEMail.Location = new Point(8, 46);
			this.labelEMail.Name = "labelEMail";
			this.labelEMail.Size = new Size(136, 20);
			this.labelEMail.TabIndex = 2;
			this.labelEMail.Text = "E-mail";
			this.labelEMail.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelEMail
			// 
			this.userControlEditLabelEMail.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelEMail.FieldName = "E-mail";
			this.userControlEditLabelEMail.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelEMail.Location = new Point(148, 46);
			this.userControlEditLabelEMail.Name = "userControlEditLabelEMail";
			this.userControlEditLabelEMail.Size = new Size(428, 20);
			this.userControlEditLabelEMail.TabIndex = 3;
			// 
			// labelBusinessPhone
			// 
			this.labelBusinessPhone.ForeColor = SystemColors.ControlText;
			this.labelBusinessPhone.Location = new Point(8, 72);
			this.labelBusinessPhone.Name = "labelBusinessPhone";
			this.labelBusinessPhone.Size = new Size(136, 20);
			this.labelBusinessPhone.TabIndex = 4;
			this.labelBusinessPhone.Text = "Business Phone";
			this.labelBusinessPhone.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelBusinessPhone
			// 
			this.userControlEditLabelBusinessPhone.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelBusinessPhone.FieldName = "Business Phone";
			this.userControlEditLabelBusinessPhone.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelBusinessPhone.Location = new Point(148, 72);
			this.userControlEditLabelBusinessPhone.Name = "userControlEditLabelBusinessPhone";
			this.userControlEditLabelBusinessPhone.Size = new Size(428, 20);
			this.userControlEditLabelBusinessPhone.TabIndex = 5;
			// 
			// labelMobilePhone
			// 
			this.labelMobilePhone.ForeColor = SystemColors.ControlText;
			this.labelMobilePhone.Location = new Point(8, 98);
			this.labelMobilePhone.Name = "labelMobilePhone";
			this.labelMobilePhone.Size = new Size(136, 20);
			this.labelMobilePhone.TabIndex = 6;
			this.labelMobilePhone.Text = "Mobile Phone";
			this.labelMobilePhone.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelMobilePhone
			// 
			this.userControlEditLabelMobilePhone.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelMobilePhone.FieldName = "Mobile Phone";
			this.userControlEditLabelMobilePhone.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelMobilePhone.Location = new Point(148, 98);
			this.userControlEditLabelMobilePhone.Name = "userControlEditLabelMobilePhone";
			this.userControlEditLabelMobilePhone.Size = new Size(428, 20);
			this.userControlEditLabelMobilePhone.TabIndex = 7;
			// 
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = SystemColors.ControlText;
			this.labelWebAddress.Location = new Point(8, 124);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new Size(136, 20);
			this.labelWebAddress.TabIndex = 8;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelWebAddress
			// 
			this.userControlEditLabelWebAddress.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelWebAddress.FieldName = "Web Address";
			this.userControlEditLabelWebAddress.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelWebAddress.Location = new Point(148, 124);
			this.userControlEditLabelWebAddress.Name = "userControlEditLabelWebAddress";
			this.userControlEditLabelWebAddress.Size = new Size(428, 20);
			this.userControlEditLabelWebAddress.TabIndex = 9;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 150);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 10;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new Point(148, 150);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 11;
			// 
			// UserControlDetailsContact
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbContactDetails);
			this.Name = "UserControlDetailsContact";
			this.Size = new Size(600, 196);
			this.gbContactDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
