/*
 * Builds a fixed panel for an event: a group box of five rows, each a caption Label paired with a
 * UserControlEditLabel whose FieldName equals the caption. The layout is set once by the
 * constructor, and no values are assigned here.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of an event's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsEvent : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Only five rows, so it is 154 high: rows from y=20 step by 26, and the last ends at 144.
		/// </summary>
		private GroupBox gbEventDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelType;
		private Label labelType;
		private UserControlEditLabel userControlEditLabelStartDate;
		private Label labelStartDate;
		private UserControlEditLabel userControlEditLabelEndDate;
		private Label labelEndDate;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every control field stays null until InitializeComponent has run.
		/// </summary>
		public UserControlDetailsEvent()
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
			// Runs regardless of disposing; the base Control disposes the group box and its rows
			// via Controls.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbEventDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelType = new UserControlEditLabel();
			this.labelType = new Label();
			this.userControlEditLabelStartDate = new UserControlEditLabel();
			this.labelStartDate = new Label();
			this.userControlEditLabelEndDate = new UserControlEditLabel();
			this.labelEndDate = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbEventDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbEventDetails
			// 
			this.gbEventDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbEventDetails.BackColor = SystemColors.ControlLightLight;
			this.gbEventDetails.Controls.Add(this.labelName);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelName);
			this.gbEventDetails.Controls.Add(this.labelType);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelType);
			this.gbEventDetails.Controls.Add(this.labelStartDate);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelStartDate);
			this.gbEventDetails.Controls.Add(this.labelEndDate);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelEndDate);
			this.gbEventDetails.Controls.Add(this.labelDescription);
			this.gbEventDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbEventDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbEventDetails.Location = new Point(8, 8);
			this.gbEventDetails.Name = "gbEventDetails";
			this.gbEventDetails.Size = new Size(584, 154);
			this.gbEventDetails.TabIndex = 0;
			this.gbEventDetails.TabStop = false;
			this.gbEventDetails.Text = "Event";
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
			// userControlEditLabelType
			// 
			this.userControlEditLabelType.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelType.FieldName = "Type";
			this.userControlEditLabelType.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelType.Location = new Point(148, 46);
			this.userControlEditLabelType.Name = "userControlEditLabelType";
			this.userControlEditLabelType.Size = new Size(428, 20);
			this.userControlEditLabelType.TabIndex = 3;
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
			// userControlEditLabelStartDate
			// 
			this.userControlEditLabelStartDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelStartDate.FieldName = "Start Date";
			this.userControlEditLabelStartDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelStartDate.Location = new Point(148, 72);
			this.userControlEditLabelStartDate.Name = "userControlEditLabelStartDate";
			this.userControlEditLabelStartDate.Size = new Size(428, 20);
			this.userControlEditLabelStartDate.TabIndex = 5;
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
			// userControlEditLabelEndDate
			// 
			this.userControlEditLabelEndDate.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelEndDate.FieldName = "End Date";
			this.userControlEditLabelEndDate.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelEndDate.Location = new Point(148, 98);
			this.userControlEditLabelEndDate.Name = "userControlEditLabelEndDate";
			this.userControlEditLabelEndDate.Size = new Size(428, 20);
			this.userControlEditLabelEndDate.TabIndex = 7;
			// 
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 124);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 8;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new Point(148, 124);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 9;
			// 
			// UserControlDetailsEvent
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbEventDetails);
			this.Name = "UserControlDetailsEvent";
			this.Size = new Size(600, 170);
			this.gbEventDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
