/*
 * Lays out the edit screen for a note: a Note group with name and display-colour editors, and a
 * Description group with one multi-line text editor. Captions sit at x=8 and editors at x=148, one
 * row every 26 pixels, and each editor's FieldName equals its caption text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits a note: name, colour and text.
	/// </summary>
	public class UserControlEditNote : UserControlScreenEdit
	{
		private GroupBox gbNoteIdentifications;
		private UserControlEditString userControlEditStringName;
		private Label labelName;
		private UserControlEditColor userControlEditColorDisplayColor;
		private Label labelDisplayColor;
		private GroupBox gbDescription;
		private UserControlEditText userControlEditTextDescription;
		private Label labelDescription;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every child control field stays null until InitializeComponent returns.
		/// </summary>
		public UserControlEditNote()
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
			this.gbNoteIdentifications = new GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.labelName = new Label();
			this.userControlEditColorDisplayColor = new UserControlEditColor();
			this.labelDisplayColor = new Label();
			this.gbDescription = new GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.labelDescription = new Label();
			this.gbNoteIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbNoteIdentifications
			// 
			this.gbNoteIdentifications.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbNoteIdentifications.BackColor = SystemColors.ControlLightLight;
			this.gbNoteIdentifications.Controls.Add(this.labelName);
			this.gbNoteIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbNoteIdentifications.Controls.Add(this.labelDisplayColor);
			this.gbNoteIdentifications.Controls.Add(this.userControlEditColorDisplayColor);
			this.gbNoteIdentifications.ForeColor = SystemColors.ActiveCaption;
			this.gbNoteIdentifications.Location = new Point(8, 8);
			this.gbNoteIdentifications.Name = "gbNoteIdentifications";
			this.gbNoteIdentifications.Size = new Size(584, 76);
			this.gbNoteIdentifications.TabIndex = 0;
			this.gbNoteIdentifications.TabStop = false;
			this.gbNoteIdentifications.Text = "Note";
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
			// labelDisplayColor
			// 
			this.labelDisplayColor.ForeColor = SystemColors.ControlText;
			this.labelDisplayColor.Location = new Point(8, 46);
			this.labelDisplayColor.Name = "labelDisplayColor";
			this.labelDisplayColor.Size = new Size(136, 20);
			this.labelDisplayColor.TabIndex = 2;
			this.labelDisplayColor.Text = "Display Color";
			this.labelDisplayColor.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// userControlEditColorDisplayColor
			// 
			this.userControlEditColorDisplayColor.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.userControlEditColorDisplayColor.FieldName = "Display Color";
			this.userControlEditColorDisplayColor.ForeColor = SystemColors.ControlText;
			this.userControlEditColorDisplayColor.Location = new Point(148, 46);
			this.userControlEditColorDisplayColor.Name = "userControlEditColorDisplayColor";
			this.userControlEditColorDisplayColor.Size = new Size(428, 20);
			this.userControlEditColorDisplayColor.TabIndex = 3;
			// 
			// gbDescription
			// 
			this.gbDescription.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
			this.gbDescription.BackColor = SystemColors.ControlLightLight;
			this.gbDescription.Controls.Add(this.labelDescription);
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.ForeColor = SystemColors.ActiveCaption;
			this.gbDescription.Location = new Point(8, 92);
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
			// UserControlEditNote
			// 
			this.AutoScroll = true;
			this.BackColor = SystemColors.ControlLightLight;
			this.Controls.Add(this.gbNoteIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Name = "UserControlEditNote";
			this.Size = new Size(600, 194);
			this.gbNoteIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
