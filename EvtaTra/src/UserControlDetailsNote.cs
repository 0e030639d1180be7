/*
 * Shows two caption and value rows, Name and Description, in a single group box built once by
 * InitializeComponent, with the value cells stretching with the width.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Read-only view of a note's main fields, shown under the grid of the main view.
	/// </summary>
	public class UserControlDetailsNote : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The height of 76 is the second row's top of 46, plus its 20-pixel height and a 10-pixel
		/// margin; the control's 92 adds 8 on each side.
		/// </summary>
		private GroupBox gbNoteDetails;
		private UserControlEditLabel userControlEditLabelName;
		private Label labelName;
		private UserControlEditLabel userControlEditLabelDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		public UserControlDetailsNote()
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
			// Runs whatever the value of disposing, so the base cleanup always happens.
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gbNoteDetails = new GroupBox();
			this.userControlEditLabelName = new UserControlEditLabel();
			this.labelName = new Label();
			this.userControlEditLabelDescription = new UserControlEditLabel();
			this.labelDescription = new Label();
			this.gbNoteDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbNoteDetails
			// 
			this.gbNoteDetails.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbNoteDetails.BackColor = SystemColors.ControlLightLight;
			this.gbNoteDetails.Controls.Add(this.labelName);
			this.gbNoteDetails.Controls.Add(this.userControlEditLabelName);
			this.gbNoteDetails.Controls.Add(this.labelDescription);
			this.gbNoteDetails.Controls.Add(this.userControlEditLabelDescription);
			this.gbNoteDetails.ForeColor = SystemColors.ActiveCaption;
			this.gbNoteDetails.Location = new Point(8, 8);
			this.gbNoteDetails.Name = "gbNoteDetails";
			this.gbNoteDetails.Size = new Size(584, 76);
			this.gbNoteDetails.TabIndex = 0;
			this.gbNoteDetails.TabStop = false;
			this.gbNoteDetails.Text = "Note";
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
			// labelDescription
			// 
			this.labelDescription.ForeColor = SystemColors.ControlText;
			this.labelDescription.Location = new Point(8, 46);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(136, 20);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "Description";
			this.labelDescription.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditLabelDescription
			// 
			this.userControlEditLabelDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditLabelDescription.FieldName = "Description";
			this.userControlEditLabelDescription.ForeColor = SystemColors.ControlText;
			this.userControlEditLabelDescription.Location = new Point(148, 46);
			this.userControlEditLabelDescription.Name = "userControlEditLabelDescription";
			this.userControlEditLabelDescription.Size = new Size(428, 20);
			this.userControlEditLabelDescription.TabIndex = 3;
			// 
			// UserControlDetailsNote
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbNoteDetails);
			this.Name = "UserControlDetailsNote";
			this.Size = new Size(600, 92);
			this.gbNoteDetails.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
