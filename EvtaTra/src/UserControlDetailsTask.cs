/*
 * Lays out a fixed form of eight caption-value rows inside one group box, all built once by
 * InitializeComponent from the constructor. Each row pairs a Label at x=8 with a
 * UserControlEditLabel at x=148 whose FieldName repeats the caption. Rows sit 26 pixels apart,
 * from y=20 to y=202, so the box's 232-pixel height just fits the last row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a task's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsTask : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Parent of every row; it is anchored left and right, and so are the value controls, so
		/// they widen with this control.
		/// </summary>
		private GroupBox gbTaskDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelStartDate;
		private Label labelStartDate;
		private UserControlEditLabel userControlEditLabelEndDate;
		private Label labelEndDate;
		private UserControlEditLabel userControlEditLabelDuration;
		private Label labelDuration;
		private UserControlEditLabel userControlEditLabelStatus;
		private Label labelStatus;
		private UserControlEditLabel userControlEditLabelPercentCompleted;
		private Label labelPercentCompleted;
		private UserControlEditLabel userControlEditLabelAssignedToList;
		private Label labelAssignedToList;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsTask()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are freed only on an explicit Dispose call, not on a finalizer run.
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
			this.gbTaskDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelStartDate = new UserControlEditLabel();
			this.labelStartDate = new Label();
			this.userControlEditLabelEndDate = new UserControlEditLabel();
			this.labelEndDate = new Label();
			this.userControlEditLabelDuration = new UserControlEditLabel();
			this.labelDuration = new Label();
			this.userControlEditLabelStatus = new UserControlEditLabel();
			this.labelStatus = new Label();
			this.userControlEditLabelPercentCompleted = new UserControlEditLabel();
			this.labelPercentCompleted = new Label();
			this.userControlEditLabelAssignedToList = new UserControlEditLabel();
			this.labelAssignedToList = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbTaskDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbTaskDetails
			// 
			this.gbTaskDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbTaskDetails.BackColor = SystemColors.ControlLightLight;
			this.gbTaskDetails.Controls.Add(this.labelName);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelName);
			this.gbTaskDetails.Controls.Add(this.labelStartDate);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelStartDate);
			this.gbTaskDetails.Controls.Add(this.labelEndDate);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelEndDate);
			this.gbTaskDetails.Controls.Add(this.labelDuration);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelDuration);
			this.gbTaskDetails.Controls.Add(this.labelStatus);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelStatus);
			this.gbTaskDetails.Controls.Add(this.labelPercentCompleted);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelPercentCompleted);
			this.gbTaskDetails.Controls.Add(this.labelAssignedToList);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelAssignedToList);
			this.gbTaskDetails.Controls.Add(this.labelDescription);
			this.gbTaskDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbTaskDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbTaskDetails.Location = new Point(8, 8);
			this.gbTaskDetails.Name = "gbTaskDetails";
			this.gbTaskDetails.Size = new Size(584, 232);
			this.gbTaskDetails.TabIndex = 0;
			this.gbTaskDetails.TabStop = false;
			this.gbTaskDetails.Text = "Task";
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
			// labelStartDate
			// 
			this.labelStartDate.ForeColor = SystemColors.ControlText;
			this.labelStartDate.Location = new Point(8, 46);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new Size(136, 20);
			this.labelStartDate.TabIndex = 2;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelStartDate
			// 
			this.userControlEditLabelStartDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelStartDate.FieldName = "Start Date";
			this.userControlEditLabelStartDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelStartDate.Location = new Point(148, 46);
			this.userControlEditLabelStartDate.Name = "userControlEditLabelStartDate";
			this.userControlEditLabelStartDate.Size = new Size(428, 20);
			this.userControlEditLabelStartDate.TabIndex = 3;
			// 
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = SystemColors.ControlText;
			this.labelEndDate.Location = new Point(8, 72);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new Size(136, 20);
			this.labelEndDate.TabIndex = 4;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelEndDate
			// 
			this.userControlEditLabelEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelEndDate.FieldName = "End Date";
			this.userControlEditLabelEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelEndDate.Location = new Point(148, 72);
			this.userControlEditLabelEndDate.Name = "userControlEditLabelEndDate";
			this.userControlEditLabelEndDate.Size = new Size(428, 20);
			this.userControlEditLabelEndDate.TabIndex = 5;
			// 
			// labelDuration
			// 
			this.labelDuration.ForeColor = SystemColors.ControlText;
			this.labelDuration.Location = new Point(8, 98);
			this.labelDuration.Name = "labelDuration";
			this.labelDuration.Size = new Size(136, 20);
			this.labelDuration.TabIndex = 6;
			this.labelDuration.Text = "Duration";
			this.labelDuration.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDuration
			// 
			this.userControlEditLabelDuration.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDuration.FieldName = "Duration";
			this.userControlEditLabelDuration.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDuration.Location = new Point(148, 98);
			this.userControlEditLabelDuration.Name = "userControlEditLabelDuration";
			this.userControlEditLabelDuration.Size = new Size(428, 20);
			this.userControlEditLabelDuration.TabIndex = 7;
			// 
			// labelStatus
			// 
			this.labelStatus.ForeColor = SystemColors.ControlText;
			this.labelStatus.Location = new Point(8, 124);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new Size(136, 20);
			this.labelStatus.TabIndex = 8;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelStatus
			// 
			this.userControlEditLabelStatus.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelStatus.FieldName = "Status";
			this.userControlEditLabelStatus.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelStatus.Location = new Point(148, 124);
			this.userControlEditLabelStatus.Name = "userControlEditLabelStatus";
			this.userControlEditLabelStatus.Size = new Size(428, 20);
			this.userControlEditLabelStatus.TabIndex = 9;
			// 
			// labelPercentCompleted
			// 
			this.labelPercentCompleted.ForeColor = SystemColors.ControlText;
			this.labelPercentCompleted.Location = new Point(8, 150);
			this.labelPercentCompleted.Name = "labelPercentCompleted";
			this.labelPercentCompleted.Size = new Size(136, 20);
			this.labelPercentCompleted.TabIndex = 10;
			this.labelPercentCompleted.Text = "Percent Completed";
			this.labelPercentCompleted.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelPercentCompleted
			// 
			this.userControlEditLabelPercentCompleted.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelPercentCompleted.FieldName = "Percent Completed";
			this.userControlEditLabelPercentCompleted.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelPercentCompleted.Location = new Point(148, 150);
			this.userControlEditLabelPercentCompleted.Name = "userControlEditLabelPercentCompleted";
			this.userControlEditLabelPercentCompleted.Size = new Size(428, 20);
			this.userControlEditLabelPercentCompleted.TabIndex = 11;
			// 
			// labelAssignedToList
			// 
			this.labelAssignedToList.ForeColor = SystemColors.ControlText;
			this.labelAssignedToList.Location = new Point(8, 176);
			this.labelAssignedToList.Name = "labelAssignedToList";
			this.labelAssignedToList.Size = new Size(136, 20);
			this.labelAssignedToList.TabIndex = 12;
			this.labelAssignedToList.Text = "Assigned To (List)";
			this.labelAssignedToList.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelAssignedToList
			// 
			this.userControlEditLabelAssignedToList.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelAssignedToList.FieldName = "Assigned To (List)";
			this.userControlEditLabelAssignedToList.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelAssignedToList.Location = new Point(148, 176);
			this.userControlEditLabelAssignedToList.Name = "userControlEditLabelAssignedToList";
			this.userControlEditLabelAssignedToList.Size = new Size(428, 20);
			this.userControlEditLabelAssignedToList.TabIndex = 13;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 202);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 14;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new Point(148, 202);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 15;
			// 
			// UserControlDetailsTask
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbTaskDetails);
			this.Name = "UserControlDetailsTask";
			this.Size = new Size(600, 248);
			this.gbTaskDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
