/*
 * Keeps three postal addresses, Home, Business and Other, each held both as five field controls
 * and as a free-text memo, with only the chosen type's memo and primary checkbox shown. Typing in
 * a memo runs getAddress, which peels rows and tokens off the end of the text to refill that
 * type's fields. loadHomeText, loadBusinessText and loadOtherText go the other way and rebuild a
 * memo from its fields. The xModifiedUser flags are the shared state that stops these two
 * directions from feeding each other. Address_Load runs at load time and whenever a child edit
 * control reports an entity change, and loadPrimaryAddress then picks the type to show. The type
 * name travels through the btnType caption, which btnType_Click reads to open an AddressEdit
 * dialog on that address.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;


namespace EvtaTra
{
	public class Address : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Shown by sbClickList_Click; its three items switch which memo and primary checkbox are
		/// visible and set the btnType caption.
		/// </summary>
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemHome;
		private System.Windows.Forms.MenuItem menuItemBusiness;
		private System.Windows.Forms.MenuItem menuItemOther;
        private DevExpress.XtraEditors.SimpleButton btnType;
        private DevExpress.XtraEditors.SimpleButton sbClickList;
        private DevExpress.XtraEditors.MemoEdit txtBusiness;
        private DevExpress.XtraEditors.MemoEdit txtHome;
        private DevExpress.XtraEditors.MemoEdit txtOther;
        /// <summary>
        /// Switching type toggles only the memo and this checkbox for each address; the street,
        /// city, province, zip and country controls are not shown or hidden by the menu handlers.
        /// </summary>
        private UserControlEditBoolean uPrimaryAddressHome;
        private UserControlEditBoolean uPrimaryAddressBusiness;
        private UserControlEditBoolean uPrimaryAddressOther;
        private UserControlEditString uStreetHome;
        private UserControlEditString uStreetBusiness;
        private UserControlEditString uStreetOther;
        private UserControlEditString uCityHome;
        private UserControlEditString uCityBusiness;
        private UserControlEditString uCityOther;
        private UserControlEditString uProvinceHome;
        private UserControlEditString uProvinceBusiness;
        private UserControlEditString uProvinceOther;
        private UserControlEditString uZipHome;
        private UserControlEditString uZipBusiness;
        private UserControlEditString uZipOther;
        private UserControlEditString uCountryHome;
        private UserControlEditString uCountryBusiness;
        private UserControlEditString uCountryOther;

		/// <summary>
		/// While a flag is false, loadXText rebuilds that memo from the field controls. After it
		/// becomes true, that memo is left as typed.
		/// </summary>
		private bool homeModified=false;
		private bool businessModified=false;
		private bool otherModified=false;
		/// <summary>
		/// These flags are cleared while loadXText writes into a memo, so the EditValueChanged
		/// handlers do not re-parse text the control built itself. They must be set back to true
		/// afterwards, or typing by the user is ignored.
		/// </summary>
		private bool homeModifiedUser=true;
		private bool businessModifiedUser=true;
		private bool otherModifiedUser=true;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Address()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();


			// Only direct children are subscribed. Any entity change on them reruns Address_Load,
			// which rebuilds the memos and the primary-address view from the field values.
			foreach(System.Windows.Forms.Control con in this.Controls)
			{
				UserControlEdit uc=con as UserControlEdit;
				// Children that are not UserControlEdit, such as the memos and buttons, are
				// skipped.
				if(uc != null)
				{
					uc.EntityChanged += new System.EventHandler(uc_EntityChanged);
				}
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Address));
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItemHome = new System.Windows.Forms.MenuItem();
            this.menuItemBusiness = new System.Windows.Forms.MenuItem();
            this.menuItemOther = new System.Windows.Forms.MenuItem();
            this.btnType = new DevExpress.XtraEditors.SimpleButton();
            this.sbClickList = new DevExpress.XtraEditors.SimpleButton();
            this.txtBusiness = new DevExpress.XtraEditors.MemoEdit();
            this.txtHome = new DevExpress.XtraEditors.MemoEdit();
            this.txtOther = new DevExpress.XtraEditors.MemoEdit();
            this.uPrimaryAddressHome = new EvtaTra.UserControlEditBoolean();
            this.uPrimaryAddressBusiness = new EvtaTra.UserControlEditBoolean();
            this.uPrimaryAddressOther = new EvtaTra.UserControlEditBoolean();
            this.uStreetHome = new EvtaTra.UserControlEditString();
            this.uStreetBusiness = new EvtaTra.UserControlEditString();
            this.uStreetOther = new EvtaTra.UserControlEditString();
            this.uCityHome = new EvtaTra.UserControlEditString();
            this.uCityBusiness = new EvtaTra.UserControlEditString();
            this.uCityOther = new EvtaTra.UserControlEditString();
            this.uProvinceHome = new EvtaTra.UserControlEditString();
            this.uProvinceBusiness = new EvtaTra.UserControlEditString();
            this.uProvinceOther = new EvtaTra.UserControlEditString();
            this.uZipHome = new EvtaTra.UserControlEditString();
            this.uZipBusiness = new EvtaTra.UserControlEditString();
            this.uZipOther = new EvtaTra.UserControlEditString();
            this.uCountryHome = new EvtaTra.UserControlEditString();
            this.uCountryBusiness = new EvtaTra.UserControlEditString();
            this.uCountryOther = new EvtaTra.UserControlEditString();
            ((System.ComponentModel.ISupportInitialize)(this.txtBusiness.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOther.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu.RightToLeft")));
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemHome,
            this.menuItemBusiness,
            this.menuItemOther});
            // 
            // menuItemHome
            // 
            this.menuItemHome.Enabled = ((bool)(resources.GetObject("menuItemHome.Enabled")));
            this.menuItemHome.Index = 0;
            this.menuItemHome.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHome.Shortcut")));
            this.menuItemHome.ShowShortcut = ((bool)(resources.GetObject("menuItemHome.ShowShortcut")));
            this.menuItemHome.Text = resources.GetString("menuItemHome.Text");
            this.menuItemHome.Visible = ((bool)(resources.GetObject("menuItemHome.Visible")));
            this.menuItemHome.Click += new System.EventHandler(this.menuItemHome_Click);
            // 
            // menuItemBusiness
            // 
            this.menuItemBusiness.Enabled = ((bool)(resources.GetObject("menuItemBusiness.Enabled")));
            this.menuItemBusiness.Index = 1;
            this.menuItemBusiness.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemBusiness.Shortcut")));
            this.menuItemBusiness.ShowShortcut = ((bool)(resources.GetObject("menuItemBusiness.ShowShortcut")));
            this.menuItemBusiness.Text = resources.GetString("menuItemBusiness.Text");
            this.menuItemBusiness.Visible = ((bool)(resources.GetObject("menuItemBusiness.Visible")));
            this.menuItemBusiness.Click += new System.EventHandler(this.menuItemBusiness_Click);
            // 
            // menuItemOther
            // 
            this.menuItemOther.Enabled = ((bool)(resources.GetObject("menuItemOther.Enabled")));
            this.menuItemOther.Index = 2;
            this.menuItemOther.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemOther.Shortcut")));
            this.menuItemOther.ShowShortcut = ((bool)(resources.GetObject("menuItemOther.ShowShortcut")));
            this.menuItemOther.Text = resources.GetString("menuItemOther.Text");
            this.menuItemOther.Visible = ((bool)(resources.GetObject("menuItemOther.Visible")));
            this.menuItemOther.Click += new System.EventHandler(this.menuItemOther_Click);
            // 
            // btnType
            // 
            this.btnType.AccessibleDescription = resources.GetString("btnType.AccessibleDescription");
            this.btnType.AccessibleName = resources.GetString("btnType.AccessibleName");
            this.btnType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnType.Anchor")));
            this.btnType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnType.BackgroundImage")));
            this.btnType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnType.Dock")));
            this.btnType.Enabled = ((bool)(resources.GetObject("btnType.Enabled")));
            this.btnType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnType.ImeMode")));
            this.btnType.Location = ((System.Drawing.Point)(resources.GetObject("btnType.Location")));
            this.btnType.Name = "btnType";
            this.btnType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnType.RightToLeft")));
            this.btnType.Size = ((System.Drawing.Size)(resources.GetObject("btnType.Size")));
            this.btnType.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
            this.btnType.TabIndex = ((int)(resources.GetObject("btnType.TabIndex")));
            this.btnType.Text = resources.GetString("btnType.Text");
            this.btnType.Visible = ((bool)(resources.GetObject("btnType.Visible")));
            this.btnType.Click += new System.EventHandler(this.btnType_Click);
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
            // txtBusiness
            // 
            this.txtBusiness.AccessibleDescription = resources.GetString("txtBusiness.AccessibleDescription");
            this.txtBusiness.AccessibleName = resources.GetString("txtBusiness.AccessibleName");
            this.txtBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBusiness.Anchor")));
            this.txtBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBusiness.BackgroundImage")));
            this.txtBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBusiness.Dock")));
            this.txtBusiness.EditValue = resources.GetString("txtBusiness.EditValue");
            this.txtBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBusiness.ImeMode")));
            this.txtBusiness.Location = ((System.Drawing.Point)(resources.GetObject("txtBusiness.Location")));
            this.txtBusiness.Name = "txtBusiness";
            this.txtBusiness.Properties.MaskData.BeepOnError = ((bool)(resources.GetObject("txtBusiness.Properties.MaskData.BeepOnError")));
            this.txtBusiness.Properties.MaskData.Blank = resources.GetString("txtBusiness.Properties.MaskData.Blank");
            this.txtBusiness.Properties.MaskData.EditMask = resources.GetString("txtBusiness.Properties.MaskData.EditMask");
            this.txtBusiness.Properties.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBusiness.Properties.MaskData.IgnoreMaskBlank")));
            this.txtBusiness.Properties.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBusiness.Properties.MaskData.MaskType")));
            this.txtBusiness.Properties.MaskData.SaveLiteral = ((bool)(resources.GetObject("txtBusiness.Properties.MaskData.SaveLiteral")));
            this.txtBusiness.Properties.NullText = resources.GetString("txtBusiness.Properties.NullText");
            this.txtBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBusiness.RightToLeft")));
            this.txtBusiness.Size = ((System.Drawing.Size)(resources.GetObject("txtBusiness.Size")));
            this.txtBusiness.TabIndex = ((int)(resources.GetObject("txtBusiness.TabIndex")));
            this.txtBusiness.Visible = ((bool)(resources.GetObject("txtBusiness.Visible")));
            this.txtBusiness.EditValueChanged += new System.EventHandler(this.txtBusiness_EditValueChanged);
            // 
            // txtHome
            // 
            this.txtHome.AccessibleDescription = resources.GetString("txtHome.AccessibleDescription");
            this.txtHome.AccessibleName = resources.GetString("txtHome.AccessibleName");
            this.txtHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtHome.Anchor")));
            this.txtHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtHome.BackgroundImage")));
            this.txtHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtHome.Dock")));
            this.txtHome.EditValue = resources.GetString("txtHome.EditValue");
            this.txtHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtHome.ImeMode")));
            this.txtHome.Location = ((System.Drawing.Point)(resources.GetObject("txtHome.Location")));
            this.txtHome.Name = "txtHome";
            this.txtHome.Properties.MaskData.BeepOnError = ((bool)(resources.GetObject("txtHome.Properties.MaskData.BeepOnError")));
            this.txtHome.Properties.MaskData.Blank = resources.GetString("txtHome.Properties.MaskData.Blank");
            this.txtHome.Properties.MaskData.EditMask = resources.GetString("txtHome.Properties.MaskData.EditMask");
            this.txtHome.Properties.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("txtHome.Properties.MaskData.IgnoreMaskBlank")));
            this.txtHome.Properties.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtHome.Properties.MaskData.MaskType")));
            this.txtHome.Properties.MaskData.SaveLiteral = ((bool)(resources.GetObject("txtHome.Properties.MaskData.SaveLiteral")));
            this.txtHome.Properties.NullText = resources.GetString("txtHome.Properties.NullText");
            this.txtHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtHome.RightToLeft")));
            this.txtHome.Size = ((System.Drawing.Size)(resources.GetObject("txtHome.Size")));
            this.txtHome.TabIndex = ((int)(resources.GetObject("txtHome.TabIndex")));
            this.txtHome.Visible = ((bool)(resources.GetObject("txtHome.Visible")));
            this.txtHome.EditValueChanged += new System.EventHandler(this.txtHome_EditValueChanged);
            // 
            // txtOther
            // 
            this.txtOther.AccessibleDescription = resources.GetString("txtOther.AccessibleDescription");
            this.txtOther.AccessibleName = resources.GetString("txtOther.AccessibleName");
            this.txtOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtOther.Anchor")));
            this.txtOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtOther.BackgroundImage")));
            this.txtOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtOther.Dock")));
            this.txtOther.EditValue = resources.GetString("txtOther.EditValue");
            this.txtOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtOther.ImeMode")));
            this.txtOther.Location = ((System.Drawing.Point)(resources.GetObject("txtOther.Location")));
            this.txtOther.Name = "txtOther";
            this.txtOther.Properties.MaskData.BeepOnError = ((bool)(resources.GetObject("txtOther.Properties.MaskData.BeepOnError")));
            this.txtOther.Properties.MaskData.Blank = resources.GetString("txtOther.Properties.MaskData.Blank");
            this.txtOther.Properties.MaskData.EditMask = resources.GetString("txtOther.Properties.MaskData.EditMask");
            this.txtOther.Properties.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("txtOther.Properties.MaskData.IgnoreMaskBlank")));
            this.txtOther.Properties.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtOther.Properties.MaskData.MaskType")));
            this.txtOther.Properties.MaskData.SaveLiteral = ((bool)(resources.GetObject("txtOther.Properties.MaskData.SaveLiteral")));
            this.txtOther.Properties.NullText = resources.GetString("txtOther.Properties.NullText");
            this.txtOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtOther.RightToLeft")));
            this.txtOther.Size = ((System.Drawing.Size)(resources.GetObject("txtOther.Size")));
            this.txtOther.TabIndex = ((int)(resources.GetObject("txtOther.TabIndex")));
            this.txtOther.Visible = ((bool)(resources.GetObject("txtOther.Visible")));
            this.txtOther.EditValueChanged += new System.EventHandler(this.txtOther_EditValueChanged);
            // 
            // uPrimaryAddressHome
            // 
            this.uPrimaryAddressHome.AccessibleDescription = resources.GetString("uPrimaryAddressHome.AccessibleDescription");
            this.uPrimaryAddressHome.AccessibleName = resources.GetString("uPrimaryAddressHome.AccessibleName");
            this.uPrimaryAddressHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uPrimaryAddressHome.Anchor")));
            this.uPrimaryAddressHome.AutoScroll = ((bool)(resources.GetObject("uPrimaryAddressHome.AutoScroll")));
            this.uPrimaryAddressHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressHome.AutoScrollMargin")));
            this.uPrimaryAddressHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressHome.AutoScrollMinSize")));
            this.uPrimaryAddressHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uPrimaryAddressHome.BackgroundImage")));
            this.uPrimaryAddressHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uPrimaryAddressHome.Dock")));
            this.uPrimaryAddressHome.Enabled = ((bool)(resources.GetObject("uPrimaryAddressHome.Enabled")));
            this.uPrimaryAddressHome.FieldName = "Primary Home Address";
            this.uPrimaryAddressHome.Font = ((System.Drawing.Font)(resources.GetObject("uPrimaryAddressHome.Font")));
            this.uPrimaryAddressHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uPrimaryAddressHome.ImeMode")));
            this.uPrimaryAddressHome.Label = "Primary address";
            this.uPrimaryAddressHome.Location = ((System.Drawing.Point)(resources.GetObject("uPrimaryAddressHome.Location")));
            this.uPrimaryAddressHome.Name = "uPrimaryAddressHome";
            this.uPrimaryAddressHome.Required = false;
            this.uPrimaryAddressHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uPrimaryAddressHome.RightToLeft")));
            this.uPrimaryAddressHome.Size = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressHome.Size")));
            this.uPrimaryAddressHome.TabIndex = ((int)(resources.GetObject("uPrimaryAddressHome.TabIndex")));
            this.uPrimaryAddressHome.Visible = ((bool)(resources.GetObject("uPrimaryAddressHome.Visible")));
            this.uPrimaryAddressHome.ValueChanged += new System.EventHandler(this.uPrimaryAddressHome_ValueChanged);
            // 
            // uPrimaryAddressBusiness
            // 
            this.uPrimaryAddressBusiness.AccessibleDescription = resources.GetString("uPrimaryAddressBusiness.AccessibleDescription");
            this.uPrimaryAddressBusiness.AccessibleName = resources.GetString("uPrimaryAddressBusiness.AccessibleName");
            this.uPrimaryAddressBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uPrimaryAddressBusiness.Anchor")));
            this.uPrimaryAddressBusiness.AutoScroll = ((bool)(resources.GetObject("uPrimaryAddressBusiness.AutoScroll")));
            this.uPrimaryAddressBusiness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressBusiness.AutoScrollMargin")));
            this.uPrimaryAddressBusiness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressBusiness.AutoScrollMinSize")));
            this.uPrimaryAddressBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uPrimaryAddressBusiness.BackgroundImage")));
            this.uPrimaryAddressBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uPrimaryAddressBusiness.Dock")));
            this.uPrimaryAddressBusiness.Enabled = ((bool)(resources.GetObject("uPrimaryAddressBusiness.Enabled")));
            this.uPrimaryAddressBusiness.FieldName = "Primary Business Address";
            this.uPrimaryAddressBusiness.Font = ((System.Drawing.Font)(resources.GetObject("uPrimaryAddressBusiness.Font")));
            this.uPrimaryAddressBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uPrimaryAddressBusiness.ImeMode")));
            this.uPrimaryAddressBusiness.Label = "Primary address";
            this.uPrimaryAddressBusiness.Location = ((System.Drawing.Point)(resources.GetObject("uPrimaryAddressBusiness.Location")));
            this.uPrimaryAddressBusiness.Name = "uPrimaryAddressBusiness";
            this.uPrimaryAddressBusiness.Required = false;
            this.uPrimaryAddressBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uPrimaryAddressBusiness.RightToLeft")));
            this.uPrimaryAddressBusiness.Size = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressBusiness.Size")));
            this.uPrimaryAddressBusiness.TabIndex = ((int)(resources.GetObject("uPrimaryAddressBusiness.TabIndex")));
            this.uPrimaryAddressBusiness.Visible = ((bool)(resources.GetObject("uPrimaryAddressBusiness.Visible")));
            this.uPrimaryAddressBusiness.ValueChanged += new System.EventHandler(this.uPrimaryAddressBusiness_ValueChanged);
            // 
            // uPrimaryAddressOther
            // 
            this.uPrimaryAddressOther.AccessibleDescription = resources.GetString("uPrimaryAddressOther.AccessibleDescription");
            this.uPrimaryAddressOther.AccessibleName = resources.GetString("uPrimaryAddressOther.AccessibleName");
            this.uPrimaryAddressOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uPrimaryAddressOther.Anchor")));
            this.uPrimaryAddressOther.AutoScroll = ((bool)(resources.GetObject("uPrimaryAddressOther.AutoScroll")));
            this.uPrimaryAddressOther.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressOther.AutoScrollMargin")));
            this.uPrimaryAddressOther.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressOther.AutoScrollMinSize")));
            this.uPrimaryAddressOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uPrimaryAddressOther.BackgroundImage")));
            this.uPrimaryAddressOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uPrimaryAddressOther.Dock")));
            this.uPrimaryAddressOther.Enabled = ((bool)(resources.GetObject("uPrimaryAddressOther.Enabled")));
            this.uPrimaryAddressOther.FieldName = "Primary Other Address";
            this.uPrimaryAddressOther.Font = ((System.Drawing.Font)(resources.GetObject("uPrimaryAddressOther.Font")));
            this.uPrimaryAddressOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uPrimaryAddressOther.ImeMode")));
            this.uPrimaryAddressOther.Label = "Primary address";
            this.uPrimaryAddressOther.Location = ((System.Drawing.Point)(resources.GetObject("uPrimaryAddressOther.Location")));
            this.uPrimaryAddressOther.Name = "uPrimaryAddressOther";
            this.uPrimaryAddressOther.Required = false;
            this.uPrimaryAddressOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uPrimaryAddressOther.RightToLeft")));
            this.uPrimaryAddressOther.Size = ((System.Drawing.Size)(resources.GetObject("uPrimaryAddressOther.Size")));
            this.uPrimaryAddressOther.TabIndex = ((int)(resources.GetObject("uPrimaryAddressOther.TabIndex")));
            this.uPrimaryAddressOther.Visible = ((bool)(resources.GetObject("uPrimaryAddressOther.Visible")));
            this.uPrimaryAddressOther.ValueChanged += new System.EventHandler(this.uPrimaryAddressOther_ValueChanged);
            // 
            // uStreetHome
            // 
            this.uStreetHome.AccessibleDescription = resources.GetString("uStreetHome.AccessibleDescription");
            this.uStreetHome.AccessibleName = resources.GetString("uStreetHome.AccessibleName");
            this.uStreetHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uStreetHome.Anchor")));
            this.uStreetHome.AutoScroll = ((bool)(resources.GetObject("uStreetHome.AutoScroll")));
            this.uStreetHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uStreetHome.AutoScrollMargin")));
            this.uStreetHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uStreetHome.AutoScrollMinSize")));
            this.uStreetHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uStreetHome.BackgroundImage")));
            this.uStreetHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uStreetHome.Dock")));
            this.uStreetHome.Enabled = ((bool)(resources.GetObject("uStreetHome.Enabled")));
            this.uStreetHome.FieldName = "Home Address Street";
            this.uStreetHome.Font = ((System.Drawing.Font)(resources.GetObject("uStreetHome.Font")));
            this.uStreetHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uStreetHome.ImeMode")));
            this.uStreetHome.Location = ((System.Drawing.Point)(resources.GetObject("uStreetHome.Location")));
            this.uStreetHome.Name = "uStreetHome";
            this.uStreetHome.PasswordValue = false;
            this.uStreetHome.Required = false;
            this.uStreetHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uStreetHome.RightToLeft")));
            this.uStreetHome.Size = ((System.Drawing.Size)(resources.GetObject("uStreetHome.Size")));
            this.uStreetHome.TabIndex = ((int)(resources.GetObject("uStreetHome.TabIndex")));
            this.uStreetHome.Visible = ((bool)(resources.GetObject("uStreetHome.Visible")));
            // 
            // uStreetBusiness
            // 
            this.uStreetBusiness.AccessibleDescription = resources.GetString("uStreetBusiness.AccessibleDescription");
            this.uStreetBusiness.AccessibleName = resources.GetString("uStreetBusiness.AccessibleName");
            this.uStreetBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uStreetBusiness.Anchor")));
            this.uStreetBusiness.AutoScroll = ((bool)(resources.GetObject("uStreetBusiness.AutoScroll")));
            this.uStreetBusiness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uStreetBusiness.AutoScrollMargin")));
            this.uStreetBusiness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uStreetBusiness.AutoScrollMinSize")));
            this.uStreetBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uStreetBusiness.BackgroundImage")));
            this.uStreetBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uStreetBusiness.Dock")));
            this.uStreetBusiness.Enabled = ((bool)(resources.GetObject("uStreetBusiness.Enabled")));
            this.uStreetBusiness.FieldName = "Business Address Street";
            this.uStreetBusiness.Font = ((System.Drawing.Font)(resources.GetObject("uStreetBusiness.Font")));
            this.uStreetBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uStreetBusiness.ImeMode")));
            this.uStreetBusiness.Location = ((System.Drawing.Point)(resources.GetObject("uStreetBusiness.Location")));
            this.uStreetBusiness.Name = "uStreetBusiness";
            this.uStreetBusiness.PasswordValue = false;
            this.uStreetBusiness.Required = false;
            this.uStreetBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uStreetBusiness.RightToLeft")));
            this.uStreetBusiness.Size = ((System.Drawing.Size)(resources.GetObject("uStreetBusiness.Size")));
            this.uStreetBusiness.TabIndex = ((int)(resources.GetObject("uStreetBusiness.TabIndex")));
            this.uStreetBusiness.Visible = ((bool)(resources.GetObject("uStreetBusiness.Visible")));
            // 
            // uStreetOther
            // 
            this.uStreetOther.AccessibleDescription = resources.GetString("uStreetOther.AccessibleDescription");
            this.uStreetOther.AccessibleName = resources.GetString("uStreetOther.AccessibleName");
            this.uStreetOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uStreetOther.Anchor")));
            this.uStreetOther.AutoScroll = ((bool)(resources.GetObject("uStreetOther.AutoScroll")));
            this.uStreetOther.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uStreetOther.AutoScrollMargin")));
            this.uStreetOther.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uStreetOther.AutoScrollMinSize")));
            this.uStreetOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uStreetOther.BackgroundImage")));
            this.uStreetOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uStreetOther.Dock")));
            this.uStreetOther.Enabled = ((bool)(resources.GetObject("uStreetOther.Enabled")));
            this.uStreetOther.FieldName = "Other Address Street";
            this.uStreetOther.Font = ((System.Drawing.Font)(resources.GetObject("uStreetOther.Font")));
            this.uStreetOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uStreetOther.ImeMode")));
            this.uStreetOther.Location = ((System.Drawing.Point)(resources.GetObject("uStreetOther.Location")));
            this.uStreetOther.Name = "uStreetOther";
            this.uStreetOther.PasswordValue = false;
            this.uStreetOther.Required = false;
            this.uStreetOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uStreetOther.RightToLeft")));
            this.uStreetOther.Size = ((System.Drawing.Size)(resources.GetObject("uStreetOther.Size")));
            this.uStreetOther.TabIndex = ((int)(resources.GetObject("uStreetOther.TabIndex")));
            this.uStreetOther.Visible = ((bool)(resources.GetObject("uStreetOther.Visible")));
            // 
            // uCityHome
            // 
            this.uCityHome.AccessibleDescription = resources.GetString("uCityHome.AccessibleDescription");
            this.uCityHome.AccessibleName = resources.GetString("uCityHome.AccessibleName");
            this.uCityHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCityHome.Anchor")));
            this.uCityHome.AutoScroll = ((bool)(resources.GetObject("uCityHome.AutoScroll")));
            this.uCityHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCityHome.AutoScrollMargin")));
            this.uCityHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCityHome.AutoScrollMinSize")));
            this.uCityHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCityHome.BackgroundImage")));
            this.uCityHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCityHome.Dock")));
            this.uCityHome.Enabled = ((bool)(resources.GetObject("uCityHome.Enabled")));
            this.uCityHome.FieldName = "Home Address City";
            this.uCityHome.Font = ((System.Drawing.Font)(resources.GetObject("uCityHome.Font")));
            this.uCityHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCityHome.ImeMode")));
            this.uCityHome.Location = ((System.Drawing.Point)(resources.GetObject("uCityHome.Location")));
            this.uCityHome.Name = "uCityHome";
            this.uCityHome.PasswordValue = false;
            this.uCityHome.Required = false;
            this.uCityHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCityHome.RightToLeft")));
            this.uCityHome.Size = ((System.Drawing.Size)(resources.GetObject("uCityHome.Size")));
            this.uCityHome.TabIndex = ((int)(resources.GetObject("uCityHome.TabIndex")));
            this.uCityHome.Visible = ((bool)(resources.GetObject("uCityHome.Visible")));
            // 
            // uCityBusiness
            // 
            this.uCityBusiness.AccessibleDescription = resources.GetString("uCityBusiness.AccessibleDescription");
            this.uCityBusiness.AccessibleName = resources.GetString("uCityBusiness.AccessibleName");
            this.uCityBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCityBusiness.Anchor")));
            this.uCityBusiness.AutoScroll = ((bool)(resources.GetObject("uCityBusiness.AutoScroll")));
            this.uCityBusiness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCityBusiness.AutoScrollMargin")));
            this.uCityBusiness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCityBusiness.AutoScrollMinSize")));
            this.uCityBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCityBusiness.BackgroundImage")));
            this.uCityBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCityBusiness.Dock")));
            this.uCityBusiness.Enabled = ((bool)(resources.GetObject("uCityBusiness.Enabled")));
            this.uCityBusiness.FieldName = "Business Address City";
            this.uCityBusiness.Font = ((System.Drawing.Font)(resources.GetObject("uCityBusiness.Font")));
            this.uCityBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCityBusiness.ImeMode")));
            this.uCityBusiness.Location = ((System.Drawing.Point)(resources.GetObject("uCityBusiness.Location")));
            this.uCityBusiness.Name = "uCityBusiness";
            this.uCityBusiness.PasswordValue = false;
            this.uCityBusiness.Required = false;
            this.uCityBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCityBusiness.RightToLeft")));
            this.uCityBusiness.Size = ((System.Drawing.Size)(resources.GetObject("uCityBusiness.Size")));
            this.uCityBusiness.TabIndex = ((int)(resources.GetObject("uCityBusiness.TabIndex")));
            this.uCityBusiness.Visible = ((bool)(resources.GetObject("uCityBusiness.Visible")));
            // 
            // uCityOther
            // 
            this.uCityOther.AccessibleDescription = resources.GetString("uCityOther.AccessibleDescription");
            this.uCityOther.AccessibleName = resources.GetString("uCityOther.AccessibleName");
            this.uCityOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCityOther.Anchor")));
            this.uCityOther.AutoScroll = ((bool)(resources.GetObject("uCityOther.AutoScroll")));
            this.uCityOther.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCityOther.AutoScrollMargin")));
            this.uCityOther.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCityOther.AutoScrollMinSize")));
            this.uCityOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCityOther.BackgroundImage")));
            this.uCityOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCityOther.Dock")));
            this.uCityOther.Enabled = ((bool)(resources.GetObject("uCityOther.Enabled")));
            this.uCityOther.FieldName = "Other Address City";
            this.uCityOther.Font = ((System.Drawing.Font)(resources.GetObject("uCityOther.Font")));
            this.uCityOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCityOther.ImeMode")));
            this.uCityOther.Location = ((System.Drawing.Point)(resources.GetObject("uCityOther.Location")));
            this.uCityOther.Name = "uCityOther";
            this.uCityOther.PasswordValue = false;
            this.uCityOther.Required = false;
            this.uCityOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCityOther.RightToLeft")));
            this.uCityOther.Size = ((System.Drawing.Size)(resources.GetObject("uCityOther.Size")));
            this.uCityOther.TabIndex = ((int)(resources.GetObject("uCityOther.TabIndex")));
            this.uCityOther.Visible = ((bool)(resources.GetObject("uCityOther.Visible")));
            // 
            // uProvinceHome
            // 
            this.uProvinceHome.AccessibleDescription = resources.GetString("uProvinceHome.AccessibleDescription");
            this.uProvinceHome.AccessibleName = resources.GetString("uProvinceHome.AccessibleName");
            this.uProvinceHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uProvinceHome.Anchor")));
            this.uProvinceHome.AutoScroll = ((bool)(resources.GetObject("uProvinceHome.AutoScroll")));
            this.uProvinceHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uProvinceHome.AutoScrollMargin")));
            this.uProvinceHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uProvinceHome.AutoScrollMinSize")));
            this.uProvinceHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uProvinceHome.BackgroundImage")));
            this.uProvinceHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uProvinceHome.Dock")));
            this.uProvinceHome.Enabled = ((bool)(resources.GetObject("uProvinceHome.Enabled")));
            this.uProvinceHome.FieldName = "Home Address Province";
            this.uProvinceHome.Font = ((System.Drawing.Font)(resources.GetObject("uProvinceHome.Font")));
            this.uProvinceHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uProvinceHome.ImeMode")));
            this.uProvinceHome.Location = ((System.Drawing.Point)(resources.GetObject("uProvinceHome.Location")));
            this.uProvinceHome.Name = "uProvinceHome";
            this.uProvinceHome.PasswordValue = false;
            this.uProvinceHome.Required = false;
            this.uProvinceHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uProvinceHome.RightToLeft")));
            this.uProvinceHome.Size = ((System.Drawing.Size)(resources.GetObject("uProvinceHome.Size")));
            this.uProvinceHome.TabIndex = ((int)(resources.GetObject("uProvinceHome.TabIndex")));
            this.uProvinceHome.Visible = ((bool)(resources.GetObject("uProvinceHome.Visible")));
            // 
            // uProvinceBusiness
            // 
            this.uProvinceBusiness.AccessibleDescription = resources.GetString("uProvinceBusiness.AccessibleDescription");
            this.uProvinceBusiness.AccessibleName = resources.GetString("uProvinceBusiness.AccessibleName");
            this.uProvinceBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uProvinceBusiness.Anchor")));
            this.uProvinceBusiness.AutoScroll = ((bool)(resources.GetObject("uProvinceBusiness.AutoScroll")));
            this.uProvinceBusiness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uProvinceBusiness.AutoScrollMargin")));
            this.uProvinceBusiness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uProvinceBusiness.AutoScrollMinSize")));
            this.uProvinceBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uProvinceBusiness.BackgroundImage")));
            this.uProvinceBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uProvinceBusiness.Dock")));
            this.uProvinceBusiness.Enabled = ((bool)(resources.GetObject("uProvinceBusiness.Enabled")));
            this.uProvinceBusiness.FieldName = "Business Address Province";
            this.uProvinceBusiness.Font = ((System.Drawing.Font)(resources.GetObject("uProvinceBusiness.Font")));
            this.uProvinceBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uProvinceBusiness.ImeMode")));
            this.uProvinceBusiness.Location = ((System.Drawing.Point)(resources.GetObject("uProvinceBusiness.Location")));
            this.uProvinceBusiness.Name = "uProvinceBusiness";
            this.uProvinceBusiness.PasswordValue = false;
            this.uProvinceBusiness.Required = false;
            this.uProvinceBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uProvinceBusiness.RightToLeft")));
            this.uProvinceBusiness.Size = ((System.Drawing.Size)(resources.GetObject("uProvinceBusiness.Size")));
            this.uProvinceBusiness.TabIndex = ((int)(resources.GetObject("uProvinceBusiness.TabIndex")));
            this.uProvinceBusiness.Visible = ((bool)(resources.GetObject("uProvinceBusiness.Visible")));
            // 
            // uProvinceOther
            // 
            this.uProvinceOther.AccessibleDescription = resources.GetString("uProvinceOther.AccessibleDescription");
            this.uProvinceOther.AccessibleName = resources.GetString("uProvinceOther.AccessibleName");
            this.uProvinceOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uProvinceOther.Anchor")));
            this.uProvinceOther.AutoScroll = ((bool)(resources.GetObject("uProvinceOther.AutoScroll")));
            this.uProvinceOther.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uProvinceOther.AutoScrollMargin")));
            this.uProvinceOther.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uProvinceOther.AutoScrollMinSize")));
            this.uProvinceOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uProvinceOther.BackgroundImage")));
            this.uProvinceOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uProvinceOther.Dock")));
            this.uProvinceOther.Enabled = ((bool)(resources.GetObject("uProvinceOther.Enabled")));
            this.uProvinceOther.FieldName = "Other Address Province";
            this.uProvinceOther.Font = ((System.Drawing.Font)(resources.GetObject("uProvinceOther.Font")));
            this.uProvinceOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uProvinceOther.ImeMode")));
            this.uProvinceOther.Location = ((System.Drawing.Point)(resources.GetObject("uProvinceOther.Location")));
            this.uProvinceOther.Name = "uProvinceOther";
            this.uProvinceOther.PasswordValue = false;
            this.uProvinceOther.Required = false;
            this.uProvinceOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uProvinceOther.RightToLeft")));
            this.uProvinceOther.Size = ((System.Drawing.Size)(resources.GetObject("uProvinceOther.Size")));
            this.uProvinceOther.TabIndex = ((int)(resources.GetObject("uProvinceOther.TabIndex")));
            this.uProvinceOther.Visible = ((bool)(resources.GetObject("uProvinceOther.Visible")));
            // 
            // uZipHome
            // 
            this.uZipHome.AccessibleDescription = resources.GetString("uZipHome.AccessibleDescription");
            this.uZipHome.AccessibleName = resources.GetString("uZipHome.AccessibleName");
            this.uZipHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uZipHome.Anchor")));
            this.uZipHome.AutoScroll = ((bool)(resources.GetObject("uZipHome.AutoScroll")));
            this.uZipHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uZipHome.AutoScrollMargin")));
            this.uZipHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uZipHome.AutoScrollMinSize")));
            this.uZipHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uZipHome.BackgroundImage")));
            this.uZipHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uZipHome.Dock")));
            this.uZipHome.Enabled = ((bool)(resources.GetObject("uZipHome.Enabled")));
            this.uZipHome.FieldName = "Home Address Zip";
            this.uZipHome.Font = ((System.Drawing.Font)(resources.GetObject("uZipHome.Font")));
            this.uZipHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uZipHome.ImeMode")));
            this.uZipHome.Location = ((System.Drawing.Point)(resources.GetObject("uZipHome.Location")));
            this.uZipHome.Name = "uZipHome";
            this.uZipHome.PasswordValue = false;
            this.uZipHome.Required = false;
            this.uZipHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uZipHome.RightToLeft")));
            this.uZipHome.Size = ((System.Drawing.Size)(resources.GetObject("uZipHome.Size")));
            this.uZipHome.TabIndex = ((int)(resources.GetObject("uZipHome.TabIndex")));
            this.uZipHome.Visible = ((bool)(resources.GetObject("uZipHome.Visible")));
            // 
            // uZipBusiness
            // 
            this.uZipBusiness.AccessibleDescription = resources.GetString("uZipBusiness.AccessibleDescription");
            this.uZipBusiness.AccessibleName = resources.GetString("uZipBusiness.AccessibleName");
            this.uZipBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uZipBusiness.Anchor")));
            this.uZipBusiness.AutoScroll = ((bool)(resources.GetObject("uZipBusiness.AutoScroll")));
            this.uZipBusiness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uZipBusiness.AutoScrollMargin")));
            this.uZipBusiness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uZipBusiness.AutoScrollMinSize")));
            this.uZipBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uZipBusiness.BackgroundImage")));
            this.uZipBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uZipBusiness.Dock")));
            this.uZipBusiness.Enabled = ((bool)(resources.GetObject("uZipBusiness.Enabled")));
            this.uZipBusiness.FieldName = "Business Address Zip";
            this.uZipBusiness.Font = ((System.Drawing.Font)(resources.GetObject("uZipBusiness.Font")));
            this.uZipBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uZipBusiness.ImeMode")));
            this.uZipBusiness.Location = ((System.Drawing.Point)(resources.GetObject("uZipBusiness.Location")));
            this.uZipBusiness.Name = "uZipBusiness";
            this.uZipBusiness.PasswordValue = false;
            this.uZipBusiness.Required = false;
            this.uZipBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uZipBusiness.RightToLeft")));
            this.uZipBusiness.Size = ((System.Drawing.Size)(resources.GetObject("uZipBusiness.Size")));
            this.uZipBusiness.TabIndex = ((int)(resources.GetObject("uZipBusiness.TabIndex")));
            this.uZipBusiness.Visible = ((bool)(resources.GetObject("uZipBusiness.Visible")));
            // 
            // uZipOther
            // 
            this.uZipOther.AccessibleDescription = resources.GetString("uZipOther.AccessibleDescription");
            this.uZipOther.AccessibleName = resources.GetString("uZipOther.AccessibleName");
            this.uZipOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uZipOther.Anchor")));
            this.uZipOther.AutoScroll = ((bool)(resources.GetObject("uZipOther.AutoScroll")));
            this.uZipOther.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uZipOther.AutoScrollMargin")));
            this.uZipOther.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uZipOther.AutoScrollMinSize")));
            this.uZipOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uZipOther.BackgroundImage")));
            this.uZipOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uZipOther.Dock")));
            this.uZipOther.Enabled = ((bool)(resources.GetObject("uZipOther.Enabled")));
            this.uZipOther.FieldName = "Other Address Zip";
            this.uZipOther.Font = ((System.Drawing.Font)(resources.GetObject("uZipOther.Font")));
            this.uZipOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uZipOther.ImeMode")));
            this.uZipOther.Location = ((System.Drawing.Point)(resources.GetObject("uZipOther.Location")));
            this.uZipOther.Name = "uZipOther";
            this.uZipOther.PasswordValue = false;
            this.uZipOther.Required = false;
            this.uZipOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uZipOther.RightToLeft")));
            this.uZipOther.Size = ((System.Drawing.Size)(resources.GetObject("uZipOther.Size")));
            this.uZipOther.TabIndex = ((int)(resources.GetObject("uZipOther.TabIndex")));
            this.uZipOther.Visible = ((bool)(resources.GetObject("uZipOther.Visible")));
            // 
            // uCountryHome
            // 
            this.uCountryHome.AccessibleDescription = resources.GetString("uCountryHome.AccessibleDescription");
            this.uCountryHome.AccessibleName = resources.GetString("uCountryHome.AccessibleName");
            this.uCountryHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCountryHome.Anchor")));
            this.uCountryHome.AutoScroll = ((bool)(resources.GetObject("uCountryHome.AutoScroll")));
            this.uCountryHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCountryHome.AutoScrollMargin")));
            this.uCountryHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCountryHome.AutoScrollMinSize")));
            this.uCountryHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCountryHome.BackgroundImage")));
            this.uCountryHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCountryHome.Dock")));
            this.uCountryHome.Enabled = ((bool)(resources.GetObject("uCountryHome.Enabled")));
            this.uCountryHome.FieldName = "Home Address Country";
            this.uCountryHome.Font = ((System.Drawing.Font)(resources.GetObject("uCountryHome.Font")));
            this.uCountryHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCountryHome.ImeMode")));
            this.uCountryHome.Location = ((System.Drawing.Point)(resources.GetObject("uCountryHome.Location")));
            this.uCountryHome.Name = "uCountryHome";
            this.uCountryHome.PasswordValue = false;
            this.uCountryHome.Required = false;
            this.uCountryHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCountryHome.RightToLeft")));
            this.uCountryHome.Size = ((System.Drawing.Size)(resources.GetObject("uCountryHome.Size")));
            this.uCountryHome.TabIndex = ((int)(resources.GetObject("uCountryHome.TabIndex")));
            this.uCountryHome.Visible = ((bool)(resources.GetObject("uCountryHome.Visible")));
            // 
            // uCountryBusiness
            // 
            this.uCountryBusiness.AccessibleDescription = resources.GetString("uCountryBusiness.AccessibleDescription");
            this.uCountryBusiness.AccessibleName = resources.GetString("uCountryBusiness.AccessibleName");
            this.uCountryBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCountryBusiness.Anchor")));
            this.uCountryBusiness.AutoScroll = ((bool)(resources.GetObject("uCountryBusiness.AutoScroll")));
            this.uCountryBusiness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCountryBusiness.AutoScrollMargin")));
            this.uCountryBusiness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCountryBusiness.AutoScrollMinSize")));
            this.uCountryBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCountryBusiness.BackgroundImage")));
            this.uCountryBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCountryBusiness.Dock")));
            this.uCountryBusiness.Enabled = ((bool)(resources.GetObject("uCountryBusiness.Enabled")));
            this.uCountryBusiness.FieldName = "Business Address Country";
            this.uCountryBusiness.Font = ((System.Drawing.Font)(resources.GetObject("uCountryBusiness.Font")));
            this.uCountryBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCountryBusiness.ImeMode")));
            this.uCountryBusiness.Location = ((System.Drawing.Point)(resources.GetObject("uCountryBusiness.Location")));
            this.uCountryBusiness.Name = "uCountryBusiness";
            this.uCountryBusiness.PasswordValue = false;
            this.uCountryBusiness.Required = false;
            this.uCountryBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCountryBusiness.RightToLeft")));
            this.uCountryBusiness.Size = ((System.Drawing.Size)(resources.GetObject("uCountryBusiness.Size")));
            this.uCountryBusiness.TabIndex = ((int)(resources.GetObject("uCountryBusiness.TabIndex")));
            this.uCountryBusiness.Visible = ((bool)(resources.GetObject("uCountryBusiness.Visible")));
            // 
            // uCountryOther
            // 
            this.uCountryOther.AccessibleDescription = resources.GetString("uCountryOther.AccessibleDescription");
            this.uCountryOther.AccessibleName = resources.GetString("uCountryOther.AccessibleName");
            this.uCountryOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCountryOther.Anchor")));
            this.uCountryOther.AutoScroll = ((bool)(resources.GetObject("uCountryOther.AutoScroll")));
            this.uCountryOther.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCountryOther.AutoScrollMargin")));
            this.uCountryOther.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCountryOther.AutoScrollMinSize")));
            this.uCountryOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCountryOther.BackgroundImage")));
            this.uCountryOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCountryOther.Dock")));
            this.uCountryOther.Enabled = ((bool)(resources.GetObject("uCountryOther.Enabled")));
            this.uCountryOther.FieldName = "Other Address Country";
            this.uCountryOther.Font = ((System.Drawing.Font)(resources.GetObject("uCountryOther.Font")));
            this.uCountryOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCountryOther.ImeMode")));
            this.uCountryOther.Location = ((System.Drawing.Point)(resources.GetObject("uCountryOther.Location")));
            this.uCountryOther.Name = "uCountryOther";
            this.uCountryOther.PasswordValue = false;
            this.uCountryOther.Required = false;
            this.uCountryOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCountryOther.RightToLeft")));
            this.uCountryOther.Size = ((System.Drawing.Size)(resources.GetObject("uCountryOther.Size")));
            this.uCountryOther.TabIndex = ((int)(resources.GetObject("uCountryOther.TabIndex")));
            this.uCountryOther.Visible = ((bool)(resources.GetObject("uCountryOther.Visible")));
            // 
            // Address
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.uCountryOther);
            this.Controls.Add(this.uCountryBusiness);
            this.Controls.Add(this.uCountryHome);
            this.Controls.Add(this.uZipOther);
            this.Controls.Add(this.uZipBusiness);
            this.Controls.Add(this.uZipHome);
            this.Controls.Add(this.uProvinceOther);
            this.Controls.Add(this.uProvinceBusiness);
            this.Controls.Add(this.uProvinceHome);
            this.Controls.Add(this.uCityOther);
            this.Controls.Add(this.uCityBusiness);
            this.Controls.Add(this.uCityHome);
            this.Controls.Add(this.uStreetOther);
            this.Controls.Add(this.uStreetBusiness);
            this.Controls.Add(this.uStreetHome);
            this.Controls.Add(this.uPrimaryAddressOther);
            this.Controls.Add(this.uPrimaryAddressBusiness);
            this.Controls.Add(this.uPrimaryAddressHome);
            this.Controls.Add(this.txtBusiness);
            this.Controls.Add(this.txtHome);
            this.Controls.Add(this.txtOther);
            this.Controls.Add(this.sbClickList);
            this.Controls.Add(this.btnType);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "Address";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.Address_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtBusiness.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOther.Properties)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		#region private function

		/// <summary>
		/// Splits free text into parts, working from the last line upward. A last line found in
		/// Countries.txt becomes the country. Otherwise that line is parsed as "city province zip",
		/// and the next line up is parsed the same way only if city is still empty. Whatever text
		/// is left becomes the street. The ref parts are only assigned on these paths, so callers
		/// pass in "" to get empty values for parts that are not found.
		/// </summary>
		private void getAddress(string allText,ref string street,ref string city,
			ref string province,ref string zip,ref string country)
		{
			// Holds one country name per non-empty line of Countries.txt, and is read again from
			// disk on every call.
			System.Collections.ArrayList list=new System.Collections.ArrayList();
			try
			{
				// The file is opened relative to the working directory. Any read failure is
				// swallowed and leaves the list empty, so no line is then recognised as a country
				// and the last line is treated as a city line instead.
				using(StreamReader sr=new StreamReader("Countries.txt"))
				{
					string s=sr.ReadToEnd();
					// Splitting on both '\r' and '\n' yields empty entries between the two
					// characters of "\r\n". The length check drops them.
					string[] countries=s.Split(new char[]{'\r','\n'});
					foreach(string str in countries)
					{
						if(str.Length>0)
							list.Add(str);
					}
				}
			}
			catch{} 
			{
				// After each getLastRow call, text holds only the rows above the one taken off.
				string text=allText.Trim();
				{
					// With "12 Main St\r\nSpringfield IL 62701\r\nCanada" and Canada listed, the
					// rows give country "Canada", then city "Springfield", province "IL", zip
					// "62701", then street "12 Main St". Without that listing, "Canada" is parsed
					// as a city line, and both upper rows become the street.
					if(text.Length>0)
					{
						string lastRow=getLastRow(ref text);
						// ArrayList.Contains compares with string equality, so the match is exact
						// and case-sensitive.
						if(list.Contains(lastRow.Trim()))
						{
							country=lastRow.Trim();
						}
						else
						{
							extractCity(lastRow,ref city,ref province,ref zip);
						}
					}
					{
						if(text.Length>0 && city.Length<=0)
						{
							string lastRow=getLastRow(ref text);
							extractCity(lastRow,ref city,ref province,ref zip);
						}

						if(text.Length>0)
						{
							// When several rows are left, all of them go into the street with
							// their line breaks, since Trim only affects the ends.
							street=text.Trim();
						}
					}
				}
			}
		}

		/// <summary>
		/// Takes the last token as the zip and the one before it as the province, and the rest is
		/// the city. For "Springfield IL 62701" this gives city "Springfield", province "IL" and
		/// zip "62701". With only two tokens, as in "Springfield 62701", the second token lands in
		/// province and zip stays empty. With one token, everything is the city.
		/// </summary>
		private void extractCity(string t,ref string city,ref string province,ref string zip)
		{
			if(t.Length>0)
			{
				string cityLen="",provinceZipLen="";

				string t2=t;
				int index1,len1,index2,len2;
				// Because ", " is a candidate, "Springfield, IL 62701" first loses "62701" at the
				// last space, then ", " wins the tie against " ", so province is "IL" with no
				// comma and city is "Springfield".
				index2=getLastIndexOfAny(out len2,t," ",",",", ");
				if(index2>=0)
				{
					provinceZipLen=getLastPart(ref t);
					t2=t;
					index1=getLastIndexOfAny(out len1,t2," ",",",", ");
					if(index1>=0)
					{
						// The token taken first is the last one, so it moves to the zip slot once
						// a second separator shows there is also a province.
						cityLen=provinceZipLen;
						provinceZipLen=getLastPart(ref t);
					}
				}

					// Whatever tokens remain after province and zip are removed stay together as
					// the city, so "New York NY 10001" gives city "New York".
					city=t;
				

				city=city.Trim();
				province=provinceZipLen.Trim();
				zip=cityLen.Trim();
			}
		}
		/// <summary>
		/// Cuts the text after the last separator off t and returns it. When there is no separator,
		/// the whole string is returned and t becomes empty.
		/// </summary>
		private string getLastPart(ref string t)
		{

			string t2=t;

			int index,len;
			index=getLastIndexOfAny(out len,t2," ",",",", ");
			
			if(index<0)
				index=0;

			string s=t.Substring(index+len).Trim();
			t=t.Substring(0,index).Trim();

			return s;
		}

		/// <summary>
		/// Same as getLastPart but for line breaks: it returns the last line and leaves the earlier
		/// lines in t. Text with no line break is returned whole and t is emptied, which ends the
		/// row loop in getAddress.
		/// </summary>
		private string getLastRow(ref string t)
		{
			string t1=t;
			int index,len;
			// For "A\r\nB", "\r" ends at 1 and "\n" ends at 2, and "\r\n" starting at 1 also ends
			// at 2 and wins the tie, so index 1 and length 2 remove the whole break: the row is
			// "B" and t becomes "A".
			index=getLastIndexOfAny(out len,t1,"\r","\n","\r\n");



			if(index<0)
				index=0;

			string s=t.Substring(index+len).Trim();
			t=t.Substring(0,index).Trim();

			return s;
		}

		/// <summary>
		/// Picks the separator whose match ends furthest right, and "&gt;=" lets a later candidate
		/// win a tie. For "a, b", "," ends at 1 while " " and ", " both end at 2, so ", " (index 1,
		/// length 2) is chosen and its comma is not left on the preceding token.
		/// </summary>
		private int getLastIndexOfAny(out int len,string t,params string[] s)
		{
			int maxindex=-1;
			len=0;
			foreach(string ss in s)
			{
				// An absent one-character separator scores -1, which passes only while nothing has
				// been found; maxindex then stays -1 and len stays 0.
				if((t.LastIndexOf(ss)+ss.Length-1)>=maxindex)
				{
					maxindex=t.LastIndexOf(ss);
					if(maxindex>=0)
						len=ss.Length;
				}
			}
			// -1 means no candidate occurs; getLastPart and getLastRow then cut at index 0.
			return maxindex;
		}
		#endregion
		/// <summary>
		/// The address type is taken from the button caption, with the "..." and "&amp;" characters
		/// stripped. The caption comes from the menu item texts, so it must reduce to "Home",
		/// "Business" or "Other". Any other caption opens the dialog without data and discards its
		/// result.
		/// </summary>
		private void btnType_Click(object sender, System.EventArgs e)
		{
			AddressEdit edit=new AddressEdit();
			switch (btnType.Text.Replace("...","").Replace("&","").Trim())
			{
				case "Home":
					edit.Street=this.uStreetHome.Value.ToString();
					edit.City=this.uCityHome.Value.ToString();
					edit.Province=this.uProvinceHome.Value.ToString();
					edit.ZIP=this.uZipHome.Value.ToString();
					edit.Country=this.uCountryHome.Value.ToString();
					break;
				case "Business":
					edit.Street=this.uStreetBusiness.Value.ToString();
					edit.City=this.uCityBusiness.Value.ToString();
					edit.Province=this.uProvinceBusiness.Value.ToString();
					edit.ZIP=this.uZipBusiness.Value.ToString();
					edit.Country=this.uCountryBusiness.Value.ToString();
					break;
				case "Other":
					edit.Street=this.uStreetOther.Value.ToString();
					edit.City=this.uCityOther.Value.ToString();
					edit.Province=this.uProvinceOther.Value.ToString();
					edit.ZIP=this.uZipOther.Value.ToString();
					edit.Country=this.uCountryOther.Value.ToString();
					break;
			}
			// Only OK writes the dialog values back. The memo is then rebuilt from the fields so
			// that it matches what was entered.
			if (edit.ShowDialog(this) == DialogResult.OK) 
			{
				switch (btnType.Text.Replace("...","").Replace("&","").Trim())
				{
					case "Home":
						this.uStreetHome.Value=edit.Street;
						this.uCityHome.Value=edit.City;
						this.uZipHome.Value=edit.ZIP;
						this.uProvinceHome.Value=edit.Province;
						this.uCountryHome.Value=edit.Country;
						loadHomeText();
						// loadHomeText can leave homeModifiedUser false after writing, so it is
						// switched back on here. The Other case needs no reset because
						// loadOtherText restores all three flags itself.
						homeModifiedUser=true;
						break;
					case "Business":
						this.uStreetBusiness.Value=edit.Street;
						this.uCityBusiness.Value=edit.City;
						this.uZipBusiness.Value=edit.ZIP;
						this.uProvinceBusiness.Value=edit.Province;
						this.uCountryBusiness.Value=edit.Country;
						// Once the business memo has been typed in, loadBusinessText skips the
						// rebuild, so dialog changes reach the business fields but not that memo.
						loadBusinessText();
						businessModifiedUser=true;
						break;
					case "Other":
						this.uStreetOther.Value=edit.Street;
						this.uCityOther.Value=edit.City;
						this.uZipOther.Value=edit.ZIP;
						this.uProvinceOther.Value=edit.Province;
						this.uCountryOther.Value=edit.Country;
						loadOtherText();
						break;
				}		
			}
		}

		/// <summary>
		/// Each type with non-empty text is ticked before the menu is shown below the button.
		/// </summary>
		private void sbClickList_Click(object sender, System.EventArgs e)
		{
			Point p=new Point();
			// The point is relative to sbClickList: the menu opens just below the button, with its
			// left edge 86 pixels left of the button's right edge.
			p.X=this.sbClickList.Width-86;
			p.Y=this.sbClickList.Height;

			// The ticks come from memo text only, so a type counts as filled even while its memo
			// is hidden.
			menuItemHome.Checked=this.txtHome.Text.Length>0;
			menuItemBusiness.Checked=this.txtBusiness.Text.Length>0;
			menuItemOther.Checked=this.txtOther.Text.Length>0;
			contextMenu.Show(sbClickList,p);
		}

		/// <summary>
		/// sender and e are not used, which lets loadPrimaryAddress call the three menu handlers
		/// directly with null.
		/// </summary>
		private void menuItemHome_Click(object sender, System.EventArgs e)
		{
			this.btnType.Text=menuItemHome.Text+"...";
			this.uPrimaryAddressHome.Visible=true;
			this.txtHome.Visible=true;
			this.uPrimaryAddressBusiness.Visible=false;
			this.txtBusiness.Visible=false;
			this.uPrimaryAddressOther.Visible=false;
			this.txtOther.Visible=false;
		}

		private void menuItemBusiness_Click(object sender, System.EventArgs e)
		{
			this.btnType.Text=menuItemBusiness.Text+"...";
			this.uPrimaryAddressHome.Visible=false;
			this.txtHome.Visible=false;
			this.uPrimaryAddressBusiness.Visible=true;
			this.txtBusiness.Visible=true;
			this.uPrimaryAddressOther.Visible=false;
			this.txtOther.Visible=false;
		}

		private void menuItemOther_Click(object sender, System.EventArgs e)
		{
			this.btnType.Text=menuItemOther.Text+"...";
			this.uPrimaryAddressHome.Visible=false;
			this.txtHome.Visible=false;
			this.uPrimaryAddressBusiness.Visible=false;
			this.txtBusiness.Visible=false;
			this.uPrimaryAddressOther.Visible=true;
			this.txtOther.Visible=true;
		}

		private string getDisplayName(string name)
		{
			return name;
		}
		#region private  function
		/// <summary>
		/// The three memo loads come before loadPrimaryAddress, and the flag resets come at the
		/// end, so that the rebuild does not trigger a re-parse.
		/// </summary>
		private void Address_Load(object sender, System.EventArgs e)
		{
			// These captions are set again on every run, including the reruns from
			// uc_EntityChanged.
			uPrimaryAddressHome.Text="Primary Address";
			uPrimaryAddressBusiness.Text="Primary Address";
			uPrimaryAddressOther.Text="Primary Address";
			loadHomeText();
			loadBusinessText();
			loadOtherText();
			loadPrimaryAddress();
			otherModifiedUser=true;
			homeModifiedUser=true;
			businessModifiedUser=true;
			
		}

		private void txtOther_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!otherModifiedUser)
				return;
			// Parts getAddress does not find come back as "" and clear the matching field, so
			// deleting the country row empties the country.
			string street="",city="",province="",zip="",country="";
			// Blank or whitespace-only text leaves all five fields as they were.
			if(txtOther.EditValue.ToString().Trim().Length>0)
			{
				getAddress(txtOther.EditValue.ToString(),ref street,ref city,
					ref province,ref zip,ref country);
				uStreetOther.Value=street;
				uCityOther.Value=city;
				uZipOther.Value=zip;
				uProvinceOther.Value=province;
				uCountryOther.Value=country;
			}
		}

		private void txtHome_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!homeModifiedUser)
				return;
			string street="",city="",province="",zip="",country="";
			if(txtHome.EditValue.ToString().Trim().Length>0)
			{
				// A single row is taken as a city line, so "12 Main St" alone yields city "12",
				// province "Main" and zip "St", with no street.
				getAddress(txtHome.EditValue.ToString(),ref street,ref city,
					ref province,ref zip,ref country);
				uStreetHome.Value=street;
				uCityHome.Value=city;
				uZipHome.Value=zip;
				uProvinceHome.Value=province;
				uCountryHome.Value=country;

			}
		}

		private void txtBusiness_EditValueChanged(object sender, System.EventArgs e)
		{
			if(!businessModifiedUser)
				return;

			// From here on loadBusinessText no longer overwrites the business memo.
			businessModified=true;

			string street="",city="",province="",zip="",country="";
			if(txtBusiness.EditValue.ToString().Trim().Length>0)
			{
				getAddress(txtBusiness.EditValue.ToString(),ref street,ref city,
					ref province,ref zip,ref country);
				uStreetBusiness.Value=street;
				uCityBusiness.Value=city;
				uZipBusiness.Value=zip;
				uProvinceBusiness.Value=province;
				uCountryBusiness.Value=country;
			}
		}

		private void loadHomeText()
		{
			try
			{
				if(!homeModified)
				{
					// Clearing while parsing is still enabled does not touch the fields, because
					// the change handler ignores blank text.
					txtHome.Text="";
					if(uStreetHome.Value.ToString().Length>0)
					{
						homeModifiedUser=false; 
						txtHome.Text=uStreetHome.Value.ToString();
					}
					if(uCityHome.Value.ToString().Length >0
						|| uProvinceHome.Value.ToString().Length >0
						|| uZipHome.Value.ToString().Length>0)
					{
						if(txtHome.Text.Length>0)
						{
							homeModifiedUser=false;
							// Lines are joined with "\r\n" so that getLastRow can split them back
							// into the same rows when the text is parsed.
							txtHome.Text+="\r\n";
						}
						homeModifiedUser=false;
						// Empty parts keep their separating spaces, so a city and zip with no
						// province give "Springfield  62701" with two spaces.
						txtHome.Text+=this.uCityHome.Value.ToString() +" "
									+this.uProvinceHome.Value.ToString()+" "
									+this.uZipHome.Value.ToString();
					}
					// The country goes on its own last row, which is where getAddress looks for a
					// Countries.txt match.
					if(uCountryHome.Value.ToString().Length >0)
					{

						if(txtHome.Text.Length>0)
						{
							homeModifiedUser=false; 
							txtHome.Text+="\r\n";
						}
						homeModifiedUser=false;
						txtHome.Text+=uCountryHome.Value.ToString();
					}
				}
			}
			catch{}
		}

		private void loadBusinessText()
		{
			try
			{
				if(!businessModified)
				{
					// Parsing is turned off before the clear here because the business handler
					// sets businessModified before its blank-text check; clearing with parsing on
					// would mark the memo as typed and stop every later rebuild.
					businessModifiedUser=false;
					// Any exception from a field Value abandons the build, leaving the memo with
					// whatever rows were already written.
					txtBusiness.Text="";
					if(uStreetBusiness.Value.ToString().Length>0)
					{
						businessModifiedUser=false;
						txtBusiness.Text=uStreetBusiness.Value.ToString();
					}
					
					if(uCityBusiness.Value.ToString().Length >0
						|| uProvinceBusiness.Value.ToString().Length >0
						|| uZipBusiness.Value.ToString().Length>0)
					{
						if(txtBusiness.Text.Length>0)
						{
							businessModifiedUser=false; 
							txtBusiness.Text+="\r\n";
						}
						businessModifiedUser=false;
						txtBusiness.Text+=this.uCityBusiness.Value.ToString() +" "
							+this.uProvinceBusiness.Value.ToString()+" "
							+this.uZipBusiness.Value.ToString();
					}
					if(uCountryBusiness.Value.ToString().Length >0)
					{
						if(txtBusiness.Text.Length>0)
						{
							businessModifiedUser=false; 
							txtBusiness.Text+="\r\n";
						}
						businessModifiedUser=false;
						txtBusiness.Text+=uCountryBusiness.Value.ToString();
					}
				}
			}
			catch{}
		}
		private void loadOtherText()
		{
			try
			{
				if(!otherModified)
				{
					txtOther.Text="";
					if(uStreetOther.Value.ToString().Length>0)
					{
						otherModifiedUser=false;
						txtOther.Text=uStreetOther.Value.ToString();
					}
					
					if(uCityOther.Value.ToString().Length >0
						|| uProvinceOther.Value.ToString().Length >0
						|| uZipOther.Value.ToString().Length>0)
					{
						if(txtOther.Text.Length>0)
						{
							businessModifiedUser=false;
							txtOther.Text+="\r\n";
						}
						otherModifiedUser=false;
						txtOther.Text+=this.uCityOther.Value.ToString() +" "
									+this.uProvinceOther.Value.ToString()+" "
									+this.uZipOther.Value.ToString();
					}
					if(uCountryOther.Value.ToString().Length >0)
					{
						if(txtOther.Text.Length>0)
						{
							otherModifiedUser=false;
							txtOther.Text+="\r\n";
						}
						otherModifiedUser=false;
						txtOther.Text+=uCountryOther.Value.ToString();
					}
				}
			}
			catch{}
			// All three flags are restored here, which re-enables parsing for every memo after the
			// three load calls in Address_Load.
			homeModifiedUser=true;
			businessModifiedUser=true;
			otherModifiedUser=true;
		}

		/// <summary>
		/// Chooses which address is shown first. Priority is Home, then Business, then Other, and
		/// Home is used when no primary flag has a value. When flags have values but none is true,
		/// the current view is kept.
		/// </summary>
		private void loadPrimaryAddress()
		{
			// A checkbox with no value leaves its slot null, which is how an unset flag is told
			// apart from false below.
			object value1=null,value2=null,value3=null;
			if(this.uPrimaryAddressHome.Value != null
				&& this.uPrimaryAddressHome.Value.ToString().Length>0)
			{
				// The cast assumes a non-empty Value holds a bool.
				value1=(bool)this.uPrimaryAddressHome.Value;
			}
			if(this.uPrimaryAddressBusiness.Value != null
				&& this.uPrimaryAddressBusiness.Value.ToString().Length>0)
			{
				value2=(bool)this.uPrimaryAddressBusiness.Value;
			}
			if(this.uPrimaryAddressOther.Value != null 
				&& this.uPrimaryAddressOther.Value.ToString().Length>0)
			{
				value3=(bool)this.uPrimaryAddressOther.Value;
			}

			if(value1==null && value2==null && value3==null)
			{
				uPrimaryAddressHome.Visible=true;
				uPrimaryAddressBusiness.Visible=false;
				uPrimaryAddressOther.Visible=false;
				// The menu handler also sets the btnType caption and memo visibility, so the
				// chosen type becomes the one btnType_Click edits.
				menuItemHome_Click(this,null);
			}
			else if (value1!=null && (bool)value1)
			{
				uPrimaryAddressHome.Visible=true;
				uPrimaryAddressBusiness.Visible=false;
				uPrimaryAddressOther.Visible=false;
				menuItemHome_Click(this,null);
			}
			else if (value2!=null && (bool)value2)
			{
				uPrimaryAddressHome.Visible=false;
				uPrimaryAddressBusiness.Visible=true;
				uPrimaryAddressOther.Visible=false;
				menuItemBusiness_Click(this,null);
			}
			else if (value3!=null && (bool)value3)
			{
				uPrimaryAddressHome.Visible=false;
				uPrimaryAddressBusiness.Visible=false;
				uPrimaryAddressOther.Visible=true;
				menuItemOther_Click(this,null);
			}
		}

		#endregion
		#region uControl Handler
		/// <summary>
		/// Setting the other two flags to false keeps at most one address marked as primary. The
		/// same pattern is used in the Home and Business handlers below.
		/// </summary>
		private void uPrimaryAddressOther_ValueChanged(object sender, System.EventArgs e)
		{
			if(uPrimaryAddressOther.Value!=null && ((bool)uPrimaryAddressOther.Value))
			{
				uPrimaryAddressBusiness.Value=false;
				uPrimaryAddressHome.Value=false;
				uPrimaryAddressOther.Value=true;
			}
		}

		private void uPrimaryAddressHome_ValueChanged(object sender, System.EventArgs e)
		{
			// A false or null value does nothing, so unticking one box leaves the others unchanged
			// and all three can end up false.
			if(uPrimaryAddressHome.Value!=null && ((bool)uPrimaryAddressHome.Value))
			{
				uPrimaryAddressHome.Value=true;
				uPrimaryAddressBusiness.Value=false;
				uPrimaryAddressOther.Value=false;
			}
		}

		private void uPrimaryAddressBusiness_ValueChanged(object sender, System.EventArgs e)
		{
			if(uPrimaryAddressBusiness.Value!=null && ((bool)uPrimaryAddressBusiness.Value))
			{
				uPrimaryAddressHome.Value=false;
				uPrimaryAddressBusiness.Value=true;
				uPrimaryAddressOther.Value=false;
			}
		}
		#endregion

		/// <summary>
		/// Rerunning the full load rebuilds every memo not marked modified and can switch the shown
		/// type back to the primary one, replacing the current menu choice.
		/// </summary>
		private void uc_EntityChanged(object sender,EventArgs e)
		{
			Address_Load(this,null);
		}




	}
}
