/*
 * Edits one entity row in a tabbed window whose toolbar can save, save and start another, cancel,
 * delete, print and step to neighbouring entities. The caller sets IsNew, Entity and the iterator
 * delegates. Each setter recomputes the Enabled and Visibility of its toolbar buttons from all the
 * flags, and setting Entity also picks which tabs are visible and fills the selected one. Tab
 * contents are created on first selection and reused after that, while Util creates editors, binds
 * them, validates, detects changes and saves. Every way of closing passes through the Closing
 * handler, which asks about unsaved changes and deletes a new entity that was neither saved nor
 * cancelled. The saved and cancel flags carry that decision from the other handlers.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using DevComponents.DotNetBar;
using DevExpress.XtraBars;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra {
	/// <summary>
	/// One form shows one entity at a time. Next, previous and save-and-new swap the entity inside
	/// the same form instead of opening another.
	/// </summary>
	public class FormEditEntity : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Set when any edit form is constructed and cleared when one finishes closing. With two
		/// edit forms open, it turns false as soon as either one closes.
		/// </summary>
		public static bool inFormEdit = false;

		/// <summary>
		/// Hosts the main menu bar and the edit bar. The main menu is built hidden, so the edit bar
		/// is where the wired actions appear.
		/// </summary>
		private BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarSubItem barSubItemFile;
		private DevExpress.XtraBars.BarSubItem barSubItemHelp;
		private DevExpress.XtraBars.BarButtonItem barButtonItemHelpContents;
		private DevExpress.XtraBars.BarButtonItem barButtonItemHelpAbout;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFileSave;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFileCancel;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSaveNew;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCancel;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNext;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrevious;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
		private DevExpress.XtraBars.Bar barMainMenu;
		private DevExpress.XtraBars.Bar barEdit;
		/// <summary>
		/// Each panel is tied to exactly one tab item through TabItem and AttachedControl, and
		/// loadControls keeps a single child control in each panel.
		/// </summary>
		private DevComponents.DotNetBar.TabControl tabControl;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelDetails;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelFieldValues;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelResources;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelStatistics;
		private DevComponents.DotNetBar.TabItem tabItemDetails;
		private DevComponents.DotNetBar.TabItem tabItemFieldValues;
		private DevComponents.DotNetBar.TabItem tabItemResources;
		private DevComponents.DotNetBar.TabItem tabItemStatistics;
		private DevComponents.DotNetBar.TabItem tabItemLog;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelLog;
		private DevComponents.DotNetBar.TabItem tabItemWorkSchedule;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelWorkSchedule;
		private DevComponents.DotNetBar.TabItem tabItemRecurrence;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelRecurrence;
		/// <summary>
		/// Neither button is a tab stop. They serve as the form's AcceptButton and CancelButton.
		/// </summary>
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private DevComponents.DotNetBar.TabItem tabItemVersions;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelVersions;
		private DevComponents.DotNetBar.TabItem tabItemMembers;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelMembers;

		/// <summary>
		/// The row being edited, read through Entity by every handler. Replacing it rebinds the
		/// selected tab, and null hides the tab control.
		/// </summary>
		private DataSetTorleLio.EntitiesRow entity;
		/// <summary>
		/// Each delegate takes State and returns the entity to show. The form keeps no list of its
		/// own, so order and the end of the sequence are decided entirely by the delegates.
		/// </summary>
		private GetEntityIteration getNext;
		private GetEntityIteration getPrevious;
		private GetEntityIteration createNew;

		/// <summary>
		/// True while the row shown has not been stored yet. It decides whether cancelling or
		/// closing deletes the row and whether delete and navigation are offered.
		/// </summary>
		private bool isNew;
		private bool allowNew;
		private bool allowNextPrev;
		/// <summary>
		/// Delete is allowed by default; the other Allow flags start false.
		/// </summary>
		private bool allowDelete = true;
		private object state;
		/// <summary>
		/// Set by a successful save and cleared again by save-and-new. The Closing handler deletes
		/// a new entity only while this is false.
		/// </summary>
		private bool saved;
		/// <summary>
		/// Set by cancel and delete just before Close. Once true it suppresses the unsaved-changes
		/// prompt and the delete in the Closing handler. Nothing resets it.
		/// </summary>
		private bool cancel;

		public FormEditEntity() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set after InitializeComponent, so an exception while building the controls leaves
			// the flag unchanged.
			inFormEdit = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Only managed cleanup is done, and only when disposing. The tab items were created
			// with components, so disposing it releases them before the base call.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditEntity));
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemFileSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFileCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemHelpContents = new DevExpress.XtraBars.BarButtonItem();
            this.barEdit = new DevExpress.XtraBars.Bar();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSaveNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemCancel = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemNext = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrevious = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItemHelpAbout = new DevExpress.XtraBars.BarButtonItem();
            this.tabControl = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelDetails = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemDetails = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelMembers = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemMembers = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelVersions = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemVersions = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelRecurrence = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemRecurrence = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelWorkSchedule = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemWorkSchedule = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelStatistics = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemStatistics = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelFieldValues = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemFieldValues = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelLog = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemLog = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelResources = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemResources = new DevComponents.DotNetBar.TabItem(this.components);
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.barEdit});
            this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories2")))});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barSubItemFile,
            this.barSubItemHelp,
            this.barButtonItemFileSave,
            this.barButtonItemFileCancel,
            this.barButtonItemHelpContents,
            this.barButtonItemHelpAbout,
            this.barButtonItemSave,
            this.barButtonItemSaveNew,
            this.barButtonItemCancel,
            this.barButtonItemDelete,
            this.barButtonItemNext,
            this.barButtonItemPrevious,
            this.barButtonItemPrint});
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 14;
            this.barManager.RegistryPath = "\\Software\\torleLio\\oneStep\\EditItem";
            // 
            // barMainMenu
            // 
            this.barMainMenu.BarName = "Main Menu";
            this.barMainMenu.DockCol = 0;
            this.barMainMenu.DockRow = 0;
            this.barMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemHelp)});
            this.barMainMenu.OptionsBar.MultiLine = true;
            this.barMainMenu.OptionsBar.UseWholeRow = true;
            this.barMainMenu.Text = resources.GetString("barMainMenu.Text");
            this.barMainMenu.Visible = false;
            // 
            // barSubItemFile
            // 
            resources.ApplyResources(this.barSubItemFile, "barSubItemFile");
            this.barSubItemFile.CategoryGuid = new System.Guid("d0f992ba-e863-40d2-a864-7800db83a6f9");
            this.barSubItemFile.Id = 0;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFileSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFileCancel)});
            this.barSubItemFile.Name = "barSubItemFile";
            // 
            // barButtonItemFileSave
            // 
            resources.ApplyResources(this.barButtonItemFileSave, "barButtonItemFileSave");
            this.barButtonItemFileSave.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemFileSave.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFileSave.Glyph")));
            this.barButtonItemFileSave.Id = 3;
            this.barButtonItemFileSave.Name = "barButtonItemFileSave";
            // 
            // barButtonItemFileCancel
            // 
            resources.ApplyResources(this.barButtonItemFileCancel, "barButtonItemFileCancel");
            this.barButtonItemFileCancel.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemFileCancel.Id = 4;
            this.barButtonItemFileCancel.Name = "barButtonItemFileCancel";
            // 
            // barSubItemHelp
            // 
            resources.ApplyResources(this.barSubItemHelp, "barSubItemHelp");
            this.barSubItemHelp.CategoryGuid = new System.Guid("d0f992ba-e863-40d2-a864-7800db83a6f9");
            this.barSubItemHelp.Id = 1;
            this.barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHelpContents)});
            this.barSubItemHelp.Name = "barSubItemHelp";
            // 
            // barButtonItemHelpContents
            // 
            resources.ApplyResources(this.barButtonItemHelpContents, "barButtonItemHelpContents");
            this.barButtonItemHelpContents.CategoryGuid = new System.Guid("2e5d3d92-bf42-491d-8e44-8520a3f78c1b");
            this.barButtonItemHelpContents.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemHelpContents.Glyph")));
            this.barButtonItemHelpContents.Id = 5;
            this.barButtonItemHelpContents.Name = "barButtonItemHelpContents";
            // 
            // barEdit
            // 
            this.barEdit.BarName = "Edit";
            this.barEdit.DockCol = 0;
            this.barEdit.DockRow = 0;
            this.barEdit.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSaveNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCancel, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNext, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrevious)});
            this.barEdit.Text = resources.GetString("barEdit.Text");
            // 
            // barButtonItemSave
            // 
            resources.ApplyResources(this.barButtonItemSave, "barButtonItemSave");
            this.barButtonItemSave.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemSave.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSave.Glyph")));
            this.barButtonItemSave.Id = 7;
            this.barButtonItemSave.Name = "barButtonItemSave";
            this.barButtonItemSave.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemSaveNew
            // 
            resources.ApplyResources(this.barButtonItemSaveNew, "barButtonItemSaveNew");
            this.barButtonItemSaveNew.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemSaveNew.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSaveNew.Glyph")));
            this.barButtonItemSaveNew.Id = 8;
            this.barButtonItemSaveNew.Name = "barButtonItemSaveNew";
            this.barButtonItemSaveNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemSaveNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSaveNew_ItemClick);
            // 
            // barButtonItemCancel
            // 
            resources.ApplyResources(this.barButtonItemCancel, "barButtonItemCancel");
            this.barButtonItemCancel.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemCancel.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCancel.Glyph")));
            this.barButtonItemCancel.Id = 9;
            this.barButtonItemCancel.Name = "barButtonItemCancel";
            this.barButtonItemCancel.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemCancel.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCancel_ItemClick);
            // 
            // barButtonItemPrint
            // 
            resources.ApplyResources(this.barButtonItemPrint, "barButtonItemPrint");
            this.barButtonItemPrint.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrint.Glyph")));
            this.barButtonItemPrint.Id = 13;
            this.barButtonItemPrint.Name = "barButtonItemPrint";
            this.barButtonItemPrint.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
            // 
            // barButtonItemDelete
            // 
            resources.ApplyResources(this.barButtonItemDelete, "barButtonItemDelete");
            this.barButtonItemDelete.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.Glyph")));
            this.barButtonItemDelete.Id = 10;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemNext
            // 
            resources.ApplyResources(this.barButtonItemNext, "barButtonItemNext");
            this.barButtonItemNext.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemNext.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNext.Glyph")));
            this.barButtonItemNext.Id = 11;
            this.barButtonItemNext.Name = "barButtonItemNext";
            this.barButtonItemNext.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemNext.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNext_ItemClick);
            // 
            // barButtonItemPrevious
            // 
            resources.ApplyResources(this.barButtonItemPrevious, "barButtonItemPrevious");
            this.barButtonItemPrevious.CategoryGuid = new System.Guid("53d2dcf0-97ba-48b8-a987-04b4d2629f72");
            this.barButtonItemPrevious.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrevious.Glyph")));
            this.barButtonItemPrevious.Id = 12;
            this.barButtonItemPrevious.Name = "barButtonItemPrevious";
            this.barButtonItemPrevious.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemPrevious.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrevious_ItemClick);
            // 
            // barDockControlTop
            // 
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            // 
            // barDockControlBottom
            // 
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            // 
            // barDockControlLeft
            // 
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            // 
            // barDockControlRight
            // 
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            // 
            // barButtonItemHelpAbout
            // 
            resources.ApplyResources(this.barButtonItemHelpAbout, "barButtonItemHelpAbout");
            this.barButtonItemHelpAbout.CategoryGuid = new System.Guid("2e5d3d92-bf42-491d-8e44-8520a3f78c1b");
            this.barButtonItemHelpAbout.Id = 6;
            this.barButtonItemHelpAbout.Name = "barButtonItemHelpAbout";
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.CanReorderTabs = true;
            this.tabControl.Controls.Add(this.tabControlPanelDetails);
            this.tabControl.Controls.Add(this.tabControlPanelMembers);
            this.tabControl.Controls.Add(this.tabControlPanelVersions);
            this.tabControl.Controls.Add(this.tabControlPanelRecurrence);
            this.tabControl.Controls.Add(this.tabControlPanelWorkSchedule);
            this.tabControl.Controls.Add(this.tabControlPanelStatistics);
            this.tabControl.Controls.Add(this.tabControlPanelFieldValues);
            this.tabControl.Controls.Add(this.tabControlPanelLog);
            this.tabControl.Controls.Add(this.tabControlPanelResources);
            this.tabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl.SelectedTabIndex = 0;
            this.tabControl.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005;
            this.tabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl.Tabs.Add(this.tabItemDetails);
            this.tabControl.Tabs.Add(this.tabItemWorkSchedule);
            this.tabControl.Tabs.Add(this.tabItemRecurrence);
            this.tabControl.Tabs.Add(this.tabItemVersions);
            this.tabControl.Tabs.Add(this.tabItemMembers);
            this.tabControl.Tabs.Add(this.tabItemResources);
            this.tabControl.Tabs.Add(this.tabItemFieldValues);
            this.tabControl.Tabs.Add(this.tabItemLog);
            this.tabControl.Tabs.Add(this.tabItemStatistics);
            this.tabControl.Load += new System.EventHandler(this.tabControl_Load);
            this.tabControl.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl_SelectedTabChanged);
            // 
            // tabControlPanelDetails
            // 
            resources.ApplyResources(this.tabControlPanelDetails, "tabControlPanelDetails");
            this.tabControlPanelDetails.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelDetails.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelDetails.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelDetails.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelDetails.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelDetails.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelDetails.Style.GradientAngle = 90;
            this.tabControlPanelDetails.TabItem = this.tabItemDetails;
            // 
            // tabItemDetails
            // 
            this.tabItemDetails.AttachedControl = this.tabControlPanelDetails;
            this.tabItemDetails.Name = "tabItemDetails";
            this.tabItemDetails.Text = "Details";
            // 
            // tabControlPanelMembers
            // 
            resources.ApplyResources(this.tabControlPanelMembers, "tabControlPanelMembers");
            this.tabControlPanelMembers.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelMembers.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelMembers.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelMembers.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelMembers.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelMembers.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelMembers.Style.GradientAngle = 90;
            this.tabControlPanelMembers.TabItem = this.tabItemMembers;
            // 
            // tabItemMembers
            // 
            this.tabItemMembers.AttachedControl = this.tabControlPanelMembers;
            this.tabItemMembers.Name = "tabItemMembers";
            this.tabItemMembers.Text = "Members";
            // 
            // tabControlPanelVersions
            // 
            resources.ApplyResources(this.tabControlPanelVersions, "tabControlPanelVersions");
            this.tabControlPanelVersions.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelVersions.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelVersions.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelVersions.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelVersions.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelVersions.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelVersions.Style.GradientAngle = 90;
            this.tabControlPanelVersions.TabItem = this.tabItemVersions;
            // 
            // tabItemVersions
            // 
            this.tabItemVersions.AttachedControl = this.tabControlPanelVersions;
            this.tabItemVersions.Name = "tabItemVersions";
            this.tabItemVersions.Text = "Versions";
            // 
            // tabControlPanelRecurrence
            // 
            resources.ApplyResources(this.tabControlPanelRecurrence, "tabControlPanelRecurrence");
            this.tabControlPanelRecurrence.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelRecurrence.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelRecurrence.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelRecurrence.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelRecurrence.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelRecurrence.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelRecurrence.Style.GradientAngle = 90;
            this.tabControlPanelRecurrence.TabItem = this.tabItemRecurrence;
            // 
            // tabItemRecurrence
            // 
            this.tabItemRecurrence.AttachedControl = this.tabControlPanelRecurrence;
            this.tabItemRecurrence.Name = "tabItemRecurrence";
            this.tabItemRecurrence.Text = "Recurrence";
            // 
            // tabControlPanelWorkSchedule
            // 
            resources.ApplyResources(this.tabControlPanelWorkSchedule, "tabControlPanelWorkSchedule");
            this.tabControlPanelWorkSchedule.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelWorkSchedule.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelWorkSchedule.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelWorkSchedule.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelWorkSchedule.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelWorkSchedule.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelWorkSchedule.Style.GradientAngle = 90;
            this.tabControlPanelWorkSchedule.TabItem = this.tabItemWorkSchedule;
            // 
            // tabItemWorkSchedule
            // 
            this.tabItemWorkSchedule.AttachedControl = this.tabControlPanelWorkSchedule;
            this.tabItemWorkSchedule.Name = "tabItemWorkSchedule";
            this.tabItemWorkSchedule.Text = "Work Schedule";
            // 
            // tabControlPanelStatistics
            // 
            resources.ApplyResources(this.tabControlPanelStatistics, "tabControlPanelStatistics");
            this.tabControlPanelStatistics.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelStatistics.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelStatistics.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelStatistics.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelStatistics.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelStatistics.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelStatistics.Style.GradientAngle = 90;
            this.tabControlPanelStatistics.TabItem = this.tabItemStatistics;
            // 
            // tabItemStatistics
            // 
            this.tabItemStatistics.AttachedControl = this.tabControlPanelStatistics;
            this.tabItemStatistics.Name = "tabItemStatistics";
            this.tabItemStatistics.Text = "Summary";
            // 
            // tabControlPanelFieldValues
            // 
            resources.ApplyResources(this.tabControlPanelFieldValues, "tabControlPanelFieldValues");
            this.tabControlPanelFieldValues.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelFieldValues.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelFieldValues.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelFieldValues.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelFieldValues.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelFieldValues.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelFieldValues.Style.GradientAngle = 90;
            this.tabControlPanelFieldValues.TabItem = this.tabItemFieldValues;
            // 
            // tabItemFieldValues
            // 
            this.tabItemFieldValues.AttachedControl = this.tabControlPanelFieldValues;
            this.tabItemFieldValues.Name = "tabItemFieldValues";
            this.tabItemFieldValues.Text = "All Fields";
            // 
            // tabControlPanelLog
            // 
            resources.ApplyResources(this.tabControlPanelLog, "tabControlPanelLog");
            this.tabControlPanelLog.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelLog.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelLog.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelLog.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelLog.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelLog.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelLog.Style.GradientAngle = 90;
            this.tabControlPanelLog.TabItem = this.tabItemLog;
            // 
            // tabItemLog
            // 
            this.tabItemLog.AttachedControl = this.tabControlPanelLog;
            this.tabItemLog.Name = "tabItemLog";
            this.tabItemLog.Text = "Audit History";
            // 
            // tabControlPanelResources
            // 
            resources.ApplyResources(this.tabControlPanelResources, "tabControlPanelResources");
            this.tabControlPanelResources.DockPadding.All = 1;
            // 
            // 
            // 
            this.tabControlPanelResources.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
            this.tabControlPanelResources.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelResources.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelResources.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
            this.tabControlPanelResources.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
						| DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelResources.Style.GradientAngle = 90;
            this.tabControlPanelResources.TabItem = this.tabItemResources;
            // 
            // tabItemResources
            // 
            this.tabItemResources.AttachedControl = this.tabControlPanelResources;
            this.tabItemResources.Name = "tabItemResources";
            this.tabItemResources.Text = "Resources";
            // 
            // buttonSave
            // 
            resources.ApplyResources(this.buttonSave, "buttonSave");
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.TabStop = false;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.TabStop = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormEditEntity
            // 
            this.AcceptButton = this.buttonSave;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MinimizeBox = false;
            this.Name = "FormEditEntity";
            this.ShowInTaskbar = false;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormEditEntity_Closing);
            this.Load += new System.EventHandler(this.FormEditEntity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Members
		/// <summary>
		/// Setting the entity refreshes delete button state, the tab set and the title. The delete
		/// button is hidden, not just disabled, for new entities and the three protected entities.
		/// The AllowDelete flag only disables it. A null entity hides the tab control and shows the
		/// application name as the title.
		/// </summary>
		public DataSetTorleLio.EntitiesRow Entity {
			get {
				return entity;
			}
			set {
				entity = value;
				// Example: an existing document row with AllowDelete false gives Enabled false but
				// Visibility Always, so the button is greyed rather than removed.
				barButtonItemDelete.Enabled = !IsNew && AllowDelete && value!=null && value!=Util.Account && value!=Util.CurrentUserEntity && value!=Util.Everyone;
				barButtonItemDelete.Visibility = (!IsNew && value!=null && value!=Util.Account && value!=Util.CurrentUserEntity && value!=Util.Everyone) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
				// refreshTabControl runs even for null, which is how the tab control gets hidden.
				refreshTabControl();
				refreshTitle();
				// Null stops here because the switch below reads IDEntityType.
				if (entity == null) return;
				// Tasks and issues reuse the versions tab to show their status history.
				switch ((EntityType)entity.IDEntityType) {
					case EntityType.Document:
						tabItemVersions.Text = FormWorkspace.getString("Versions");
						break;
					case EntityType.Task:
					case EntityType.Issue:
						tabItemVersions.Text = FormWorkspace.getString("StatusHistory");
						break;
					default:
						tabItemVersions.Text = FormWorkspace.getString("Versions");
						break;
				}
			}
		}

		/// <summary>
		/// Next stays hidden while there is no iterator or the entity is new. AllowNextPrev only
		/// switches it between enabled and disabled.
		/// </summary>
		public GetEntityIteration GetNext {
			get {
				return getNext;
			}
			set {
				getNext = value;
				// Example: with a delegate set, IsNew false and AllowNextPrev false, the button is
				// shown but disabled.
				barButtonItemNext.Enabled = value != null && !IsNew && AllowNextPrev;
				barButtonItemNext.Visibility = (value != null && !IsNew) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}
		
		public GetEntityIteration GetPrevious {
			get {
				return getPrevious;
			}
			set {
				getPrevious = value;
				// Same rules as GetNext, applied to the previous button.
				barButtonItemPrevious.Enabled = value != null && !IsNew && AllowNextPrev;
				barButtonItemPrevious.Visibility = (value != null && !IsNew) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}
		
		/// <summary>
		/// Save-and-new is shown whenever a factory exists. AllowNew only enables it.
		/// </summary>
		public GetEntityIteration CreateNew {
			get {
				return createNew;
			}
			set {
				createNew = value;
				// Example: a factory set while AllowNew is false leaves save-and-new visible but
				// disabled until AllowNew becomes true.
				barButtonItemSaveNew.Enabled = (value != null && AllowNew);
				barButtonItemSaveNew.Visibility = (value != null) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			}
		}
		
		/// <summary>
		/// Toggling IsNew recomputes delete and next/previous availability, because none of these
		/// make sense for an entity that is not yet stored. Set IsNew before Entity, GetNext and
		/// GetPrevious so that their setters see the right value.
		/// </summary>
		public bool IsNew {
			get {
				return isNew;
			}
			set {
				isNew = value;
				// Delete visibility is recomputed here as well, so turning an existing entity into
				// a new one removes the button.
				barButtonItemDelete.Enabled = !value && AllowDelete && Entity != null && Entity != Util.Account && Entity != Util.CurrentUserEntity && Entity != Util.Everyone;
				barButtonItemDelete.Visibility = (!value && Entity != null && Entity != Util.Account && Entity != Util.CurrentUserEntity && Entity != Util.Everyone) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
				// For next and previous only Enabled is recomputed. Their Visibility is set only
				// by the GetNext and GetPrevious setters, so making the entity new after those
				// were set leaves the buttons shown but disabled.
				barButtonItemNext.Enabled = !value && AllowNextPrev && GetNext != null;
				barButtonItemPrevious.Enabled = !value && AllowNextPrev && GetPrevious != null;
			}
		}
		
		public bool AllowNew {
			get {
				return allowNew;
			}
			set {
				allowNew = value;
				// Visibility is left alone. Only the CreateNew setter shows or hides save-and-new.
				barButtonItemSaveNew.Enabled = value && CreateNew != null;
			}
		}
		
		public bool AllowNextPrev {
			get {
				return allowNextPrev;
			}
			set {
				this.allowNextPrev = value;
				// Both buttons are recomputed together, each against its own delegate.
				barButtonItemNext.Enabled = value && !IsNew && GetNext != null;
				barButtonItemPrevious.Enabled = value && !IsNew && GetPrevious != null;
			}
		}
		
		public bool AllowDelete {
			get {
				return allowDelete;
			}
			set {
				this.allowDelete = value;
				// The same protected-entity checks as the Entity setter apply, but only Enabled
				// changes here.
				barButtonItemDelete.Enabled = value && !IsNew && Entity != null && Entity != Util.Account && Entity != Util.CurrentUserEntity && Entity != Util.Everyone;
			}
		}
		
		/// <summary>
		/// Opaque cursor passed to GetNext, GetPrevious and CreateNew; the form only stores and
		/// forwards it.
		/// </summary>
		public object State {
			get {
				return state;
			}
			set {
				this.state = value;
			}
		}

		private void FormEditEntity_Load(object sender, System.EventArgs e) {
			// The title is rebuilt on load because the IsNew setter does not refresh it. If IsNew
			// was set after Entity, the Create or Edit word would otherwise be stale.
			refreshTitle();
		}

		/// <summary>
		/// The entity type name is formatted with the invariant culture so the lookup key stays the
		/// enum name regardless of locale.
		/// </summary>
		private void refreshTitle() {
			if(Entity!=null) {
				// Example: a new task row gives the strings for Create and Task joined by one
				// space. An existing one gives Edit and Task.
				this.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} {1}", IsNew ? FormWorkspace.getString("Create") : FormWorkspace.getString("Edit"), FormWorkspace.getString(((EntityType)Entity.IDEntityType).ToString(System.Globalization.CultureInfo.InvariantCulture)));
			} else {
				this.Text = FormWorkspace.getString("ApplicationName");
			}
		}

		private void refreshTabControl() {
			if (Entity == null) {
				tabControl.Visible = false;
				return;
			}
			// loadControls reads IDEntityType, so it must stay behind the null check above.
			loadControls();
			tabControl.Visible = Entity != null;
		}

		/// <summary>
		/// The new tab is filled before the old one is unloaded, so the entity is bound before the
		/// tab appears.
		/// </summary>
		private void tabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e) {
			loadControls(e.NewTab);
			unloadControls(e.OldTab);
		}

		/// <summary>
		/// Shows or hides each optional tab from the per-type lists in Util, then fills only the
		/// selected tab. The other tabs are filled lazily when they are selected.
		/// </summary>
		private void loadControls() {
			// Read once so every lookup below uses the same row. The caller guarantees it is not
			// null.
			DataSetTorleLio.EntitiesRow entity = Entity;

			// Reset
			tabItemDetails.Visible = true;
			// Visibility of the optional tabs comes only from membership in the per-type sets.
			// Details, All Fields and Audit History are shown for every type here, though
			// loadControls(tabItem) may hide one whose control cannot be made.
			tabItemWorkSchedule.Visible = Util.WorkScheduleEntityTypes.Contains((EntityType)entity.IDEntityType);
			tabItemRecurrence.Visible = Util.RecurrenceEntityTypes.Contains((EntityType)entity.IDEntityType);
			tabItemVersions.Visible = Util.VersionsEntityTypes.Contains((EntityType)entity.IDEntityType);
			tabItemMembers.Visible = Util.MembersEntityTypes.Contains((EntityType)entity.IDEntityType);
			tabItemStatistics.Visible = Util.StatisticsEntityTypes.Contains((EntityType)entity.IDEntityType);
			tabItemResources.Visible = Util.ResourcesEntityTypes.Contains((EntityType)entity.IDEntityType);
			tabItemFieldValues.Visible = true;
			tabItemLog.Visible = true;
			// Runs computeSubItems on a lowest-priority background thread without waiting for it.
			// The selected tab is filled on the UI thread meanwhile.
			Thread thread = new Thread(new ThreadStart(computeSubItems));
			thread.Priority = ThreadPriority.Lowest;
			thread.Start();
			// Only the selected tab is bound now. Other tabs keep the control they held until they
			// are selected again, when loadControls(tabItem) rebinds them.
			loadControls(tabControl.SelectedTab);
		}
		
		private void computeSubItems() {
		}

		/// <summary>
		/// Each tab keeps a single child control. It is rebuilt only when the panel is empty or
		/// holds a control of a different type, for example after moving to an entity of another
		/// type. Otherwise the existing control is reused and simply given the new entity.
		/// </summary>
		private void loadControls(DevComponents.DotNetBar.TabItem tabItem) {
			DataSetTorleLio.EntitiesRow entity = Entity;

			// Returning early here lets every branch below hand the entity to Util without further
			// checks.
			if(entity == null) return;
			if (tabItem == tabItemDetails) {
				Control control = null;
				// The editor type depends on the entity, so the cached control is compared against
				// the type Util would create for this entity.
				if (tabControlPanelDetails.Controls.Count == 0 || tabControlPanelDetails.Controls[0].GetType() != Util.GetCreateEditType(entity)) {
					tabControlPanelDetails.Controls.Clear();
					// Util.CreateEdit may return null. Dock and back colour are not set here,
					// unlike the fixed-type tabs below, so the created control keeps its own
					// layout.
					control = Util.CreateEdit(entity);
					if (control != null) {
						tabControlPanelDetails.Controls.Add(control);
					}
				} else {
					control = tabControlPanelDetails.Controls[0];
				}
				if (control != null) {
					// Binding happens on every selection, for new and reused controls alike, so a
					// reused editor always shows the current entity.
					Util.SetEntity(control, entity);
				} else {
					// With no editor for this entity type, the details tab is hidden instead of
					// showing an empty panel.
					tabItemDetails.Visible = false;
				}
			} else if (tabItem == tabItemWorkSchedule) {
				Control control = null;
				// Fixed-type tabs compare against a known class. The check fails only when the
				// panel is empty or holds some other control.
				if (tabControlPanelWorkSchedule.Controls.Count == 0 || tabControlPanelWorkSchedule.Controls[0].GetType() != typeof(UserControlWorkSchedule)) {
					tabControlPanelWorkSchedule.Controls.Clear();
					control = new UserControlWorkSchedule();
					if (control != null) {
						// Fill docking makes the control take the whole panel inside its one-pixel
						// padding.
						control.Dock = DockStyle.Fill;
						control.BackColor = System.Drawing.SystemColors.ControlLightLight;
						tabControlPanelWorkSchedule.Controls.Add(control);
					}
				} else {
					control = tabControlPanelWorkSchedule.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabItemWorkSchedule.Visible = false;
				}
			} else if (tabItem == tabItemRecurrence) {
				Control control = null;
				if (tabControlPanelRecurrence.Controls.Count == 0 || tabControlPanelRecurrence.Controls[0].GetType() != typeof(UserControlRecurrence)) {
					tabControlPanelRecurrence.Controls.Clear();
					control = new UserControlRecurrence();
					if (control != null) {
						control.Dock = DockStyle.Fill;
						control.BackColor = System.Drawing.SystemColors.ControlLightLight;
						tabControlPanelRecurrence.Controls.Add(control);
					}
				} else {
					control = tabControlPanelRecurrence.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabItemRecurrence.Visible = false;
				}
			} else if (tabItem == tabItemVersions) {
				Control control = null;
				if (tabControlPanelVersions.Controls.Count == 0 || tabControlPanelVersions.Controls[0].GetType() != typeof(UserControlVersions)) {
					tabControlPanelVersions.Controls.Clear();
					control = new UserControlVersions();
					if (control != null) {
						control.Dock = DockStyle.Fill;
						control.BackColor = System.Drawing.SystemColors.ControlLightLight;
						tabControlPanelVersions.Controls.Add(control);
					}
				} else {
					control = tabControlPanelVersions.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabControlPanelVersions.Visible = false;
				}
			} else if (tabItem == tabItemMembers) {
				Control control = null;
				if (tabControlPanelMembers.Controls.Count == 0 || tabControlPanelMembers.Controls[0].GetType() != typeof(UserControlMembers)) {
					tabControlPanelMembers.Controls.Clear();
					control = new UserControlMembers();
					if (control != null) {
						control.Dock = DockStyle.Fill;
						control.BackColor = System.Drawing.SystemColors.ControlLightLight;
						tabControlPanelMembers.Controls.Add(control);
					}
				} else {
					control = tabControlPanelMembers.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabControlPanelMembers.Visible = false;
				}
			} else if (tabItem == tabItemStatistics) {
				Control control = null;
				// As with Details, the statistics view type depends on the entity, so Util
				// supplies both the expected type and the factory.
				if (tabControlPanelStatistics.Controls.Count == 0 || tabControlPanelStatistics.Controls[0].GetType() != Util.GetCreateStatisticsType(entity)) {
					tabControlPanelStatistics.Controls.Clear();
					control = Util.CreateStatistics(entity);
					if (control != null) {
						tabControlPanelStatistics.Controls.Add(control);
					}
				} else {
					control = tabControlPanelStatistics.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabItemStatistics.Visible = false;
				}
			} else if (tabItem == tabItemResources) {
				Control control = null;
				if (tabControlPanelResources.Controls.Count == 0 || tabControlPanelResources.Controls[0].GetType() != typeof(UserControlResources)) {
					tabControlPanelResources.Controls.Clear();
					control = new UserControlResources();
					if (control != null) {
						control.Dock = DockStyle.Fill;
						control.BackColor = System.Drawing.SystemColors.ControlLightLight;
						tabControlPanelResources.Controls.Add(control);
					}
				} else {
					control = tabControlPanelResources.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabItemResources.Visible = false;
				}
			} else if (tabItem == tabItemFieldValues) {
				Control control = null;
				if (tabControlPanelFieldValues.Controls.Count == 0 || tabControlPanelFieldValues.Controls[0].GetType() != typeof(UserControlFieldValues)) {
					tabControlPanelFieldValues.Controls.Clear();
					control = new UserControlFieldValues();
					if (control != null) {
						control.Dock = DockStyle.Fill;
						control.BackColor = System.Drawing.SystemColors.ControlLightLight;
						tabControlPanelFieldValues.Controls.Add(control);
					}
				} else {
					control = tabControlPanelFieldValues.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabItemFieldValues.Visible = false;
				}
			} else if (tabItem == tabItemLog) {
				Control control = null;
				if (tabControlPanelLog.Controls.Count == 0 || tabControlPanelLog.Controls[0].GetType() != typeof(UserControlLog)) {
					tabControlPanelLog.Controls.Clear();
					control = new UserControlLog();
					if (control != null) {
						control.Dock = DockStyle.Fill;
						control.BackColor = System.Drawing.SystemColors.ControlLightLight;
						tabControlPanelLog.Controls.Add(control);
					}
				} else {
					control = tabControlPanelLog.Controls[0];
				}
				if (control != null) {
					Util.SetEntity(control, entity);
				} else {
					tabItemLog.Visible = false;
				}
			}
		}

		private void unloadControls(DevComponents.DotNetBar.TabItem tabItem) {
		}

		/// <summary>
		/// The designer layout uses a navigation box. At run time the tabs are switched to fit the
		/// width of the control.
		/// </summary>
		private void tabControl_Load(object sender, System.EventArgs e)
		{
			tabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FitContainer;
		}

		/// <summary>
		/// The form only closes when save succeeds. Otherwise the user stays on the form with a
		/// warning. A duplicate e-mail produces the same invalid-fields message.
		/// </summary>
		private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (save()) {
				Close();
			} else {
				MessageBox.Show(this, FormWorkspace.getString("InvalidFields"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Validates the details tab first. For users it then rejects an e-mail that already
		/// belongs to another user, so a duplicate makes save return false just like invalid
		/// fields. BeforeSave runs before the duplicate scan so that the Email value compared is
		/// the edited one. AfterSave runs only after every visible tab has been saved.
		/// </summary>
		private bool save() {
			// Only the details panel is validated. A false here returns before BeforeSave or any
			// Util.Save call, so nothing is written.
			if (!Util.IsValid(tabControlPanelDetails)) return false;
			// Email duplicate check
			UserControlEditUser userControlEditUser = null;
			EntityType entityType = (EntityType)Entity.IDEntityType;
			// The user editor is looked for only as the first control of the details panel, and
			// only for User entities. For every other type userControlEditUser stays null and the
			// scan below cannot fail.
			if (entityType == EntityType.User && tabControlPanelDetails.Controls.Count > 0) {
				userControlEditUser = tabControlPanelDetails.Controls[0] as UserControlEditUser;
			}
			if (userControlEditUser != null) {
				userControlEditUser.BeforeSave();
			}
			object value;
			// Each user's e-mail is looked up under the localized "E-mail" field name, so the
			// comparison depends on the current language string. Comparison is exact and
			// case-sensitive. The entity being edited is skipped so that re-saving an unchanged
			// address passes. Null or DBNull values never match.
			foreach (DataSetTorleLio.EntitiesRow userEntity in Util.GetAllChildEntities(Util.Everyone, EntityType.User, false)) {
				value = Util.GetDisplayValue(userEntity, FormWorkspace.getString("E-mail"));
				// Example: editing user A and typing user B's address returns false at B's row
				// before anything is saved.
				if (userEntity != Entity && value != null && value != DBNull.Value && userControlEditUser != null && value.ToString() == userControlEditUser.Email) {
					return false;
				}
			}
			// Save
			Util.Save(tabControlPanelDetails);
			if (tabItemWorkSchedule.Visible) {
				Util.Save(tabControlPanelWorkSchedule);
			}
			if (tabItemRecurrence.Visible) {
				Util.Save(tabControlPanelRecurrence);
			}
			if (tabItemStatistics.Visible) {
				Util.Save(tabControlPanelStatistics);
			}
			if (tabItemResources.Visible) {
				Util.Save(tabControlPanelResources);
			}
			if (tabItemFieldValues.Visible) {
				Util.Save(tabControlPanelFieldValues);
			}
			if (tabItemMembers.Visible) {
				Util.Save(tabControlPanelMembers);
			}
			if (userControlEditUser != null) {
				userControlEditUser.AfterSave();
			}
			// Marks the entity as stored, so the Closing handler keeps it even though IsNew is
			// still true.
			saved = true;
			return true;
		}

		/// <summary>
		/// After a successful save, the form switches to the first tab before the new entity is
		/// created, so the new item opens on its first page. The entity becomes new and unsaved
		/// again. That way, closing without saving deletes it in the closing handler. If CreateNew
		/// returns null, the saved entity stays loaded.
		/// </summary>
		private void barButtonItemSaveNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (save()) {
				// Any exception from switching tabs is swallowed, so it cannot stop the new entity
				// from being created.
				try { tabControl.SelectedTab = tabControl.Tabs[0]; } catch { };
				// Called without a null check. The button is enabled only while CreateNew is set.
				DataSetTorleLio.EntitiesRow entity = CreateNew(State);
				if (entity != null) {
					// Set before Entity so the Entity setter hides delete and the title reads
					// Create.
					IsNew = true;
					saved = false;
					// State and Entity are updated together so the next CreateNew, GetNext or
					// GetPrevious call starts from the entity now shown.
					State = Entity = entity;
				}
				// Focus moves to the tab control whether or not a new entity came back.
				tabControl.Focus();
			} else {
				MessageBox.Show(this, FormWorkspace.getString("InvalidFields"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// Cancel only prompts when something changed. Confirming on a new entity deletes it
		/// immediately. Setting cancel makes the closing handler skip both the change prompt and
		/// the second delete.
		/// </summary>
		private void barButtonItemCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// With no changes the prompt is skipped and cancelling goes ahead at once. Here
			// Util.HasChanges is given the whole form, whereas askChanges checks panel by panel.
			if (!Util.HasChanges(this) || MessageBox.Show(this, FormWorkspace.getString("Cancel"), FormWorkspace.getString("ApplicationName"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				if (IsNew) {
					ArrayList entities = new ArrayList();
					entities.Add(Entity);
					Util.DeleteEntities(entities, false);
				}
				cancel = true;
				Close();
			}
		}

		/// <summary>
		/// Returns true only when the user picks Cancel in the prompt, meaning "stay on this
		/// entity". Yes saves and No discards; both return false. If a Yes save fails, the warning
		/// is shown but false is still returned, so the caller proceeds anyway. Tabs that are
		/// hidden for this entity type are not checked for changes.
		/// </summary>
		private bool askChanges() {
			// Once cancel is set, no prompt is shown and false is returned, so closing goes ahead.
			if (!cancel) {
				// The panels checked are the same ones save() writes, each optional one only while
				// its tab is visible.
				if (Util.HasChanges(tabControlPanelDetails) || (tabItemWorkSchedule.Visible && Util.HasChanges(tabControlPanelWorkSchedule)) || (tabItemRecurrence.Visible && Util.HasChanges(tabControlPanelRecurrence)) || (tabItemStatistics.Visible && Util.HasChanges(tabControlPanelStatistics)) || (tabItemResources.Visible && Util.HasChanges(tabControlPanelResources)) || (tabItemFieldValues.Visible && Util.HasChanges(tabControlPanelFieldValues)) || (tabItemMembers.Visible && Util.HasChanges(tabControlPanelMembers))) {
					DialogResult result = MessageBox.Show(this, FormWorkspace.getString("AskSaveChanges"), Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
					if (result == DialogResult.Yes) {
						if (!save()) MessageBox.Show(this, FormWorkspace.getString("InvalidFields"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					} else if (result == DialogResult.Cancel) {
						// Cancel returns true, which keeps the form open in the Closing handler
						// and keeps the current entity in the navigation handlers.
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Runs on every close path: save, cancel, delete and the window's close box. Returning
		/// from askChanges with true keeps the form open. A new entity that was never saved and not
		/// explicitly cancelled is deleted here, so closing a fresh create dialog leaves no orphan
		/// row behind.
		/// </summary>
		private void FormEditEntity_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			if (askChanges()) {
				// Stopping the close leaves inFormEdit set and deletes nothing.
				e.Cancel = true;
			} else {
				// Example: a fresh create dialog closed with the close box and No at the prompt
				// has IsNew true, cancel false and saved false, so the row is deleted.
				if (IsNew && !cancel && !saved) {
					ArrayList entities = new ArrayList();
					entities.Add(Entity);
					Util.DeleteEntities(entities, false);
				}
				// Cleared only when the close actually goes ahead.
				inFormEdit = false;
			}
		}

		private void barButtonItemNext_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (!askChanges()) {
				// The delegate's result becomes both the shown entity and the cursor for the next
				// step. A null result reaches the Entity setter, which hides the tabs and shows
				// the application name as the title.
				State = Entity = GetNext(State);
			}
		}

		private void barButtonItemPrevious_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			if (!askChanges()) {
				// Mirrors Next, using the GetPrevious delegate.
				State = Entity = GetPrevious(State);
			}
		}

		/// <summary>
		/// Deleting is refused for the account, the current user and the everyone entity, and for
		/// entities the user cannot manage. This holds even if the bar button was somehow enabled.
		/// The cancel flag is set before Close so the closing handler neither asks about unsaved
		/// changes nor deletes the row a second time.
		/// </summary>
		private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// Util.HasPermission adds a manager check that the button's Enabled state does not
			// include.
			if (Entity != Util.Account && Entity != Util.CurrentUserEntity && Entity != Util.Everyone && Util.HasPermission(Entity, PermissionType.Manager)) {
				cancel = true;
				Close();
				// Entity is read again after Close. Nothing in this form clears it on closing, so
				// the same row is deleted.
				ArrayList entities = new ArrayList();
				entities.Add(Entity);
				Util.DeleteEntities(entities, false);
			}
		}

		/// <summary>
		/// Printing selects the all-fields tab first. This makes loadControls create its grid when
		/// it does not exist yet. If no grid is there after that, nothing is printed.
		/// </summary>
		private void barButtonItemPrint_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
			// When the tab was not already selected, selecting it raises SelectedTabChanged, which
			// fills the panel through loadControls.
			tabControl.SelectedTab = tabItemFieldValues;
			if (tabControlPanelFieldValues.Controls.Count < 1) return;
			UserControlFieldValues userControlFieldValues = tabControlPanelFieldValues.Controls[0] as UserControlFieldValues;
			if (userControlFieldValues == null) return;
			// Prints the gridControl field of the all-fields control through Util.
			Util.Print(userControlFieldValues.gridControl);
		}

		/// <summary>
		/// The accept and cancel buttons route through the bar items and respect their Enabled
		/// state, so Enter and Escape follow the same rules as the toolbar.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e) {
			if (barButtonItemSave.Enabled) {
				// Null is passed as the event args. The bar handler never reads them.
				barButtonItemSave_ItemClick(this, null);
			}
		}

		private void buttonCancel_Click(object sender, System.EventArgs e) {
			// Same pattern as buttonSave_Click. The cancel handler does not read its arguments
			// either.
			if (barButtonItemCancel.Enabled) {
				barButtonItemCancel_ItemClick(this, null);
			}
		}
		#endregion
	}
}
