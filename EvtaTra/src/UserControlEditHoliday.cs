/*
 * Builds a scrollable holiday editor: a "Holiday" group box pairs Name with a string editor and
 * Start Date and End Date with date editors, and a "Description" group box holds a text editor,
 * all laid out through InitializeComponent.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a holiday: name, dates and description.
	/// </summary>
	public class UserControlEditHoliday : UserControlScreenEdit
	{
		/// <summary>
		/// Three 20-tall rows at y 20, 46 and 72 end at 92, so the box is 102 tall.
		/// </summary>
		private GroupBox gbHolidayIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditDate userControlEditDateStartDate;
		private Label labelStartDate;
		private UserControlEditDate userControlEditDateEndDate;
		private Label labelEndDate;
		/// <summary>
		/// Starts at y 118, eight below the box above, so the control's height of 220 is 118 + 94 +
		/// 8.
		/// </summary>
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlEditHoliday()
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
			this.gbHolidayIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditDateStartDate = new UserControlEditDate();
			this.labelStartDate = new Label();
			this.userControlEditDateEndDate = new UserControlEditDate();
			this.labelEndDate = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbHolidayIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbHolidayIdentifications
			// 
			this.gbHolidayIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbHolidayIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbHolidayIdentifications.Controls.Add(this.labelName);
			this.gbHolidayIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbHolidayIdentifications.Controls.Add(this.labelStartDate);
			this.gbHolidayIdentifications.Controls.Add(this.userControlEditDateStartDate);
			this.gbHolidayIdentifications.Controls.Add(this.labelEndDate);
			this.gbHolidayIdentifications.Controls.Add(this.userControlEditDateEndDate);
			this.gbHolidayIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbHolidayIdentifications.Location = new Point(8, 8);
			this.gbHolidayIdentifications.Name = "gbHolidayIdentifications";
			this.gbHolidayIdentifications.Size = new Size(584, 102);
			this.gbHolidayIdentifications.TabIndex = 0;
			this.gbHolidayIdentifications.TabStop = false;
			this.gbHolidayIdentifications.Text = "Holiday";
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
			// userControlEditDateStartDate
			// 
			this.userControlEditDateStartDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateStartDate.FieldName = "Start Date";
			this.userControlEditDateStartDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateStartDate.Location = new Point(148, 46);
			this.userControlEditDateStartDate.Name = "userControlEditDateStartDate";
			this.userControlEditDateStartDate.Size = new Size(428, 20);
			this.userControlEditDateStartDate.TabIndex = 3;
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
			// userControlEditDateEndDate
			// 
			this.userControlEditDateEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditDateEndDate.FieldName = "End Date";
			this.userControlEditDateEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditDateEndDate.Location = new Point(148, 72);
			this.userControlEditDateEndDate.Name = "userControlEditDateEndDate";
			this.userControlEditDateEndDate.Size = new Size(428, 20);
			this.userControlEditDateEndDate.TabIndex = 5;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 118);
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
			// UserControlEditHoliday
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbHolidayIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditHoliday";
			this.Size = new Size(600, 220);
			this.gbHolidayIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
