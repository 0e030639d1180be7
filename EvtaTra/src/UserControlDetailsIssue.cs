/*
 * Builds a fixed form of seven caption and value rows, Name through Description, inside one group
 * box. The constructor runs InitializeComponent once. The value cells stretch with the control's
 * width because they are anchored left and right.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of an issue's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsIssue : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The height of 206 is the seventh row's top of 176, plus its 20-pixel height and a
		/// 10-pixel bottom margin; the control's 222 adds 8 above and 8 below.
		/// </summary>
		private GroupBox gbIssueDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelEndDate;
		private Label labelEndDate;
		private UserControlEditLabel userControlEditLabelStatus;
		private Label labelStatus;
		private UserControlEditLabel userControlEditLabelCategory;
		private Label labelCategory;
		private UserControlEditLabel userControlEditLabelPriority;
		private Label labelPriority;
		private UserControlEditLabel userControlEditLabelAssignedToList;
		private Label labelAssignedToList;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsIssue()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container is released only on a managed dispose, when disposing is true.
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
			this.gbIssueDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelEndDate = new UserControlEditLabel();
			this.labelEndDate = new Label();
			this.userControlEditLabelStatus = new UserControlEditLabel();
			this.labelStatus = new Label();
			this.userControlEditLabelCategory = new UserControlEditLabel();
			this.labelCategory = new Label();
			this.userControlEditLabelPriority = new UserControlEditLabel();
			this.labelPriority = new Label();
			this.userControlEditLabelAssignedToList = new UserControlEditLabel();
			this.labelAssignedToList = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbIssueDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbIssueDetails
			// 
			this.gbIssueDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbIssueDetails.BackColor = SystemColors.ControlLightLight;
			this.gbIssueDetails.Controls.Add(this.labelName);
			this.gbIssueDetails.Controls.Add(this.userControlEditLabelName);
			this.gbIssueDetails.Controls.Add(this.labelEndDate);
			this.gbIssueDetails.Controls.Add(this.userControlEditLabelEndDate);
			this.gbIssueDetails.Controls.Add(this.labelStatus);
			this.gbIssueDetails.Controls.Add(this.userControlEditLabelStatus);
			this.gbIssueDetails.Controls.Add(this.labelCategory);
			this.gbIssueDetails.Controls.Add(this.userControlEditLabelCategory);
			this.gbIssueDetails.Controls.Add(this.labelPriority);
			this.gbIssueDetails.Controls.Add(this.userControlEditLabelPriority);
			this.gbIssueDetails.Controls.Add(this.labelAssignedToList);
			this.gbIssueDetails.Controls.Add(this.userControlEditLabelAssignedToList);
			this.gbIssueDetails.Controls.Add(this.labelDescription);
			this.gbIssueDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbIssueDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbIssueDetails.Location = new Point(8, 8);
			this.gbIssueDetails.Name = "gbIssueDetails";
			this.gbIssueDetails.Size = new Size(584, 206);
			this.gbIssueDetails.TabIndex = 0;
			this.gbIssueDetails.TabStop = false;
			this.gbIssueDetails.Text = "Issue";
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
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = SystemColors.ControlText;
			this.labelEndDate.Location = new Point(8, 46);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new Size(136, 20);
			this.labelEndDate.TabIndex = 2;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelEndDate
			// 
			this.userControlEditLabelEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelEndDate.FieldName = "End Date";
			this.userControlEditLabelEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelEndDate.Location = new Point(148, 46);
			this.userControlEditLabelEndDate.Name = "userControlEditLabelEndDate";
			this.userControlEditLabelEndDate.Size = new Size(428, 20);
			this.userControlEditLabelEndDate.TabIndex = 3;
			// 
			// labelStatus
			// 
			this.labelStatus.ForeColor = SystemColors.ControlText;
			this.labelStatus.Location = new Point(8, 72);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(136, 20);
			this.labelStatus.TabIndex = 4;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelStatus
			// 
			this.userControlEditLabelStatus.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelStatus.FieldName = "Status";
			this.userControlEditLabelStatus.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelStatus.Location = new Point(148, 72);
			this.userControlEditLabelStatus.Name = "userControlEditLabelStatus";
			this.userControlEditLabelStatus.Size = new Size(428, 20);
			this.userControlEditLabelStatus.TabIndex = 5;
			// 
			// labelCategory
			// 
			this.labelCategory.ForeColor = SystemColors.ControlText;
			this.labelCategory.Location = new Point(8, 98);
			this.labelCategory.Name = "labelCategory";
			this.labelCategory.Size = new Size(136, 20);
			this.labelCategory.TabIndex = 6;
			this.labelCategory.Text = "Category";
			this.labelCategory.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelCategory
			// 
			this.userControlEditLabelCategory.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelCategory.FieldName = "Category";
			this.userControlEditLabelCategory.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelCategory.Location = new Point(148, 98);
			this.userControlEditLabelCategory.Name = "userControlEditLabelCategory";
			this.userControlEditLabelCategory.Size = new Size(428, 20);
			this.userControlEditLabelCategory.TabIndex = 7;
			// 
			// labelPriority
			// 
			this.labelPriority.ForeColor = SystemColors.ControlText;
			this.labelPriority.Location = new Point(8, 124);
			this.labelPriority.Name = "labelPriority";
			this.labelPriority.Size = new Size(136, 20);
			this.labelPriority.TabIndex = 8;
			this.labelPriority.Text = "Priority";
			this.labelPriority.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelPriority
			// 
			this.userControlEditLabelPriority.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelPriority.FieldName = "Priority";
			this.userControlEditLabelPriority.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelPriority.Location = new Point(148, 124);
			this.userControlEditLabelPriority.Name = "userControlEditLabelPriority";
			this.userControlEditLabelPriority.Size = new Size(428, 20);
			this.userControlEditLabelPriority.TabIndex = 9;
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
			// userControlEditLabelAssignedToList
			// 
			this.userControlEditLabelAssignedToList.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelAssignedToList.FieldName = "Assigned To (List)";
			this.userControlEditLabelAssignedToList.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelAssignedToList.Location = new Point(148, 150);
			this.userControlEditLabelAssignedToList.Name = "userControlEditLabelAssignedToList";
			this.userControlEditLabelAssignedToList.Size = new Size(428, 20);
			this.userControlEditLabelAssignedToList.TabIndex = 11;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 176);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 12;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new Point(148, 176);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 13;
			// 
			// UserControlDetailsIssue
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbIssueDetails);
			this.Name = "UserControlDetailsIssue";
			this.Size = new Size(600, 222);
			this.gbIssueDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
