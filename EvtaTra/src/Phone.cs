/*
 * Shows one phone number at a time out of eighteen kinds, each held in its own string editor, and
 * lets the user pick which kind is shown and edit it in a dialog. A context menu opened from
 * sbClickList lists the kinds and ticks those whose editor holds text. Picking a kind relabels
 * sbType, stores the kind in Type and hides every editor but the chosen one. The Type setter runs
 * load, which maps the stored text back to the same menu handler, so setting Type in code and
 * picking from the menu end in the same visible state. Clicking sbType opens PhoneEdit on the
 * visible kind's value and writes it back on OK, while edits in any editor are forwarded as
 * ValueChanged keyed by the editor's Name, the same key SetValue uses to write a value into a
 * child.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObriRex.NicePanel; 
using DevExpress.XtraEditors;

namespace EvtaTra
{
	/// <summary>
	/// Holds no phone data of its own: the values live in the eighteen child editors, and the only
	/// state kept here is the type string recording which kind is shown.
	/// </summary>
	public class Phone : System.Windows.Forms.UserControl
	{
		private MenuItem menuItemTTYTDD;
		private MenuItem menuItemPager;
		private MenuItem menuItemRadio;
		private MenuItem menuItemOther;
		private MenuItem menuItemOtherFax;
		private DevExpress.XtraEditors.SimpleButton sbType;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuItemAssistant;
		private System.Windows.Forms.MenuItem menuItemBusiness;
		private System.Windows.Forms.MenuItem menuItemBusiness2;
		private System.Windows.Forms.MenuItem menuItemBusinessFax;
		private System.Windows.Forms.MenuItem menuItemCallback;
		private System.Windows.Forms.MenuItem menuItemCar;
		private System.Windows.Forms.MenuItem menuItemCompany;
		private System.Windows.Forms.MenuItem menuItemHome;
		private System.Windows.Forms.MenuItem menuItemHome2;
		private System.Windows.Forms.MenuItem menuItemHomeFax;
		private System.Windows.Forms.MenuItem menuItemISDN;
		private System.Windows.Forms.MenuItem menuItemMobile;
		private System.Windows.Forms.MenuItem menuItemPrimary;
		private DevExpress.XtraEditors.SimpleButton sbClickList;
		private UserControlEditString uAssitant;
		private UserControlEditString uBusiness;
		private UserControlEditString uBusiness2;
		private UserControlEditString uBusinessFax;
		private UserControlEditString uCallback;
		private UserControlEditString uCar;
		private UserControlEditString uCompany;
		private UserControlEditString uHome;
		private UserControlEditString uHome2;
		private UserControlEditString uHomeFax;
		private UserControlEditString uISDN;
		private UserControlEditString uMobile;
		private UserControlEditString uOther;
		private UserControlEditString uOtherFax;
		private UserControlEditString uPager;
		private UserControlEditString uPrimary;
		private UserControlEditString uRadio;
		private UserControlEditString uTTYTDD;

		/// <summary>
		/// Designer container, released in Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Text of the phone kind currently shown. It starts empty, which matches no case in load,
		/// so until Type is set the editors keep the visibility read from resources in
		/// InitializeComponent.
		/// </summary>
		string type = System.String.Empty;
		public Phone()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Child controls added to Controls are disposed by the base call, so only the
			// container needs releasing here.
			if( disposing )
			  if (components != null) 
			  {
				  components.Dispose();
			  }
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout, captions, shortcuts, enabled state and initial visibility all come from the
		/// resource file for Phone, so menu texts and which editor starts visible depend on those
		/// resources rather than on this code. Only the editors' FieldName values, names and event
		/// wiring are fixed here. Each menu item's Index matches its position in the contextMenu
		/// array, 0 through 17.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Phone));
			this.menuItemTTYTDD = new System.Windows.Forms.MenuItem();
			this.menuItemPager = new System.Windows.Forms.MenuItem();
			this.menuItemRadio = new System.Windows.Forms.MenuItem();
			this.menuItemOther = new System.Windows.Forms.MenuItem();
			this.menuItemOtherFax = new System.Windows.Forms.MenuItem();
			this.sbType = new DevExpress.XtraEditors.SimpleButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemAssistant = new System.Windows.Forms.MenuItem();
			this.menuItemBusiness = new System.Windows.Forms.MenuItem();
			this.menuItemBusiness2 = new System.Windows.Forms.MenuItem();
			this.menuItemBusinessFax = new System.Windows.Forms.MenuItem();
			this.menuItemCallback = new System.Windows.Forms.MenuItem();
			this.menuItemCar = new System.Windows.Forms.MenuItem();
			this.menuItemCompany = new System.Windows.Forms.MenuItem();
			this.menuItemHome = new System.Windows.Forms.MenuItem();
			this.menuItemHome2 = new System.Windows.Forms.MenuItem();
			this.menuItemHomeFax = new System.Windows.Forms.MenuItem();
			this.menuItemISDN = new System.Windows.Forms.MenuItem();
			this.menuItemMobile = new System.Windows.Forms.MenuItem();
			this.menuItemPrimary = new System.Windows.Forms.MenuItem();
			this.sbClickList = new DevExpress.XtraEditors.SimpleButton();
			this.uAssitant = new UserControlEditString();
			this.uBusiness = new UserControlEditString();
			this.uBusiness2 = new UserControlEditString();
			this.uBusinessFax = new UserControlEditString();
			this.uCallback = new UserControlEditString();
			this.uCar = new UserControlEditString();
			this.uCompany = new UserControlEditString();
			this.uHome = new UserControlEditString();
			this.uHome2 = new UserControlEditString();
			this.uHomeFax = new UserControlEditString();
			this.uISDN = new UserControlEditString();
			this.uMobile = new UserControlEditString();
			this.uOther = new UserControlEditString();
			this.uOtherFax = new UserControlEditString();
			this.uPager = new UserControlEditString();
			this.uPrimary = new UserControlEditString();
			this.uRadio = new UserControlEditString();
			this.uTTYTDD = new UserControlEditString();
			this.SuspendLayout();
			// 
			// menuItemTTYTDD
			// 
			this.menuItemTTYTDD.Enabled = ((bool)(resources.GetObject("menuItemTTYTDD.Enabled")));
			this.menuItemTTYTDD.Index = 17;
			this.menuItemTTYTDD.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemTTYTDD.Shortcut")));
			this.menuItemTTYTDD.ShowShortcut = ((bool)(resources.GetObject("menuItemTTYTDD.ShowShortcut")));
			this.menuItemTTYTDD.Text = resources.GetString("menuItemTTYTDD.Text");
			this.menuItemTTYTDD.Visible = ((bool)(resources.GetObject("menuItemTTYTDD.Visible")));
			this.menuItemTTYTDD.Click += new System.EventHandler(this.menuItemTTYTDD_Click);
			// 
			// menuItemPager
			// 
			this.menuItemPager.Enabled = ((bool)(resources.GetObject("menuItemPager.Enabled")));
			this.menuItemPager.Index = 14;
			this.menuItemPager.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemPager.Shortcut")));
			this.menuItemPager.ShowShortcut = ((bool)(resources.GetObject("menuItemPager.ShowShortcut")));
			this.menuItemPager.Text = resources.GetString("menuItemPager.Text");
			this.menuItemPager.Visible = ((bool)(resources.GetObject("menuItemPager.Visible")));
			this.menuItemPager.Click += new System.EventHandler(this.menuItemPager_Click);
			// 
			// menuItemRadio
			// 
			this.menuItemRadio.Enabled = ((bool)(resources.GetObject("menuItemRadio.Enabled")));
			this.menuItemRadio.Index = 16;
			this.menuItemRadio.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemRadio.Shortcut")));
			this.menuItemRadio.ShowShortcut = ((bool)(resources.GetObject("menuItemRadio.ShowShortcut")));
			this.menuItemRadio.Text = resources.GetString("menuItemRadio.Text");
			this.menuItemRadio.Visible = ((bool)(resources.GetObject("menuItemRadio.Visible")));
			this.menuItemRadio.Click += new System.EventHandler(this.menuItemRadio_Click);
			// 
			// menuItemOther
			// 
			this.menuItemOther.Enabled = ((bool)(resources.GetObject("menuItemOther.Enabled")));
			this.menuItemOther.Index = 12;
			this.menuItemOther.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemOther.Shortcut")));
			this.menuItemOther.ShowShortcut = ((bool)(resources.GetObject("menuItemOther.ShowShortcut")));
			this.menuItemOther.Text = resources.GetString("menuItemOther.Text");
			this.menuItemOther.Visible = ((bool)(resources.GetObject("menuItemOther.Visible")));
			this.menuItemOther.Click += new System.EventHandler(this.menuItemOther_Click);
			// 
			// menuItemOtherFax
			// 
			this.menuItemOtherFax.Enabled = ((bool)(resources.GetObject("menuItemOtherFax.Enabled")));
			this.menuItemOtherFax.Index = 13;
			this.menuItemOtherFax.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemOtherFax.Shortcut")));
			this.menuItemOtherFax.ShowShortcut = ((bool)(resources.GetObject("menuItemOtherFax.ShowShortcut")));
			this.menuItemOtherFax.Text = resources.GetString("menuItemOtherFax.Text");
			this.menuItemOtherFax.Visible = ((bool)(resources.GetObject("menuItemOtherFax.Visible")));
			this.menuItemOtherFax.Click += new System.EventHandler(this.menuItemOtherFax_Click);
			// 
			// sbType
			// 
			this.sbType.AccessibleDescription = resources.GetString("sbType.AccessibleDescription");
			this.sbType.AccessibleName = resources.GetString("sbType.AccessibleName");
			this.sbType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sbType.Anchor")));
			this.sbType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sbType.BackgroundImage")));
			this.sbType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sbType.Dock")));
			this.sbType.Enabled = ((bool)(resources.GetObject("sbType.Enabled")));
			this.sbType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sbType.ImeMode")));
			this.sbType.Location = ((System.Drawing.Point)(resources.GetObject("sbType.Location")));
			this.sbType.Name = "sbType";
			this.sbType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sbType.RightToLeft")));
			this.sbType.Size = ((System.Drawing.Size)(resources.GetObject("sbType.Size")));
			this.sbType.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
			this.sbType.TabIndex = ((int)(resources.GetObject("sbType.TabIndex")));
			this.sbType.Text = resources.GetString("sbType.Text");
			this.sbType.Visible = ((bool)(resources.GetObject("sbType.Visible")));
			this.sbType.Click += new System.EventHandler(this.sbType_Click);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemAssistant,
            this.menuItemBusiness,
            this.menuItemBusiness2,
            this.menuItemBusinessFax,
            this.menuItemCallback,
            this.menuItemCar,
            this.menuItemCompany,
            this.menuItemHome,
            this.menuItemHome2,
            this.menuItemHomeFax,
            this.menuItemISDN,
            this.menuItemMobile,
            this.menuItemOther,
            this.menuItemOtherFax,
            this.menuItemPager,
            this.menuItemPrimary,
            this.menuItemRadio,
            this.menuItemTTYTDD});
			this.contextMenu.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("contextMenu.RightToLeft")));
			// 
			// menuItemAssistant
			// 
			this.menuItemAssistant.Enabled = ((bool)(resources.GetObject("menuItemAssistant.Enabled")));
			this.menuItemAssistant.Index = 0;
			this.menuItemAssistant.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemAssistant.Shortcut")));
			this.menuItemAssistant.ShowShortcut = ((bool)(resources.GetObject("menuItemAssistant.ShowShortcut")));
			this.menuItemAssistant.Text = resources.GetString("menuItemAssistant.Text");
			this.menuItemAssistant.Visible = ((bool)(resources.GetObject("menuItemAssistant.Visible")));
			this.menuItemAssistant.Click += new System.EventHandler(this.menuItemAssistant_Click);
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
			// menuItemBusiness2
			// 
			this.menuItemBusiness2.Enabled = ((bool)(resources.GetObject("menuItemBusiness2.Enabled")));
			this.menuItemBusiness2.Index = 2;
			this.menuItemBusiness2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemBusiness2.Shortcut")));
			this.menuItemBusiness2.ShowShortcut = ((bool)(resources.GetObject("menuItemBusiness2.ShowShortcut")));
			this.menuItemBusiness2.Text = resources.GetString("menuItemBusiness2.Text");
			this.menuItemBusiness2.Visible = ((bool)(resources.GetObject("menuItemBusiness2.Visible")));
			this.menuItemBusiness2.Click += new System.EventHandler(this.menuItemBusiness2_Click);
			// 
			// menuItemBusinessFax
			// 
			this.menuItemBusinessFax.Enabled = ((bool)(resources.GetObject("menuItemBusinessFax.Enabled")));
			this.menuItemBusinessFax.Index = 3;
			this.menuItemBusinessFax.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemBusinessFax.Shortcut")));
			this.menuItemBusinessFax.ShowShortcut = ((bool)(resources.GetObject("menuItemBusinessFax.ShowShortcut")));
			this.menuItemBusinessFax.Text = resources.GetString("menuItemBusinessFax.Text");
			this.menuItemBusinessFax.Visible = ((bool)(resources.GetObject("menuItemBusinessFax.Visible")));
			this.menuItemBusinessFax.Click += new System.EventHandler(this.menuItemBusinessFax_Click);
			// 
			// menuItemCallback
			// 
			this.menuItemCallback.Enabled = ((bool)(resources.GetObject("menuItemCallback.Enabled")));
			this.menuItemCallback.Index = 4;
			this.menuItemCallback.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCallback.Shortcut")));
			this.menuItemCallback.ShowShortcut = ((bool)(resources.GetObject("menuItemCallback.ShowShortcut")));
			this.menuItemCallback.Text = resources.GetString("menuItemCallback.Text");
			this.menuItemCallback.Visible = ((bool)(resources.GetObject("menuItemCallback.Visible")));
			this.menuItemCallback.Click += new System.EventHandler(this.menuItemCallback_Click);
			// 
			// menuItemCar
			// 
			this.menuItemCar.Enabled = ((bool)(resources.GetObject("menuItemCar.Enabled")));
			this.menuItemCar.Index = 5;
			this.menuItemCar.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCar.Shortcut")));
			this.menuItemCar.ShowShortcut = ((bool)(resources.GetObject("menuItemCar.ShowShortcut")));
			this.menuItemCar.Text = resources.GetString("menuItemCar.Text");
			this.menuItemCar.Visible = ((bool)(resources.GetObject("menuItemCar.Visible")));
			this.menuItemCar.Click += new System.EventHandler(this.menuItemCar_Click);
			// 
			// menuItemCompany
			// 
			this.menuItemCompany.Enabled = ((bool)(resources.GetObject("menuItemCompany.Enabled")));
			this.menuItemCompany.Index = 6;
			this.menuItemCompany.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemCompany.Shortcut")));
			this.menuItemCompany.ShowShortcut = ((bool)(resources.GetObject("menuItemCompany.ShowShortcut")));
			this.menuItemCompany.Text = resources.GetString("menuItemCompany.Text");
			this.menuItemCompany.Visible = ((bool)(resources.GetObject("menuItemCompany.Visible")));
			this.menuItemCompany.Click += new System.EventHandler(this.menuItemCompany_Click);
			// 
			// menuItemHome
			// 
			this.menuItemHome.Enabled = ((bool)(resources.GetObject("menuItemHome.Enabled")));
			this.menuItemHome.Index = 7;
			this.menuItemHome.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHome.Shortcut")));
			this.menuItemHome.ShowShortcut = ((bool)(resources.GetObject("menuItemHome.ShowShortcut")));
			this.menuItemHome.Text = resources.GetString("menuItemHome.Text");
			this.menuItemHome.Visible = ((bool)(resources.GetObject("menuItemHome.Visible")));
			this.menuItemHome.Click += new System.EventHandler(this.menuItemHome_Click);
			// 
			// menuItemHome2
			// 
			this.menuItemHome2.Enabled = ((bool)(resources.GetObject("menuItemHome2.Enabled")));
			this.menuItemHome2.Index = 8;
			this.menuItemHome2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHome2.Shortcut")));
			this.menuItemHome2.ShowShortcut = ((bool)(resources.GetObject("menuItemHome2.ShowShortcut")));
			this.menuItemHome2.Text = resources.GetString("menuItemHome2.Text");
			this.menuItemHome2.Visible = ((bool)(resources.GetObject("menuItemHome2.Visible")));
			this.menuItemHome2.Click += new System.EventHandler(this.menuItemHome2_Click);
			// 
			// menuItemHomeFax
			// 
			this.menuItemHomeFax.Enabled = ((bool)(resources.GetObject("menuItemHomeFax.Enabled")));
			this.menuItemHomeFax.Index = 9;
			this.menuItemHomeFax.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemHomeFax.Shortcut")));
			this.menuItemHomeFax.ShowShortcut = ((bool)(resources.GetObject("menuItemHomeFax.ShowShortcut")));
			this.menuItemHomeFax.Text = resources.GetString("menuItemHomeFax.Text");
			this.menuItemHomeFax.Visible = ((bool)(resources.GetObject("menuItemHomeFax.Visible")));
			this.menuItemHomeFax.Click += new System.EventHandler(this.menuItemHomeFax_Click);
			// 
			// menuItemISDN
			// 
			this.menuItemISDN.Enabled = ((bool)(resources.GetObject("menuItemISDN.Enabled")));
			this.menuItemISDN.Index = 10;
			this.menuItemISDN.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemISDN.Shortcut")));
			this.menuItemISDN.ShowShortcut = ((bool)(resources.GetObject("menuItemISDN.ShowShortcut")));
			this.menuItemISDN.Text = resources.GetString("menuItemISDN.Text");
			this.menuItemISDN.Visible = ((bool)(resources.GetObject("menuItemISDN.Visible")));
			this.menuItemISDN.Click += new System.EventHandler(this.menuItemISDN_Click);
			// 
			// menuItemMobile
			// 
			this.menuItemMobile.Enabled = ((bool)(resources.GetObject("menuItemMobile.Enabled")));
			this.menuItemMobile.Index = 11;
			this.menuItemMobile.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemMobile.Shortcut")));
			this.menuItemMobile.ShowShortcut = ((bool)(resources.GetObject("menuItemMobile.ShowShortcut")));
			this.menuItemMobile.Text = resources.GetString("menuItemMobile.Text");
			this.menuItemMobile.Visible = ((bool)(resources.GetObject("menuItemMobile.Visible")));
			this.menuItemMobile.Click += new System.EventHandler(this.menuItemMobile_Click);
			// 
			// menuItemPrimary
			// 
			this.menuItemPrimary.Enabled = ((bool)(resources.GetObject("menuItemPrimary.Enabled")));
			this.menuItemPrimary.Index = 15;
			this.menuItemPrimary.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItemPrimary.Shortcut")));
			this.menuItemPrimary.ShowShortcut = ((bool)(resources.GetObject("menuItemPrimary.ShowShortcut")));
			this.menuItemPrimary.Text = resources.GetString("menuItemPrimary.Text");
			this.menuItemPrimary.Visible = ((bool)(resources.GetObject("menuItemPrimary.Visible")));
			this.menuItemPrimary.Click += new System.EventHandler(this.menuItemPrimary_Click);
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
			this.sbClickList.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
			this.sbClickList.TabIndex = ((int)(resources.GetObject("sbClickList.TabIndex")));
			this.sbClickList.Text = resources.GetString("sbClickList.Text");
			this.sbClickList.Visible = ((bool)(resources.GetObject("sbClickList.Visible")));
			this.sbClickList.Click += new System.EventHandler(this.sbClickList_Click);
			// 
			// uAssitant
			// 
			this.uAssitant.AccessibleDescription = resources.GetString("uAssitant.AccessibleDescription");
			this.uAssitant.AccessibleName = resources.GetString("uAssitant.AccessibleName");
			this.uAssitant.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uAssitant.Anchor")));
			this.uAssitant.AutoScroll = ((bool)(resources.GetObject("uAssitant.AutoScroll")));
			this.uAssitant.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uAssitant.AutoScrollMargin")));
			this.uAssitant.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uAssitant.AutoScrollMinSize")));
			this.uAssitant.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uAssitant.BackgroundImage")));
			this.uAssitant.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uAssitant.Dock")));
			this.uAssitant.Enabled = ((bool)(resources.GetObject("uAssitant.Enabled")));
			this.uAssitant.FieldName = "Assistant Phone";
			this.uAssitant.Font = ((System.Drawing.Font)(resources.GetObject("uAssitant.Font")));
			this.uAssitant.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uAssitant.ImeMode")));
			this.uAssitant.Location = ((System.Drawing.Point)(resources.GetObject("uAssitant.Location")));
			this.uAssitant.Name = "uAssitant";
			this.uAssitant.PasswordValue = false;
			this.uAssitant.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uAssitant.RightToLeft")));
			this.uAssitant.Size = ((System.Drawing.Size)(resources.GetObject("uAssitant.Size")));
			this.uAssitant.TabIndex = ((int)(resources.GetObject("uAssitant.TabIndex")));
			this.uAssitant.Visible = ((bool)(resources.GetObject("uAssitant.Visible")));
			this.uAssitant.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uBusiness
			// 
			this.uBusiness.AccessibleDescription = resources.GetString("uBusiness.AccessibleDescription");
			this.uBusiness.AccessibleName = resources.GetString("uBusiness.AccessibleName");
			this.uBusiness.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uBusiness.Anchor")));
			this.uBusiness.AutoScroll = ((bool)(resources.GetObject("uBusiness.AutoScroll")));
			this.uBusiness.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uBusiness.AutoScrollMargin")));
			this.uBusiness.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uBusiness.AutoScrollMinSize")));
			this.uBusiness.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uBusiness.BackgroundImage")));
			this.uBusiness.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uBusiness.Dock")));
			this.uBusiness.Enabled = ((bool)(resources.GetObject("uBusiness.Enabled")));
			this.uBusiness.FieldName = "Business Phone";
			this.uBusiness.Font = ((System.Drawing.Font)(resources.GetObject("uBusiness.Font")));
			this.uBusiness.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uBusiness.ImeMode")));
			this.uBusiness.Location = ((System.Drawing.Point)(resources.GetObject("uBusiness.Location")));
			this.uBusiness.Name = "uBusiness";
			this.uBusiness.PasswordValue = false;
			this.uBusiness.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uBusiness.RightToLeft")));
			this.uBusiness.Size = ((System.Drawing.Size)(resources.GetObject("uBusiness.Size")));
			this.uBusiness.TabIndex = ((int)(resources.GetObject("uBusiness.TabIndex")));
			this.uBusiness.Visible = ((bool)(resources.GetObject("uBusiness.Visible")));
			this.uBusiness.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uBusiness2
			// 
			this.uBusiness2.AccessibleDescription = resources.GetString("uBusiness2.AccessibleDescription");
			this.uBusiness2.AccessibleName = resources.GetString("uBusiness2.AccessibleName");
			this.uBusiness2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uBusiness2.Anchor")));
			this.uBusiness2.AutoScroll = ((bool)(resources.GetObject("uBusiness2.AutoScroll")));
			this.uBusiness2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uBusiness2.AutoScrollMargin")));
			this.uBusiness2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uBusiness2.AutoScrollMinSize")));
			this.uBusiness2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uBusiness2.BackgroundImage")));
			this.uBusiness2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uBusiness2.Dock")));
			this.uBusiness2.Enabled = ((bool)(resources.GetObject("uBusiness2.Enabled")));
			this.uBusiness2.FieldName = "Business 2 Phone";
			this.uBusiness2.Font = ((System.Drawing.Font)(resources.GetObject("uBusiness2.Font")));
			this.uBusiness2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uBusiness2.ImeMode")));
			this.uBusiness2.Location = ((System.Drawing.Point)(resources.GetObject("uBusiness2.Location")));
			this.uBusiness2.Name = "uBusiness2";
			this.uBusiness2.PasswordValue = false;
			this.uBusiness2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uBusiness2.RightToLeft")));
			this.uBusiness2.Size = ((System.Drawing.Size)(resources.GetObject("uBusiness2.Size")));
			this.uBusiness2.TabIndex = ((int)(resources.GetObject("uBusiness2.TabIndex")));
			this.uBusiness2.Visible = ((bool)(resources.GetObject("uBusiness2.Visible")));
			this.uBusiness2.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uBusinessFax
			// 
			this.uBusinessFax.AccessibleDescription = resources.GetString("uBusinessFax.AccessibleDescription");
			this.uBusinessFax.AccessibleName = resources.GetString("uBusinessFax.AccessibleName");
			this.uBusinessFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uBusinessFax.Anchor")));
			this.uBusinessFax.AutoScroll = ((bool)(resources.GetObject("uBusinessFax.AutoScroll")));
			this.uBusinessFax.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uBusinessFax.AutoScrollMargin")));
			this.uBusinessFax.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uBusinessFax.AutoScrollMinSize")));
			this.uBusinessFax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uBusinessFax.BackgroundImage")));
			this.uBusinessFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uBusinessFax.Dock")));
			this.uBusinessFax.Enabled = ((bool)(resources.GetObject("uBusinessFax.Enabled")));
			this.uBusinessFax.FieldName = "Business Fax Phone";
			this.uBusinessFax.Font = ((System.Drawing.Font)(resources.GetObject("uBusinessFax.Font")));
			this.uBusinessFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uBusinessFax.ImeMode")));
			this.uBusinessFax.Location = ((System.Drawing.Point)(resources.GetObject("uBusinessFax.Location")));
			this.uBusinessFax.Name = "uBusinessFax";
			this.uBusinessFax.PasswordValue = false;
			this.uBusinessFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uBusinessFax.RightToLeft")));
			this.uBusinessFax.Size = ((System.Drawing.Size)(resources.GetObject("uBusinessFax.Size")));
			this.uBusinessFax.TabIndex = ((int)(resources.GetObject("uBusinessFax.TabIndex")));
			this.uBusinessFax.Visible = ((bool)(resources.GetObject("uBusinessFax.Visible")));
			this.uBusinessFax.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uCallback
			// 
			this.uCallback.AccessibleDescription = resources.GetString("uCallback.AccessibleDescription");
			this.uCallback.AccessibleName = resources.GetString("uCallback.AccessibleName");
			this.uCallback.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCallback.Anchor")));
			this.uCallback.AutoScroll = ((bool)(resources.GetObject("uCallback.AutoScroll")));
			this.uCallback.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCallback.AutoScrollMargin")));
			this.uCallback.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCallback.AutoScrollMinSize")));
			this.uCallback.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCallback.BackgroundImage")));
			this.uCallback.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCallback.Dock")));
			this.uCallback.Enabled = ((bool)(resources.GetObject("uCallback.Enabled")));
			this.uCallback.FieldName = "Callback Phone";
			this.uCallback.Font = ((System.Drawing.Font)(resources.GetObject("uCallback.Font")));
			this.uCallback.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCallback.ImeMode")));
			this.uCallback.Location = ((System.Drawing.Point)(resources.GetObject("uCallback.Location")));
			this.uCallback.Name = "uCallback";
			this.uCallback.PasswordValue = false;
			this.uCallback.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCallback.RightToLeft")));
			this.uCallback.Size = ((System.Drawing.Size)(resources.GetObject("uCallback.Size")));
			this.uCallback.TabIndex = ((int)(resources.GetObject("uCallback.TabIndex")));
			this.uCallback.Visible = ((bool)(resources.GetObject("uCallback.Visible")));
			this.uCallback.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uCar
			// 
			this.uCar.AccessibleDescription = resources.GetString("uCar.AccessibleDescription");
			this.uCar.AccessibleName = resources.GetString("uCar.AccessibleName");
			this.uCar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCar.Anchor")));
			this.uCar.AutoScroll = ((bool)(resources.GetObject("uCar.AutoScroll")));
			this.uCar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCar.AutoScrollMargin")));
			this.uCar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCar.AutoScrollMinSize")));
			this.uCar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCar.BackgroundImage")));
			this.uCar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCar.Dock")));
			this.uCar.Enabled = ((bool)(resources.GetObject("uCar.Enabled")));
			this.uCar.FieldName = "Car Phone";
			this.uCar.Font = ((System.Drawing.Font)(resources.GetObject("uCar.Font")));
			this.uCar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCar.ImeMode")));
			this.uCar.Location = ((System.Drawing.Point)(resources.GetObject("uCar.Location")));
			this.uCar.Name = "uCar";
			this.uCar.PasswordValue = false;
			this.uCar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCar.RightToLeft")));
			this.uCar.Size = ((System.Drawing.Size)(resources.GetObject("uCar.Size")));
			this.uCar.TabIndex = ((int)(resources.GetObject("uCar.TabIndex")));
			this.uCar.Visible = ((bool)(resources.GetObject("uCar.Visible")));
			this.uCar.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uCompany
			// 
			this.uCompany.AccessibleDescription = resources.GetString("uCompany.AccessibleDescription");
			this.uCompany.AccessibleName = resources.GetString("uCompany.AccessibleName");
			this.uCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uCompany.Anchor")));
			this.uCompany.AutoScroll = ((bool)(resources.GetObject("uCompany.AutoScroll")));
			this.uCompany.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uCompany.AutoScrollMargin")));
			this.uCompany.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uCompany.AutoScrollMinSize")));
			this.uCompany.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uCompany.BackgroundImage")));
			this.uCompany.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uCompany.Dock")));
			this.uCompany.Enabled = ((bool)(resources.GetObject("uCompany.Enabled")));
			this.uCompany.FieldName = "Company Phone";
			this.uCompany.Font = ((System.Drawing.Font)(resources.GetObject("uCompany.Font")));
			this.uCompany.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uCompany.ImeMode")));
			this.uCompany.Location = ((System.Drawing.Point)(resources.GetObject("uCompany.Location")));
			this.uCompany.Name = "uCompany";
			this.uCompany.PasswordValue = false;
			this.uCompany.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uCompany.RightToLeft")));
			this.uCompany.Size = ((System.Drawing.Size)(resources.GetObject("uCompany.Size")));
			this.uCompany.TabIndex = ((int)(resources.GetObject("uCompany.TabIndex")));
			this.uCompany.Visible = ((bool)(resources.GetObject("uCompany.Visible")));
			this.uCompany.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uHome
			// 
			this.uHome.AccessibleDescription = resources.GetString("uHome.AccessibleDescription");
			this.uHome.AccessibleName = resources.GetString("uHome.AccessibleName");
			this.uHome.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uHome.Anchor")));
			this.uHome.AutoScroll = ((bool)(resources.GetObject("uHome.AutoScroll")));
			this.uHome.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uHome.AutoScrollMargin")));
			this.uHome.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uHome.AutoScrollMinSize")));
			this.uHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uHome.BackgroundImage")));
			this.uHome.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uHome.Dock")));
			this.uHome.Enabled = ((bool)(resources.GetObject("uHome.Enabled")));
			this.uHome.FieldName = "Home Phone";
			this.uHome.Font = ((System.Drawing.Font)(resources.GetObject("uHome.Font")));
			this.uHome.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uHome.ImeMode")));
			this.uHome.Location = ((System.Drawing.Point)(resources.GetObject("uHome.Location")));
			this.uHome.Name = "uHome";
			this.uHome.PasswordValue = false;
			this.uHome.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uHome.RightToLeft")));
			this.uHome.Size = ((System.Drawing.Size)(resources.GetObject("uHome.Size")));
			this.uHome.TabIndex = ((int)(resources.GetObject("uHome.TabIndex")));
			this.uHome.Visible = ((bool)(resources.GetObject("uHome.Visible")));
			this.uHome.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uHome2
			// 
			this.uHome2.AccessibleDescription = resources.GetString("uHome2.AccessibleDescription");
			this.uHome2.AccessibleName = resources.GetString("uHome2.AccessibleName");
			this.uHome2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uHome2.Anchor")));
			this.uHome2.AutoScroll = ((bool)(resources.GetObject("uHome2.AutoScroll")));
			this.uHome2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uHome2.AutoScrollMargin")));
			this.uHome2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uHome2.AutoScrollMinSize")));
			this.uHome2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uHome2.BackgroundImage")));
			this.uHome2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uHome2.Dock")));
			this.uHome2.Enabled = ((bool)(resources.GetObject("uHome2.Enabled")));
			this.uHome2.FieldName = "Home 2 Phone";
			this.uHome2.Font = ((System.Drawing.Font)(resources.GetObject("uHome2.Font")));
			this.uHome2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uHome2.ImeMode")));
			this.uHome2.Location = ((System.Drawing.Point)(resources.GetObject("uHome2.Location")));
			this.uHome2.Name = "uHome2";
			this.uHome2.PasswordValue = false;
			this.uHome2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uHome2.RightToLeft")));
			this.uHome2.Size = ((System.Drawing.Size)(resources.GetObject("uHome2.Size")));
			this.uHome2.TabIndex = ((int)(resources.GetObject("uHome2.TabIndex")));
			this.uHome2.Visible = ((bool)(resources.GetObject("uHome2.Visible")));
			this.uHome2.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uHomeFax
			// 
			this.uHomeFax.AccessibleDescription = resources.GetString("uHomeFax.AccessibleDescription");
			this.uHomeFax.AccessibleName = resources.GetString("uHomeFax.AccessibleName");
			this.uHomeFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uHomeFax.Anchor")));
			this.uHomeFax.AutoScroll = ((bool)(resources.GetObject("uHomeFax.AutoScroll")));
			this.uHomeFax.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uHomeFax.AutoScrollMargin")));
			this.uHomeFax.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uHomeFax.AutoScrollMinSize")));
			this.uHomeFax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uHomeFax.BackgroundImage")));
			this.uHomeFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uHomeFax.Dock")));
			this.uHomeFax.Enabled = ((bool)(resources.GetObject("uHomeFax.Enabled")));
			this.uHomeFax.FieldName = "Home Fax Phone";
			this.uHomeFax.Font = ((System.Drawing.Font)(resources.GetObject("uHomeFax.Font")));
			this.uHomeFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uHomeFax.ImeMode")));
			this.uHomeFax.Location = ((System.Drawing.Point)(resources.GetObject("uHomeFax.Location")));
			this.uHomeFax.Name = "uHomeFax";
			this.uHomeFax.PasswordValue = false;
			this.uHomeFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uHomeFax.RightToLeft")));
			this.uHomeFax.Size = ((System.Drawing.Size)(resources.GetObject("uHomeFax.Size")));
			this.uHomeFax.TabIndex = ((int)(resources.GetObject("uHomeFax.TabIndex")));
			this.uHomeFax.Visible = ((bool)(resources.GetObject("uHomeFax.Visible")));
			this.uHomeFax.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uISDN
			// 
			this.uISDN.AccessibleDescription = resources.GetString("uISDN.AccessibleDescription");
			this.uISDN.AccessibleName = resources.GetString("uISDN.AccessibleName");
			this.uISDN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uISDN.Anchor")));
			this.uISDN.AutoScroll = ((bool)(resources.GetObject("uISDN.AutoScroll")));
			this.uISDN.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uISDN.AutoScrollMargin")));
			this.uISDN.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uISDN.AutoScrollMinSize")));
			this.uISDN.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uISDN.BackgroundImage")));
			this.uISDN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uISDN.Dock")));
			this.uISDN.Enabled = ((bool)(resources.GetObject("uISDN.Enabled")));
			this.uISDN.FieldName = "ISDN Phone";
			this.uISDN.Font = ((System.Drawing.Font)(resources.GetObject("uISDN.Font")));
			this.uISDN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uISDN.ImeMode")));
			this.uISDN.Location = ((System.Drawing.Point)(resources.GetObject("uISDN.Location")));
			this.uISDN.Name = "uISDN";
			this.uISDN.PasswordValue = false;
			this.uISDN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uISDN.RightToLeft")));
			this.uISDN.Size = ((System.Drawing.Size)(resources.GetObject("uISDN.Size")));
			this.uISDN.TabIndex = ((int)(resources.GetObject("uISDN.TabIndex")));
			this.uISDN.Visible = ((bool)(resources.GetObject("uISDN.Visible")));
			this.uISDN.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uMobile
			// 
			this.uMobile.AccessibleDescription = resources.GetString("uMobile.AccessibleDescription");
			this.uMobile.AccessibleName = resources.GetString("uMobile.AccessibleName");
			this.uMobile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMobile.Anchor")));
			this.uMobile.AutoScroll = ((bool)(resources.GetObject("uMobile.AutoScroll")));
			this.uMobile.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMobile.AutoScrollMargin")));
			this.uMobile.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMobile.AutoScrollMinSize")));
			this.uMobile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMobile.BackgroundImage")));
			this.uMobile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMobile.Dock")));
			this.uMobile.Enabled = ((bool)(resources.GetObject("uMobile.Enabled")));
			this.uMobile.FieldName = "Mobile Phone";
			this.uMobile.Font = ((System.Drawing.Font)(resources.GetObject("uMobile.Font")));
			this.uMobile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMobile.ImeMode")));
			this.uMobile.Location = ((System.Drawing.Point)(resources.GetObject("uMobile.Location")));
			this.uMobile.Name = "uMobile";
			this.uMobile.PasswordValue = false;
			this.uMobile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMobile.RightToLeft")));
			this.uMobile.Size = ((System.Drawing.Size)(resources.GetObject("uMobile.Size")));
			this.uMobile.TabIndex = ((int)(resources.GetObject("uMobile.TabIndex")));
			this.uMobile.Visible = ((bool)(resources.GetObject("uMobile.Visible")));
			this.uMobile.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uOther
			// 
			this.uOther.AccessibleDescription = resources.GetString("uOther.AccessibleDescription");
			this.uOther.AccessibleName = resources.GetString("uOther.AccessibleName");
			this.uOther.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uOther.Anchor")));
			this.uOther.AutoScroll = ((bool)(resources.GetObject("uOther.AutoScroll")));
			this.uOther.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uOther.AutoScrollMargin")));
			this.uOther.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uOther.AutoScrollMinSize")));
			this.uOther.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uOther.BackgroundImage")));
			this.uOther.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uOther.Dock")));
			this.uOther.Enabled = ((bool)(resources.GetObject("uOther.Enabled")));
			this.uOther.FieldName = "Other Phone";
			this.uOther.Font = ((System.Drawing.Font)(resources.GetObject("uOther.Font")));
			this.uOther.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uOther.ImeMode")));
			this.uOther.Location = ((System.Drawing.Point)(resources.GetObject("uOther.Location")));
			this.uOther.Name = "uOther";
			this.uOther.PasswordValue = false;
			this.uOther.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uOther.RightToLeft")));
			this.uOther.Size = ((System.Drawing.Size)(resources.GetObject("uOther.Size")));
			this.uOther.TabIndex = ((int)(resources.GetObject("uOther.TabIndex")));
			this.uOther.Visible = ((bool)(resources.GetObject("uOther.Visible")));
			this.uOther.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uOtherFax
			// 
			this.uOtherFax.AccessibleDescription = resources.GetString("uOtherFax.AccessibleDescription");
			this.uOtherFax.AccessibleName = resources.GetString("uOtherFax.AccessibleName");
			this.uOtherFax.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uOtherFax.Anchor")));
			this.uOtherFax.AutoScroll = ((bool)(resources.GetObject("uOtherFax.AutoScroll")));
			this.uOtherFax.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uOtherFax.AutoScrollMargin")));
			this.uOtherFax.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uOtherFax.AutoScrollMinSize")));
			this.uOtherFax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uOtherFax.BackgroundImage")));
			this.uOtherFax.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uOtherFax.Dock")));
			this.uOtherFax.Enabled = ((bool)(resources.GetObject("uOtherFax.Enabled")));
			this.uOtherFax.FieldName = "Other Fax Phone";
			this.uOtherFax.Font = ((System.Drawing.Font)(resources.GetObject("uOtherFax.Font")));
			this.uOtherFax.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uOtherFax.ImeMode")));
			this.uOtherFax.Location = ((System.Drawing.Point)(resources.GetObject("uOtherFax.Location")));
			this.uOtherFax.Name = "uOtherFax";
			this.uOtherFax.PasswordValue = false;
			this.uOtherFax.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uOtherFax.RightToLeft")));
			this.uOtherFax.Size = ((System.Drawing.Size)(resources.GetObject("uOtherFax.Size")));
			this.uOtherFax.TabIndex = ((int)(resources.GetObject("uOtherFax.TabIndex")));
			this.uOtherFax.Visible = ((bool)(resources.GetObject("uOtherFax.Visible")));
			this.uOtherFax.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uPager
			// 
			this.uPager.AccessibleDescription = resources.GetString("uPager.AccessibleDescription");
			this.uPager.AccessibleName = resources.GetString("uPager.AccessibleName");
			this.uPager.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uPager.Anchor")));
			this.uPager.AutoScroll = ((bool)(resources.GetObject("uPager.AutoScroll")));
			this.uPager.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uPager.AutoScrollMargin")));
			this.uPager.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uPager.AutoScrollMinSize")));
			this.uPager.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uPager.BackgroundImage")));
			this.uPager.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uPager.Dock")));
			this.uPager.Enabled = ((bool)(resources.GetObject("uPager.Enabled")));
			this.uPager.FieldName = "Pager Phone";
			this.uPager.Font = ((System.Drawing.Font)(resources.GetObject("uPager.Font")));
			this.uPager.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uPager.ImeMode")));
			this.uPager.Location = ((System.Drawing.Point)(resources.GetObject("uPager.Location")));
			this.uPager.Name = "uPager";
			this.uPager.PasswordValue = false;
			this.uPager.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uPager.RightToLeft")));
			this.uPager.Size = ((System.Drawing.Size)(resources.GetObject("uPager.Size")));
			this.uPager.TabIndex = ((int)(resources.GetObject("uPager.TabIndex")));
			this.uPager.Visible = ((bool)(resources.GetObject("uPager.Visible")));
			this.uPager.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uPrimary
			// 
			this.uPrimary.AccessibleDescription = resources.GetString("uPrimary.AccessibleDescription");
			this.uPrimary.AccessibleName = resources.GetString("uPrimary.AccessibleName");
			this.uPrimary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uPrimary.Anchor")));
			this.uPrimary.AutoScroll = ((bool)(resources.GetObject("uPrimary.AutoScroll")));
			this.uPrimary.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uPrimary.AutoScrollMargin")));
			this.uPrimary.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uPrimary.AutoScrollMinSize")));
			this.uPrimary.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uPrimary.BackgroundImage")));
			this.uPrimary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uPrimary.Dock")));
			this.uPrimary.Enabled = ((bool)(resources.GetObject("uPrimary.Enabled")));
			this.uPrimary.FieldName = "Primary Phone";
			this.uPrimary.Font = ((System.Drawing.Font)(resources.GetObject("uPrimary.Font")));
			this.uPrimary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uPrimary.ImeMode")));
			this.uPrimary.Location = ((System.Drawing.Point)(resources.GetObject("uPrimary.Location")));
			this.uPrimary.Name = "uPrimary";
			this.uPrimary.PasswordValue = false;
			this.uPrimary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uPrimary.RightToLeft")));
			this.uPrimary.Size = ((System.Drawing.Size)(resources.GetObject("uPrimary.Size")));
			this.uPrimary.TabIndex = ((int)(resources.GetObject("uPrimary.TabIndex")));
			this.uPrimary.Visible = ((bool)(resources.GetObject("uPrimary.Visible")));
			this.uPrimary.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uRadio
			// 
			this.uRadio.AccessibleDescription = resources.GetString("uRadio.AccessibleDescription");
			this.uRadio.AccessibleName = resources.GetString("uRadio.AccessibleName");
			this.uRadio.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uRadio.Anchor")));
			this.uRadio.AutoScroll = ((bool)(resources.GetObject("uRadio.AutoScroll")));
			this.uRadio.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uRadio.AutoScrollMargin")));
			this.uRadio.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uRadio.AutoScrollMinSize")));
			this.uRadio.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uRadio.BackgroundImage")));
			this.uRadio.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uRadio.Dock")));
			this.uRadio.Enabled = ((bool)(resources.GetObject("uRadio.Enabled")));
			this.uRadio.FieldName = "Radio Phone";
			this.uRadio.Font = ((System.Drawing.Font)(resources.GetObject("uRadio.Font")));
			this.uRadio.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uRadio.ImeMode")));
			this.uRadio.Location = ((System.Drawing.Point)(resources.GetObject("uRadio.Location")));
			this.uRadio.Name = "uRadio";
			this.uRadio.PasswordValue = false;
			this.uRadio.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uRadio.RightToLeft")));
			this.uRadio.Size = ((System.Drawing.Size)(resources.GetObject("uRadio.Size")));
			this.uRadio.TabIndex = ((int)(resources.GetObject("uRadio.TabIndex")));
			this.uRadio.Visible = ((bool)(resources.GetObject("uRadio.Visible")));
			this.uRadio.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// uTTYTDD
			// 
			this.uTTYTDD.AccessibleDescription = resources.GetString("uTTYTDD.AccessibleDescription");
			this.uTTYTDD.AccessibleName = resources.GetString("uTTYTDD.AccessibleName");
			this.uTTYTDD.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uTTYTDD.Anchor")));
			this.uTTYTDD.AutoScroll = ((bool)(resources.GetObject("uTTYTDD.AutoScroll")));
			this.uTTYTDD.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uTTYTDD.AutoScrollMargin")));
			this.uTTYTDD.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uTTYTDD.AutoScrollMinSize")));
			this.uTTYTDD.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uTTYTDD.BackgroundImage")));
			this.uTTYTDD.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uTTYTDD.Dock")));
			this.uTTYTDD.Enabled = ((bool)(resources.GetObject("uTTYTDD.Enabled")));
			this.uTTYTDD.FieldName = "TTY/TDD Phone";
			this.uTTYTDD.Font = ((System.Drawing.Font)(resources.GetObject("uTTYTDD.Font")));
			this.uTTYTDD.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uTTYTDD.ImeMode")));
			this.uTTYTDD.Location = ((System.Drawing.Point)(resources.GetObject("uTTYTDD.Location")));
			this.uTTYTDD.Name = "uTTYTDD";
			this.uTTYTDD.PasswordValue = false;
			this.uTTYTDD.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uTTYTDD.RightToLeft")));
			this.uTTYTDD.Size = ((System.Drawing.Size)(resources.GetObject("uTTYTDD.Size")));
			this.uTTYTDD.TabIndex = ((int)(resources.GetObject("uTTYTDD.TabIndex")));
			this.uTTYTDD.Visible = ((bool)(resources.GetObject("uTTYTDD.Visible")));
			this.uTTYTDD.ValueChanged += new System.EventHandler(this.uc_ValueChanged);
			// 
			// Phone
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.uTTYTDD);
			this.Controls.Add(this.uRadio);
			this.Controls.Add(this.uPrimary);
			this.Controls.Add(this.uPager);
			this.Controls.Add(this.uOtherFax);
			this.Controls.Add(this.uOther);
			this.Controls.Add(this.uMobile);
			this.Controls.Add(this.uISDN);
			this.Controls.Add(this.uHomeFax);
			this.Controls.Add(this.uHome2);
			this.Controls.Add(this.uHome);
			this.Controls.Add(this.uCompany);
			this.Controls.Add(this.uCar);
			this.Controls.Add(this.uCallback);
			this.Controls.Add(this.uBusinessFax);
			this.Controls.Add(this.uBusiness2);
			this.Controls.Add(this.uBusiness);
			this.Controls.Add(this.uAssitant);
			this.Controls.Add(this.sbType);
			this.Controls.Add(this.sbClickList);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "Phone";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.Phones_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Name of the phone kind to show. It is matched against the case labels in load, such as
		/// "Home 2" or "TTY/TDD".
		/// </summary>
		public string Type
		{
			get{return type;}
			// Every assignment reloads and raises TypeChanged, even when the value is unchanged;
			// the menu handlers avoid that by comparing with the field first. A value matching no
			// case in load is still stored and announced but changes no visibility.
			set
			{
				type = value;
				// load dispatches to the matching menu handler. That handler finds type already
				// equal to its caption, so it does not reenter this setter, which is what ends the
				// recursion.
				this.load();
				if (TypeChanged != null) 
				{TypeChanged(this, null);}
			}
		}
		/// <summary>
		/// Raised with null event args after each Type assignment, including the ones made by menu
		/// picks.
		/// </summary>
		public event System.EventHandler TypeChanged;
		/// <summary>
		/// Refreshes the tick marks before dropping the kind list under sbClickList.
		/// </summary>
		private void sbClickList_Click(object sender, System.EventArgs e)
		{
			Point p = new Point();
			// Places the menu 108 pixels left of the button's right edge and at its bottom. For
			// example, a 120 by 22 button shows the menu at (12, 22) in button coordinates.
			p.X = this.sbClickList.Width-108;
			p.Y = this.sbClickList.Height;
			// A kind is ticked when its editor's value converts to a non-empty string. The ticks
			// are recomputed on every open, so they follow edits made since the last one.
			this.menuItemAssistant.Checked = this.uAssitant.Value.ToString().Length>0;
			this.menuItemBusiness.Checked = this.uBusiness.Value.ToString().Length>0;
			this.menuItemBusiness2.Checked = this.uBusiness2.Value.ToString().Length>0;
			this.menuItemBusinessFax.Checked = this.uBusinessFax.Value.ToString().Length>0;
			this.menuItemCallback.Checked = this.uCallback.Value.ToString().Length>0;
			this.menuItemCar.Checked = this.uCar.Value.ToString().Length>0;
			this.menuItemCompany.Checked = this.uCompany.Value.ToString().Length>0;
			this.menuItemHome.Checked = this.uHome.Value.ToString().Length>0;
			this.menuItemHome2.Checked = this.uHome2.Value.ToString().Length>0;
			this.menuItemHomeFax.Checked = this.uHomeFax.Value.ToString().Length>0;
			this.menuItemISDN.Checked = this.uISDN.Value.ToString().Length>0;
			this.menuItemMobile.Checked = this.uMobile.Value.ToString().Length>0;
			this.menuItemOther.Checked = this.uOther.Value.ToString().Length>0;
			this.menuItemOtherFax.Checked = this.uOtherFax.Value.ToString().Length>0;
			this.menuItemPager.Checked = this.uPager.Value.ToString().Length>0;
			this.menuItemPrimary.Checked = this.uPrimary.Value.ToString().Length>0;
			this.menuItemRadio.Checked = this.uRadio.Value.ToString().Length>0;
			this.menuItemTTYTDD.Checked = this.uTTYTDD.Value.ToString().Length>0;

			// Show is relative to sbClickList, so p is read in that button's client coordinates.
			this.contextMenu.Show(this.sbClickList,p);
		}

		/// <summary>
		/// Edits, through a modal PhoneEdit dialog, the value of whichever kind sbType currently
		/// names.
		/// </summary>
		private void sbType_Click(object sender, System.EventArgs e)
		{ 
			PhoneEdit phoneEdit = new PhoneEdit();
			// Strips the "..." that the menu handlers append, so "Home 2..." becomes "Home 2". The
			// result only matches a case when the resource caption equals the case label.
			string toType = this.sbType.Text.Replace("...","").Trim() ;
			//get item to Edit
			switch(toType)
			{
				case"Assistant": phoneEdit.Phone = uAssitant.Value.ToString(); break;
				case"Business": phoneEdit.Phone = uBusiness.Value.ToString(); break;
				case"Business 2": phoneEdit.Phone = uBusiness2.Value.ToString(); break;
				case"Business Fax": phoneEdit.Phone = uBusinessFax.Value.ToString(); break;
				case"Callback": phoneEdit.Phone = uCallback.Value.ToString(); break;
				case"Car": phoneEdit.Phone = uCar.Value.ToString(); break;
				case"Company": phoneEdit.Phone = uCompany.Value.ToString();; break;
				case"Home": phoneEdit.Phone = uHome.Value.ToString(); break;
				case"Home 2": phoneEdit.Phone = uHome2.Value.ToString(); break;
				case"Home Fax": phoneEdit.Phone = uHomeFax.Value.ToString(); break;
				case"ISDN": phoneEdit.Phone = uISDN.Value.ToString(); break;
				case"Mobile": phoneEdit.Phone = uMobile.Value.ToString(); break;
				case"Other": phoneEdit.Phone = uOther.Value.ToString(); break;
				case"Other Fax": phoneEdit.Phone = uOtherFax.Value.ToString(); break;
				case"Pager": phoneEdit.Phone = uPager.Value.ToString(); break;
				case"Primary": phoneEdit.Phone = uPrimary.Value.ToString(); break;
				case"Radio": phoneEdit.Phone = uRadio.Value.ToString(); break;
				case"TTY/TDD": phoneEdit.Phone = uTTYTDD.Value.ToString(); break;
			}

			// Only an OK result writes back; any other result leaves the editor untouched. The
			// second switch must stay in step with the first, or a value would be read from one
			// editor and stored in another. If toType matches no case, the dialog still opens with
			// whatever Phone PhoneEdit starts with, and its result is dropped.
			if (phoneEdit.ShowDialog(this) == DialogResult.OK)
			{
				//set value
				switch(toType)
				{
					case"Assistant": uAssitant.Value = phoneEdit.Phone; break;
					case"Business": uBusiness.Value = phoneEdit.Phone; break;
					case"Business 2": uBusiness2.Value = phoneEdit.Phone; break;
					case"Business Fax": uBusinessFax.Value = phoneEdit.Phone; break;
					case"Callback": uCallback.Value = phoneEdit.Phone; break;
					case"Car": uCar.Value = phoneEdit.Phone; break;
					case"Company": uCompany.Value = phoneEdit.Phone; break;
					case"Home": uHome.Value = phoneEdit.Phone; break;
					case"Home 2": uHome2.Value = phoneEdit.Phone; break;
					case"Home Fax": uHomeFax.Value = phoneEdit.Phone; break;
					case"ISDN": uISDN.Value = phoneEdit.Phone; break;
					case"Mobile": uMobile.Value = phoneEdit.Phone; break;
					case"Other": uOther.Value = phoneEdit.Phone; break;
					case"Other Fax": uOtherFax.Value = phoneEdit.Phone; break;
					case"Pager": uPager.Value = phoneEdit.Phone; break;
					case"Primary": uPrimary.Value = phoneEdit.Phone; break;
					case "Radio": uRadio.Value = phoneEdit.Phone; break;
					case"TTY/TDD": uTTYTDD.Value = phoneEdit.Phone; break;
				}
			}
		}

		/// <summary>
		/// Returns its argument unchanged.
		/// </summary>
		private string getStringName(string name)
		{ 
			return name;
		}

		/// <summary>
		/// Each of the eighteen menu handlers follows this pattern: relabel sbType, store the kind
		/// through Type only if it differs, then show exactly one editor. load also calls them
		/// directly with null EventArgs, which they never read.
		/// </summary>
		private void menuItemAssistant_Click(object sender, System.EventArgs e)
		{
			// The trailing "..." is stripped again in sbType_Click before the kind is looked up.
			this.sbType.Text = this.menuItemAssistant.Text+"...";

			// Skipping the assignment when the values are equal keeps load from reentering this
			// handler endlessly. Type's setter stores the field, then calls load, which calls back
			// here; on that inner call type already equals the caption.
			if (this.type != this.menuItemAssistant.Text)
			{
				this.Type = this.menuItemAssistant.Text; 
			}

			// Every editor's Visible is set explicitly, not just the old and new ones, so the
			// result does not depend on which kind was shown before.
			this.uAssitant.Visible = true;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern as menuItemAssistant_Click, leaving only uBusiness visible.
		/// </summary>
		private void menuItemBusiness_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemBusiness.Text+"...";
			if (this.type != this.menuItemBusiness.Text)
			{
				this.Type = this.menuItemBusiness.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = true;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;

		}

		/// <summary>
		/// Same pattern, leaving only uBusiness2 visible.
		/// </summary>
		private void menuItemBusiness2_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemBusiness2.Text+"...";
			if (this.type != this.menuItemBusiness2.Text)
			{
				this.Type = this.menuItemBusiness2.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = true;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;

		}

		/// <summary>
		/// Same pattern, leaving only uBusinessFax visible.
		/// </summary>
		private void menuItemBusinessFax_Click(object sender, System.EventArgs e)
		{
 
			this.sbType.Text = this.menuItemBusinessFax.Text+"...";
			if (this.type != this.menuItemBusinessFax.Text)
			{
				this.Type = this.menuItemBusinessFax.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = true;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uCallback visible.
		/// </summary>
		private void menuItemCallback_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemCallback.Text+"...";
			if (this.type != this.menuItemCallback.Text)
			{
				this.Type = this.menuItemCallback.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = true;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uCar visible.
		/// </summary>
		private void menuItemCar_Click(object sender, System.EventArgs e)
		{

			this.sbType.Text = this.menuItemCar.Text+"...";
			if (this.type != this.menuItemCar.Text)
			{
				this.Type = this.menuItemCar.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = true;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uCompany visible.
		/// </summary>
		private void menuItemCompany_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemCompany.Text+"...";
			if (this.type != this.menuItemCompany.Text)
			{
				this.Type = this.menuItemCompany.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = true;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uHome visible.
		/// </summary>
		private void menuItemHome_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemHome.Text+"...";
			if (this.type != this.menuItemHome.Text)
			{
				this.Type = this.menuItemHome.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = true;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uHome2 visible.
		/// </summary>
		private void menuItemHome2_Click(object sender, System.EventArgs e)
		{

			this.sbType.Text = this.menuItemHome2.Text+"...";
			if (this.type != this.menuItemHome2.Text)
			{
				this.Type = this.menuItemHome2.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = true;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uHomeFax visible.
		/// </summary>
		private void menuItemHomeFax_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemHomeFax.Text+"...";
			if (this.type != this.menuItemHomeFax.Text)
			{
				this.Type = this.menuItemHomeFax.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = true;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uISDN visible.
		/// </summary>
		private void menuItemISDN_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemISDN.Text+"...";
			if (this.type != this.menuItemISDN.Text)
			{
				this.Type = this.menuItemISDN.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = true;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uMobile visible.
		/// </summary>
		private void menuItemMobile_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemMobile.Text+"...";
			if (this.type != this.menuItemMobile.Text)
			{
				this.Type = this.menuItemMobile.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = true;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uOther visible.
		/// </summary>
		private void menuItemOther_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemOther.Text+"...";
			if (this.type != this.menuItemOther.Text)
			{
				this.Type = this.menuItemOther.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = true;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uOtherFax visible.
		/// </summary>
		private void menuItemOtherFax_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemOtherFax.Text+"...";
			if (this.type != this.menuItemOtherFax.Text)
			{
				this.Type = this.menuItemOtherFax.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = true;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uPager visible.
		/// </summary>
		private void menuItemPager_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemPager.Text+"...";
			if (this.type != this.menuItemPager.Text)
			{
				this.Type = this.menuItemPager.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = true;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uPrimary visible.
		/// </summary>
		private void menuItemPrimary_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemPrimary.Text+"...";
			if (this.type != this.menuItemPrimary.Text)
			{
				this.Type = this.menuItemPrimary.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = true;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uRadio visible.
		/// </summary>
		private void menuItemRadio_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemRadio.Text+"...";
			if (this.type != this.menuItemRadio.Text)
			{
				this.Type = this.menuItemRadio.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = true;
			this.uTTYTDD.Visible = false;
		}

		/// <summary>
		/// Same pattern, leaving only uTTYTDD visible.
		/// </summary>
		private void menuItemTTYTDD_Click(object sender, System.EventArgs e)
		{
			this.sbType.Text = this.menuItemTTYTDD.Text+"...";
			if (this.type != this.menuItemTTYTDD.Text)
			{
				this.Type = this.menuItemTTYTDD.Text; 
			}
			this.uAssitant.Visible = false;
			this.uBusiness.Visible = false;
			this.uBusiness2.Visible = false;
			this.uBusinessFax.Visible = false;
			this.uCallback.Visible = false;
			this.uCar.Visible = false;
			this.uCompany.Visible = false;
			this.uHome.Visible = false;
			this.uHome2.Visible = false;
			this.uHomeFax.Visible = false;
			this.uISDN.Visible = false;
			this.uMobile.Visible = false;
			this.uOther.Visible = false;
			this.uOtherFax.Visible = false;
			this.uPager.Visible = false;
			this.uPrimary.Visible = false;
			this.uRadio.Visible = false;
			this.uTTYTDD.Visible = true;
		}

		/// <summary>
		/// Maps type back to its menu handler, so a Type set in code, or set before the control
		/// loaded, gives the same label and visibility as a menu pick. The labels here are fixed
		/// strings, while menu captions come from resources. A type matching no label leaves the
		/// display as it was.
		/// </summary>
		private void load()
		{
			// The labels must stay identical to those in sbType_Click, since both switches
			// translate the same kind text to the same editor.
			switch(this.type)
			{
				case"Assistant": 	this.menuItemAssistant_Click(this, null); break;
				case"Business": 	this.menuItemBusiness_Click(this, null); break;
				case"Business 2": 	this.menuItemBusiness2_Click(this, null); break;
				case"Business Fax": this.menuItemBusinessFax_Click(this, null); break;
				case"Callback": 	this.menuItemCallback_Click(this, null); break;
				case"Car":  		this.menuItemCar_Click(this, null); break;
				case"Company": 		this.menuItemCompany_Click(this, null); break;
				case"Home": 		this.menuItemHome_Click(this, null); break;
				case"Home 2": 		this.menuItemHome2_Click(this, null); break;
				case"Home Fax": 	this.menuItemHomeFax_Click(this, null); break;
				case"ISDN": 		this.menuItemISDN_Click(this, null); break;
				case"Mobile": 		this.menuItemMobile_Click(this, null); break;
				case"Other": 		this.menuItemOther_Click(this, null); break;
				case"Other Fax":	this.menuItemOtherFax_Click(this, null); break;
				case"Pager": 		this.menuItemPager_Click(this, null); break;
				case"Primary": 		this.menuItemPrimary_Click(this, null); break;
				case"Radio": 		this.menuItemRadio_Click(this, null); break;
				case"TTY/TDD": 		this.menuItemTTYTDD_Click(this, null); break;
			}
		}
        
        /// <summary>
        /// Runs load when the control's Load event fires, which applies a Type that a parent
        /// assigned before loading.
        /// </summary>
        public void Phones_Load(object sender, System.EventArgs e)
		{
			this.load(); 
		}

		/// <summary>
		/// Raised for edits in any of the eighteen editors. It carries the editor's Name, such as
		/// "uMobile", and its new value, not the kind caption.
		/// </summary>
		public event ValueChangeEventHandler ValueChanged;
		public delegate void ValueChangeEventHandler(object sender, ValueChangeEventArgs e);
		/// <summary>
		/// Shared handler for every editor's ValueChanged event. No event args are built when
		/// nothing has subscribed.
		/// </summary>
		private void uc_ValueChanged(object sender,System.EventArgs e)
		{
			if(ValueChanged!=null )
			{
				// The cast expects every sender wired to this handler to be a UserControlEdit.
				UserControlEdit u = (UserControlEdit) sender;
				ValueChanged(this, new ValueChangeEventArgs(u.Name, u.Value ));
			}
		}

		/// <summary>
		/// Writes value into the direct child whose Name equals uName, the same name ValueChanged
		/// reports, so a caller can keep values by that key and restore them. Nested controls are
		/// not searched, and a name matching no child changes nothing.
		/// </summary>
		public void SetValue(string uName, object value)
		{
			foreach(System.Windows.Forms.Control c in this.Controls)
			{
				// The comparison is exact and case-sensitive, so "uhome" does not find uHome.
				// Every child with that Name is assigned, not just the first.
				if(c.Name == uName) 
					((UserControlEdit)c).Value = value;
			}
		}
	}
}
