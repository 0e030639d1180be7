/*
 * Builds a scrollable issue editor: an "Issue" group box stacks seven label-and-editor rows using
 * string, enum, date and boolean editors, and a "Description" group box holds description and
 * comments text editors. The constructor builds all of it through InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits an issue: name, status, category, priority, due date, the users it is assigned to and its description.
	/// </summary>
	public class UserControlEditIssue : UserControlScreenEdit
	{
		/// <summary>
		/// Seven rows step by 26 from y 20, so the last, Locked, ends at 196 and the box is 206
		/// tall.
		/// </summary>
		private GroupBox gbIssueIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditEnum userControlEditEnumStatus;
		private Label labelStatus;
		private UserControlEditString userControlEditStringCategory;
		private Label labelCategory;
		private UserControlEditEnum userControlEditEnumPriority;
		private Label labelPriority;
		private UserControlEditDate userControlEditDateEndDate;
		private Label labelEndDate;
		/// <summary>
		/// The assignee list is edited as a single string in one string editor.
		/// </summary>
		private UserControlEditString userControlEditStringAssignedToList;
		private Label labelAssignedToList;
		private UserControlEditBoolean userControlEditBooleanLocked;
		private Label labelLocked;
		/// <summary>
		/// Starts at y 222; its two 64-tall text editors sit at y 20 and 90, ending at 154, so it
		/// is 164 tall and the control is 394.
		/// </summary>
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private UserControlEditText userControlEditTextComments;
		private Label labelComments;
		private System.ComponentModel.Container components = null;

		public UserControlEditIssue()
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
			this.gbIssueIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditEnumStatus = new UserControlEditEnum();
			this.labelStatus = new Label();
			this.userControlEditStringCategory = new UserControlEditString();
			this.labelCategory = new Label();
			this.userControlEditEnumPriority = new UserControlEditEnum();
			this.labelPriority = new Label();
			this.userControlEditDateEndDate = new UserControlEditDate();
			this.labelEndDate = new Label();
			this.userControlEditStringAssignedToList = new UserControlEditString();
			this.labelAssignedToList = new Label();
			this.userControlEditBooleanLocked = new UserControlEditBoolean();
			this.labelLocked = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.userControlEditTextComments = new UserControlEditText();
			this.labelComments = new Label();
			this.gbIssueIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIssueIdentifications
			// 
			this.gbIssueIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbIssueIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbIssueIdentifications.Controls.Add(this.labelName);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbIssueIdentifications.Controls.Add(this.labelStatus);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditEnumStatus);
			this.gbIssueIdentifications.Controls.Add(this.labelCategory);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditStringCategory);
			this.gbIssueIdentifications.Controls.Add(this.labelPriority);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditEnumPriority);
			this.gbIssueIdentifications.Controls.Add(this.labelEndDate);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditDateEndDate);
			this.gbIssueIdentifications.Controls.Add(this.labelAssignedToList);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditStringAssignedToList);
			this.gbIssueIdentifications.Controls.Add(this.labelLocked);
			this.gbIssueIdentifications.Controls.Add(this.userControlEditBooleanLocked);
			this.gbIssueIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbIssueIdentifications.Location = new Point(8, 8);
			this.gbIssueIdentifications.Name = "gbIssueIdentifications";
			this.gbIssueIdentifications.Size = new Size(584, 206);
			this.gbIssueIdentifications.TabIndex = 0;
			this.gbIssueIdentifications.TabStop = false;
			this.gbIssueIdentifications.Text = "Issue";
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
			// labelStatus
			// 
			this.labelStatus.ForeColor = SystemColors.ControlText;
			this.labelStatus.Location = new Point(8, 46);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(136, 20);
			this.labelStatus.TabIndex = 2;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditEnumStatus
			// 
			this.userControlEditEnumStatus.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditEnumStatus.FieldName = "Status";
			this.userControlEditEnumStatus.ForeColor = SystemColors.ControlText;
			this.userControlEditEnumStatus.Location = new Point(148, 46);
			this.userControlEditEnumStatus.Name = "userControlEditEnumStatus";
			this.userControlEditEnumStatus.Size = new Size(428, 20);
			this.userControlEditEnumStatus.TabIndex = 3;
			// 
			// labelCategory
			// 
			this.labelCategory.ForeColor = SystemColors.ControlText;
			this.labelCategory.Location = new Point(8, 72);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Size = new Size(136, 20);
			this.labelCategory.TabIndex = 4;
			this.labelCategory.Text = "Category";
			this.labelCategory.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringCategory
			// 
			this.userControlEditStringCategory.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringCategory.FieldName = "Category";
			this.userControlEditStringCategory.ForeColor = SystemColors.ControlText;
			this.userControlEditStringCategory.Location = new Point(148, 72);
			this.userControlEditStringCategory.Name = "userControlEditStringCategory";
			this.userControlEditStringCategory.Size = new Size(428, 20);
			this.userControlEditStringCategory.TabIndex = 5;
			// 
			// labelPriority
			// 
			this.labelPriority.ForeColor = SystemColors.ControlText;
			this.labelPriority.Location = new Point(8, 98);
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.Size = new Size(136, 20);
			this.labelPriority.TabIndex = 6;
			this.labelPriority.Text = "Priority";
			this.labelPriority.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditEnumPriority
			// 
			this.userControlEditEnumPriority.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditEnumPriority.FieldName = "Priority";
			this.userControlEditEnumPriority.ForeColor = SystemColors.ControlText;
			this.userControlEditEnumPriority.Location = new Point(148, 98);
			this.userControlEditEnumPriority.Name = "userControlEditEnumPriority";
			this.userControlEditEnumPriority.Size = new Size(428, 20);
			this.userControlEditEnumPriority.TabIndex = 7;
			// 
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = SystemColors.ControlText;
			this.labelEndDate.Location = new Point(8, 124);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new Size(136, 20);
			this.labelEndDate.TabIndex = 8;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateEndDate
			// 
			this.userControlEditDateEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateEndDate.FieldName = "End Date";
			this.userControlEditDateEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateEndDate.Location = new Point(148, 124);
			this.userControlEditDateEndDate.Name = "userControlEditDateEndDate";
			this.userControlEditDateEndDate.Size = new Size(428, 20);
			this.userControlEditDateEndDate.TabIndex = 9;
			// 
			// labelAssignedToList
			// 
			this.labelAssignedToList.ForeColor = SystemColors.ControlText;
			this.labelAssignedToList.Location = new Point(8, 150);
			this.labelAssignedToList.Name = "labelAssignedToList";
			this.labelAssignedToList.Size = new Size(136, 20);
			this.labelAssignedToList.TabIndex = 10;
			this.labelAssignedToList.Text = "Assigned To (List)";
			this.labelAssignedToList.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringAssignedToList
			// 
			this.userControlEditStringAssignedToList.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditStringAssignedToList.FieldName = "Assigned To (List)";
			this.userControlEditStringAssignedToList.ForeColor = SystemColors.ControlText;
			this.userControlEditStringAssignedToList.Location = new Point(148, 150);
			this.userControlEditStringAssignedToList.Name = "userControlEditStringAssignedToList";
			this.userControlEditStringAssignedToList.Size = new Size(428, 20);
			this.userControlEditStringAssignedToList.TabIndex = 11;
			// 
			// labelLocked
			// 
			this.labelLocked.ForeColor = SystemColors.ControlText;
			this.labelLocked.Location = new Point(8, 176);
			this.labelLocked.Name = "labelLocked";
			this.labelLocked.Size = new Size(136, 20);
			this.labelLocked.TabIndex = 12;
			this.labelLocked.Text = "Locked";
			this.labelLocked.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanLocked
			// 
			this.userControlEditBooleanLocked.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditBooleanLocked.FieldName = "Locked";
			this.userControlEditBooleanLocked.ForeColor = SystemColors.ControlText;
			this.userControlEditBooleanLocked.Location = new Point(148, 176);
			this.userControlEditBooleanLocked.Name = "userControlEditBooleanLocked";
			this.userControlEditBooleanLocked.Size = new Size(428, 20);
			this.userControlEditBooleanLocked.TabIndex = 13;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.Controls.Add(this.labelComments);
			this.gbDescription.Controls.Add(this.userControlEditTextComments);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 222);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new Size(584, 164);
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
			// labelComments
			// 
			this.labelComments.ForeColor = SystemColors.ControlText;
			this.labelComments.Location = new Point(8, 90);
			this.labelComments.Name = "labelComments";
			this.labelComments.Size = new Size(136, 20);
			this.labelComments.TabIndex = 2;
			this.labelComments.Text = "Comments";
			this.labelComments.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextComments
			// 
			this.userControlEditTextComments.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditTextComments.FieldName = "Comments";
			this.userControlEditTextComments.ForeColor = SystemColors.ControlText;
			this.userControlEditTextComments.Location = new Point(148, 90);
			this.userControlEditTextComments.Name = "userControlEditTextComments";
			this.userControlEditTextComments.Size = new Size(428, 64);
			this.userControlEditTextComments.TabIndex = 3;
			// 
			// UserControlEditIssue
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbIssueIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditIssue";
			this.Size = new Size(600, 394);
			this.gbIssueIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
