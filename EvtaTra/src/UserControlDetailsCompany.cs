/*
 * Lays out five label pairs in a group box. Each UserControlEditLabel names the entity field it
 * shows through FieldName: Name, E-mail, Web Address, Business Phone and Description. Rows sit 26
 * pixels apart starting at y 20, and the group box and value controls stretch with the control's
 * width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a company's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsCompany : System.Windows.Forms.UserControl
	{
		private GroupBox gbCompanyDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelEMail;
		private Label labelEMail;
		private UserControlEditLabel userControlEditLabelWebAddress;
		private Label labelWebAddress;
		private UserControlEditLabel userControlEditLabelBusinessPhone;
		private Label labelBusinessPhone;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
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
			// The container's components are released only on explicit disposal. Base.Dispose then
			// disposes the child controls as well.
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
			this.gbCompanyDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelEMail = new UserControlEditLabel();
			this.labelEMail = new Label();
			this.userControlEditLabelWebAddress = new UserControlEditLabel();
			this.labelWebAddress = new Label();
			this.userControlEditLabelBusinessPhone = new UserControlEditLabel();
			this.labelBusinessPhone = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbCompanyDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbCompanyDetails
			// 
			this.gbCompanyDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbCompanyDetails.BackColor = SystemColors.ControlLightLight;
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
			this.gbCompanyDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbCompanyDetails.Location = new Point(8, 8);
			this.gbCompanyDetails.Name = "gbCompanyDetails";
			this.gbCompanyDetails.Size = new Size(584, 154);
			this.gbCompanyDetails.TabIndex = 0;
			this.gbCompanyDetails.TabStop = false;
			this.gbCompanyDetails.Text = "Company";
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
			// labelWebAddress
			// 
			this.labelWebAddress.ForeColor = SystemColors.ControlText;
			this.labelWebAddress.Location = new Point(8, 72);
			this.labelWebAddress.Name = "labelWebAddress";
			this.labelWebAddress.Size = new Size(136, 20);
			this.labelWebAddress.TabIndex = 4;
			this.labelWebAddress.Text = "Web Address";
			this.labelWebAddress.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelWebAddress
			// 
			this.userControlEditLabelWebAddress.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelWebAddress.FieldName = "Web Address";
			this.userControlEditLabelWebAddress.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelWebAddress.Location = new Point(148, 72);
			this.userControlEditLabelWebAddress.Name = "userControlEditLabelWebAddress";
			this.userControlEditLabelWebAddress.Size = new Size(428, 20);
			this.userControlEditLabelWebAddress.TabIndex = 5;
			// 
			// labelBusinessPhone
			// 
			this.labelBusinessPhone.ForeColor = SystemColors.ControlText;
			this.labelBusinessPhone.Location = new Point(8, 98);
			this.labelBusinessPhone.Name = "labelBusinessPhone";
			this.labelBusinessPhone.Size = new Size(136, 20);
			this.labelBusinessPhone.TabIndex = 6;
			this.labelBusinessPhone.Text = "Business Phone";
			this.labelBusinessPhone.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelBusinessPhone
			// 
			this.userControlEditLabelBusinessPhone.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelBusinessPhone.FieldName = "Business Phone";
			this.userControlEditLabelBusinessPhone.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelBusinessPhone.Location = new Point(148, 98);
			this.userControlEditLabelBusinessPhone.Name = "userControlEditLabelBusinessPhone";
			this.userControlEditLabelBusinessPhone.Size = new Size(428, 20);
			this.userControlEditLabelBusinessPhone.TabIndex = 7;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 124);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 8;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new Point(148, 124);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 9;
			// 
			// UserControlDetailsCompany
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbCompanyDetails);
			this.Name = "UserControlDetailsCompany";
			this.Size = new Size(600, 170);
			this.gbCompanyDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
