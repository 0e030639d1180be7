/*
 * Holds three string editors for e-mail addresses and shows one at a time. The button opens a
 * context menu listing the three slots, and each slot that holds text is checked. Picking a slot
 * shows only its editor and copies the menu item's text into the label. The first slot is picked
 * when the control loads. Only the first editor's value is exposed, and only its Required flag can
 * be changed from outside.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;

namespace EvtaTra
{
	public class Emails : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.MenuItem menuItemEmail2;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.MenuItem menuItemEmail3;
		private DevExpress.XtraEditors.SimpleButton sbClickList;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemEmail;
		private UserControlEditString uEmail;
		private UserControlEditString uEmail2;
		private UserControlEditString uEmail3;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Emails()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Reads the first editor even when another slot is the one on screen.
		/// </summary>
		public string Email
		{
			get { return this.uEmail.Value.ToString(); }
		}

		public bool RequireValid
		{
			// Replaces the Required = true set at initialization, and only for the first editor.
			set {uEmail.Required = value;}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
			protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Emails));
			this.menuItemEmail2 = new System.Windows.Forms.MenuItem();
			this.lblType = new System.Windows.Forms.Label();
			this.menuItemEmail3 = new System.Windows.Forms.MenuItem();
			this.sbClickList = new DevExpress.XtraEditors.SimpleButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemEmail = new System.Windows.Forms.MenuItem();
			this.uEmail = new UserControlEditString();
			this.uEmail2 = new UserControlEditString();
			this.uEmail3 = new UserControlEditString();
			this.SuspendLayout();
			// 
			// menuItemEmail2
			// 
			this.menuItemEmail2.Enabled = ((bool)(resources.GetObject("menuItemEmail2.Enabled")));
			this.menuItemEmail2.Index = 1;
			this.menuItemEmail2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemEmail2.Shortcut")));
			this.menuItemEmail2.ShowShortcut = ((bool)(resources.GetObject("menuItemEmail2.ShowShortcut")));
			this.menuItemEmail2.Text = resources.GetString("menuItemEmail2.Text");
			this.menuItemEmail2.Visible = ((bool)(resources.GetObject("menuItemEmail2.Visible")));
			this.menuItemEmail2.Click += new System.EventHandler(this.menuItemEmail2_Click);
			// 
			// lblType
			// 
			this.lblType.AccessibleDescription = resources.GetString("lblType.AccessibleDescription");
			this.lblType.AccessibleName = resources.GetString("lblType.AccessibleName");
			this.lblType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblType.Anchor")));
			this.lblType.AutoSize = ((bool)(resources.GetObject("lblType.AutoSize")));
			this.lblType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblType.Dock")));
			this.lblType.Enabled = ((bool)(resources.GetObject("lblType.Enabled")));
			this.lblType.Font = ((System.Drawing.Font)(resources.GetObject("lblType.Font")));
			this.lblType.Image = ((System.Drawing.Image)(resources.GetObject("lblType.Image")));
			this.lblType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblType.ImageAlign")));
			this.lblType.ImageIndex = ((int)(resources.GetObject("lblType.ImageIndex")));
			this.lblType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblType.ImeMode")));
			this.lblType.Location = ((System.Drawing.Point)(resources.GetObject("lblType.Location")));
			this.lblType.Name = "lblType";
			this.lblType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblType.RightToLeft")));
			this.lblType.Size = ((System.Drawing.Size)(resources.GetObject("lblType.Size")));
			this.lblType.TabIndex = ((int)(resources.GetObject("lblType.TabIndex")));
			this.lblType.Text = resources.GetString("lblType.Text");
			this.lblType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblType.TextAlign")));
			this.lblType.Visible = ((bool)(resources.GetObject("lblType.Visible")));
			// 
			// menuItemEmail3
			// 
			this.menuItemEmail3.Enabled = ((bool)(resources.GetObject("menuItemEmail3.Enabled")));
			this.menuItemEmail3.Index = 2;
			this.menuItemEmail3.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemEmail3.Shortcut")));
			this.menuItemEmail3.ShowShortcut = ((bool)(resources.GetObject("menuItemEmail3.ShowShortcut")));
			this.menuItemEmail3.Text = resources.GetString("menuItemEmail3.Text");
			this.menuItemEmail3.Visible = ((bool)(resources.GetObject("menuItemEmail3.Visible")));
			this.menuItemEmail3.Click += new System.EventHandler(this.menuItemEmail3_Click);
			// 
			// sbClickList
			// 
			this.sbClickList.AccessibleDescription = resources.GetString("sbClickList.AccessibleDescription");
			this.sbClickList.AccessibleName = resources.GetString("sbClickList.AccessibleName");
			this.sbClickList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sbClickList.Anchor")));
			this.sbClickList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbClickList.BackgroundImage")));
			this.sbClickList.ContextMenu = this.contextMenu;
			this.sbClickList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sbClickList.Dock")));
			this.sbClickList.Enabled = ((bool)(resources.GetObject("sbClickList.Enabled")));
			this.sbClickList.Image = ((System.Drawing.Image)(resources.GetObject("sbClickList.Image")));
			this.sbClickList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sbClickList.ImeMode")));
			this.sbClickList.Location = ((System.Drawing.Point)(resources.GetObject("sbClickList.Location")));
			this.sbClickList.Name = "sbClickList";
			this.sbClickList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sbClickList.RightToLeft")));
			this.sbClickList.Size = ((System.Drawing.Size)(resources.GetObject("sbClickList.Size")));
			this.sbClickList.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
			this.sbClickList.TabIndex = ((int)(resources.GetObject("sbClickList.TabIndex")));
			this.sbClickList.Text = resources.GetString("sbClickList.Text");
			this.sbClickList.Visible = ((bool)(resources.GetObject("sbClickList.Visible")));
			this.sbClickList.Click += new System.EventHandler(this.sbClickList_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemEmail,
																						this.menuItemEmail2,
																						this.menuItemEmail3});
			this.contextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu.RightToLeft")));
			// 
			// menuItemEmail
			// 
			this.menuItemEmail.Enabled = ((bool)(resources.GetObject("menuItemEmail.Enabled")));
			this.menuItemEmail.Index = 0;
			this.menuItemEmail.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemEmail.Shortcut")));
			this.menuItemEmail.ShowShortcut = ((bool)(resources.GetObject("menuItemEmail.ShowShortcut")));
			this.menuItemEmail.Text = resources.GetString("menuItemEmail.Text");
			this.menuItemEmail.Visible = ((bool)(resources.GetObject("menuItemEmail.Visible")));
			this.menuItemEmail.Click += new System.EventHandler(this.menuItemEmail_Click);
			// 
			// uEmail
			// 
			this.uEmail.AccessibleDescription = resources.GetString("uEmail.AccessibleDescription");
			this.uEmail.AccessibleName = resources.GetString("uEmail.AccessibleName");
			this.uEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uEmail.Anchor")));
			this.uEmail.AutoScroll = ((bool)(resources.GetObject("uEmail.AutoScroll")));
			this.uEmail.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uEmail.AutoScrollMargin")));
			this.uEmail.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uEmail.AutoScrollMinSize")));
			this.uEmail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uEmail.BackgroundImage")));
			this.uEmail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uEmail.Dock")));
			this.uEmail.Enabled = ((bool)(resources.GetObject("uEmail.Enabled")));
			this.uEmail.FieldName = "E-mail";
			this.uEmail.Font = ((System.Drawing.Font)(resources.GetObject("uEmail.Font")));
			this.uEmail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uEmail.ImeMode")));
			this.uEmail.Location = ((System.Drawing.Point)(resources.GetObject("uEmail.Location")));
			this.uEmail.Name = "uEmail";
			this.uEmail.PasswordValue = false;
			this.uEmail.Required = true;
			this.uEmail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uEmail.RightToLeft")));
			this.uEmail.Size = ((System.Drawing.Size)(resources.GetObject("uEmail.Size")));
			this.uEmail.TabIndex = ((int)(resources.GetObject("uEmail.TabIndex")));
			this.uEmail.Visible = ((bool)(resources.GetObject("uEmail.Visible")));
			// 
			// uEmail2
			// 
			this.uEmail2.AccessibleDescription = resources.GetString("uEmail2.AccessibleDescription");
			this.uEmail2.AccessibleName = resources.GetString("uEmail2.AccessibleName");
			this.uEmail2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uEmail2.Anchor")));
			this.uEmail2.AutoScroll = ((bool)(resources.GetObject("uEmail2.AutoScroll")));
			this.uEmail2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uEmail2.AutoScrollMargin")));
			this.uEmail2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uEmail2.AutoScrollMinSize")));
			this.uEmail2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uEmail2.BackgroundImage")));
			this.uEmail2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uEmail2.Dock")));
			this.uEmail2.Enabled = ((bool)(resources.GetObject("uEmail2.Enabled")));
			this.uEmail2.FieldName = "E-mail 2";
			this.uEmail2.Font = ((System.Drawing.Font)(resources.GetObject("uEmail2.Font")));
			this.uEmail2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uEmail2.ImeMode")));
			this.uEmail2.Location = ((System.Drawing.Point)(resources.GetObject("uEmail2.Location")));
			this.uEmail2.Name = "uEmail2";
			this.uEmail2.PasswordValue = false;
			this.uEmail2.Required = false;
			this.uEmail2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uEmail2.RightToLeft")));
			this.uEmail2.Size = ((System.Drawing.Size)(resources.GetObject("uEmail2.Size")));
			this.uEmail2.TabIndex = ((int)(resources.GetObject("uEmail2.TabIndex")));
			this.uEmail2.Visible = ((bool)(resources.GetObject("uEmail2.Visible")));
			// 
			// uEmail3
			// 
			this.uEmail3.AccessibleDescription = resources.GetString("uEmail3.AccessibleDescription");
			this.uEmail3.AccessibleName = resources.GetString("uEmail3.AccessibleName");
			this.uEmail3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uEmail3.Anchor")));
			this.uEmail3.AutoScroll = ((bool)(resources.GetObject("uEmail3.AutoScroll")));
			this.uEmail3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uEmail3.AutoScrollMargin")));
			this.uEmail3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uEmail3.AutoScrollMinSize")));
			this.uEmail3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uEmail3.BackgroundImage")));
			this.uEmail3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uEmail3.Dock")));
			this.uEmail3.Enabled = ((bool)(resources.GetObject("uEmail3.Enabled")));
			this.uEmail3.FieldName = "E-mail 3";
			this.uEmail3.Font = ((System.Drawing.Font)(resources.GetObject("uEmail3.Font")));
			this.uEmail3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uEmail3.ImeMode")));
			this.uEmail3.Location = ((System.Drawing.Point)(resources.GetObject("uEmail3.Location")));
			this.uEmail3.Name = "uEmail3";
			this.uEmail3.PasswordValue = false;
			this.uEmail3.Required = false;
			this.uEmail3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uEmail3.RightToLeft")));
			this.uEmail3.Size = ((System.Drawing.Size)(resources.GetObject("uEmail3.Size")));
			this.uEmail3.TabIndex = ((int)(resources.GetObject("uEmail3.TabIndex")));
			this.uEmail3.Visible = ((bool)(resources.GetObject("uEmail3.Visible")));
			// 
			// Emails
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.uEmail3,
																		  this.uEmail2,
																		  this.uEmail,
																		  this.lblType,
																		  this.sbClickList});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Emails";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.Emails_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each menu handler shows exactly one editor and hides the other two. Hidden editors keep
		/// their typed values.
		/// </summary>
		private void menuItemEmail_Click(object sender, System.EventArgs e)
		{
			this.lblType.Text = this.menuItemEmail.Text;
			this.uEmail.Visible = true;
			this.uEmail2.Visible = false;
			this.uEmail3.Visible = false;
		}

		private void menuItemEmail2_Click(object sender, System.EventArgs e)
		{
			this.lblType.Text = this.menuItemEmail2.Text;
			this.uEmail.Visible = false;
			this.uEmail2.Visible = true;
			this.uEmail3.Visible = false;
		}

		private void menuItemEmail3_Click(object sender, System.EventArgs e)
		{
			this.lblType.Text = this.menuItemEmail3.Text;
			this.uEmail.Visible = false;
			this.uEmail2.Visible = false;
			this.uEmail3.Visible = true;
		}

		private void sbClickList_Click(object sender, System.EventArgs e)
		{
			Point point = new Point();
			// Opens the menu under the button, 86 pixels left of its right edge. For example, a
			// 100-pixel-wide button gives X = 14.
			point.X = this.sbClickList.Width - 86;
			point.Y = this.sbClickList.Height;
			// The check marks are recomputed on every open: a slot is checked when its value has
			// at least one character.
			this.menuItemEmail.Checked = (this.uEmail.Value.ToString().Length > 0);
			this.menuItemEmail2.Checked = (this.uEmail2.Value.ToString().Length > 0);
			this.menuItemEmail3.Checked = (this.uEmail3.Value.ToString().Length > 0);
			this.contextMenu.Show(this.sbClickList, point);
		}

		private string getDisplayName(string name)
		{
			return name;
		}

		private void Emails_Load(object sender, System.EventArgs e)
		{
			// Starts on the first slot so the label and the visible editor match from the start.
			this.menuItemEmail_Click(this, null);
		}
	}
}
