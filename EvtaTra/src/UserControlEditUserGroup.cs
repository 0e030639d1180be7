/*
 * Builds a user-group edit screen with two group boxes: one holds a label and a string editor
 * bound to the field "Name", and the other holds a text editor bound to "Description". Layout,
 * captions, fonts and visibility are read from this class's resources when the control is
 * constructed.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data;

namespace EvtaTra
{
	/// <summary>
	/// UserControl for showing full details of UserGroup
	/// </summary>
	public class UserControlEditUserGroup : UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbDescription;
		/// <summary>
		/// PasswordValue is set false in InitializeComponent, so the name is shown as typed.
		/// </summary>
		private UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label label1;
		private UserControlEditText userControlEditTextDescription;
		private System.Windows.Forms.GroupBox gbUserGroupIdentifications;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		/// <summary>
		/// InitializeComponent must run first, because the child-control fields stay null until it
		/// creates them.
		/// </summary>
		public UserControlEditUserGroup()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are disposed only on an explicit Dispose call, not from
			// finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class still disposes whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlEditUserGroup));
			this.gbUserGroupIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new UserControlEditString();
			this.label1 = new System.Windows.Forms.Label();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new UserControlEditText();
			this.gbUserGroupIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbUserGroupIdentifications
			// 
			this.gbUserGroupIdentifications.AccessibleDescription = resources.GetString("gbUserGroupIdentifications.AccessibleDescription");
			this.gbUserGroupIdentifications.AccessibleName = resources.GetString("gbUserGroupIdentifications.AccessibleName");
			this.gbUserGroupIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbUserGroupIdentifications.Anchor")));
			this.gbUserGroupIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbUserGroupIdentifications.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbUserGroupIdentifications.BackgroundImage")));
			this.gbUserGroupIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbUserGroupIdentifications.Controls.Add(this.label1);
			this.gbUserGroupIdentifications.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbUserGroupIdentifications.Dock")));
			this.gbUserGroupIdentifications.Enabled = ((bool)(resources.GetObject("gbUserGroupIdentifications.Enabled")));
			this.gbUserGroupIdentifications.Font = ((System.Drawing.Font)(resources.GetObject("gbUserGroupIdentifications.Font")));
			this.gbUserGroupIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbUserGroupIdentifications.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbUserGroupIdentifications.ImeMode")));
			this.gbUserGroupIdentifications.Location = ((System.Drawing.Point)(resources.GetObject("gbUserGroupIdentifications.Location")));
			this.gbUserGroupIdentifications.Name = "gbUserGroupIdentifications";
			this.gbUserGroupIdentifications.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbUserGroupIdentifications.RightToLeft")));
			this.gbUserGroupIdentifications.Size = ((System.Drawing.Size)(resources.GetObject("gbUserGroupIdentifications.Size")));
			this.gbUserGroupIdentifications.TabIndex = ((int)(resources.GetObject("gbUserGroupIdentifications.TabIndex")));
			this.gbUserGroupIdentifications.TabStop = false;
			this.gbUserGroupIdentifications.Text = resources.GetString("gbUserGroupIdentifications.Text");
			this.gbUserGroupIdentifications.Visible = ((bool)(resources.GetObject("gbUserGroupIdentifications.Visible")));
			// 
			// userControlEditStringName
			// 
			this.userControlEditStringName.AccessibleDescription = resources.GetString("userControlEditStringName.AccessibleDescription");
			this.userControlEditStringName.AccessibleName = resources.GetString("userControlEditStringName.AccessibleName");
			this.userControlEditStringName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlEditStringName.Anchor")));
			this.userControlEditStringName.AutoScroll = ((bool)(resources.GetObject("userControlEditStringName.AutoScroll")));
			this.userControlEditStringName.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlEditStringName.AutoScrollMargin")));
			this.userControlEditStringName.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlEditStringName.AutoScrollMinSize")));
			this.userControlEditStringName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlEditStringName.BackgroundImage")));
			this.userControlEditStringName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlEditStringName.Dock")));
			this.userControlEditStringName.Enabled = ((bool)(resources.GetObject("userControlEditStringName.Enabled")));
			this.userControlEditStringName.FieldName = "Name";
			this.userControlEditStringName.Font = ((System.Drawing.Font)(resources.GetObject("userControlEditStringName.Font")));
			this.userControlEditStringName.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditStringName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlEditStringName.ImeMode")));
			this.userControlEditStringName.Location = ((System.Drawing.Point)(resources.GetObject("userControlEditStringName.Location")));
			this.userControlEditStringName.Name = "userControlEditStringName";
			this.userControlEditStringName.PasswordValue = false;
			this.userControlEditStringName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlEditStringName.RightToLeft")));
			this.userControlEditStringName.Size = ((System.Drawing.Size)(resources.GetObject("userControlEditStringName.Size")));
			this.userControlEditStringName.TabIndex = ((int)(resources.GetObject("userControlEditStringName.TabIndex")));
			this.userControlEditStringName.Visible = ((bool)(resources.GetObject("userControlEditStringName.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// gbDescription
			// 
			this.gbDescription.AccessibleDescription = resources.GetString("gbDescription.AccessibleDescription");
			this.gbDescription.AccessibleName = resources.GetString("gbDescription.AccessibleName");
			this.gbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbDescription.Anchor")));
			this.gbDescription.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbDescription.BackgroundImage")));
			this.gbDescription.Controls.Add(this.userControlEditTextDescription);
			this.gbDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbDescription.Dock")));
			this.gbDescription.Enabled = ((bool)(resources.GetObject("gbDescription.Enabled")));
			this.gbDescription.Font = ((System.Drawing.Font)(resources.GetObject("gbDescription.Font")));
			this.gbDescription.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbDescription.ImeMode")));
			this.gbDescription.Location = ((System.Drawing.Point)(resources.GetObject("gbDescription.Location")));
			this.gbDescription.Name = "gbDescription";
			this.gbDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbDescription.RightToLeft")));
			this.gbDescription.Size = ((System.Drawing.Size)(resources.GetObject("gbDescription.Size")));
			this.gbDescription.TabIndex = ((int)(resources.GetObject("gbDescription.TabIndex")));
			this.gbDescription.TabStop = false;
			this.gbDescription.Text = resources.GetString("gbDescription.Text");
			this.gbDescription.Visible = ((bool)(resources.GetObject("gbDescription.Visible")));
			// 
			// userControlEditTextDescription
			// 
			this.userControlEditTextDescription.AccessibleDescription = resources.GetString("userControlEditTextDescription.AccessibleDescription");
			this.userControlEditTextDescription.AccessibleName = resources.GetString("userControlEditTextDescription.AccessibleName");
			this.userControlEditTextDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlEditTextDescription.Anchor")));
			this.userControlEditTextDescription.AutoScroll = ((bool)(resources.GetObject("userControlEditTextDescription.AutoScroll")));
			this.userControlEditTextDescription.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlEditTextDescription.AutoScrollMargin")));
			this.userControlEditTextDescription.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlEditTextDescription.AutoScrollMinSize")));
			this.userControlEditTextDescription.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlEditTextDescription.BackgroundImage")));
			this.userControlEditTextDescription.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlEditTextDescription.Dock")));
			this.userControlEditTextDescription.DockPadding.All = 4;
			this.userControlEditTextDescription.Enabled = ((bool)(resources.GetObject("userControlEditTextDescription.Enabled")));
			this.userControlEditTextDescription.FieldName = "Description";
			this.userControlEditTextDescription.Font = ((System.Drawing.Font)(resources.GetObject("userControlEditTextDescription.Font")));
			this.userControlEditTextDescription.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditTextDescription.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlEditTextDescription.ImeMode")));
			this.userControlEditTextDescription.Location = ((System.Drawing.Point)(resources.GetObject("userControlEditTextDescription.Location")));
			this.userControlEditTextDescription.Name = "userControlEditTextDescription";
			this.userControlEditTextDescription.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlEditTextDescription.RightToLeft")));
			this.userControlEditTextDescription.Size = ((System.Drawing.Size)(resources.GetObject("userControlEditTextDescription.Size")));
			this.userControlEditTextDescription.TabIndex = ((int)(resources.GetObject("userControlEditTextDescription.TabIndex")));
			this.userControlEditTextDescription.Visible = ((bool)(resources.GetObject("userControlEditTextDescription.Visible")));
			// 
			// UserControlEditUserGroup
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gbUserGroupIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlEditUserGroup";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gbUserGroupIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
