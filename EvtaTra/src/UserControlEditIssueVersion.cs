/*
 * Lays out the edit screen for one issue-history entry in three stacked group boxes: the status
 * enum editor, a multi-line comments editor, and label fields for who created and modified the
 * entry and when. Each row pairs a 136-pixel caption at x=8 with a 428-pixel editor at x=148 whose
 * FieldName repeats the caption text. Everything is anchored top, left and right, so it widens
 * with the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits an entry of an issue's status history: status and comments.
	/// </summary>
	public class UserControlEditIssueVersion : UserControlScreenEdit
	{
		private GroupBox gbIssueVersionIdentifications;
		private UserControlEditEnum userControlEditEnumStatus;
		private Label labelStatus;
		private GroupBox gbComments;
		private UserControlEditText userControlEditTextComments;
		private Label labelComments;
		private GroupBox gbChanges;
		private UserControlEditLabel userControlEditLabelCreatedBy;
		private Label labelCreatedBy;
		private UserControlEditLabel userControlEditLabelCreatedDate;
		private Label labelCreatedDate;
		private UserControlEditLabel userControlEditLabelModifiedBy;
		private Label labelModifiedBy;
		private UserControlEditLabel userControlEditLabelModifiedDate;
		private Label labelModifiedDate;
		private System.ComponentModel.Container components = null;

		public UserControlEditIssueVersion()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are released only on an explicit Dispose (disposing true), not from
			// a finalizer; base.Dispose always runs afterwards.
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
			this.gbIssueVersionIdentifications = new GroupBox();
			this.userControlEditEnumStatus = new UserControlEditEnum();
			this.labelStatus = new Label();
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
			this.gbIssueVersionIdentifications.SuspendLayout();
			this.gbComments.SuspendLayout();
			this.gbChanges.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIssueVersionIdentifications
			// 
			this.gbIssueVersionIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbIssueVersionIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbIssueVersionIdentifications.Controls.Add(this.labelStatus);
			this.gbIssueVersionIdentifications.Controls.Add(this.userControlEditEnumStatus);
			this.gbIssueVersionIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbIssueVersionIdentifications.Location = new Point(8, 8);
			this.gbIssueVersionIdentifications.Name = "gbIssueVersionIdentifications";
			this.gbIssueVersionIdentifications.Size = new Size(584, 50);
			this.gbIssueVersionIdentifications.TabIndex = 0;
			this.gbIssueVersionIdentifications.TabStop = false;
			this.gbIssueVersionIdentifications.Text = "Issue Version";
			// 
			// labelStatus
			// 
			this.labelStatus.ForeColor = SystemColors.ControlText;
			this.labelStatus.Location = new Point(8, 20);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(136, 20);
			this.labelStatus.TabIndex = 0;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditEnumStatus
			// 
			this.userControlEditEnumStatus.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditEnumStatus.FieldName = "Status";
			this.userControlEditEnumStatus.ForeColor = SystemColors.ControlText;
			this.userControlEditEnumStatus.Location = new Point(148, 20);
			this.userControlEditEnumStatus.Name = "userControlEditEnumStatus";
			this.userControlEditEnumStatus.Size = new Size(428, 20);
			this.userControlEditEnumStatus.TabIndex = 1;
			// 
			// gbComments
			// 
			this.gbComments.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbComments.BackColor = SystemColors.ControlLightLight;
			this.gbComments.Controls.Add(this.labelComments);
			this.gbComments.Controls.Add(this.userControlEditTextComments);
			this.gbComments.ForeColor = SystemColors.ActiveCaption;
			this.gbComments.Location = new Point(8, 66);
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
			this.gbChanges.Location = new Point(8, 168);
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
			// UserControlEditIssueVersion
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbIssueVersionIdentifications);
			this.Controls.Add(this.gbComments);
			this.Controls.Add(this.gbChanges);
			this.Name = "UserControlEditIssueVersion";
			this.Size = new Size(600, 304);
			this.gbIssueVersionIdentifications.ResumeLayout(false);
			this.gbComments.ResumeLayout(false);
			this.gbChanges.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
