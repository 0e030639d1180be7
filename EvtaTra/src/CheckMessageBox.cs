/*
 * A yes/no dialog that can remember the user's answer for each ID. On load it shows the Label text
 * and looks in isolated storage for a file named "Checked.<ID>.cookie". If that file holds Yes or
 * No, the dialog closes at once with that result. Clicking a button while the check box is ticked
 * saves that answer, so later dialogs with the same ID skip the question. Set Label and ID before
 * showing the form, because Load reads them.
 */
namespace EvtaTra
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.XtraEditors;
	using System.IO.IsolatedStorage;
	using System.IO;
	
	public class CheckMessageBox : System.Windows.Forms.Form
	{
		private DevExpress.XtraEditors.PictureEdit pictureEdit1;
		private DevExpress.XtraEditors.CheckEdit checkEditShow;
		private DevExpress.XtraEditors.SimpleButton btnYes;
		private DevExpress.XtraEditors.SimpleButton btnNo;
		private System.Windows.Forms.Label labelName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CheckMessageBox()
		{
			InitializeComponent();
		}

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
		private void InitializeComponent()
		{
			System.Resources.ResourceManager Res = new System.Resources.ResourceManager(typeof(CheckMessageBox));
			this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
			this.labelName = new System.Windows.Forms.Label();
			this.checkEditShow = new DevExpress.XtraEditors.CheckEdit();
			this.btnYes = new DevExpress.XtraEditors.SimpleButton();
			this.btnNo = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShow.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureEdit1
			// 
			this.pictureEdit1.AccessibleDescription = ((string)(Res.GetObject("pictureEdit1.AccessibleDescription")));
			this.pictureEdit1.AccessibleName = ((string)(Res.GetObject("pictureEdit1.AccessibleName")));
			this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)(Res.GetObject("pictureEdit1.Anchor")));
			this.pictureEdit1.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("pictureEdit1.BackgroundImage")));
			this.pictureEdit1.Dock = ((System.Windows.Forms.DockStyle)(Res.GetObject("pictureEdit1.Dock")));
			this.pictureEdit1.EditValue = ((object)(Res.GetObject("pictureEdit1.EditValue")));
			this.pictureEdit1.ImeMode = ((System.Windows.Forms.ImeMode)(Res.GetObject("pictureEdit1.ImeMode")));
			this.pictureEdit1.Location = ((System.Drawing.Point)(Res.GetObject("pictureEdit1.Location")));
			this.pictureEdit1.Name = "pictureEdit1";
			this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit1.Properties.NullText = ((string)(Res.GetObject("pictureEdit1.Properties.NullText")));
			this.pictureEdit1.Properties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.Transparent, System.Drawing.SystemColors.WindowText);
			this.pictureEdit1.RightToLeft = ((System.Windows.Forms.RightToLeft)(Res.GetObject("pictureEdit1.RightToLeft")));
			this.pictureEdit1.Size = ((System.Drawing.Size)(Res.GetObject("pictureEdit1.Size")));
			this.pictureEdit1.TabIndex = ((int)(Res.GetObject("pictureEdit1.TabIndex")));
			this.pictureEdit1.Visible = ((bool)(Res.GetObject("pictureEdit1.Visible")));
			// 
			// labelName
			// 
			this.labelName.AccessibleDescription = ((string)(Res.GetObject("labelName.AccessibleDescription")));
			this.labelName.AccessibleName = ((string)(Res.GetObject("labelName.AccessibleName")));
			this.labelName.Anchor = ((System.Windows.Forms.AnchorStyles)(Res.GetObject("labelName.Anchor")));
			this.labelName.AutoSize = ((bool)(Res.GetObject("labelName.AutoSize")));
			this.labelName.Dock = ((System.Windows.Forms.DockStyle)(Res.GetObject("labelName.Dock")));
			this.labelName.Enabled = ((bool)(Res.GetObject("labelName.Enabled")));
			this.labelName.Font = ((System.Drawing.Font)(Res.GetObject("labelName.Font")));
			this.labelName.Image = ((System.Drawing.Image)(Res.GetObject("labelName.Image")));
			this.labelName.ImageAlign = ((System.Drawing.ContentAlignment)(Res.GetObject("labelName.ImageAlign")));
			this.labelName.ImageIndex = ((int)(Res.GetObject("labelName.ImageIndex")));
			this.labelName.ImeMode = ((System.Windows.Forms.ImeMode)(Res.GetObject("labelName.ImeMode")));
			this.labelName.Location = ((System.Drawing.Point)(Res.GetObject("labelName.Location")));
			this.labelName.Name = "labelName";
			this.labelName.RightToLeft = ((System.Windows.Forms.RightToLeft)(Res.GetObject("labelName.RightToLeft")));
			this.labelName.Size = ((System.Drawing.Size)(Res.GetObject("labelName.Size")));
			this.labelName.TabIndex = ((int)(Res.GetObject("labelName.TabIndex")));
			this.labelName.Text = ((string)(Res.GetObject("labelName.Text")));
			this.labelName.TextAlign = ((System.Drawing.ContentAlignment)(Res.GetObject("labelName.TextAlign")));
			this.labelName.Visible = ((bool)(Res.GetObject("labelName.Visible")));
			// 
			// checkEditShow
			// 
			this.checkEditShow.AccessibleDescription = ((string)(Res.GetObject("checkEditShow.AccessibleDescription")));
			this.checkEditShow.AccessibleName = ((string)(Res.GetObject("checkEditShow.AccessibleName")));
			this.checkEditShow.Anchor = ((System.Windows.Forms.AnchorStyles)(Res.GetObject("checkEditShow.Anchor")));
			this.checkEditShow.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("checkEditShow.BackgroundImage")));
			this.checkEditShow.Dock = ((System.Windows.Forms.DockStyle)(Res.GetObject("checkEditShow.Dock")));
			this.checkEditShow.EditValue = ((object)(Res.GetObject("checkEditShow.EditValue")));
			this.checkEditShow.ImeMode = ((System.Windows.Forms.ImeMode)(Res.GetObject("checkEditShow.ImeMode")));
			this.checkEditShow.Location = ((System.Drawing.Point)(Res.GetObject("checkEditShow.Location")));
			this.checkEditShow.Name = "checkEditShow";
			this.checkEditShow.Properties.Caption = ((string)(Res.GetObject("checkEditShow.Properties.Caption")));
			this.checkEditShow.Properties.NullText = ((string)(Res.GetObject("checkEditShow.Properties.NullText")));
			this.checkEditShow.RightToLeft = ((System.Windows.Forms.RightToLeft)(Res.GetObject("checkEditShow.RightToLeft")));
			this.checkEditShow.Size = ((System.Drawing.Size)(Res.GetObject("checkEditShow.Size")));
			this.checkEditShow.TabIndex = ((int)(Res.GetObject("checkEditShow.TabIndex")));
			this.checkEditShow.Visible = ((bool)(Res.GetObject("checkEditShow.Visible")));
			// 
			// btnYes
			// 
			this.btnYes.AccessibleDescription = ((string)(Res.GetObject("btnYes.AccessibleDescription")));
			this.btnYes.AccessibleName = ((string)(Res.GetObject("btnYes.AccessibleName")));
			this.btnYes.Anchor = ((System.Windows.Forms.AnchorStyles)(Res.GetObject("btnYes.Anchor")));
			this.btnYes.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("btnYes.BackgroundImage")));
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.Dock = ((System.Windows.Forms.DockStyle)(Res.GetObject("btnYes.Dock")));
			this.btnYes.Enabled = ((bool)(Res.GetObject("btnYes.Enabled")));
			this.btnYes.ImeMode = ((System.Windows.Forms.ImeMode)(Res.GetObject("btnYes.ImeMode")));
			this.btnYes.Location = ((System.Drawing.Point)(Res.GetObject("btnYes.Location")));
			this.btnYes.Name = "btnYes";
			this.btnYes.RightToLeft = ((System.Windows.Forms.RightToLeft)(Res.GetObject("btnYes.RightToLeft")));
			this.btnYes.Size = ((System.Drawing.Size)(Res.GetObject("btnYes.Size")));
			this.btnYes.TabIndex = ((int)(Res.GetObject("btnYes.TabIndex")));
			this.btnYes.Text = ((string)(Res.GetObject("btnYes.Text")));
			this.btnYes.Visible = ((bool)(Res.GetObject("btnYes.Visible")));
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// btnNo
			// 
			this.btnNo.AccessibleDescription = ((string)(Res.GetObject("btnNo.AccessibleDescription")));
			this.btnNo.AccessibleName = ((string)(Res.GetObject("btnNo.AccessibleName")));
			this.btnNo.Anchor = ((System.Windows.Forms.AnchorStyles)(Res.GetObject("btnNo.Anchor")));
			this.btnNo.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("btnNo.BackgroundImage")));
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.Dock = ((System.Windows.Forms.DockStyle)(Res.GetObject("btnNo.Dock")));
			this.btnNo.Enabled = ((bool)(Res.GetObject("btnNo.Enabled")));
			this.btnNo.ImeMode = ((System.Windows.Forms.ImeMode)(Res.GetObject("btnNo.ImeMode")));
			this.btnNo.Location = ((System.Drawing.Point)(Res.GetObject("btnNo.Location")));
			this.btnNo.Name = "btnNo";
			this.btnNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(Res.GetObject("btnNo.RightToLeft")));
			this.btnNo.Size = ((System.Drawing.Size)(Res.GetObject("btnNo.Size")));
			this.btnNo.TabIndex = ((int)(Res.GetObject("btnNo.TabIndex")));
			this.btnNo.Text = ((string)(Res.GetObject("btnNo.Text")));
			this.btnNo.Visible = ((bool)(Res.GetObject("btnNo.Visible")));
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// CheckMessageBox
			// 
			this.AcceptButton = this.btnYes;
			this.AccessibleDescription = ((string)(Res.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(Res.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(Res.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(Res.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(Res.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(Res.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(Res.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnNo;
			this.ClientSize = ((System.Drawing.Size)(Res.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnNo);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.checkEditShow);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.pictureEdit1);
			this.Enabled = ((bool)(Res.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(Res.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(Res.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(Res.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(Res.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(Res.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(Res.GetObject("$this.MinimumSize")));
			this.Name = "CheckMessageBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(Res.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(Res.GetObject("$this.StartPosition")));
			this.Text = ((string)(Res.GetObject("$this.Text")));
			this.Load += new System.EventHandler(this.CheckMessageBox_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditShow.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		string label = "";
		public string Label 
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
			}
		}

		string id="";
		public string ID 
		{
			get
			{
				return id;
			}
			set
			{
				id=value;
			}
		}

		private void CheckMessageBox_Load(object sender, System.EventArgs e)
		{
			this.labelName.Text = label;
			try
			{
				DialogResult res = this.getChecked();
				// Only Yes or No closes the form early. None means no saved answer, and any other
				// parsed value leaves the dialog open.
				if (res == DialogResult.Yes || res == DialogResult.No)
				{
					this.DialogResult = res;
					this.Close();
				}
			}
			catch{}
		}

		private DialogResult getChecked() 
		{
			try 
			{
				// A missing file or text that does not parse goes to the catch, which returns
				// None.
				IsolatedStorageFileStream isfs = new IsolatedStorageFileStream("Checked."+this.ID+".cookie", FileMode.Open);
				StreamReader sr  = new StreamReader(isfs);
				// The text is the enum name written by the button handlers, so "Yes" parses back
				// to DialogResult.Yes.
				DialogResult result = (DialogResult)Enum.Parse(typeof(DialogResult),sr.ReadToEnd());
				sr.Close();
				isfs.Close();
				return result;
			}
			catch
			{
				return DialogResult.None;
			}
		}

		private void btnYes_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult closes the form, so this handler only saves the answer.
			// FileMode.Create replaces any earlier answer.
			if (this.checkEditShow.Checked) 
			{
				IsolatedStorageFileStream isfs = new IsolatedStorageFileStream("Checked."+this.ID+".cookie", FileMode.Create);
				StreamWriter sw  = new StreamWriter(isfs);
				sw.Write(DialogResult.Yes.ToString());
				sw.Close();
				isfs.Close();
			} 
		}

		private void btnNo_Click(object sender, System.EventArgs e)
		{
			if (this.checkEditShow.Checked) 
			{
				IsolatedStorageFileStream isfs = new IsolatedStorageFileStream("Checked."+this.ID+".cookie", FileMode.Create);
				StreamWriter sw  = new StreamWriter(isfs);
				sw.Write(DialogResult.No.ToString());
				sw.Close();
				isfs.Close();
			} 
		}
	}
}
