/*
 * Builds a fixed panel for a document: a group box of six rows, each a caption Label beside a
 * UserControlEditLabel whose FieldName repeats the caption text. The constructor sets the whole
 * layout once, and no value is filled into the rows by this class.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a document's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsDocument : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// At 584x180 it holds six 20-pixel rows starting at y=20 and stepping by 26, so the last
		/// row ends at 170.
		/// </summary>
		private GroupBox gbDocumentDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelFileType;
		private Label labelFileType;
		private UserControlEditLabel userControlEditLabelVersion;
		private Label labelVersion;
		private UserControlEditLabel userControlEditLabelModifiedBy;
		private Label labelModifiedBy;
		private UserControlEditLabel userControlEditLabelModifiedDate;
		private Label labelModifiedDate;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run before any field is used, since each control field is null
		/// until then.
		/// </summary>
		public UserControlDetailsDocument()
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
			// Called whatever disposing holds; the base Control disposes the group box and its
			// child rows through the Controls collection.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbDocumentDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelFileType = new UserControlEditLabel();
			this.labelFileType = new Label();
			this.userControlEditLabelVersion = new UserControlEditLabel();
			this.labelVersion = new Label();
			this.userControlEditLabelModifiedBy = new UserControlEditLabel();
			this.labelModifiedBy = new Label();
			this.userControlEditLabelModifiedDate = new UserControlEditLabel();
			this.labelModifiedDate = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbDocumentDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDocumentDetails
			// 
			this.gbDocumentDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDocumentDetails.BackColor = SystemColors.ControlLightLight;
			this.gbDocumentDetails.Controls.Add(this.labelName);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelName);
			this.gbDocumentDetails.Controls.Add(this.labelFileType);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelFileType);
			this.gbDocumentDetails.Controls.Add(this.labelVersion);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelVersion);
			this.gbDocumentDetails.Controls.Add(this.labelModifiedBy);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelModifiedBy);
			this.gbDocumentDetails.Controls.Add(this.labelModifiedDate);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelModifiedDate);
			this.gbDocumentDetails.Controls.Add(this.labelDescription);
			this.gbDocumentDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbDocumentDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbDocumentDetails.Location = new Point(8, 8);
			this.gbDocumentDetails.Name = "gbDocumentDetails";
			this.gbDocumentDetails.Size = new Size(584, 180);
			this.gbDocumentDetails.TabIndex = 0;
			this.gbDocumentDetails.TabStop = false;
			this.gbDocumentDetails.Text = "Document";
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
			// labelFileType
			// 
			this.labelFileType.ForeColor = SystemColors.ControlText;
			this.labelFileType.Location = new Point(8, 46);
			this.labelFileType.Name = "labelFileType";
			this.labelFileType.Size = new Size(136, 20);
			this.labelFileType.TabIndex = 2;
			this.labelFileType.Text = "File Type";
			this.labelFileType.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelFileType
			// 
			this.userControlEditLabelFileType.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelFileType.FieldName = "File Type";
			this.userControlEditLabelFileType.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelFileType.Location = new Point(148, 46);
			this.userControlEditLabelFileType.Name = "userControlEditLabelFileType";
			this.userControlEditLabelFileType.Size = new Size(428, 20);
			this.userControlEditLabelFileType.TabIndex = 3;
			// 
			// labelVersion
			// 
			this.labelVersion.ForeColor = SystemColors.ControlText;
			this.labelVersion.Location = new Point(8, 72);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new Size(136, 20);
			this.labelVersion.TabIndex = 4;
			this.labelVersion.Text = "Version";
			this.labelVersion.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelVersion
			// 
			this.userControlEditLabelVersion.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelVersion.FieldName = "Version";
			this.userControlEditLabelVersion.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelVersion.Location = new Point(148, 72);
			this.userControlEditLabelVersion.Name = "userControlEditLabelVersion";
			this.userControlEditLabelVersion.Size = new Size(428, 20);
			this.userControlEditLabelVersion.TabIndex = 5;
			// 
			// labelModifiedBy
			// 
			this.labelModifiedBy.ForeColor = SystemColors.ControlText;
			this.labelModifiedBy.Location = new Point(8, 98);
			this.labelModifiedBy.Name = "labelModifiedBy";
			this.labelModifiedBy.Size = new Size(136, 20);
			this.labelModifiedBy.TabIndex = 6;
			this.labelModifiedBy.Text = "Modified By";
			this.labelModifiedBy.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedBy
			// 
			this.userControlEditLabelModifiedBy.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelModifiedBy.FieldName = "Modified By";
			this.userControlEditLabelModifiedBy.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelModifiedBy.Location = new Point(148, 98);
			this.userControlEditLabelModifiedBy.Name = "userControlEditLabelModifiedBy";
			this.userControlEditLabelModifiedBy.Size = new Size(428, 20);
			this.userControlEditLabelModifiedBy.TabIndex = 7;
			// 
			// labelModifiedDate
			// 
			this.labelModifiedDate.ForeColor = SystemColors.ControlText;
			this.labelModifiedDate.Location = new Point(8, 124);
			this.labelModifiedDate.Name = "labelModifiedDate";
			this.labelModifiedDate.Size = new Size(136, 20);
			this.labelModifiedDate.TabIndex = 8;
			this.labelModifiedDate.Text = "Modified Date";
			this.labelModifiedDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedDate
			// 
			this.userControlEditLabelModifiedDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelModifiedDate.FieldName = "Modified Date";
			this.userControlEditLabelModifiedDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelModifiedDate.Location = new Point(148, 124);
			this.userControlEditLabelModifiedDate.Name = "userControlEditLabelModifiedDate";
			this.userControlEditLabelModifiedDate.Size = new Size(428, 20);
			this.userControlEditLabelModifiedDate.TabIndex = 9;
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
			// UserControlDetailsDocument
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbDocumentDetails);
			this.Name = "UserControlDetailsDocument";
			this.Size = new Size(600, 196);
			this.gbDocumentDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
