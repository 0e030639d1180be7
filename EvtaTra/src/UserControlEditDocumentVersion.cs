/*
 * Lays out a document version screen as three stacked group boxes for identification, comments and
 * change history, in a 600 by 382 scrolling panel whose boxes stretch horizontally. Name, comments
 * and contents use UserControlEditString, UserControlEditText and UserControlEditFile. Version,
 * file type and the created and modified fields use UserControlEditLabel. The constructor builds
 * and places all children through InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a version of a document: its name, file and comments.
	/// </summary>
	public class UserControlEditDocumentVersion : UserControlScreenEdit
	{
		private GroupBox gbDocumentVersionIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelVersion;
		private Label labelVersion;
		private UserControlEditLabel userControlEditLabelFileType;
		private Label labelFileType;
		private UserControlEditFile userControlEditFileContents;
		private Label labelContents;
		private GroupBox gbComments;
		private UserControlEditText userControlEditTextComments;
		private Label labelComments;
		private GroupBox gbChanges;
		/// <summary>
		/// The four change-history pairs sit in gbChanges at rows 20, 46, 72 and 98, the same
		/// 26-pixel spacing used by the other groups.
		/// </summary>
		private UserControlEditLabel userControlEditLabelCreatedBy;
		private Label labelCreatedBy;
		private UserControlEditLabel userControlEditLabelCreatedDate;
		private Label labelCreatedDate;
		private UserControlEditLabel userControlEditLabelModifiedBy;
		private Label labelModifiedBy;
		private UserControlEditLabel userControlEditLabelModifiedDate;
		private Label labelModifiedDate;
		private System.ComponentModel.Container components = null;

		public UserControlEditDocumentVersion()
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
				// InitializeComponent never assigns components, so this check is what keeps
				// disposal from throwing.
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
			this.gbDocumentVersionIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditLabelVersion = new UserControlEditLabel();
			this.labelVersion = new Label();
			this.userControlEditLabelFileType = new UserControlEditLabel();
			this.labelFileType = new Label();
			this.userControlEditFileContents = new UserControlEditFile();
			this.labelContents = new Label();
			this.gbComments = new GroupBox();
			this.userControlEditTextComments = new UserControlEditText();
			this.labelComments = new Label();
			this.gbChanges = new GroupBox();
			this.userControlEditLabelCreatedBy = new UserControlEditLabel();
			this.labelCreatedBy = new Label();
			this.userControlEditLabelCreatedDate = new UserControlEditLabel();
			this.labelCreatedDate = new Label();
			this.userControlEditLabelModifiedBy = new UserControlEditLabel();
			this.labelModifiedBy = new Label();
			this.userControlEditLabelModifiedDate = new UserControlEditLabel();
			this.labelModifiedDate = new Label();
			this.gbDocumentVersionIdentifications.SuspendLayout();
			this.gbComments.SuspendLayout();
			this.gbChanges.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbDocumentVersionIdentifications
			// 
			this.gbDocumentVersionIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDocumentVersionIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelName);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelVersion);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditLabelVersion);
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelFileType);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditLabelFileType);
			this.gbDocumentVersionIdentifications.Controls.Add(this.labelContents);
			this.gbDocumentVersionIdentifications.Controls.Add(this.userControlEditFileContents);
			this.gbDocumentVersionIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbDocumentVersionIdentifications.Location = new Point(8, 8);
			this.gbDocumentVersionIdentifications.Name = "gbDocumentVersionIdentifications";
			this.gbDocumentVersionIdentifications.Size = new Size(584, 128);
			this.gbDocumentVersionIdentifications.TabIndex = 0;
			this.gbDocumentVersionIdentifications.TabStop = false;
			this.gbDocumentVersionIdentifications.Text = "Document Version";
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
			// labelVersion
			// 
			this.labelVersion.ForeColor = SystemColors.ControlText;
			this.labelVersion.Location = new Point(8, 46);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new Size(136, 20);
			this.labelVersion.TabIndex = 2;
			this.labelVersion.Text = "Version";
			this.labelVersion.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelVersion
			// 
			this.userControlEditLabelVersion.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelVersion.FieldName = "Version";
			this.userControlEditLabelVersion.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelVersion.Location = new Point(148, 46);
			this.userControlEditLabelVersion.Name = "userControlEditLabelVersion";
			this.userControlEditLabelVersion.Size = new Size(428, 20);
			this.userControlEditLabelVersion.TabIndex = 3;
			// 
			// labelFileType
			// 
			this.labelFileType.ForeColor = SystemColors.ControlText;
			this.labelFileType.Location = new Point(8, 72);
			this.labelFileType.Name = "labelFileType";
			this.labelFileType.Size = new Size(136, 20);
			this.labelFileType.TabIndex = 4;
			this.labelFileType.Text = "File Type";
			this.labelFileType.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelFileType
			// 
			this.userControlEditLabelFileType.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelFileType.FieldName = "File Type";
			this.userControlEditLabelFileType.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelFileType.Location = new Point(148, 72);
			this.userControlEditLabelFileType.Name = "userControlEditLabelFileType";
			this.userControlEditLabelFileType.Size = new Size(428, 20);
			this.userControlEditLabelFileType.TabIndex = 5;
			// 
			// labelContents
			// 
			this.labelContents.ForeColor = SystemColors.ControlText;
			this.labelContents.Location = new Point(8, 98);
			this.labelContents.Name = "labelContents";
			this.labelContents.Size = new Size(136, 20);
			this.labelContents.TabIndex = 6;
			this.labelContents.Text = "Contents";
			this.labelContents.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditFileContents
			// 
			this.userControlEditFileContents.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditFileContents.FieldName = "Contents";
			this.userControlEditFileContents.ForeColor = SystemColors.ControlText;
			this.userControlEditFileContents.Location = new Point(148, 98);
			this.userControlEditFileContents.Name = "userControlEditFileContents";
			this.userControlEditFileContents.Size = new Size(428, 20);
			this.userControlEditFileContents.TabIndex = 7;
			// 
			// gbComments
			// 
			this.gbComments.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbComments.BackColor = SystemColors.ControlLightLight;
			this.gbComments.Controls.Add(this.labelComments);
			this.gbComments.Controls.Add(this.userControlEditTextComments);
			this.gbComments.ForeColor = SystemColors.ActiveCaption;
			this.gbComments.Location = new Point(8, 144);
			this.gbComments.Name = "gbComments";
			this.gbComments.Size = new Size(584, 94);
			this.gbComments.TabIndex = 1;
			this.gbComments.TabStop = false;
			this.gbComments.Text = "Comments";
			// 
			// labelComments
			// 
			this.labelComments.ForeColor = SystemColors.ControlText;
			this.labelComments.Location = new Point(8, 20);
			this.labelComments.Name = "labelComments";
			this.labelComments.Size = new Size(136, 20);
			this.labelComments.TabIndex = 0;
			this.labelComments.Text = "Comments";
			this.labelComments.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextComments
			// 
			this.userControlEditTextComments.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditTextComments.FieldName = "Comments";
			this.userControlEditTextComments.ForeColor = SystemColors.ControlText;
			this.userControlEditTextComments.Location = new Point(148, 20);
			this.userControlEditTextComments.Name = "userControlEditTextComments";
			this.userControlEditTextComments.Size = new Size(428, 64);
			this.userControlEditTextComments.TabIndex = 1;
			// 
			// gbChanges
			// 
			this.gbChanges.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbChanges.BackColor = SystemColors.ControlLightLight;
			this.gbChanges.Controls.Add(this.labelCreatedBy);
			this.gbChanges.Controls.Add(this.userControlEditLabelCreatedBy);
			this.gbChanges.Controls.Add(this.labelCreatedDate);
			this.gbChanges.Controls.Add(this.userControlEditLabelCreatedDate);
			this.gbChanges.Controls.Add(this.labelModifiedBy);
			this.gbChanges.Controls.Add(this.userControlEditLabelModifiedBy);
			this.gbChanges.Controls.Add(this.labelModifiedDate);
			this.gbChanges.Controls.Add(this.userControlEditLabelModifiedDate);
			this.gbChanges.ForeColor = SystemColors.ActiveCaption;
			this.gbChanges.Location = new Point(8, 246);
			this.gbChanges.Name = "gbChanges";
			this.gbChanges.Size = new Size(584, 128);
			this.gbChanges.TabIndex = 2;
			this.gbChanges.TabStop = false;
			this.gbChanges.Text = "Changes";
			// 
			// labelCreatedBy
			// 
			this.labelCreatedBy.ForeColor = SystemColors.ControlText;
			this.labelCreatedBy.Location = new Point(8, 20);
			this.labelCreatedBy.Name = "labelCreatedBy";
			this.labelCreatedBy.Size = new Size(136, 20);
			this.labelCreatedBy.TabIndex = 0;
			this.labelCreatedBy.Text = "Created By";
			this.labelCreatedBy.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelCreatedBy
			// 
			this.userControlEditLabelCreatedBy.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelCreatedBy.FieldName = "Created By";
			this.userControlEditLabelCreatedBy.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelCreatedBy.Location = new Point(148, 20);
			this.userControlEditLabelCreatedBy.Name = "userControlEditLabelCreatedBy";
			this.userControlEditLabelCreatedBy.Size = new Size(428, 20);
			this.userControlEditLabelCreatedBy.TabIndex = 1;
			// 
			// labelCreatedDate
			// 
			this.labelCreatedDate.ForeColor = SystemColors.ControlText;
			this.labelCreatedDate.Location = new Point(8, 46);
			this.labelCreatedDate.Name = "labelCreatedDate";
			this.labelCreatedDate.Size = new Size(136, 20);
			this.labelCreatedDate.TabIndex = 2;
			this.labelCreatedDate.Text = "Created Date";
			this.labelCreatedDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelCreatedDate
			// 
			this.userControlEditLabelCreatedDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelCreatedDate.FieldName = "Created Date";
			this.userControlEditLabelCreatedDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelCreatedDate.Location = new Point(148, 46);
			this.userControlEditLabelCreatedDate.Name = "userControlEditLabelCreatedDate";
			this.userControlEditLabelCreatedDate.Size = new Size(428, 20);
			this.userControlEditLabelCreatedDate.TabIndex = 3;
			// 
			// labelModifiedBy
			// 
			this.labelModifiedBy.ForeColor = SystemColors.ControlText;
			this.labelModifiedBy.Location = new Point(8, 72);
			this.labelModifiedBy.Name = "labelModifiedBy";
			this.labelModifiedBy.Size = new Size(136, 20);
			this.labelModifiedBy.TabIndex = 4;
			this.labelModifiedBy.Text = "Modified By";
			this.labelModifiedBy.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedBy
			// 
			this.userControlEditLabelModifiedBy.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelModifiedBy.FieldName = "Modified By";
			this.userControlEditLabelModifiedBy.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelModifiedBy.Location = new Point(148, 72);
			this.userControlEditLabelModifiedBy.Name = "userControlEditLabelModifiedBy";
			this.userControlEditLabelModifiedBy.Size = new Size(428, 20);
			this.userControlEditLabelModifiedBy.TabIndex = 5;
			// 
			// labelModifiedDate
			// 
			this.labelModifiedDate.ForeColor = SystemColors.ControlText;
			this.labelModifiedDate.Location = new Point(8, 98);
			this.labelModifiedDate.Name = "labelModifiedDate";
			this.labelModifiedDate.Size = new Size(136, 20);
			this.labelModifiedDate.TabIndex = 6;
			this.labelModifiedDate.Text = "Modified Date";
			this.labelModifiedDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelModifiedDate
			// 
			this.userControlEditLabelModifiedDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelModifiedDate.FieldName = "Modified Date";
			this.userControlEditLabelModifiedDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelModifiedDate.Location = new Point(148, 98);
			this.userControlEditLabelModifiedDate.Name = "userControlEditLabelModifiedDate";
			this.userControlEditLabelModifiedDate.Size = new Size(428, 20);
			this.userControlEditLabelModifiedDate.TabIndex = 7;
			// 
			// UserControlEditDocumentVersion
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbDocumentVersionIdentifications);
			this.Controls.Add(this.gbComments);
			this.Controls.Add(this.gbChanges);
			this.Name = "UserControlEditDocumentVersion";
			this.Size = new Size(600, 382);
			this.gbDocumentVersionIdentifications.ResumeLayout(false);
			this.gbComments.ResumeLayout(false);
			this.gbChanges.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
