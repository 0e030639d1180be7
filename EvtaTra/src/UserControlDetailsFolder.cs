/*
 * Lays out a fixed grid of three rows inside one group box. Each row pairs a caption label on the
 * left with a UserControlEditLabel on the right whose FieldName matches the caption. The
 * constructor builds everything once through InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a folder's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsFolder : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The group box height of 102 fits three 20-pixel rows spaced 26 apart from y 20: the last
		/// row starts at 72, plus 20 for the row and a 10-pixel bottom margin.
		/// </summary>
		private GroupBox gbFolderDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelType;
		private Label labelType;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsFolder()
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
			this.gbFolderDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelType = new UserControlEditLabel();
			this.labelType = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbFolderDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbFolderDetails
			// 
			this.gbFolderDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbFolderDetails.BackColor = SystemColors.ControlLightLight;
			this.gbFolderDetails.Controls.Add(this.labelName);
			this.gbFolderDetails.Controls.Add(this.userControlEditLabelName);
			this.gbFolderDetails.Controls.Add(this.labelType);
			this.gbFolderDetails.Controls.Add(this.userControlEditLabelType);
			this.gbFolderDetails.Controls.Add(this.labelDescription);
			this.gbFolderDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbFolderDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbFolderDetails.Location = new Point(8, 8);
			this.gbFolderDetails.Name = "gbFolderDetails";
			this.gbFolderDetails.Size = new Size(584, 102);
			this.gbFolderDetails.TabIndex = 0;
			this.gbFolderDetails.TabStop = false;
			this.gbFolderDetails.Text = "Folder";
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
			// labelType
			// 
			this.labelType.ForeColor = SystemColors.ControlText;
			this.labelType.Location = new Point(8, 46);
			this.labelType.Name = "labelType";
			this.labelType.Size = new Size(136, 20);
			this.labelType.TabIndex = 2;
			this.labelType.Text = "Type";
			this.labelType.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelType
			// 
			this.userControlEditLabelType.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelType.FieldName = "Type";
			this.userControlEditLabelType.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelType.Location = new Point(148, 46);
			this.userControlEditLabelType.Name = "userControlEditLabelType";
			this.userControlEditLabelType.Size = new Size(428, 20);
			this.userControlEditLabelType.TabIndex = 3;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 72);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 4;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new Point(148, 72);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 5;
			// 
			// UserControlDetailsFolder
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbFolderDetails);
			this.Name = "UserControlDetailsFolder";
			this.Size = new Size(600, 118);
			this.gbFolderDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
