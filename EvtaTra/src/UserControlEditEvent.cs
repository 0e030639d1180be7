/*
 * Lays out an event screen as two stacked group boxes, one with seven field rows and one with a
 * description, in a 600 by 324 scrolling panel whose boxes stretch horizontally. Each row pairs a
 * 136-pixel label at x 8 with a typed field control at x 148, and rows are 26 pixels apart. The
 * seventh row therefore lands at y 176 (20 + 6 × 26), and the 206-high group box ends just below
 * it. The constructor builds them all through InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits an event: name, type, dates, reminder and description; its recurrence is edited in the Recurrence tab.
	/// </summary>
	public class UserControlEditEvent : UserControlScreenEdit
	{
		private GroupBox gbEventIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditString userControlEditStringType;
		private Label labelType;
		private UserControlEditDate userControlEditDateStartDate;
		private Label labelStartDate;
		private UserControlEditDate userControlEditDateEndDate;
		private Label labelEndDate;
		private UserControlEditBoolean userControlEditBooleanAllDayEvent;
		private Label labelAllDayEvent;
		private UserControlEditInteger userControlEditIntegerReminderMinutes;
		private Label labelReminderMinutes;
		private UserControlEditColor userControlEditColorDisplayColor;
		private Label labelDisplayColor;
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlEditEvent()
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
				// components is never assigned in InitializeComponent, so the null check guards
				// the dispose call.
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
			this.gbEventIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditStringType = new UserControlEditString();
			this.labelType = new Label();
			this.userControlEditDateStartDate = new UserControlEditDate();
			this.labelStartDate = new Label();
			this.userControlEditDateEndDate = new UserControlEditDate();
			this.labelEndDate = new Label();
			this.userControlEditBooleanAllDayEvent = new UserControlEditBoolean();
			this.labelAllDayEvent = new Label();
			this.userControlEditIntegerReminderMinutes = new UserControlEditInteger();
			this.labelReminderMinutes = new Label();
			this.userControlEditColorDisplayColor = new UserControlEditColor();
			this.labelDisplayColor = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbEventIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbEventIdentifications
			// 
			this.gbEventIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbEventIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbEventIdentifications.Controls.Add(this.labelName);
			this.gbEventIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbEventIdentifications.Controls.Add(this.labelType);
			this.gbEventIdentifications.Controls.Add(this.userControlEditStringType);
			this.gbEventIdentifications.Controls.Add(this.labelStartDate);
			this.gbEventIdentifications.Controls.Add(this.userControlEditDateStartDate);
			this.gbEventIdentifications.Controls.Add(this.labelEndDate);
			this.gbEventIdentifications.Controls.Add(this.userControlEditDateEndDate);
			this.gbEventIdentifications.Controls.Add(this.labelAllDayEvent);
			this.gbEventIdentifications.Controls.Add(this.userControlEditBooleanAllDayEvent);
			this.gbEventIdentifications.Controls.Add(this.labelReminderMinutes);
			this.gbEventIdentifications.Controls.Add(this.userControlEditIntegerReminderMinutes);
			this.gbEventIdentifications.Controls.Add(this.labelDisplayColor);
			this.gbEventIdentifications.Controls.Add(this.userControlEditColorDisplayColor);
			this.gbEventIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbEventIdentifications.Location = new Point(8, 8);
			this.gbEventIdentifications.Name = "gbEventIdentifications";
			this.gbEventIdentifications.Size = new Size(584, 206);
			this.gbEventIdentifications.TabIndex = 0;
			this.gbEventIdentifications.TabStop = false;
			this.gbEventIdentifications.Text = "Event";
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
			// labelStartDate
			// 
			this.labelStartDate.ForeColor = SystemColors.ControlText;
			this.labelStartDate.Location = new Point(8, 72);
			this.labelStartDate.Name = "labelStartDate";
			this.labelStartDate.Size = new Size(136, 20);
			this.labelStartDate.TabIndex = 4;
			this.labelStartDate.Text = "Start Date";
			this.labelStartDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateStartDate
			// 
			this.userControlEditDateStartDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateStartDate.FieldName = "Start Date";
			this.userControlEditDateStartDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateStartDate.Location = new Point(148, 72);
			this.userControlEditDateStartDate.Name = "userControlEditDateStartDate";
			this.userControlEditDateStartDate.Size = new Size(428, 20);
			this.userControlEditDateStartDate.TabIndex = 5;
			// 
			// labelEndDate
			// 
			this.labelEndDate.ForeColor = SystemColors.ControlText;
			this.labelEndDate.Location = new Point(8, 98);
			this.labelEndDate.Name = "labelEndDate";
			this.labelEndDate.Size = new Size(136, 20);
			this.labelEndDate.TabIndex = 6;
			this.labelEndDate.Text = "End Date";
			this.labelEndDate.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditDateEndDate
			// 
			this.userControlEditDateEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateEndDate.FieldName = "End Date";
			this.userControlEditDateEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateEndDate.Location = new Point(148, 98);
			this.userControlEditDateEndDate.Name = "userControlEditDateEndDate";
			this.userControlEditDateEndDate.Size = new Size(428, 20);
			this.userControlEditDateEndDate.TabIndex = 7;
			// 
			// labelAllDayEvent
			// 
			this.labelAllDayEvent.ForeColor = SystemColors.ControlText;
			this.labelAllDayEvent.Location = new Point(8, 124);
			this.labelAllDayEvent.Name = "labelAllDayEvent";
			this.labelAllDayEvent.Size = new Size(136, 20);
			this.labelAllDayEvent.TabIndex = 8;
			this.labelAllDayEvent.Text = "All Day Event";
			this.labelAllDayEvent.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditBooleanAllDayEvent
			// 
			this.userControlEditBooleanAllDayEvent.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditBooleanAllDayEvent.FieldName = "All Day Event";
			this.userControlEditBooleanAllDayEvent.ForeColor = SystemColors.ControlText;
			this.userControlEditBooleanAllDayEvent.Location = new Point(148, 124);
			this.userControlEditBooleanAllDayEvent.Name = "userControlEditBooleanAllDayEvent";
			this.userControlEditBooleanAllDayEvent.Size = new Size(428, 20);
			this.userControlEditBooleanAllDayEvent.TabIndex = 9;
			// 
			// labelReminderMinutes
			// 
			this.labelReminderMinutes.ForeColor = SystemColors.ControlText;
			this.labelReminderMinutes.Location = new Point(8, 150);
			this.labelReminderMinutes.Name = "labelReminderMinutes";
			this.labelReminderMinutes.Size = new Size(136, 20);
			this.labelReminderMinutes.TabIndex = 10;
			this.labelReminderMinutes.Text = "Reminder (Minutes)";
			this.labelReminderMinutes.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditIntegerReminderMinutes
			// 
			this.userControlEditIntegerReminderMinutes.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditIntegerReminderMinutes.FieldName = "Reminder (Minutes)";
			this.userControlEditIntegerReminderMinutes.ForeColor = SystemColors.ControlText;
			this.userControlEditIntegerReminderMinutes.Location = new Point(148, 150);
			this.userControlEditIntegerReminderMinutes.Name = "userControlEditIntegerReminderMinutes";
			this.userControlEditIntegerReminderMinutes.Size = new Size(428, 20);
			this.userControlEditIntegerReminderMinutes.TabIndex = 11;
			// 
			// labelDisplayColor
			// 
			this.labelDisplayColor.ForeColor = SystemColors.ControlText;
			this.labelDisplayColor.Location = new Point(8, 176);
			this.labelDisplayColor.Name = "labelDisplayColor";
			this.labelDisplayColor.Size = new Size(136, 20);
			this.labelDisplayColor.TabIndex = 12;
			this.labelDisplayColor.Text = "Display Color";
			this.labelDisplayColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditColorDisplayColor
			// 
			this.userControlEditColorDisplayColor.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditColorDisplayColor.FieldName = "Display Color";
			this.userControlEditColorDisplayColor.ForeColor = SystemColors.ControlText;
			this.userControlEditColorDisplayColor.Location = new Point(148, 176);
			this.userControlEditColorDisplayColor.Name = "userControlEditColorDisplayColor";
			this.userControlEditColorDisplayColor.Size = new Size(428, 20);
			this.userControlEditColorDisplayColor.TabIndex = 13;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 222);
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
			// UserControlEditEvent
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbEventIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditEvent";
			this.Size = new Size(600, 324);
			this.gbEventIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
