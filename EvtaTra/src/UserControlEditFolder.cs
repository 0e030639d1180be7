/*
 * Builds a scrollable folder editor: a "Folder" group box pairs Name and Type labels with string
 * editors, and a "Description" group box holds one text editor, all laid out when the constructor
 * runs InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a folder: name, type and description.
	/// </summary>
	public class UserControlEditFolder : UserControlScreenEdit
	{
		/// <summary>
		/// Rows start at y 20 and step by 26, so the Type row ends at 66 and the box is 76 tall.
		/// </summary>
		private GroupBox gbFolderIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditString userControlEditStringType;
		private Label labelType;
		/// <summary>
		/// Placed at y 92, eight pixels below the box above; the control's height of 194 is 92 + 94
		/// + 8.
		/// </summary>
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlEditFolder()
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
			this.gbFolderIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditStringType = new UserControlEditString();
			this.labelType = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbFolderIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbFolderIdentifications
			// 
			this.gbFolderIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbFolderIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbFolderIdentifications.Controls.Add(this.labelName);
			this.gbFolderIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbFolderIdentifications.Controls.Add(this.labelType);
			this.gbFolderIdentifications.Controls.Add(this.userControlEditStringType);
			this.gbFolderIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbFolderIdentifications.Location = new Point(8, 8);
			this.gbFolderIdentifications.Name = "gbFolderIdentifications";
			this.gbFolderIdentifications.Size = new Size(584, 76);
			this.gbFolderIdentifications.TabIndex = 0;
			this.gbFolderIdentifications.TabStop = false;
			this.gbFolderIdentifications.Text = "Folder";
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
			// userControlEditStringType
			// 
			this.userControlEditStringType.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringType.FieldName = "Type";
			this.userControlEditStringType.ForeColor = SystemColors.ControlText;
			this.userControlEditStringType.Location = new Point(148, 46);
			this.userControlEditStringType.Name = "userControlEditStringType";
			this.userControlEditStringType.Size = new Size(428, 20);
			this.userControlEditStringType.TabIndex = 3;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 92);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new Size(584, 94);
			this.gbDescription.TabIndex = 1;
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
			// UserControlEditFolder
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbFolderIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditFolder";
			this.Size = new Size(600, 194);
			this.gbFolderIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
