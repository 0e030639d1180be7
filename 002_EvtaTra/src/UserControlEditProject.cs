namespace EvtaTra
{
	/// <summary>
	/// Edits a project: name, status, schedule, progress and description; its resources are edited in the Resources tab.
	/// </summary>
	public class UserControlEditProject : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbProjectIdentifications;
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label labelName;
		private UserControlEditEnum userControlEditEnumStatus;
		private System.Windows.Forms.Label labelStatus;
		private UserControlEditLabel userControlEditLabelAssignedToList;
		private System.Windows.Forms.Label labelAssignedToList;
		private UserControlEditColor userControlEditColorDisplayColor;
		private System.Windows.Forms.Label labelDisplayColor;
		private UserControlEditBoolean userControlEditBooleanLocked;
		private System.Windows.Forms.Label labelLocked;
		private System.Windows.Forms.GroupBox gbSchedule;
		private UserControlEditDate userControlEditDateStartDate;
		private System.Windows.Forms.Label labelStartDate;
		private UserControlEditDate userControlEditDateEndDate;
		private System.Windows.Forms.Label labelEndDate;
		private UserControlEditDate userControlEditDateActualStartDate;
		private System.Windows.Forms.Label labelActualStartDate;
		private UserControlEditDate userControlEditDateActualEndDate;
		private System.Windows.Forms.Label labelActualEndDate;
		private UserControlEditDecimal userControlEditDecimalDuration;
		private System.Windows.Forms.Label labelDuration;
		private UserControlEditDecimal userControlEditDecimalRequiredEffort;
		private System.Windows.Forms.Label labelRequiredEffort;
		private UserControlEditPercent userControlEditPercentPercentCompleted;
		private System.Windows.Forms.Label labelPercentCompleted;
		private UserControlEditBoolean userControlEditBooleanOnSchedule;
		private System.Windows.Forms.Label labelOnSchedule;
		private System.Windows.Forms.GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private System.Windows.Forms.Label labelDescription;
		private UserControlEditText userControlEditTextComments;
		private System.Windows.Forms.Label labelComments;
		private System.ComponentModel.Container components = null;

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
			this.gbProjectIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new System.Windows.Forms.Label();
			this.userControlEditEnumStatus = new UserControlEditEnum();
			this.labelStatus = new System.Windows.Forms.Label();
			this.userControlEditLabelAssignedToList = new UserControlEditLabel();
			this.labelAssignedToList = new System.Windows.Forms.Label();
			this.userControlEditColorDisplayColor = new UserControlEditColor();
			this.labelDisplayColor = new System.Windows.Forms.Label();
			this.userControlEditBooleanLocked = new UserControlEditBoolean();
			this.labelLocked = new System.Windows.Forms.Label();
			this.gbSchedule = new System.Windows.Forms.GroupBox();
			this.userControlEditDateStartDate = new UserControlEditDate();
			this.labelStartDate = new System.Windows.Forms.Label();
			this.userControlEditDateEndDate = new UserControlEditDate();
			this.labelEndDate = new System.Windows.Forms.Label();
			this.userControlEditDateActualStartDate = new UserControlEditDate();
			this.labelActualStartDate = new System.Windows.Forms.Label();
			this.userControlEditDateActualEndDate = new UserControlEditDate();
			this.labelActualEndDate = new System.Windows.Forms.Label();
			this.userControlEditDecimalDuration = new UserControlEditDecimal();
			this.labelDuration = new System.Windows.Forms.Label();
			this.userControlEditDecimalRequiredEffort = new UserControlEditDecimal();
			this.labelRequiredEffort = new System.Windows.Forms.Label();
			this.userControlEditPercentPercentCompleted = new UserControlEditPercent();
			this.labelPercentCompleted = new System.Windows.Forms.Label();
			this.userControlEditBooleanOnSchedule = new UserControlEditBoolean();
			this.labelOnSchedule = new System.Windows.Forms.Label();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new System.Windows.Forms.Label();
			this.userControlEditTextComments = new UserControlEditText();
			this.labelComments = new System.Windows.Forms.Label();
			this.gbProjectIdentifications.SuspendLayout();
			this.gbSchedule.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbProjectIdentifications
			// 
			this.gbProjectIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbProjectIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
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
			this.gbProjectIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbProjectIdentifications.Location = new System.Drawing.Point(8, 8);
			this.gbProjectIdentifications.Name = "gbProjectIdentifications";
			this.gbProjectIdentifications.Size = new System.Drawing.Size(584, 154);
			this.gbProjectIdentifications.TabIndex = 0;
			this.gbProjectIdentifications.TabStop = false;
			this.gbProjectIdentifications.Text = "Project";
			// 
			// labelName
			// 
			this.labelName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelName.Location = new System.Drawing.Point(8, 20);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(136, 20);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Name";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditStringName
			// 
			this.userControlEditStringName.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditStringName.FieldName = "Name";
			this.userControlEditStringName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringName.Location = new System.Drawing.Point(148, 20);
			this.userControlEditStringName.Name = "userControlEditStringName";
			this.userControlEditStringName.Size = new System.Drawing.Size(428, 20);
			this.userControlEditStringName.TabIndex = 1;
			// 
			// labelStatus
			// 
			this.labelStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelStatus.Location = new System.Drawing.Point(8, 46);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(136, 20);
			this.labelStatus.TabIndex = 2;
			this.labelStatus.Text = "Status";
			this.labelStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditEnumStatus
			// 
			this.userControlEditEnumStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditEnumStatus.FieldName = "Status";
			this.userControlEditEnumStatus.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditEnumStatus.Location = new System.Drawing.Point(148, 46);
			this.userControlEditEnumStatus.Name = "userControlEditEnumStatus";
			this.userControlEditEnumStatus.Size = new System.Drawing.Size(428, 20);
			this.userControlEditEnumStatus.TabIndex = 3;
			// 
			// labelAssignedToList
			// 
			this.labelAssignedToList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelAssignedToList.Location = new System.Drawing.Point(8, 72);
			this.labelAssignedToList.Name = "labelAssignedToList";
			this.labelAssignedToList.Size = new System.Drawing.Size(136, 20);
			this.labelAssignedToList.TabIndex = 4;
			this.labelAssignedToList.Text = "Assigned To (List)";
			this.labelAssignedToList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelAssignedToList
			// 
			this.userControlEditLabelAssignedToList.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditLabelAssignedToList.FieldName = "Assigned To (List)";
			this.userControlEditLabelAssignedToList.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditLabelAssignedToList.Location = new System.Drawing.Point(148, 72);
			this.userControlEditLabelAssignedToList.Name = "userControlEditLabelAssignedToList";
			this.userControlEditLabelAssignedToList.Size = new System.Drawing.Size(428, 20);
			this.userControlEditLabelAssignedToList.TabIndex = 5;
			// 
			// labelDisplayColor
			// 
			this.labelDisplayColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDisplayColor.Location = new System.Drawing.Point(8, 98);
			this.labelDisplayColor.Name = "labelDisplayColor";
			this.labelDisplayColor.Size = new System.Drawing.Size(136, 20);
			this.labelDisplayColor.TabIndex = 6;
			this.labelDisplayColor.Text = "Display Color";
			this.labelDisplayColor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditColorDisplayColor
			// 
			this.userControlEditColorDisplayColor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditColorDisplayColor.FieldName = "Display Color";
			this.userControlEditColorDisplayColor.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditColorDisplayColor.Location = new System.Drawing.Point(148, 98);
			this.userControlEditColorDisplayColor.Name = "userControlEditColorDisplayColor";
			this.userControlEditColorDisplayColor.Size = new System.Drawing.Size(428, 20);
			this.userControlEditColorDisplayColor.TabIndex = 7;
			// 
			// labelLocked
			// 
			this.labelLocked.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelLocked.Location = new System.Drawing.Point(8, 124);
			this.labelLocked.Name = "labelLocked";
			this.labelLocked.Size = new System.Drawing.Size(136, 20);
			this.labelLocked.TabIndex = 8;
			this.labelLocked.Text = "Locked";
			this.labelLocked.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanLocked
			// 
			this.userControlEditBooleanLocked.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditBooleanLocked.FieldName = "Locked";
			this.userControlEditBooleanLocked.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditBooleanLocked.Location = new System.Drawing.Point(148, 124);
			this.userControlEditBooleanLocked.Name = "userControlEditBooleanLocked";
			this.userControlEditBooleanLocked.Size = new System.Drawing.Size(428, 20);
			this.userControlEditBooleanLocked.TabIndex = 9;
			// 
			// gbSchedule
			// 
			this.gbSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbSchedule.BackColor = System.Drawing.SystemColors.ControlLightLight;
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
			this.gbSchedule.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbSchedule.Location = new System.Drawing.Point(8, 170);
			this.gbSchedule.Name = "gbSchedule";
			this.gbSchedule.Size = new System.Drawing.Size(584, 232);
			this.gbSchedule.TabIndex = 1;
			this.gbSchedule.TabStop = false;
			this.gbSchedule.Text = "Schedule";
			// 
			// labelStartDate
			// 
			this.labelStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelStartDate.Location = new System.Drawing.Point(8, 20);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new System.Drawing.Size(136, 20);
			this.labelStartDate.TabIndex = 0;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateStartDate
			// 
			this.userControlEditDateStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDateStartDate.FieldName = "Start Date";
			this.userControlEditDateStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDateStartDate.Location = new System.Drawing.Point(148, 20);
			this.userControlEditDateStartDate.Name = "userControlEditDateStartDate";
			this.userControlEditDateStartDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDateStartDate.TabIndex = 1;
			// 
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelEndDate.Location = new System.Drawing.Point(8, 46);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new System.Drawing.Size(136, 20);
			this.labelEndDate.TabIndex = 2;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateEndDate
			// 
			this.userControlEditDateEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDateEndDate.FieldName = "End Date";
			this.userControlEditDateEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDateEndDate.Location = new System.Drawing.Point(148, 46);
			this.userControlEditDateEndDate.Name = "userControlEditDateEndDate";
			this.userControlEditDateEndDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDateEndDate.TabIndex = 3;
			// 
			// labelActualStartDate
			// 
			this.labelActualStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelActualStartDate.Location = new System.Drawing.Point(8, 72);
			this.labelActualStartDate.Name = "labelActualStartDate";
			this.labelActualStartDate.Size = new System.Drawing.Size(136, 20);
			this.labelActualStartDate.TabIndex = 4;
			this.labelActualStartDate.Text = "Actual Start Date";
			this.labelActualStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateActualStartDate
			// 
			this.userControlEditDateActualStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDateActualStartDate.FieldName = "Actual Start Date";
			this.userControlEditDateActualStartDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDateActualStartDate.Location = new System.Drawing.Point(148, 72);
			this.userControlEditDateActualStartDate.Name = "userControlEditDateActualStartDate";
			this.userControlEditDateActualStartDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDateActualStartDate.TabIndex = 5;
			// 
			// labelActualEndDate
			// 
			this.labelActualEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelActualEndDate.Location = new System.Drawing.Point(8, 98);
			this.labelActualEndDate.Name = "labelActualEndDate";
			this.labelActualEndDate.Size = new System.Drawing.Size(136, 20);
			this.labelActualEndDate.TabIndex = 6;
			this.labelActualEndDate.Text = "Actual End Date";
			this.labelActualEndDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateActualEndDate
			// 
			this.userControlEditDateActualEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDateActualEndDate.FieldName = "Actual End Date";
			this.userControlEditDateActualEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDateActualEndDate.Location = new System.Drawing.Point(148, 98);
			this.userControlEditDateActualEndDate.Name = "userControlEditDateActualEndDate";
			this.userControlEditDateActualEndDate.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDateActualEndDate.TabIndex = 7;
			// 
			// labelDuration
			// 
			this.labelDuration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDuration.Location = new System.Drawing.Point(8, 124);
			this.labelDuration.Name = "labelDuration";
			this.labelDuration.Size = new System.Drawing.Size(136, 20);
			this.labelDuration.TabIndex = 8;
			this.labelDuration.Text = "Duration";
			this.labelDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDecimalDuration
			// 
			this.userControlEditDecimalDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDecimalDuration.FieldName = "Duration";
			this.userControlEditDecimalDuration.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDecimalDuration.Location = new System.Drawing.Point(148, 124);
			this.userControlEditDecimalDuration.Name = "userControlEditDecimalDuration";
			this.userControlEditDecimalDuration.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDecimalDuration.TabIndex = 9;
			// 
			// labelRequiredEffort
			// 
			this.labelRequiredEffort.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelRequiredEffort.Location = new System.Drawing.Point(8, 150);
			this.labelRequiredEffort.Name = "labelRequiredEffort";
			this.labelRequiredEffort.Size = new System.Drawing.Size(136, 20);
			this.labelRequiredEffort.TabIndex = 10;
			this.labelRequiredEffort.Text = "Required Effort";
			this.labelRequiredEffort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditDecimalRequiredEffort
			// 
			this.userControlEditDecimalRequiredEffort.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditDecimalRequiredEffort.FieldName = "Required Effort";
			this.userControlEditDecimalRequiredEffort.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditDecimalRequiredEffort.Location = new System.Drawing.Point(148, 150);
			this.userControlEditDecimalRequiredEffort.Name = "userControlEditDecimalRequiredEffort";
			this.userControlEditDecimalRequiredEffort.Size = new System.Drawing.Size(428, 20);
			this.userControlEditDecimalRequiredEffort.TabIndex = 11;
			// 
			// labelPercentCompleted
			// 
			this.labelPercentCompleted.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelPercentCompleted.Location = new System.Drawing.Point(8, 176);
			this.labelPercentCompleted.Name = "labelPercentCompleted";
			this.labelPercentCompleted.Size = new System.Drawing.Size(136, 20);
			this.labelPercentCompleted.TabIndex = 12;
			this.labelPercentCompleted.Text = "Percent Completed";
			this.labelPercentCompleted.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditPercentPercentCompleted
			// 
			this.userControlEditPercentPercentCompleted.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditPercentPercentCompleted.FieldName = "Percent Completed";
			this.userControlEditPercentPercentCompleted.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditPercentPercentCompleted.Location = new System.Drawing.Point(148, 176);
			this.userControlEditPercentPercentCompleted.Name = "userControlEditPercentPercentCompleted";
			this.userControlEditPercentPercentCompleted.Size = new System.Drawing.Size(428, 20);
			this.userControlEditPercentPercentCompleted.TabIndex = 13;
			// 
			// labelOnSchedule
			// 
			this.labelOnSchedule.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelOnSchedule.Location = new System.Drawing.Point(8, 202);
			this.labelOnSchedule.Name = "labelOnSchedule";
			this.labelOnSchedule.Size = new System.Drawing.Size(136, 20);
			this.labelOnSchedule.TabIndex = 14;
			this.labelOnSchedule.Text = "On Schedule";
			this.labelOnSchedule.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanOnSchedule
			// 
			this.userControlEditBooleanOnSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditBooleanOnSchedule.FieldName = "On Schedule";
			this.userControlEditBooleanOnSchedule.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditBooleanOnSchedule.Location = new System.Drawing.Point(148, 202);
			this.userControlEditBooleanOnSchedule.Name = "userControlEditBooleanOnSchedule";
			this.userControlEditBooleanOnSchedule.Size = new System.Drawing.Size(428, 20);
			this.userControlEditBooleanOnSchedule.TabIndex = 15;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.gbDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.Controls.Add(this.labelComments);
			this.gbDescription.Controls.Add(this.userControlEditTextComments);
			this.gbDescription.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDescription.Location = new System.Drawing.Point(8, 410);
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.Size = new System.Drawing.Size(584, 164);
			this.gbDescription.TabIndex = 2;
			this.gbDescription.TabStop = false;
			this.gbDescription.Text = "Description";
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelDescription.Location = new System.Drawing.Point(8, 20);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(136, 20);
			this.labelDescription.TabIndex = 0;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextDescription
			// 
			this.userControlEditTextDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditTextDescription.FieldName = "Description";
			this.userControlEditTextDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditTextDescription.Location = new System.Drawing.Point(148, 20);
			this.userControlEditTextDescription.Name = "userControlEditTextDescription";
			this.userControlEditTextDescription.Size = new System.Drawing.Size(428, 64);
			this.userControlEditTextDescription.TabIndex = 1;
			// 
			// labelComments
			// 
			this.labelComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelComments.Location = new System.Drawing.Point(8, 90);
			this.labelComments.Name = "labelComments";
			this.labelComments.Size = new System.Drawing.Size(136, 20);
			this.labelComments.TabIndex = 2;
			this.labelComments.Text = "Comments";
			this.labelComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// userControlEditTextComments
			// 
			this.userControlEditTextComments.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.userControlEditTextComments.FieldName = "Comments";
			this.userControlEditTextComments.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditTextComments.Location = new System.Drawing.Point(148, 90);
			this.userControlEditTextComments.Name = "userControlEditTextComments";
			this.userControlEditTextComments.Size = new System.Drawing.Size(428, 64);
			this.userControlEditTextComments.TabIndex = 3;
			// 
			// UserControlEditProject
			// 
			this.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.Controls.Add(this.gbProjectIdentifications);
			this.Controls.Add(this.gbSchedule);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditProject";
			this.Size = new System.Drawing.Size(600, 582);
			this.gbProjectIdentifications.ResumeLayout(false);
			this.gbSchedule.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
