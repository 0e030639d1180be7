/*
 * Builds an edit screen for a document record with three groups: name, description, and contents
 * showing version, a lock flag and a file field, all laid out from resources. The upload button
 * asks Util to create a new document version from the file field's entity and opens that new
 * entity in an editor only when a file was obtained.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace EvtaTra
{
	public class UserControlEditDocument : EvtaTra.UserControlScreenEdit
	{
		private System.Windows.Forms.GroupBox gbDescription;
		private EvtaTra.UserControlEditString userControlEditStringName;
		private System.Windows.Forms.Label label1;
		private EvtaTra.UserControlEditText userControlEditTextDescription;
		private System.Windows.Forms.GroupBox gbContents;
		private System.Windows.Forms.GroupBox gbDocumentIdentifications;
		private DevExpress.XtraEditors.SimpleButton btnUploadNewVersion;
		private EvtaTra.UserControlEditBoolean userControlEditBooleanLocked;
		/// <summary>
		/// The Entity held by this file field is the source from which a new version is created on
		/// upload.
		/// </summary>
		private EvtaTra.UserControlEditFile userControlEditFileDownload;
		private EvtaTra.UserControlEditLabel userControlEditLabelVersion;
		private System.Windows.Forms.Label labelVersionNumberVersion;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public UserControlEditDocument ()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlEditDocument));
			this.gbContents = new System.Windows.Forms.GroupBox();
			this.userControlEditLabelVersion = new EvtaTra.UserControlEditLabel();
			this.userControlEditFileDownload = new EvtaTra.UserControlEditFile();
			this.labelVersionNumberVersion = new System.Windows.Forms.Label();
			this.userControlEditBooleanLocked = new EvtaTra.UserControlEditBoolean();
			this.btnUploadNewVersion = new DevExpress.XtraEditors.SimpleButton();
			this.gbDocumentIdentifications = new System.Windows.Forms.GroupBox();
			this.userControlEditStringName = new EvtaTra.UserControlEditString();
			this.label1 = new System.Windows.Forms.Label();
			this.gbDescription = new System.Windows.Forms.GroupBox();
			this.userControlEditTextDescription = new EvtaTra.UserControlEditText();
			this.gbContents.SuspendLayout();
			this.gbDocumentIdentifications.SuspendLayout();
			this.gbDescription.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbContents
			// 
			this.gbContents.AccessibleDescription = resources.GetString("gbContents.AccessibleDescription");
			this.gbContents.AccessibleName = resources.GetString("gbContents.AccessibleName");
			this.gbContents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbContents.Anchor")));
			this.gbContents.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbContents.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbContents.BackgroundImage")));
			this.gbContents.Controls.Add(this.userControlEditLabelVersion);
			this.gbContents.Controls.Add(this.userControlEditFileDownload);
			this.gbContents.Controls.Add(this.labelVersionNumberVersion);
			this.gbContents.Controls.Add(this.userControlEditBooleanLocked);
			this.gbContents.Controls.Add(this.btnUploadNewVersion);
			this.gbContents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbContents.Dock")));
			this.gbContents.Enabled = ((bool)(resources.GetObject("gbContents.Enabled")));
			this.gbContents.Font = ((System.Drawing.Font)(resources.GetObject("gbContents.Font")));
			this.gbContents.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbContents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbContents.ImeMode")));
			this.gbContents.Location = ((System.Drawing.Point)(resources.GetObject("gbContents.Location")));
			this.gbContents.Name = "gbContents";
			this.gbContents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbContents.RightToLeft")));
			this.gbContents.Size = ((System.Drawing.Size)(resources.GetObject("gbContents.Size")));
			this.gbContents.TabIndex = ((int)(resources.GetObject("gbContents.TabIndex")));
			this.gbContents.TabStop = false;
			this.gbContents.Text = resources.GetString("gbContents.Text");
			this.gbContents.Visible = ((bool)(resources.GetObject("gbContents.Visible")));
			// 
			// userControlEditLabelVersion
			// 
			this.userControlEditLabelVersion.AccessibleDescription = resources.GetString("userControlEditLabelVersion.AccessibleDescription");
			this.userControlEditLabelVersion.AccessibleName = resources.GetString("userControlEditLabelVersion.AccessibleName");
			this.userControlEditLabelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlEditLabelVersion.Anchor")));
			this.userControlEditLabelVersion.AutoScroll = ((bool)(resources.GetObject("userControlEditLabelVersion.AutoScroll")));
			this.userControlEditLabelVersion.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlEditLabelVersion.AutoScrollMargin")));
			this.userControlEditLabelVersion.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlEditLabelVersion.AutoScrollMinSize")));
			this.userControlEditLabelVersion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlEditLabelVersion.BackgroundImage")));
			this.userControlEditLabelVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlEditLabelVersion.Dock")));
			this.userControlEditLabelVersion.Enabled = ((bool)(resources.GetObject("userControlEditLabelVersion.Enabled")));
			this.userControlEditLabelVersion.FieldName = "Version";
			this.userControlEditLabelVersion.Font = ((System.Drawing.Font)(resources.GetObject("userControlEditLabelVersion.Font")));
			this.userControlEditLabelVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlEditLabelVersion.ImeMode")));
			this.userControlEditLabelVersion.Location = ((System.Drawing.Point)(resources.GetObject("userControlEditLabelVersion.Location")));
			this.userControlEditLabelVersion.Name = "userControlEditLabelVersion";
			this.userControlEditLabelVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlEditLabelVersion.RightToLeft")));
			this.userControlEditLabelVersion.Size = ((System.Drawing.Size)(resources.GetObject("userControlEditLabelVersion.Size")));
			this.userControlEditLabelVersion.TabIndex = ((int)(resources.GetObject("userControlEditLabelVersion.TabIndex")));
			this.userControlEditLabelVersion.Visible = ((bool)(resources.GetObject("userControlEditLabelVersion.Visible")));
			// 
			// userControlEditFileDownload
			// 
			this.userControlEditFileDownload.AccessibleDescription = resources.GetString("userControlEditFileDownload.AccessibleDescription");
			this.userControlEditFileDownload.AccessibleName = resources.GetString("userControlEditFileDownload.AccessibleName");
			this.userControlEditFileDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlEditFileDownload.Anchor")));
			this.userControlEditFileDownload.AutoScroll = ((bool)(resources.GetObject("userControlEditFileDownload.AutoScroll")));
			this.userControlEditFileDownload.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlEditFileDownload.AutoScrollMargin")));
			this.userControlEditFileDownload.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlEditFileDownload.AutoScrollMinSize")));
			this.userControlEditFileDownload.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlEditFileDownload.BackgroundImage")));
			this.userControlEditFileDownload.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlEditFileDownload.Dock")));
			this.userControlEditFileDownload.Enabled = ((bool)(resources.GetObject("userControlEditFileDownload.Enabled")));
			this.userControlEditFileDownload.FieldName = "Contents";
			this.userControlEditFileDownload.Font = ((System.Drawing.Font)(resources.GetObject("userControlEditFileDownload.Font")));
			this.userControlEditFileDownload.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlEditFileDownload.ImeMode")));
			this.userControlEditFileDownload.Location = ((System.Drawing.Point)(resources.GetObject("userControlEditFileDownload.Location")));
			this.userControlEditFileDownload.Name = "userControlEditFileDownload";
			this.userControlEditFileDownload.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlEditFileDownload.RightToLeft")));
			this.userControlEditFileDownload.Size = ((System.Drawing.Size)(resources.GetObject("userControlEditFileDownload.Size")));
			this.userControlEditFileDownload.TabIndex = ((int)(resources.GetObject("userControlEditFileDownload.TabIndex")));
			this.userControlEditFileDownload.Visible = ((bool)(resources.GetObject("userControlEditFileDownload.Visible")));
			// 
			// labelVersionNumberVersion
			// 
			this.labelVersionNumberVersion.AccessibleDescription = resources.GetString("labelVersionNumberVersion.AccessibleDescription");
			this.labelVersionNumberVersion.AccessibleName = resources.GetString("labelVersionNumberVersion.AccessibleName");
			this.labelVersionNumberVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelVersionNumberVersion.Anchor")));
			this.labelVersionNumberVersion.AutoSize = ((bool)(resources.GetObject("labelVersionNumberVersion.AutoSize")));
			this.labelVersionNumberVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelVersionNumberVersion.Dock")));
			this.labelVersionNumberVersion.Enabled = ((bool)(resources.GetObject("labelVersionNumberVersion.Enabled")));
			this.labelVersionNumberVersion.Font = ((System.Drawing.Font)(resources.GetObject("labelVersionNumberVersion.Font")));
			this.labelVersionNumberVersion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.labelVersionNumberVersion.Image = ((System.Drawing.Image)(resources.GetObject("labelVersionNumberVersion.Image")));
			this.labelVersionNumberVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVersionNumberVersion.ImageAlign")));
			this.labelVersionNumberVersion.ImageIndex = ((int)(resources.GetObject("labelVersionNumberVersion.ImageIndex")));
			this.labelVersionNumberVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelVersionNumberVersion.ImeMode")));
			this.labelVersionNumberVersion.Location = ((System.Drawing.Point)(resources.GetObject("labelVersionNumberVersion.Location")));
			this.labelVersionNumberVersion.Name = "labelVersionNumberVersion";
			this.labelVersionNumberVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelVersionNumberVersion.RightToLeft")));
			this.labelVersionNumberVersion.Size = ((System.Drawing.Size)(resources.GetObject("labelVersionNumberVersion.Size")));
			this.labelVersionNumberVersion.TabIndex = ((int)(resources.GetObject("labelVersionNumberVersion.TabIndex")));
			this.labelVersionNumberVersion.Text = resources.GetString("labelVersionNumberVersion.Text");
			this.labelVersionNumberVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVersionNumberVersion.TextAlign")));
			this.labelVersionNumberVersion.Visible = ((bool)(resources.GetObject("labelVersionNumberVersion.Visible")));
			// 
			// userControlEditBooleanLocked
			// 
			this.userControlEditBooleanLocked.AccessibleDescription = resources.GetString("userControlEditBooleanLocked.AccessibleDescription");
			this.userControlEditBooleanLocked.AccessibleName = resources.GetString("userControlEditBooleanLocked.AccessibleName");
			this.userControlEditBooleanLocked.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlEditBooleanLocked.Anchor")));
			this.userControlEditBooleanLocked.AutoScroll = ((bool)(resources.GetObject("userControlEditBooleanLocked.AutoScroll")));
			this.userControlEditBooleanLocked.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlEditBooleanLocked.AutoScrollMargin")));
			this.userControlEditBooleanLocked.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlEditBooleanLocked.AutoScrollMinSize")));
			this.userControlEditBooleanLocked.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlEditBooleanLocked.BackgroundImage")));
			this.userControlEditBooleanLocked.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlEditBooleanLocked.Dock")));
			this.userControlEditBooleanLocked.Enabled = ((bool)(resources.GetObject("userControlEditBooleanLocked.Enabled")));
			this.userControlEditBooleanLocked.FieldName = "Locked";
			this.userControlEditBooleanLocked.Font = ((System.Drawing.Font)(resources.GetObject("userControlEditBooleanLocked.Font")));
			this.userControlEditBooleanLocked.ForeColor = System.Drawing.SystemColors.ControlText;
			this.userControlEditBooleanLocked.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlEditBooleanLocked.ImeMode")));
			this.userControlEditBooleanLocked.Label = "Locked";
			this.userControlEditBooleanLocked.Location = ((System.Drawing.Point)(resources.GetObject("userControlEditBooleanLocked.Location")));
			this.userControlEditBooleanLocked.Name = "userControlEditBooleanLocked";
			this.userControlEditBooleanLocked.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlEditBooleanLocked.RightToLeft")));
			this.userControlEditBooleanLocked.Size = ((System.Drawing.Size)(resources.GetObject("userControlEditBooleanLocked.Size")));
			this.userControlEditBooleanLocked.TabIndex = ((int)(resources.GetObject("userControlEditBooleanLocked.TabIndex")));
			this.userControlEditBooleanLocked.Visible = ((bool)(resources.GetObject("userControlEditBooleanLocked.Visible")));
			// 
			// btnUploadNewVersion
			// 
			this.btnUploadNewVersion.AccessibleDescription = resources.GetString("btnUploadNewVersion.AccessibleDescription");
			this.btnUploadNewVersion.AccessibleName = resources.GetString("btnUploadNewVersion.AccessibleName");
			this.btnUploadNewVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUploadNewVersion.Anchor")));
			this.btnUploadNewVersion.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUploadNewVersion.BackgroundImage")));
			this.btnUploadNewVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUploadNewVersion.Dock")));
			this.btnUploadNewVersion.Enabled = ((bool)(resources.GetObject("btnUploadNewVersion.Enabled")));
			this.btnUploadNewVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUploadNewVersion.ImeMode")));
			this.btnUploadNewVersion.Location = ((System.Drawing.Point)(resources.GetObject("btnUploadNewVersion.Location")));
			this.btnUploadNewVersion.Name = "btnUploadNewVersion";
			this.btnUploadNewVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUploadNewVersion.RightToLeft")));
			this.btnUploadNewVersion.Size = ((System.Drawing.Size)(resources.GetObject("btnUploadNewVersion.Size")));
			this.btnUploadNewVersion.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
			this.btnUploadNewVersion.TabIndex = ((int)(resources.GetObject("btnUploadNewVersion.TabIndex")));
			this.btnUploadNewVersion.Text = resources.GetString("btnUploadNewVersion.Text");
			this.btnUploadNewVersion.Visible = ((bool)(resources.GetObject("btnUploadNewVersion.Visible")));
			this.btnUploadNewVersion.Click += new System.EventHandler(this.btnUploadNewVersion_Click);
			// 
			// gbDocumentIdentifications
			// 
			this.gbDocumentIdentifications.AccessibleDescription = resources.GetString("gbDocumentIdentifications.AccessibleDescription");
			this.gbDocumentIdentifications.AccessibleName = resources.GetString("gbDocumentIdentifications.AccessibleName");
			this.gbDocumentIdentifications.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbDocumentIdentifications.Anchor")));
			this.gbDocumentIdentifications.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.gbDocumentIdentifications.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbDocumentIdentifications.BackgroundImage")));
			this.gbDocumentIdentifications.Controls.Add(this.userControlEditStringName);
			this.gbDocumentIdentifications.Controls.Add(this.label1);
			this.gbDocumentIdentifications.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbDocumentIdentifications.Dock")));
			this.gbDocumentIdentifications.Enabled = ((bool)(resources.GetObject("gbDocumentIdentifications.Enabled")));
			this.gbDocumentIdentifications.Font = ((System.Drawing.Font)(resources.GetObject("gbDocumentIdentifications.Font")));
			this.gbDocumentIdentifications.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbDocumentIdentifications.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbDocumentIdentifications.ImeMode")));
			this.gbDocumentIdentifications.Location = ((System.Drawing.Point)(resources.GetObject("gbDocumentIdentifications.Location")));
			this.gbDocumentIdentifications.Name = "gbDocumentIdentifications";
			this.gbDocumentIdentifications.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbDocumentIdentifications.RightToLeft")));
			this.gbDocumentIdentifications.Size = ((System.Drawing.Size)(resources.GetObject("gbDocumentIdentifications.Size")));
			this.gbDocumentIdentifications.TabIndex = ((int)(resources.GetObject("gbDocumentIdentifications.TabIndex")));
			this.gbDocumentIdentifications.TabStop = false;
			this.gbDocumentIdentifications.Text = resources.GetString("gbDocumentIdentifications.Text");
			this.gbDocumentIdentifications.Visible = ((bool)(resources.GetObject("gbDocumentIdentifications.Visible")));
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
			// UserControlEditDocument
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gbContents);
			this.Controls.Add(this.gbDocumentIdentifications);
			this.Controls.Add(this.gbDescription);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlEditDocument";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gbContents.ResumeLayout(false);
			this.gbDocumentIdentifications.ResumeLayout(false);
			this.gbDescription.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnUploadNewVersion_Click(object sender, System.EventArgs e)
		{
			bool haveFile;
			// haveFile reports whether a file was actually supplied; newEntity is used only when
			// it is true.
			DataSetOnProject.EntitiesRow newEntity = Util.CreateDocumentVersion(this.userControlEditFileDownload.Entity, out haveFile);
			if (haveFile)
			{
				// Opens the newly created version for editing, passing this control's parent form.
				Util.Edit(this.ParentForm, newEntity, null, null, null, true, newEntity);
			}
		}
	}
}
