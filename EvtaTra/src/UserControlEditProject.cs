/*
 * Lays out the project edit screen as three group boxes stacked down a scrolling control. The
 * first holds identification fields (name, status, assigned-to list, display colour, locked). The
 * second holds the schedule (planned and actual dates, duration, required effort, percent
 * completed, on-schedule flag). The last holds two multi-line text editors. Every editor's
 * FieldName repeats its caption, and editors stretch with the control's width while captions keep
 * a fixed 136 pixels.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a project: name, status, schedule, progress and description; its resources are edited in the Resources tab.
	/// </summary>
	public class UserControlEditProject : UserControlScreenEdit
	{
		private GroupBox gbProjectIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditEnum userControlEditEnumStatus;
		private Label labelStatus;
		/// <summary>
		/// The assigned-to list is bound through a UserControlEditLabel rather than a string or
		/// enum editor.
		/// </summary>
		private UserControlEditLabel userControlEditLabelAssignedToList;
		private Label labelAssignedToList;
		private UserControlEditColor userControlEditColorDisplayColor;
		private Label labelDisplayColor;
		private UserControlEditBoolean userControlEditBooleanLocked;
		private Label labelLocked;
		/// <summary>
		/// Eight rows at y = 20 + 26n end at 202 + 20 = 222, so the 232-pixel group height leaves
		/// 10 pixels below the last row; adding a row means growing this group and moving
		/// gbDescription down.
		/// </summary>
		private GroupBox gbSchedule;
		private UserControlEditDate userControlEditDateStartDate;
		private Label labelStartDate;
		private UserControlEditDate userControlEditDateEndDate;
		private Label labelEndDate;
		private UserControlEditDate userControlEditDateActualStartDate;
		private Label labelActualStartDate;
		private UserControlEditDate userControlEditDateActualEndDate;
		private Label labelActualEndDate;
		private UserControlEditDecimal userControlEditDecimalDuration;
		private Label labelDuration;
		private UserControlEditDecimal userControlEditDecimalRequiredEffort;
		private Label labelRequiredEffort;
		private UserControlEditPercent userControlEditPercentPercentCompleted;
		private Label labelPercentCompleted;
		private UserControlEditBoolean userControlEditBooleanOnSchedule;
		private Label labelOnSchedule;
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private UserControlEditText userControlEditTextComments;
		private Label labelComments;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The overall height of 582 is the description group's bottom (410 + 164) plus an 8-pixel
		/// margin; with AutoScroll, scrollbars appear when the host is shorter than that.
		/// </summary>
		public UserControlEditProject()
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
			this.gbProjectIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditEnumStatus = new UserControlEditEnum();
			this.labelStatus = new Label();
			this.userControlEditLabelAssignedToList = new UserControlEditLabel();
			this.labelAssignedToList = new Label();
			this.userControlEditColorDisplayColor = new UserControlEditColor();
			this.labelDisplayColor = new Label();
			this.userControlEditBooleanLocked = new UserControlEditBoolean();
			this.labelLocked = new Label();
			this.gbSchedule = new GroupBox();
			this.userControlEditDateStartDate = new UserControlEditDate();
			this.labelStartDate = new Label();
			this.userControlEditDateEndDate = new UserControlEditDate();
			this.labelEndDate = new Label();
			this.userControlEditDateActualStartDate = new UserControlEditDate();
			this.labelActualStartDate = new Label();
			this.userControlEditDateActualEndDate = new UserControlEditDate();
			this.labelActualEndDate = new Label();
			this.userControlEditDecimalDuration = new UserControlEditDecimal();
			this.labelDuration = new Label();
			this.userControlEditDecimalRequiredEffort = new UserControlEditDecimal();
			this.labelRequiredEffort = new Label();
			this.userControlEditPercentPercentCompleted = new UserControlEditPercent();
			this.labelPercentCompleted = new Label();
			this.userControlEditBooleanOnSchedule = new UserControlEditBoolean();
			this.labelOnSchedule = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.userControlEditTextComments = new UserControlEditText();
			this.labelComments = new Label();
			this.gbProjectIdentifications.SuspendLayout();
			this.gbSchedule.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbProjectIdentifications
			// 
			this.gbProjectIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbProjectIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbProjectIdentifications.Controls.Add(this.labelName);
			this.gbProjectIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbProjectIdentifications.Controls.Add(this.labelStatus);
			this.gbProjectIdentifications.Controls.Add(this.userControlEditEnumStatus);
			this.gbProjectIdentifications.Controls.Add(this.labelAssignedToList);
			this.gbProjectIdentifications.Controls.Add(this.userControlEditLabelAssignedToList);
			this.gbProjectIdentifications.Controls.Add(this.labelDisplayColor);
			this.gbProjectIdentifications.Controls.Add(this.userControlEditColorDisplayColor);
			this.gbProjectIdentifications.Controls.Add(this.labelLocked);
			this.gbProjectIdentifications.Controls.Add(this.userControlEditBooleanLocked);
			this.gbProjectIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbProjectIdentifications.Location = new Point(8, 8);
			this.gbProjectIdentifications.Name = "gbProjectIdentifications";
			this.gbProjectIdentifications.Size = new Size(584, 154);
			this.gbProjectIdentifications.TabIndex = 0;
			this.gbProjectIdentifications.TabStop = false;
			this.gbProjectIdentifications.Text = "Project";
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
			// labelAssignedToList
			// 
			this.labelAssignedToList.ForeColor = SystemColors.ControlText;
			this.labelAssignedToList.Location = new Point(8, 72);
			this.labelAssignedToList.Name = "labelAssignedToList";
			this.labelAssignedToList.Size = new Size(136, 20);
			this.labelAssignedToList.TabIndex = 4;
			this.labelAssignedToList.Text = "Assigned To (List)";
			this.labelAssignedToList.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelAssignedToList
			// 
			this.userControlEditLabelAssignedToList.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelAssignedToList.FieldName = "Assigned To (List)";
			this.userControlEditLabelAssignedToList.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelAssignedToList.Location = new Point(148, 72);
			this.userControlEditLabelAssignedToList.Name = "userControlEditLabelAssignedToList";
			this.userControlEditLabelAssignedToList.Size = new Size(428, 20);
			this.userControlEditLabelAssignedToList.TabIndex = 5;
			// 
			// labelDisplayColor
			// 
			this.labelDisplayColor.ForeColor = SystemColors.ControlText;
			this.labelDisplayColor.Location = new Point(8, 98);
			this.labelDisplayColor.Name = "labelDisplayColor";
			this.labelDisplayColor.Size = new Size(136, 20);
			this.labelDisplayColor.TabIndex = 6;
			this.labelDisplayColor.Text = "Display Color";
			this.labelDisplayColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditColorDisplayColor
			// 
			this.userControlEditColorDisplayColor.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditColorDisplayColor.FieldName = "Display Color";
			this.userControlEditColorDisplayColor.ForeColor = SystemColors.ControlText;
			this.userControlEditColorDisplayColor.Location = new Point(148, 98);
			this.userControlEditColorDisplayColor.Name = "userControlEditColorDisplayColor";
			this.userControlEditColorDisplayColor.Size = new Size(428, 20);
			this.userControlEditColorDisplayColor.TabIndex = 7;
			// 
			// labelLocked
			// 
			this.labelLocked.ForeColor = SystemColors.ControlText;
			this.labelLocked.Location = new Point(8, 124);
			this.labelLocked.Name = "labelLocked";
			this.labelLocked.Size = new Size(136, 20);
			this.labelLocked.TabIndex = 8;
			this.labelLocked.Text = "Locked";
			this.labelLocked.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanLocked
			// 
			this.userControlEditBooleanLocked.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditBooleanLocked.FieldName = "Locked";
			this.userControlEditBooleanLocked.ForeColor = SystemColors.ControlText;
			this.userControlEditBooleanLocked.Location = new Point(148, 124);
			this.userControlEditBooleanLocked.Name = "userControlEditBooleanLocked";
			this.userControlEditBooleanLocked.Size = new Size(428, 20);
			this.userControlEditBooleanLocked.TabIndex = 9;
			// 
			// gbSchedule
			// 
			this.gbSchedule.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbSchedule.BackColor = SystemColors.ControlLightLight;
			this.gbSchedule.Controls.Add(this.labelStartDate);
			this.gbSchedule.Controls.Add(this.userControlEditDateStartDate);
			this.gbSchedule.Controls.Add(this.labelEndDate);
			this.gbSchedule.Controls.Add(this.userControlEditDateEndDate);
			this.gbSchedule.Controls.Add(this.labelActualStartDate);
			this.gbSchedule.Controls.Add(this.userControlEditDateActualStartDate);
			this.gbSchedule.Controls.Add(this.labelActualEndDate);
			this.gbSchedule.Controls.Add(this.userControlEditDateActualEndDate);
			this.gbSchedule.Controls.Add(this.labelDuration);
			this.gbSchedule.Controls.Add(this.userControlEditDecimalDuration);
			this.gbSchedule.Controls.Add(this.labelRequiredEffort);
			this.gbSchedule.Controls.Add(this.userControlEditDecimalRequiredEffort);
			this.gbSchedule.Controls.Add(this.labelPercentCompleted);
			this.gbSchedule.Controls.Add(this.userControlEditPercentPercentCompleted);
			this.gbSchedule.Controls.Add(this.labelOnSchedule);
			this.gbSchedule.Controls.Add(this.userControlEditBooleanOnSchedule);
			this.gbSchedule.ForeColor = SystemColors.ActiveCaption;
			this.gbSchedule.Location = new Point(8, 170);
			this.gbSchedule.Name = "gbSchedule";
			this.gbSchedule.Size = new Size(584, 232);
			this.gbSchedule.TabIndex = 1;
			this.gbSchedule.TabStop = false;
			this.gbSchedule.Text = "Schedule";
			// 
			// labelStartDate
			// 
			this.labelStartDate.ForeColor = SystemColors.ControlText;
			this.labelStartDate.Location = new Point(8, 20);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new Size(136, 20);
			this.labelStartDate.TabIndex = 0;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateStartDate
			// 
			this.userControlEditDateStartDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateStartDate.FieldName = "Start Date";
			this.userControlEditDateStartDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateStartDate.Location = new Point(148, 20);
			this.userControlEditDateStartDate.Name = "userControlEditDateStartDate";
			this.userControlEditDateStartDate.Size = new Size(428, 20);
			this.userControlEditDateStartDate.TabIndex = 1;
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
			// userControlEditDateEndDate
			// 
			this.userControlEditDateEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateEndDate.FieldName = "End Date";
			this.userControlEditDateEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateEndDate.Location = new Point(148, 46);
			this.userControlEditDateEndDate.Name = "userControlEditDateEndDate";
			this.userControlEditDateEndDate.Size = new Size(428, 20);
			this.userControlEditDateEndDate.TabIndex = 3;
			// 
			// labelActualStartDate
			// 
			this.labelActualStartDate.ForeColor = SystemColors.ControlText;
			this.labelActualStartDate.Location = new Point(8, 72);
			this.labelActualStartDate.Name = "labelActualStartDate";
			this.labelActualStartDate.Size = new Size(136, 20);
			this.labelActualStartDate.TabIndex = 4;
			this.labelActualStartDate.Text = "Actual Start Date";
			this.labelActualStartDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateActualStartDate
			// 
			this.userControlEditDateActualStartDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateActualStartDate.FieldName = "Actual Start Date";
			this.userControlEditDateActualStartDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateActualStartDate.Location = new Point(148, 72);
			this.userControlEditDateActualStartDate.Name = "userControlEditDateActualStartDate";
			this.userControlEditDateActualStartDate.Size = new Size(428, 20);
			this.userControlEditDateActualStartDate.TabIndex = 5;
			// 
			// labelActualEndDate
			// 
			this.labelActualEndDate.ForeColor = SystemColors.ControlText;
			this.labelActualEndDate.Location = new Point(8, 98);
			this.labelActualEndDate.Name = "labelActualEndDate";
			this.labelActualEndDate.Size = new Size(136, 20);
			this.labelActualEndDate.TabIndex = 6;
			this.labelActualEndDate.Text = "Actual End Date";
			this.labelActualEndDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateActualEndDate
			// 
			this.userControlEditDateActualEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateActualEndDate.FieldName = "Actual End Date";
			this.userControlEditDateActualEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateActualEndDate.Location = new Point(148, 98);
			this.userControlEditDateActualEndDate.Name = "userControlEditDateActualEndDate";
			this.userControlEditDateActualEndDate.Size = new Size(428, 20);
			this.userControlEditDateActualEndDate.TabIndex = 7;
			// 
			// labelDuration
			// 
			this.labelDuration.ForeColor = SystemColors.ControlText;
			this.labelDuration.Location = new Point(8, 124);
			this.labelDuration.Name = "labelDuration";
			this.labelDuration.Size = new Size(136, 20);
			this.labelDuration.TabIndex = 8;
			this.labelDuration.Text = "Duration";
			this.labelDuration.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDecimalDuration
			// 
			this.userControlEditDecimalDuration.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDecimalDuration.FieldName = "Duration";
			this.userControlEditDecimalDuration.ForeColor = SystemColors.ControlText;
			this.userControlEditDecimalDuration.Location = new Point(148, 124);
			this.userControlEditDecimalDuration.Name = "userControlEditDecimalDuration";
			this.userControlEditDecimalDuration.Size = new Size(428, 20);
			this.userControlEditDecimalDuration.TabIndex = 9;
			// 
			// labelRequiredEffort
			// 
			this.labelRequiredEffort.ForeColor = SystemColors.ControlText;
			this.labelRequiredEffort.Location = new Point(8, 150);
			this.labelRequiredEffort.Name = "labelRequiredEffort";
			this.labelRequiredEffort.Size = new Size(136, 20);
			this.labelRequiredEffort.TabIndex = 10;
			this.labelRequiredEffort.Text = "Required Effort";
			this.labelRequiredEffort.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDecimalRequiredEffort
			// 
			this.userControlEditDecimalRequiredEffort.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDecimalRequiredEffort.FieldName = "Required Effort";
			this.userControlEditDecimalRequiredEffort.ForeColor = SystemColors.ControlText;
			this.userControlEditDecimalRequiredEffort.Location = new Point(148, 150);
			this.userControlEditDecimalRequiredEffort.Name = "userControlEditDecimalRequiredEffort";
			this.userControlEditDecimalRequiredEffort.Size = new Size(428, 20);
			this.userControlEditDecimalRequiredEffort.TabIndex = 11;
			// 
			// labelPercentCompleted
			// 
			this.labelPercentCompleted.ForeColor = SystemColors.ControlText;
			this.labelPercentCompleted.Location = new Point(8, 176);
			this.labelPercentCompleted.Name = "labelPercentCompleted";
			this.labelPercentCompleted.Size = new Size(136, 20);
			this.labelPercentCompleted.TabIndex = 12;
			this.labelPercentCompleted.Text = "Percent Completed";
			this.labelPercentCompleted.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditPercentPercentCompleted
			// 
			this.userControlEditPercentPercentCompleted.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditPercentPercentCompleted.FieldName = "Percent Completed";
			this.userControlEditPercentPercentCompleted.ForeColor = SystemColors.ControlText;
			this.userControlEditPercentPercentCompleted.Location = new Point(148, 176);
			this.userControlEditPercentPercentCompleted.Name = "userControlEditPercentPercentCompleted";
			this.userControlEditPercentPercentCompleted.Size = new Size(428, 20);
			this.userControlEditPercentPercentCompleted.TabIndex = 13;
			// 
			// labelOnSchedule
			// 
			this.labelOnSchedule.ForeColor = SystemColors.ControlText;
			this.labelOnSchedule.Location = new Point(8, 202);
			this.labelOnSchedule.Name = "labelOnSchedule";
			this.labelOnSchedule.Size = new Size(136, 20);
			this.labelOnSchedule.TabIndex = 14;
			this.labelOnSchedule.Text = "On Schedule";
			this.labelOnSchedule.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanOnSchedule
			// 
			this.userControlEditBooleanOnSchedule.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditBooleanOnSchedule.FieldName = "On Schedule";
			this.userControlEditBooleanOnSchedule.ForeColor = SystemColors.ControlText;
			this.userControlEditBooleanOnSchedule.Location = new Point(148, 202);
			this.userControlEditBooleanOnSchedule.Name = "userControlEditBooleanOnSchedule";
			this.userControlEditBooleanOnSchedule.Size = new Size(428, 20);
			this.userControlEditBooleanOnSchedule.TabIndex = 15;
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
			this.gbDescription.Location = new Point(8, 410);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new Size(584, 164);
			this.gbDescription.TabIndex = 2;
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
			// UserControlEditProject
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbProjectIdentifications);
			this.Controls.Add(this.gbSchedule);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditProject";
			this.Size = new Size(600, 582);
			this.gbProjectIdentifications.ResumeLayout(false);
			this.gbSchedule.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
