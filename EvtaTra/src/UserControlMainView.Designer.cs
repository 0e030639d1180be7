using System;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Aspose.Excel;
using Aspose.Project;




using System.Drawing.Printing;



namespace EvtaTra
{
	public partial class UserControlMainView : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Designer-generated layout; bar item Ids must stay below MaxItemId 40, and check buttons
        /// sharing a GroupIndex act as radio groups.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlMainView));
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barEdit = new DevExpress.XtraBars.Bar();
            this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemEdit = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDownload = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAddVersion = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemPrintExport = new DevExpress.XtraBars.BarButtonItem();
            this.barFilter = new DevExpress.XtraBars.Bar();
            this.barButtonItemMyItems = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemApplyFilter = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barItemTypes = new DevExpress.XtraBars.Bar();
            this.barLargeButtonItemCompanies = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemProjects = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemTasks = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemDocuments = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemNotes = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemIssues = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemContacts = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemCalendar = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barLargeButtonItemAllItems = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barView = new DevExpress.XtraBars.Bar();
            this.barButtonItemGrid = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTree = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDay = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemWorkWeek = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemWeek = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemMonth = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemSelectedDate = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemDateEditSelectDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.barButtonItemEvents = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemHolidays = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemProjects = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemTasks = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemIssues = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tabControl = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelDetails = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemDetails = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelStatistics = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemStatistics = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelResources = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemResources = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCompanies = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemCompanies = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelFieldValues = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemFieldValues = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelEvents = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemEvents = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelContacts = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemContacts = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelIssues = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemIssues = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelNotes = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemNotes = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelDocuments = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemDocuments = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelTask = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemTasks = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelProjects = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemProjects = new DevComponents.DotNetBar.TabItem(this.components);
            this.splitter = new System.Windows.Forms.Splitter();
            this.userControlTable = new EvtaTra.UserControlTable();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.timerSetEditable = new System.Windows.Forms.Timer(this.components);
            this.userControlTreeTable = new EvtaTra.UserControlTreeTable();
            this.timerClearTabs = new System.Windows.Forms.Timer(this.components);
            this.timerRefreshToolbar = new System.Windows.Forms.Timer(this.components);
            this.comboCalendar = new ComponentGo.Calendars.ComboCalendar();
            this.printDocument = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.timerCalendar = new System.Windows.Forms.Timer(this.components);
            this.timerInitColumns = new System.Windows.Forms.Timer(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditSelectDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barEdit,
            this.barFilter,
            this.barItemTypes,
            this.barView});
            this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories1"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories2"))),
            ((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories3")))});
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemNew,
            this.barButtonItemEdit,
            this.barButtonItemDelete,
            this.barButtonItemDownload,
            this.barButtonItemPrintExport,
            this.barButtonItemMyItems,
            this.barButtonItemApplyFilter,
            this.barLargeButtonItemCompanies,
            this.barLargeButtonItemProjects,
            this.barLargeButtonItemTasks,
            this.barLargeButtonItemDocuments,
            this.barLargeButtonItemNotes,
            this.barLargeButtonItemIssues,
            this.barLargeButtonItemContacts,
            this.barLargeButtonItemCalendar,
            this.barLargeButtonItemAllItems,
            this.barButtonItemGrid,
            this.barButtonItemTree,
            this.barButtonItemDay,
            this.barButtonItemWeek,
            this.barButtonItemWorkWeek,
            this.barButtonItemMonth,
            this.barEditItemSelectedDate,
            this.barButtonItemEvents,
            this.barButtonItemProjects,
            this.barButtonItemTasks,
            this.barButtonItemIssues,
            this.barButtonItemHolidays,
            this.barButtonItemAddVersion,
            this.barButtonItemRefresh});
            this.barManager.MaxItemId = 40;
            this.barManager.RegistryPath = "HKEY_CURRENT_USER\\Software\\torleLio\\oneStep\\MainView";
            this.barManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEditSelectDate});
            // 
            // barEdit
            // 
            this.barEdit.BarName = "Edit";
            this.barEdit.DockCol = 0;
            this.barEdit.DockRow = 1;
            this.barEdit.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barEdit.FloatLocation = new System.Drawing.Point(0, 151);
            this.barEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEdit, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDownload, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddVersion),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrintExport, true)});
            this.barEdit.Offset = 0;
            this.barEdit.Text = resources.GetString("barEdit.Text");
            // 
            // barButtonItemNew
            // 
            this.barButtonItemNew.Caption = resources.GetString("barButtonItemNew.Caption");
            this.barButtonItemNew.CategoryGuid = new System.Guid("976c9ca3-ad8b-40be-9724-5b8778c2249c");
            this.barButtonItemNew.Description = resources.GetString("barButtonItemNew.Description");
            this.barButtonItemNew.Enabled = false;
            this.barButtonItemNew.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNew.Glyph")));
            this.barButtonItemNew.Hint = resources.GetString("barButtonItemNew.Hint");
            this.barButtonItemNew.Id = 0;
            this.barButtonItemNew.Name = "barButtonItemNew";
            this.barButtonItemNew.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
            // 
            // barButtonItemEdit
            // 
            this.barButtonItemEdit.Caption = resources.GetString("barButtonItemEdit.Caption");
            this.barButtonItemEdit.CategoryGuid = new System.Guid("976c9ca3-ad8b-40be-9724-5b8778c2249c");
            this.barButtonItemEdit.Description = resources.GetString("barButtonItemEdit.Description");
            this.barButtonItemEdit.Enabled = false;
            this.barButtonItemEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEdit.Glyph")));
            this.barButtonItemEdit.Hint = resources.GetString("barButtonItemEdit.Hint");
            this.barButtonItemEdit.Id = 1;
            this.barButtonItemEdit.Name = "barButtonItemEdit";
            this.barButtonItemEdit.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEdit_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = resources.GetString("barButtonItemDelete.Caption");
            this.barButtonItemDelete.CategoryGuid = new System.Guid("976c9ca3-ad8b-40be-9724-5b8778c2249c");
            this.barButtonItemDelete.Description = resources.GetString("barButtonItemDelete.Description");
            this.barButtonItemDelete.Enabled = false;
            this.barButtonItemDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.Glyph")));
            this.barButtonItemDelete.Hint = resources.GetString("barButtonItemDelete.Hint");
            this.barButtonItemDelete.Id = 2;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonItemDownload
            // 
            this.barButtonItemDownload.Caption = resources.GetString("barButtonItemDownload.Caption");
            this.barButtonItemDownload.CategoryGuid = new System.Guid("976c9ca3-ad8b-40be-9724-5b8778c2249c");
            this.barButtonItemDownload.Description = resources.GetString("barButtonItemDownload.Description");
            this.barButtonItemDownload.Enabled = false;
            this.barButtonItemDownload.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDownload.Glyph")));
            this.barButtonItemDownload.Hint = resources.GetString("barButtonItemDownload.Hint");
            this.barButtonItemDownload.Id = 3;
            this.barButtonItemDownload.Name = "barButtonItemDownload";
            this.barButtonItemDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDownload_ItemClick);
            // 
            // barButtonItemAddVersion
            // 
            this.barButtonItemAddVersion.Caption = resources.GetString("barButtonItemAddVersion.Caption");
            this.barButtonItemAddVersion.CategoryGuid = new System.Guid("976c9ca3-ad8b-40be-9724-5b8778c2249c");
            this.barButtonItemAddVersion.Description = resources.GetString("barButtonItemAddVersion.Description");
            this.barButtonItemAddVersion.Enabled = false;
            this.barButtonItemAddVersion.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAddVersion.Glyph")));
            this.barButtonItemAddVersion.Hint = resources.GetString("barButtonItemAddVersion.Hint");
            this.barButtonItemAddVersion.Id = 38;
            this.barButtonItemAddVersion.Name = "barButtonItemAddVersion";
            this.barButtonItemAddVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddVersion_ItemClick);
            // 
            // barButtonItemPrintExport
            // 
            this.barButtonItemPrintExport.Caption = resources.GetString("barButtonItemPrintExport.Caption");
            this.barButtonItemPrintExport.CategoryGuid = new System.Guid("976c9ca3-ad8b-40be-9724-5b8778c2249c");
            this.barButtonItemPrintExport.Description = resources.GetString("barButtonItemPrintExport.Description");
            this.barButtonItemPrintExport.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrintExport.Glyph")));
            this.barButtonItemPrintExport.Hint = resources.GetString("barButtonItemPrintExport.Hint");
            this.barButtonItemPrintExport.Id = 4;
            this.barButtonItemPrintExport.Name = "barButtonItemPrintExport";
            this.barButtonItemPrintExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrintExport_ItemClick);
            // 
            // barFilter
            // 
            this.barFilter.BarName = "Filter";
            this.barFilter.DockCol = 2;
            this.barFilter.DockRow = 1;
            this.barFilter.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barFilter.FloatLocation = new System.Drawing.Point(0, 185);
            this.barFilter.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMyItems),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemApplyFilter),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemRefresh, "", true, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph)});
            this.barFilter.Text = resources.GetString("barFilter.Text");
            // 
            // barButtonItemMyItems
            // 
            this.barButtonItemMyItems.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemMyItems.Caption = resources.GetString("barButtonItemMyItems.Caption");
            this.barButtonItemMyItems.CategoryGuid = new System.Guid("0d0ce5b2-6b1b-455e-8de4-c7d9194a75bd");
            this.barButtonItemMyItems.Description = resources.GetString("barButtonItemMyItems.Description");
            this.barButtonItemMyItems.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMyItems.Glyph")));
            this.barButtonItemMyItems.Hint = resources.GetString("barButtonItemMyItems.Hint");
            this.barButtonItemMyItems.Id = 5;
            this.barButtonItemMyItems.Name = "barButtonItemMyItems";
            this.barButtonItemMyItems.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemMyItems.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMyItems_DownChanged);
            // 
            // barButtonItemApplyFilter
            // 
            this.barButtonItemApplyFilter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemApplyFilter.Caption = resources.GetString("barButtonItemApplyFilter.Caption");
            this.barButtonItemApplyFilter.CategoryGuid = new System.Guid("0d0ce5b2-6b1b-455e-8de4-c7d9194a75bd");
            this.barButtonItemApplyFilter.Description = resources.GetString("barButtonItemApplyFilter.Description");
            this.barButtonItemApplyFilter.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemApplyFilter.Glyph")));
            this.barButtonItemApplyFilter.Hint = resources.GetString("barButtonItemApplyFilter.Hint");
            this.barButtonItemApplyFilter.Id = 6;
            this.barButtonItemApplyFilter.Name = "barButtonItemApplyFilter";
            this.barButtonItemApplyFilter.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemApplyFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemApplyFilter_ItemClick);
            // 
            // barButtonItemRefresh
            // 
            this.barButtonItemRefresh.Caption = resources.GetString("barButtonItemRefresh.Caption");
            this.barButtonItemRefresh.Description = resources.GetString("barButtonItemRefresh.Description");
            this.barButtonItemRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemRefresh.Glyph")));
            this.barButtonItemRefresh.Hint = resources.GetString("barButtonItemRefresh.Hint");
            this.barButtonItemRefresh.Id = 39;
            this.barButtonItemRefresh.Name = "barButtonItemRefresh";
            this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
            // 
            // barItemTypes
            // 
            this.barItemTypes.BarName = "Item Types";
            this.barItemTypes.DockCol = 0;
            this.barItemTypes.DockRow = 0;
            this.barItemTypes.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barItemTypes.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCompanies),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemProjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemTasks),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemDocuments, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemNotes),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemIssues),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemContacts),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemCalendar),
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItemAllItems, true)});
            this.barItemTypes.OptionsBar.UseWholeRow = true;
            this.barItemTypes.Text = resources.GetString("barItemTypes.Text");
            // 
            // barLargeButtonItemCompanies
            // 
            this.barLargeButtonItemCompanies.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemCompanies.Caption = resources.GetString("barLargeButtonItemCompanies.Caption");
            this.barLargeButtonItemCompanies.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemCompanies.Description = resources.GetString("barLargeButtonItemCompanies.Description");
            this.barLargeButtonItemCompanies.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemCompanies.Glyph")));
            this.barLargeButtonItemCompanies.GroupIndex = 1;
            this.barLargeButtonItemCompanies.Hint = resources.GetString("barLargeButtonItemCompanies.Hint");
            this.barLargeButtonItemCompanies.Id = 11;
            this.barLargeButtonItemCompanies.Name = "barLargeButtonItemCompanies";
            this.barLargeButtonItemCompanies.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemCompanies.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemProjects
            // 
            this.barLargeButtonItemProjects.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemProjects.Caption = resources.GetString("barLargeButtonItemProjects.Caption");
            this.barLargeButtonItemProjects.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemProjects.Description = resources.GetString("barLargeButtonItemProjects.Description");
            this.barLargeButtonItemProjects.Down = true;
            this.barLargeButtonItemProjects.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemProjects.Glyph")));
            this.barLargeButtonItemProjects.GroupIndex = 1;
            this.barLargeButtonItemProjects.Hint = resources.GetString("barLargeButtonItemProjects.Hint");
            this.barLargeButtonItemProjects.Id = 14;
            this.barLargeButtonItemProjects.Name = "barLargeButtonItemProjects";
            this.barLargeButtonItemProjects.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemProjects.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemTasks
            // 
            this.barLargeButtonItemTasks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemTasks.Caption = resources.GetString("barLargeButtonItemTasks.Caption");
            this.barLargeButtonItemTasks.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemTasks.Description = resources.GetString("barLargeButtonItemTasks.Description");
            this.barLargeButtonItemTasks.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemTasks.Glyph")));
            this.barLargeButtonItemTasks.GroupIndex = 1;
            this.barLargeButtonItemTasks.Hint = resources.GetString("barLargeButtonItemTasks.Hint");
            this.barLargeButtonItemTasks.Id = 15;
            this.barLargeButtonItemTasks.Name = "barLargeButtonItemTasks";
            this.barLargeButtonItemTasks.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemTasks.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemDocuments
            // 
            this.barLargeButtonItemDocuments.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemDocuments.Caption = resources.GetString("barLargeButtonItemDocuments.Caption");
            this.barLargeButtonItemDocuments.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemDocuments.Description = resources.GetString("barLargeButtonItemDocuments.Description");
            this.barLargeButtonItemDocuments.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemDocuments.Glyph")));
            this.barLargeButtonItemDocuments.GroupIndex = 1;
            this.barLargeButtonItemDocuments.Hint = resources.GetString("barLargeButtonItemDocuments.Hint");
            this.barLargeButtonItemDocuments.Id = 16;
            this.barLargeButtonItemDocuments.Name = "barLargeButtonItemDocuments";
            this.barLargeButtonItemDocuments.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemDocuments.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemNotes
            // 
            this.barLargeButtonItemNotes.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemNotes.Caption = resources.GetString("barLargeButtonItemNotes.Caption");
            this.barLargeButtonItemNotes.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemNotes.Description = resources.GetString("barLargeButtonItemNotes.Description");
            this.barLargeButtonItemNotes.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemNotes.Glyph")));
            this.barLargeButtonItemNotes.GroupIndex = 1;
            this.barLargeButtonItemNotes.Hint = resources.GetString("barLargeButtonItemNotes.Hint");
            this.barLargeButtonItemNotes.Id = 17;
            this.barLargeButtonItemNotes.Name = "barLargeButtonItemNotes";
            this.barLargeButtonItemNotes.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemNotes.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemIssues
            // 
            this.barLargeButtonItemIssues.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemIssues.Caption = resources.GetString("barLargeButtonItemIssues.Caption");
            this.barLargeButtonItemIssues.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemIssues.Description = resources.GetString("barLargeButtonItemIssues.Description");
            this.barLargeButtonItemIssues.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemIssues.Glyph")));
            this.barLargeButtonItemIssues.GroupIndex = 1;
            this.barLargeButtonItemIssues.Hint = resources.GetString("barLargeButtonItemIssues.Hint");
            this.barLargeButtonItemIssues.Id = 18;
            this.barLargeButtonItemIssues.Name = "barLargeButtonItemIssues";
            this.barLargeButtonItemIssues.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemIssues.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemContacts
            // 
            this.barLargeButtonItemContacts.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemContacts.Caption = resources.GetString("barLargeButtonItemContacts.Caption");
            this.barLargeButtonItemContacts.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemContacts.Description = resources.GetString("barLargeButtonItemContacts.Description");
            this.barLargeButtonItemContacts.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemContacts.Glyph")));
            this.barLargeButtonItemContacts.GroupIndex = 1;
            this.barLargeButtonItemContacts.Hint = resources.GetString("barLargeButtonItemContacts.Hint");
            this.barLargeButtonItemContacts.Id = 19;
            this.barLargeButtonItemContacts.Name = "barLargeButtonItemContacts";
            this.barLargeButtonItemContacts.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemContacts.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemCalendar
            // 
            this.barLargeButtonItemCalendar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemCalendar.Caption = resources.GetString("barLargeButtonItemCalendar.Caption");
            this.barLargeButtonItemCalendar.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemCalendar.Description = resources.GetString("barLargeButtonItemCalendar.Description");
            this.barLargeButtonItemCalendar.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemCalendar.Glyph")));
            this.barLargeButtonItemCalendar.GroupIndex = 1;
            this.barLargeButtonItemCalendar.Hint = resources.GetString("barLargeButtonItemCalendar.Hint");
            this.barLargeButtonItemCalendar.Id = 20;
            this.barLargeButtonItemCalendar.Name = "barLargeButtonItemCalendar";
            this.barLargeButtonItemCalendar.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemCalendar.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barLargeButtonItemAllItems
            // 
            this.barLargeButtonItemAllItems.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barLargeButtonItemAllItems.Caption = resources.GetString("barLargeButtonItemAllItems.Caption");
            this.barLargeButtonItemAllItems.CategoryGuid = new System.Guid("ac9c3f3b-7a62-495e-8eca-aa97e1d05331");
            this.barLargeButtonItemAllItems.Description = resources.GetString("barLargeButtonItemAllItems.Description");
            this.barLargeButtonItemAllItems.Glyph = ((System.Drawing.Image)(resources.GetObject("barLargeButtonItemAllItems.Glyph")));
            this.barLargeButtonItemAllItems.GroupIndex = 1;
            this.barLargeButtonItemAllItems.Hint = resources.GetString("barLargeButtonItemAllItems.Hint");
            this.barLargeButtonItemAllItems.Id = 21;
            this.barLargeButtonItemAllItems.Name = "barLargeButtonItemAllItems";
            this.barLargeButtonItemAllItems.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barLargeButtonItemAllItems.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.view_DownChanged);
            // 
            // barView
            // 
            this.barView.BarName = "View";
            this.barView.DockCol = 1;
            this.barView.DockRow = 1;
            this.barView.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.barView.FloatLocation = new System.Drawing.Point(0, 217);
            this.barView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGrid),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTree),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDay, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemWorkWeek),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemWeek),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMonth),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.Width, this.barEditItemSelectedDate, "", true, true, true, 116),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEvents, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemHolidays),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemProjects),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTasks),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIssues)});
            this.barView.Text = resources.GetString("barView.Text");
            // 
            // barButtonItemGrid
            // 
            this.barButtonItemGrid.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemGrid.Caption = resources.GetString("barButtonItemGrid.Caption");
            this.barButtonItemGrid.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemGrid.Description = resources.GetString("barButtonItemGrid.Description");
            this.barButtonItemGrid.Down = true;
            this.barButtonItemGrid.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemGrid.Glyph")));
            this.barButtonItemGrid.GroupIndex = 2;
            this.barButtonItemGrid.Hint = resources.GetString("barButtonItemGrid.Hint");
            this.barButtonItemGrid.Id = 22;
            this.barButtonItemGrid.Name = "barButtonItemGrid";
            this.barButtonItemGrid.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemGrid.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGrid_DownChanged);
            // 
            // barButtonItemTree
            // 
            this.barButtonItemTree.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemTree.Caption = resources.GetString("barButtonItemTree.Caption");
            this.barButtonItemTree.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemTree.Description = resources.GetString("barButtonItemTree.Description");
            this.barButtonItemTree.Enabled = false;
            this.barButtonItemTree.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTree.Glyph")));
            this.barButtonItemTree.GroupIndex = 2;
            this.barButtonItemTree.Hint = resources.GetString("barButtonItemTree.Hint");
            this.barButtonItemTree.Id = 23;
            this.barButtonItemTree.Name = "barButtonItemTree";
            this.barButtonItemTree.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.barButtonItemTree.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTree_DownChanged);
            // 
            // barButtonItemDay
            // 
            this.barButtonItemDay.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemDay.Caption = resources.GetString("barButtonItemDay.Caption");
            this.barButtonItemDay.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemDay.Description = resources.GetString("barButtonItemDay.Description");
            this.barButtonItemDay.Enabled = false;
            this.barButtonItemDay.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDay.Glyph")));
            this.barButtonItemDay.GroupIndex = 2;
            this.barButtonItemDay.Hint = resources.GetString("barButtonItemDay.Hint");
            this.barButtonItemDay.Id = 24;
            this.barButtonItemDay.Name = "barButtonItemDay";
            this.barButtonItemDay.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDay_DownChanged);
            // 
            // barButtonItemWorkWeek
            // 
            this.barButtonItemWorkWeek.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemWorkWeek.Caption = resources.GetString("barButtonItemWorkWeek.Caption");
            this.barButtonItemWorkWeek.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemWorkWeek.Description = resources.GetString("barButtonItemWorkWeek.Description");
            this.barButtonItemWorkWeek.Enabled = false;
            this.barButtonItemWorkWeek.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemWorkWeek.Glyph")));
            this.barButtonItemWorkWeek.GroupIndex = 2;
            this.barButtonItemWorkWeek.Hint = resources.GetString("barButtonItemWorkWeek.Hint");
            this.barButtonItemWorkWeek.Id = 26;
            this.barButtonItemWorkWeek.Name = "barButtonItemWorkWeek";
            this.barButtonItemWorkWeek.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemWorkWeek_DownChanged);
            // 
            // barButtonItemWeek
            // 
            this.barButtonItemWeek.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemWeek.Caption = resources.GetString("barButtonItemWeek.Caption");
            this.barButtonItemWeek.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemWeek.Description = resources.GetString("barButtonItemWeek.Description");
            this.barButtonItemWeek.Enabled = false;
            this.barButtonItemWeek.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemWeek.Glyph")));
            this.barButtonItemWeek.GroupIndex = 2;
            this.barButtonItemWeek.Hint = resources.GetString("barButtonItemWeek.Hint");
            this.barButtonItemWeek.Id = 25;
            this.barButtonItemWeek.Name = "barButtonItemWeek";
            this.barButtonItemWeek.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemWeek_DownChanged);
            // 
            // barButtonItemMonth
            // 
            this.barButtonItemMonth.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemMonth.Caption = resources.GetString("barButtonItemMonth.Caption");
            this.barButtonItemMonth.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemMonth.Description = resources.GetString("barButtonItemMonth.Description");
            this.barButtonItemMonth.Enabled = false;
            this.barButtonItemMonth.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMonth.Glyph")));
            this.barButtonItemMonth.GroupIndex = 2;
            this.barButtonItemMonth.Hint = resources.GetString("barButtonItemMonth.Hint");
            this.barButtonItemMonth.Id = 27;
            this.barButtonItemMonth.Name = "barButtonItemMonth";
            this.barButtonItemMonth.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMonth_DownChanged);
            // 
            // barEditItemSelectedDate
            // 
            this.barEditItemSelectedDate.Caption = resources.GetString("barEditItemSelectedDate.Caption");
            this.barEditItemSelectedDate.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barEditItemSelectedDate.Description = resources.GetString("barEditItemSelectedDate.Description");
            this.barEditItemSelectedDate.Edit = this.repositoryItemDateEditSelectDate;
            this.barEditItemSelectedDate.Enabled = false;
            this.barEditItemSelectedDate.Hint = resources.GetString("barEditItemSelectedDate.Hint");
            this.barEditItemSelectedDate.Id = 28;
            this.barEditItemSelectedDate.Name = "barEditItemSelectedDate";
            this.barEditItemSelectedDate.EditValueChanged += new System.EventHandler(this.barEditItemSelectedDate_EditValueChanged);
            // 
            // repositoryItemDateEditSelectDate
            // 
            this.repositoryItemDateEditSelectDate.AutoHeight = false;
            this.repositoryItemDateEditSelectDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEditSelectDate.MaskData.BeepOnError = ((bool)(resources.GetObject("repositoryItemDateEditSelectDate.MaskData.BeepOnError")));
            this.repositoryItemDateEditSelectDate.MaskData.Blank = resources.GetString("repositoryItemDateEditSelectDate.MaskData.Blank");
            this.repositoryItemDateEditSelectDate.MaskData.EditMask = resources.GetString("repositoryItemDateEditSelectDate.MaskData.EditMask");
            this.repositoryItemDateEditSelectDate.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemDateEditSelectDate.MaskData.IgnoreMaskBlank")));
            this.repositoryItemDateEditSelectDate.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemDateEditSelectDate.MaskData.MaskType")));
            this.repositoryItemDateEditSelectDate.MaskData.SaveLiteral = ((bool)(resources.GetObject("repositoryItemDateEditSelectDate.MaskData.SaveLiteral")));
            this.repositoryItemDateEditSelectDate.Name = "repositoryItemDateEditSelectDate";
            this.repositoryItemDateEditSelectDate.NullText = resources.GetString("repositoryItemDateEditSelectDate.NullText");
            this.repositoryItemDateEditSelectDate.ShowClear = false;
            this.repositoryItemDateEditSelectDate.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemDateEditSelectDate_FormatEditValue);
            // 
            // barButtonItemEvents
            // 
            this.barButtonItemEvents.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemEvents.Caption = resources.GetString("barButtonItemEvents.Caption");
            this.barButtonItemEvents.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemEvents.Description = resources.GetString("barButtonItemEvents.Description");
            this.barButtonItemEvents.Down = true;
            this.barButtonItemEvents.Enabled = false;
            this.barButtonItemEvents.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEvents.Glyph")));
            this.barButtonItemEvents.Hint = resources.GetString("barButtonItemEvents.Hint");
            this.barButtonItemEvents.Id = 32;
            this.barButtonItemEvents.Name = "barButtonItemEvents";
            this.barButtonItemEvents.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEvents_DownChanged);
            // 
            // barButtonItemHolidays
            // 
            this.barButtonItemHolidays.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemHolidays.Caption = resources.GetString("barButtonItemHolidays.Caption");
            this.barButtonItemHolidays.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemHolidays.Description = resources.GetString("barButtonItemHolidays.Description");
            this.barButtonItemHolidays.Enabled = false;
            this.barButtonItemHolidays.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemHolidays.Glyph")));
            this.barButtonItemHolidays.Hint = resources.GetString("barButtonItemHolidays.Hint");
            this.barButtonItemHolidays.Id = 36;
            this.barButtonItemHolidays.Name = "barButtonItemHolidays";
            this.barButtonItemHolidays.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemHolidays_DownChanged);
            // 
            // barButtonItemProjects
            // 
            this.barButtonItemProjects.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemProjects.Caption = resources.GetString("barButtonItemProjects.Caption");
            this.barButtonItemProjects.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemProjects.Description = resources.GetString("barButtonItemProjects.Description");
            this.barButtonItemProjects.Enabled = false;
            this.barButtonItemProjects.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemProjects.Glyph")));
            this.barButtonItemProjects.Hint = resources.GetString("barButtonItemProjects.Hint");
            this.barButtonItemProjects.Id = 33;
            this.barButtonItemProjects.Name = "barButtonItemProjects";
            this.barButtonItemProjects.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjects_DownChanged);
            // 
            // barButtonItemTasks
            // 
            this.barButtonItemTasks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemTasks.Caption = resources.GetString("barButtonItemTasks.Caption");
            this.barButtonItemTasks.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemTasks.Description = resources.GetString("barButtonItemTasks.Description");
            this.barButtonItemTasks.Enabled = false;
            this.barButtonItemTasks.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTasks.Glyph")));
            this.barButtonItemTasks.Hint = resources.GetString("barButtonItemTasks.Hint");
            this.barButtonItemTasks.Id = 34;
            this.barButtonItemTasks.Name = "barButtonItemTasks";
            this.barButtonItemTasks.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTasks_DownChanged);
            // 
            // barButtonItemIssues
            // 
            this.barButtonItemIssues.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
            this.barButtonItemIssues.Caption = resources.GetString("barButtonItemIssues.Caption");
            this.barButtonItemIssues.CategoryGuid = new System.Guid("da9462b1-7f23-4921-9344-a871505f6a8e");
            this.barButtonItemIssues.Description = resources.GetString("barButtonItemIssues.Description");
            this.barButtonItemIssues.Enabled = false;
            this.barButtonItemIssues.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemIssues.Glyph")));
            this.barButtonItemIssues.Hint = resources.GetString("barButtonItemIssues.Hint");
            this.barButtonItemIssues.Id = 35;
            this.barButtonItemIssues.Name = "barButtonItemIssues";
            this.barButtonItemIssues.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIssues_DownChanged);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = resources.GetString("barDockControlTop.AccessibleDescription");
            this.barDockControlTop.AccessibleName = resources.GetString("barDockControlTop.AccessibleName");
            this.barDockControlTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlTop.Anchor")));
            this.barDockControlTop.Enabled = ((bool)(resources.GetObject("barDockControlTop.Enabled")));
            this.barDockControlTop.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlTop.Font")));
            this.barDockControlTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlTop.ImeMode")));
            this.barDockControlTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlTop.RightToLeft")));
            this.barDockControlTop.Text = resources.GetString("barDockControlTop.Text");
            this.barDockControlTop.Visible = ((bool)(resources.GetObject("barDockControlTop.Visible")));
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.AccessibleDescription = resources.GetString("barDockControlBottom.AccessibleDescription");
            this.barDockControlBottom.AccessibleName = resources.GetString("barDockControlBottom.AccessibleName");
            this.barDockControlBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlBottom.Anchor")));
            this.barDockControlBottom.Enabled = ((bool)(resources.GetObject("barDockControlBottom.Enabled")));
            this.barDockControlBottom.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlBottom.Font")));
            this.barDockControlBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlBottom.ImeMode")));
            this.barDockControlBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlBottom.RightToLeft")));
            this.barDockControlBottom.Text = resources.GetString("barDockControlBottom.Text");
            this.barDockControlBottom.Visible = ((bool)(resources.GetObject("barDockControlBottom.Visible")));
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.AccessibleDescription = resources.GetString("barDockControlLeft.AccessibleDescription");
            this.barDockControlLeft.AccessibleName = resources.GetString("barDockControlLeft.AccessibleName");
            this.barDockControlLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlLeft.Anchor")));
            this.barDockControlLeft.Enabled = ((bool)(resources.GetObject("barDockControlLeft.Enabled")));
            this.barDockControlLeft.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlLeft.Font")));
            this.barDockControlLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlLeft.ImeMode")));
            this.barDockControlLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlLeft.RightToLeft")));
            this.barDockControlLeft.Text = resources.GetString("barDockControlLeft.Text");
            this.barDockControlLeft.Visible = ((bool)(resources.GetObject("barDockControlLeft.Visible")));
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.AccessibleDescription = resources.GetString("barDockControlRight.AccessibleDescription");
            this.barDockControlRight.AccessibleName = resources.GetString("barDockControlRight.AccessibleName");
            this.barDockControlRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlRight.Anchor")));
            this.barDockControlRight.Enabled = ((bool)(resources.GetObject("barDockControlRight.Enabled")));
            this.barDockControlRight.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlRight.Font")));
            this.barDockControlRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlRight.ImeMode")));
            this.barDockControlRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlRight.RightToLeft")));
            this.barDockControlRight.Text = resources.GetString("barDockControlRight.Text");
            this.barDockControlRight.Visible = ((bool)(resources.GetObject("barDockControlRight.Visible")));
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = resources.GetString("tabControl.AccessibleDescription");
            this.tabControl.AccessibleName = resources.GetString("tabControl.AccessibleName");
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl.Anchor")));
            this.tabControl.AutoScroll = ((bool)(resources.GetObject("tabControl.AutoScroll")));
            this.tabControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControl.AutoScrollMargin")));
            this.tabControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControl.AutoScrollMinSize")));
            this.tabControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl.BackgroundImage")));
            this.tabControl.CanReorderTabs = true;
            this.tabControl.Controls.Add(this.tabControlPanelDetails);
            this.tabControl.Controls.Add(this.tabControlPanelStatistics);
            this.tabControl.Controls.Add(this.tabControlPanelResources);
            this.tabControl.Controls.Add(this.tabControlPanelCompanies);
            this.tabControl.Controls.Add(this.tabControlPanelFieldValues);
            this.tabControl.Controls.Add(this.tabControlPanelEvents);
            this.tabControl.Controls.Add(this.tabControlPanelContacts);
            this.tabControl.Controls.Add(this.tabControlPanelIssues);
            this.tabControl.Controls.Add(this.tabControlPanelNotes);
            this.tabControl.Controls.Add(this.tabControlPanelDocuments);
            this.tabControl.Controls.Add(this.tabControlPanelTask);
            this.tabControl.Controls.Add(this.tabControlPanelProjects);
            this.tabControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl.Dock")));
            this.tabControl.Enabled = ((bool)(resources.GetObject("tabControl.Enabled")));
            this.tabControl.Font = ((System.Drawing.Font)(resources.GetObject("tabControl.Font")));
            this.tabControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl.ImeMode")));
            this.tabControl.Location = ((System.Drawing.Point)(resources.GetObject("tabControl.Location")));
            this.tabControl.Name = "tabControl";
            this.tabControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl.RightToLeft")));
            this.tabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.tabControl.SelectedTabIndex = 0;
            this.tabControl.Size = ((System.Drawing.Size)(resources.GetObject("tabControl.Size")));
            this.tabControl.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.tabControl.TabIndex = ((int)(resources.GetObject("tabControl.TabIndex")));
            this.tabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl.Tabs.Add(this.tabItemDetails);
            this.tabControl.Tabs.Add(this.tabItemResources);
            this.tabControl.Tabs.Add(this.tabItemCompanies);
            this.tabControl.Tabs.Add(this.tabItemProjects);
            this.tabControl.Tabs.Add(this.tabItemTasks);
            this.tabControl.Tabs.Add(this.tabItemDocuments);
            this.tabControl.Tabs.Add(this.tabItemNotes);
            this.tabControl.Tabs.Add(this.tabItemIssues);
            this.tabControl.Tabs.Add(this.tabItemContacts);
            this.tabControl.Tabs.Add(this.tabItemEvents);
            this.tabControl.Tabs.Add(this.tabItemFieldValues);
            this.tabControl.Tabs.Add(this.tabItemStatistics);
            this.tabControl.Visible = ((bool)(resources.GetObject("tabControl.Visible")));
            this.tabControl.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl_SelectedTabChanged);
            // 
            // tabControlPanelDetails
            // 
            this.tabControlPanelDetails.AccessibleDescription = resources.GetString("tabControlPanelDetails.AccessibleDescription");
            this.tabControlPanelDetails.AccessibleName = resources.GetString("tabControlPanelDetails.AccessibleName");
            this.tabControlPanelDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelDetails.Anchor")));
            this.tabControlPanelDetails.AntiAlias = true;
            this.tabControlPanelDetails.AutoScroll = ((bool)(resources.GetObject("tabControlPanelDetails.AutoScroll")));
            this.tabControlPanelDetails.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelDetails.AutoScrollMargin")));
            this.tabControlPanelDetails.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelDetails.AutoScrollMinSize")));
            this.tabControlPanelDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelDetails.Dock")));
            this.tabControlPanelDetails.DockPadding.All = 1;
            this.tabControlPanelDetails.Enabled = ((bool)(resources.GetObject("tabControlPanelDetails.Enabled")));
            this.tabControlPanelDetails.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelDetails.Font")));
            this.tabControlPanelDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelDetails.ImeMode")));
            this.tabControlPanelDetails.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelDetails.Location")));
            this.tabControlPanelDetails.Name = "tabControlPanelDetails";
            this.tabControlPanelDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelDetails.RightToLeft")));
            this.tabControlPanelDetails.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelDetails.Size")));
            this.tabControlPanelDetails.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelDetails.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelDetails.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelDetails.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelDetails.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelDetails.Style.GradientAngle = -90;
            this.tabControlPanelDetails.TabIndex = ((int)(resources.GetObject("tabControlPanelDetails.TabIndex")));
            this.tabControlPanelDetails.TabItem = this.tabItemDetails;
            this.tabControlPanelDetails.Text = resources.GetString("tabControlPanelDetails.Text");
            this.tabControlPanelDetails.Visible = ((bool)(resources.GetObject("tabControlPanelDetails.Visible")));
            // 
            // tabItemDetails
            // 
            this.tabItemDetails.AttachedControl = this.tabControlPanelDetails;
            this.tabItemDetails.Name = "tabItemDetails";
            this.tabItemDetails.Text = "Details";
            this.tabItemDetails.Tooltip = resources.GetString("tabItemDetails.Tooltip");
            // 
            // tabControlPanelStatistics
            // 
            this.tabControlPanelStatistics.AccessibleDescription = resources.GetString("tabControlPanelStatistics.AccessibleDescription");
            this.tabControlPanelStatistics.AccessibleName = resources.GetString("tabControlPanelStatistics.AccessibleName");
            this.tabControlPanelStatistics.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelStatistics.Anchor")));
            this.tabControlPanelStatistics.AntiAlias = true;
            this.tabControlPanelStatistics.AutoScroll = ((bool)(resources.GetObject("tabControlPanelStatistics.AutoScroll")));
            this.tabControlPanelStatistics.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelStatistics.AutoScrollMargin")));
            this.tabControlPanelStatistics.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelStatistics.AutoScrollMinSize")));
            this.tabControlPanelStatistics.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelStatistics.Dock")));
            this.tabControlPanelStatistics.DockPadding.All = 1;
            this.tabControlPanelStatistics.Enabled = ((bool)(resources.GetObject("tabControlPanelStatistics.Enabled")));
            this.tabControlPanelStatistics.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelStatistics.Font")));
            this.tabControlPanelStatistics.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelStatistics.ImeMode")));
            this.tabControlPanelStatistics.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelStatistics.Location")));
            this.tabControlPanelStatistics.Name = "tabControlPanelStatistics";
            this.tabControlPanelStatistics.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelStatistics.RightToLeft")));
            this.tabControlPanelStatistics.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelStatistics.Size")));
            this.tabControlPanelStatistics.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelStatistics.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelStatistics.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelStatistics.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelStatistics.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelStatistics.Style.GradientAngle = -90;
            this.tabControlPanelStatistics.TabIndex = ((int)(resources.GetObject("tabControlPanelStatistics.TabIndex")));
            this.tabControlPanelStatistics.TabItem = this.tabItemStatistics;
            this.tabControlPanelStatistics.Text = resources.GetString("tabControlPanelStatistics.Text");
            this.tabControlPanelStatistics.Visible = ((bool)(resources.GetObject("tabControlPanelStatistics.Visible")));
            // 
            // tabItemStatistics
            // 
            this.tabItemStatistics.AttachedControl = this.tabControlPanelStatistics;
            this.tabItemStatistics.Name = "tabItemStatistics";
            this.tabItemStatistics.Text = "Summary";
            this.tabItemStatistics.Tooltip = resources.GetString("tabItemStatistics.Tooltip");
            // 
            // tabControlPanelResources
            // 
            this.tabControlPanelResources.AccessibleDescription = resources.GetString("tabControlPanelResources.AccessibleDescription");
            this.tabControlPanelResources.AccessibleName = resources.GetString("tabControlPanelResources.AccessibleName");
            this.tabControlPanelResources.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelResources.Anchor")));
            this.tabControlPanelResources.AntiAlias = true;
            this.tabControlPanelResources.AutoScroll = ((bool)(resources.GetObject("tabControlPanelResources.AutoScroll")));
            this.tabControlPanelResources.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelResources.AutoScrollMargin")));
            this.tabControlPanelResources.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelResources.AutoScrollMinSize")));
            this.tabControlPanelResources.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelResources.Dock")));
            this.tabControlPanelResources.DockPadding.All = 1;
            this.tabControlPanelResources.Enabled = ((bool)(resources.GetObject("tabControlPanelResources.Enabled")));
            this.tabControlPanelResources.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelResources.Font")));
            this.tabControlPanelResources.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelResources.ImeMode")));
            this.tabControlPanelResources.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelResources.Location")));
            this.tabControlPanelResources.Name = "tabControlPanelResources";
            this.tabControlPanelResources.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelResources.RightToLeft")));
            this.tabControlPanelResources.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelResources.Size")));
            this.tabControlPanelResources.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelResources.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelResources.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelResources.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelResources.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelResources.Style.GradientAngle = -90;
            this.tabControlPanelResources.TabIndex = ((int)(resources.GetObject("tabControlPanelResources.TabIndex")));
            this.tabControlPanelResources.TabItem = this.tabItemResources;
            this.tabControlPanelResources.Text = resources.GetString("tabControlPanelResources.Text");
            this.tabControlPanelResources.Visible = ((bool)(resources.GetObject("tabControlPanelResources.Visible")));
            // 
            // tabItemResources
            // 
            this.tabItemResources.AttachedControl = this.tabControlPanelResources;
            this.tabItemResources.Name = "tabItemResources";
            this.tabItemResources.Text = "Resources";
            this.tabItemResources.Tooltip = resources.GetString("tabItemResources.Tooltip");
            // 
            // tabControlPanelCompanies
            // 
            this.tabControlPanelCompanies.AccessibleDescription = resources.GetString("tabControlPanelCompanies.AccessibleDescription");
            this.tabControlPanelCompanies.AccessibleName = resources.GetString("tabControlPanelCompanies.AccessibleName");
            this.tabControlPanelCompanies.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelCompanies.Anchor")));
            this.tabControlPanelCompanies.AntiAlias = true;
            this.tabControlPanelCompanies.AutoScroll = ((bool)(resources.GetObject("tabControlPanelCompanies.AutoScroll")));
            this.tabControlPanelCompanies.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelCompanies.AutoScrollMargin")));
            this.tabControlPanelCompanies.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelCompanies.AutoScrollMinSize")));
            this.tabControlPanelCompanies.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelCompanies.Dock")));
            this.tabControlPanelCompanies.DockPadding.All = 1;
            this.tabControlPanelCompanies.Enabled = ((bool)(resources.GetObject("tabControlPanelCompanies.Enabled")));
            this.tabControlPanelCompanies.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelCompanies.Font")));
            this.tabControlPanelCompanies.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelCompanies.ImeMode")));
            this.tabControlPanelCompanies.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelCompanies.Location")));
            this.tabControlPanelCompanies.Name = "tabControlPanelCompanies";
            this.tabControlPanelCompanies.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelCompanies.RightToLeft")));
            this.tabControlPanelCompanies.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelCompanies.Size")));
            this.tabControlPanelCompanies.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelCompanies.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelCompanies.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCompanies.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelCompanies.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelCompanies.Style.GradientAngle = -90;
            this.tabControlPanelCompanies.TabIndex = ((int)(resources.GetObject("tabControlPanelCompanies.TabIndex")));
            this.tabControlPanelCompanies.TabItem = this.tabItemCompanies;
            this.tabControlPanelCompanies.Text = resources.GetString("tabControlPanelCompanies.Text");
            this.tabControlPanelCompanies.Visible = ((bool)(resources.GetObject("tabControlPanelCompanies.Visible")));
            // 
            // tabItemCompanies
            // 
            this.tabItemCompanies.AttachedControl = this.tabControlPanelCompanies;
            this.tabItemCompanies.Name = "tabItemCompanies";
            this.tabItemCompanies.Text = "Companies";
            this.tabItemCompanies.Tooltip = resources.GetString("tabItemCompanies.Tooltip");
            // 
            // tabControlPanelFieldValues
            // 
            this.tabControlPanelFieldValues.AccessibleDescription = resources.GetString("tabControlPanelFieldValues.AccessibleDescription");
            this.tabControlPanelFieldValues.AccessibleName = resources.GetString("tabControlPanelFieldValues.AccessibleName");
            this.tabControlPanelFieldValues.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelFieldValues.Anchor")));
            this.tabControlPanelFieldValues.AntiAlias = true;
            this.tabControlPanelFieldValues.AutoScroll = ((bool)(resources.GetObject("tabControlPanelFieldValues.AutoScroll")));
            this.tabControlPanelFieldValues.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelFieldValues.AutoScrollMargin")));
            this.tabControlPanelFieldValues.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelFieldValues.AutoScrollMinSize")));
            this.tabControlPanelFieldValues.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelFieldValues.Dock")));
            this.tabControlPanelFieldValues.DockPadding.All = 1;
            this.tabControlPanelFieldValues.Enabled = ((bool)(resources.GetObject("tabControlPanelFieldValues.Enabled")));
            this.tabControlPanelFieldValues.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelFieldValues.Font")));
            this.tabControlPanelFieldValues.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelFieldValues.ImeMode")));
            this.tabControlPanelFieldValues.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelFieldValues.Location")));
            this.tabControlPanelFieldValues.Name = "tabControlPanelFieldValues";
            this.tabControlPanelFieldValues.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelFieldValues.RightToLeft")));
            this.tabControlPanelFieldValues.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelFieldValues.Size")));
            this.tabControlPanelFieldValues.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelFieldValues.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelFieldValues.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelFieldValues.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelFieldValues.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelFieldValues.Style.GradientAngle = -90;
            this.tabControlPanelFieldValues.TabIndex = ((int)(resources.GetObject("tabControlPanelFieldValues.TabIndex")));
            this.tabControlPanelFieldValues.TabItem = this.tabItemFieldValues;
            this.tabControlPanelFieldValues.Text = resources.GetString("tabControlPanelFieldValues.Text");
            this.tabControlPanelFieldValues.Visible = ((bool)(resources.GetObject("tabControlPanelFieldValues.Visible")));
            // 
            // tabItemFieldValues
            // 
            this.tabItemFieldValues.AttachedControl = this.tabControlPanelFieldValues;
            this.tabItemFieldValues.Name = "tabItemFieldValues";
            this.tabItemFieldValues.Text = "All Fields";
            this.tabItemFieldValues.Tooltip = resources.GetString("tabItemFieldValues.Tooltip");
            // 
            // tabControlPanelEvents
            // 
            this.tabControlPanelEvents.AccessibleDescription = resources.GetString("tabControlPanelEvents.AccessibleDescription");
            this.tabControlPanelEvents.AccessibleName = resources.GetString("tabControlPanelEvents.AccessibleName");
            this.tabControlPanelEvents.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelEvents.Anchor")));
            this.tabControlPanelEvents.AntiAlias = true;
            this.tabControlPanelEvents.AutoScroll = ((bool)(resources.GetObject("tabControlPanelEvents.AutoScroll")));
            this.tabControlPanelEvents.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelEvents.AutoScrollMargin")));
            this.tabControlPanelEvents.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelEvents.AutoScrollMinSize")));
            this.tabControlPanelEvents.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelEvents.Dock")));
            this.tabControlPanelEvents.DockPadding.All = 1;
            this.tabControlPanelEvents.Enabled = ((bool)(resources.GetObject("tabControlPanelEvents.Enabled")));
            this.tabControlPanelEvents.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelEvents.Font")));
            this.tabControlPanelEvents.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelEvents.ImeMode")));
            this.tabControlPanelEvents.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelEvents.Location")));
            this.tabControlPanelEvents.Name = "tabControlPanelEvents";
            this.tabControlPanelEvents.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelEvents.RightToLeft")));
            this.tabControlPanelEvents.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelEvents.Size")));
            this.tabControlPanelEvents.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelEvents.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelEvents.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelEvents.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelEvents.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelEvents.Style.GradientAngle = -90;
            this.tabControlPanelEvents.TabIndex = ((int)(resources.GetObject("tabControlPanelEvents.TabIndex")));
            this.tabControlPanelEvents.TabItem = this.tabItemEvents;
            this.tabControlPanelEvents.Text = resources.GetString("tabControlPanelEvents.Text");
            this.tabControlPanelEvents.Visible = ((bool)(resources.GetObject("tabControlPanelEvents.Visible")));
            // 
            // tabItemEvents
            // 
            this.tabItemEvents.AttachedControl = this.tabControlPanelEvents;
            this.tabItemEvents.Name = "tabItemEvents";
            this.tabItemEvents.Text = "Events";
            this.tabItemEvents.Tooltip = resources.GetString("tabItemEvents.Tooltip");
            // 
            // tabControlPanelContacts
            // 
            this.tabControlPanelContacts.AccessibleDescription = resources.GetString("tabControlPanelContacts.AccessibleDescription");
            this.tabControlPanelContacts.AccessibleName = resources.GetString("tabControlPanelContacts.AccessibleName");
            this.tabControlPanelContacts.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelContacts.Anchor")));
            this.tabControlPanelContacts.AntiAlias = true;
            this.tabControlPanelContacts.AutoScroll = ((bool)(resources.GetObject("tabControlPanelContacts.AutoScroll")));
            this.tabControlPanelContacts.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelContacts.AutoScrollMargin")));
            this.tabControlPanelContacts.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelContacts.AutoScrollMinSize")));
            this.tabControlPanelContacts.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelContacts.Dock")));
            this.tabControlPanelContacts.DockPadding.All = 1;
            this.tabControlPanelContacts.Enabled = ((bool)(resources.GetObject("tabControlPanelContacts.Enabled")));
            this.tabControlPanelContacts.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelContacts.Font")));
            this.tabControlPanelContacts.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelContacts.ImeMode")));
            this.tabControlPanelContacts.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelContacts.Location")));
            this.tabControlPanelContacts.Name = "tabControlPanelContacts";
            this.tabControlPanelContacts.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelContacts.RightToLeft")));
            this.tabControlPanelContacts.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelContacts.Size")));
            this.tabControlPanelContacts.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelContacts.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelContacts.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelContacts.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelContacts.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelContacts.Style.GradientAngle = -90;
            this.tabControlPanelContacts.TabIndex = ((int)(resources.GetObject("tabControlPanelContacts.TabIndex")));
            this.tabControlPanelContacts.TabItem = this.tabItemContacts;
            this.tabControlPanelContacts.Text = resources.GetString("tabControlPanelContacts.Text");
            this.tabControlPanelContacts.Visible = ((bool)(resources.GetObject("tabControlPanelContacts.Visible")));
            // 
            // tabItemContacts
            // 
            this.tabItemContacts.AttachedControl = this.tabControlPanelContacts;
            this.tabItemContacts.Name = "tabItemContacts";
            this.tabItemContacts.Text = "Contacts";
            this.tabItemContacts.Tooltip = resources.GetString("tabItemContacts.Tooltip");
            // 
            // tabControlPanelIssues
            // 
            this.tabControlPanelIssues.AccessibleDescription = resources.GetString("tabControlPanelIssues.AccessibleDescription");
            this.tabControlPanelIssues.AccessibleName = resources.GetString("tabControlPanelIssues.AccessibleName");
            this.tabControlPanelIssues.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelIssues.Anchor")));
            this.tabControlPanelIssues.AntiAlias = true;
            this.tabControlPanelIssues.AutoScroll = ((bool)(resources.GetObject("tabControlPanelIssues.AutoScroll")));
            this.tabControlPanelIssues.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelIssues.AutoScrollMargin")));
            this.tabControlPanelIssues.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelIssues.AutoScrollMinSize")));
            this.tabControlPanelIssues.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelIssues.Dock")));
            this.tabControlPanelIssues.DockPadding.All = 1;
            this.tabControlPanelIssues.Enabled = ((bool)(resources.GetObject("tabControlPanelIssues.Enabled")));
            this.tabControlPanelIssues.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelIssues.Font")));
            this.tabControlPanelIssues.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelIssues.ImeMode")));
            this.tabControlPanelIssues.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelIssues.Location")));
            this.tabControlPanelIssues.Name = "tabControlPanelIssues";
            this.tabControlPanelIssues.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelIssues.RightToLeft")));
            this.tabControlPanelIssues.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelIssues.Size")));
            this.tabControlPanelIssues.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelIssues.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelIssues.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelIssues.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelIssues.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelIssues.Style.GradientAngle = -90;
            this.tabControlPanelIssues.TabIndex = ((int)(resources.GetObject("tabControlPanelIssues.TabIndex")));
            this.tabControlPanelIssues.TabItem = this.tabItemIssues;
            this.tabControlPanelIssues.Text = resources.GetString("tabControlPanelIssues.Text");
            this.tabControlPanelIssues.Visible = ((bool)(resources.GetObject("tabControlPanelIssues.Visible")));
            // 
            // tabItemIssues
            // 
            this.tabItemIssues.AttachedControl = this.tabControlPanelIssues;
            this.tabItemIssues.Name = "tabItemIssues";
            this.tabItemIssues.Text = "Issues";
            this.tabItemIssues.Tooltip = resources.GetString("tabItemIssues.Tooltip");
            // 
            // tabControlPanelNotes
            // 
            this.tabControlPanelNotes.AccessibleDescription = resources.GetString("tabControlPanelNotes.AccessibleDescription");
            this.tabControlPanelNotes.AccessibleName = resources.GetString("tabControlPanelNotes.AccessibleName");
            this.tabControlPanelNotes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelNotes.Anchor")));
            this.tabControlPanelNotes.AntiAlias = true;
            this.tabControlPanelNotes.AutoScroll = ((bool)(resources.GetObject("tabControlPanelNotes.AutoScroll")));
            this.tabControlPanelNotes.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelNotes.AutoScrollMargin")));
            this.tabControlPanelNotes.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelNotes.AutoScrollMinSize")));
            this.tabControlPanelNotes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelNotes.Dock")));
            this.tabControlPanelNotes.DockPadding.All = 1;
            this.tabControlPanelNotes.Enabled = ((bool)(resources.GetObject("tabControlPanelNotes.Enabled")));
            this.tabControlPanelNotes.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelNotes.Font")));
            this.tabControlPanelNotes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelNotes.ImeMode")));
            this.tabControlPanelNotes.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelNotes.Location")));
            this.tabControlPanelNotes.Name = "tabControlPanelNotes";
            this.tabControlPanelNotes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelNotes.RightToLeft")));
            this.tabControlPanelNotes.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelNotes.Size")));
            this.tabControlPanelNotes.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelNotes.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelNotes.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelNotes.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelNotes.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelNotes.Style.GradientAngle = -90;
            this.tabControlPanelNotes.TabIndex = ((int)(resources.GetObject("tabControlPanelNotes.TabIndex")));
            this.tabControlPanelNotes.TabItem = this.tabItemNotes;
            this.tabControlPanelNotes.Text = resources.GetString("tabControlPanelNotes.Text");
            this.tabControlPanelNotes.Visible = ((bool)(resources.GetObject("tabControlPanelNotes.Visible")));
            // 
            // tabItemNotes
            // 
            this.tabItemNotes.AttachedControl = this.tabControlPanelNotes;
            this.tabItemNotes.Name = "tabItemNotes";
            this.tabItemNotes.Text = "Notes";
            this.tabItemNotes.Tooltip = resources.GetString("tabItemNotes.Tooltip");
            // 
            // tabControlPanelDocuments
            // 
            this.tabControlPanelDocuments.AccessibleDescription = resources.GetString("tabControlPanelDocuments.AccessibleDescription");
            this.tabControlPanelDocuments.AccessibleName = resources.GetString("tabControlPanelDocuments.AccessibleName");
            this.tabControlPanelDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelDocuments.Anchor")));
            this.tabControlPanelDocuments.AntiAlias = true;
            this.tabControlPanelDocuments.AutoScroll = ((bool)(resources.GetObject("tabControlPanelDocuments.AutoScroll")));
            this.tabControlPanelDocuments.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelDocuments.AutoScrollMargin")));
            this.tabControlPanelDocuments.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelDocuments.AutoScrollMinSize")));
            this.tabControlPanelDocuments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelDocuments.Dock")));
            this.tabControlPanelDocuments.DockPadding.All = 1;
            this.tabControlPanelDocuments.Enabled = ((bool)(resources.GetObject("tabControlPanelDocuments.Enabled")));
            this.tabControlPanelDocuments.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelDocuments.Font")));
            this.tabControlPanelDocuments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelDocuments.ImeMode")));
            this.tabControlPanelDocuments.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelDocuments.Location")));
            this.tabControlPanelDocuments.Name = "tabControlPanelDocuments";
            this.tabControlPanelDocuments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelDocuments.RightToLeft")));
            this.tabControlPanelDocuments.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelDocuments.Size")));
            this.tabControlPanelDocuments.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelDocuments.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelDocuments.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelDocuments.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelDocuments.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelDocuments.Style.GradientAngle = -90;
            this.tabControlPanelDocuments.TabIndex = ((int)(resources.GetObject("tabControlPanelDocuments.TabIndex")));
            this.tabControlPanelDocuments.TabItem = this.tabItemDocuments;
            this.tabControlPanelDocuments.Text = resources.GetString("tabControlPanelDocuments.Text");
            this.tabControlPanelDocuments.Visible = ((bool)(resources.GetObject("tabControlPanelDocuments.Visible")));
            // 
            // tabItemDocuments
            // 
            this.tabItemDocuments.AttachedControl = this.tabControlPanelDocuments;
            this.tabItemDocuments.Name = "tabItemDocuments";
            this.tabItemDocuments.Text = "Documents";
            this.tabItemDocuments.Tooltip = resources.GetString("tabItemDocuments.Tooltip");
            // 
            // tabControlPanelTask
            // 
            this.tabControlPanelTask.AccessibleDescription = resources.GetString("tabControlPanelTask.AccessibleDescription");
            this.tabControlPanelTask.AccessibleName = resources.GetString("tabControlPanelTask.AccessibleName");
            this.tabControlPanelTask.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelTask.Anchor")));
            this.tabControlPanelTask.AntiAlias = true;
            this.tabControlPanelTask.AutoScroll = ((bool)(resources.GetObject("tabControlPanelTask.AutoScroll")));
            this.tabControlPanelTask.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelTask.AutoScrollMargin")));
            this.tabControlPanelTask.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelTask.AutoScrollMinSize")));
            this.tabControlPanelTask.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelTask.Dock")));
            this.tabControlPanelTask.DockPadding.All = 1;
            this.tabControlPanelTask.Enabled = ((bool)(resources.GetObject("tabControlPanelTask.Enabled")));
            this.tabControlPanelTask.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelTask.Font")));
            this.tabControlPanelTask.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelTask.ImeMode")));
            this.tabControlPanelTask.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelTask.Location")));
            this.tabControlPanelTask.Name = "tabControlPanelTask";
            this.tabControlPanelTask.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelTask.RightToLeft")));
            this.tabControlPanelTask.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelTask.Size")));
            this.tabControlPanelTask.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelTask.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelTask.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelTask.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelTask.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelTask.Style.GradientAngle = -90;
            this.tabControlPanelTask.TabIndex = ((int)(resources.GetObject("tabControlPanelTask.TabIndex")));
            this.tabControlPanelTask.TabItem = this.tabItemTasks;
            this.tabControlPanelTask.Text = resources.GetString("tabControlPanelTask.Text");
            this.tabControlPanelTask.Visible = ((bool)(resources.GetObject("tabControlPanelTask.Visible")));
            // 
            // tabItemTasks
            // 
            this.tabItemTasks.AttachedControl = this.tabControlPanelTask;
            this.tabItemTasks.Name = "tabItemTasks";
            this.tabItemTasks.Text = "Tasks";
            this.tabItemTasks.Tooltip = resources.GetString("tabItemTasks.Tooltip");
            // 
            // tabControlPanelProjects
            // 
            this.tabControlPanelProjects.AccessibleDescription = resources.GetString("tabControlPanelProjects.AccessibleDescription");
            this.tabControlPanelProjects.AccessibleName = resources.GetString("tabControlPanelProjects.AccessibleName");
            this.tabControlPanelProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelProjects.Anchor")));
            this.tabControlPanelProjects.AntiAlias = true;
            this.tabControlPanelProjects.AutoScroll = ((bool)(resources.GetObject("tabControlPanelProjects.AutoScroll")));
            this.tabControlPanelProjects.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelProjects.AutoScrollMargin")));
            this.tabControlPanelProjects.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelProjects.AutoScrollMinSize")));
            this.tabControlPanelProjects.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelProjects.Dock")));
            this.tabControlPanelProjects.DockPadding.All = 1;
            this.tabControlPanelProjects.Enabled = ((bool)(resources.GetObject("tabControlPanelProjects.Enabled")));
            this.tabControlPanelProjects.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelProjects.Font")));
            this.tabControlPanelProjects.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelProjects.ImeMode")));
            this.tabControlPanelProjects.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelProjects.Location")));
            this.tabControlPanelProjects.Name = "tabControlPanelProjects";
            this.tabControlPanelProjects.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelProjects.RightToLeft")));
            this.tabControlPanelProjects.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelProjects.Size")));
            this.tabControlPanelProjects.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(215)))));
            this.tabControlPanelProjects.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelProjects.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelProjects.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(168)))), ((int)(((byte)(153)))));
            this.tabControlPanelProjects.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanelProjects.Style.GradientAngle = -90;
            this.tabControlPanelProjects.TabIndex = ((int)(resources.GetObject("tabControlPanelProjects.TabIndex")));
            this.tabControlPanelProjects.TabItem = this.tabItemProjects;
            this.tabControlPanelProjects.Text = resources.GetString("tabControlPanelProjects.Text");
            this.tabControlPanelProjects.Visible = ((bool)(resources.GetObject("tabControlPanelProjects.Visible")));
            // 
            // tabItemProjects
            // 
            this.tabItemProjects.AttachedControl = this.tabControlPanelProjects;
            this.tabItemProjects.Name = "tabItemProjects";
            this.tabItemProjects.Text = "Projects";
            this.tabItemProjects.Tooltip = resources.GetString("tabItemProjects.Tooltip");
            // 
            // splitter
            // 
            this.splitter.AccessibleDescription = resources.GetString("splitter.AccessibleDescription");
            this.splitter.AccessibleName = resources.GetString("splitter.AccessibleName");
            this.splitter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter.Anchor")));
            this.splitter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter.BackgroundImage")));
            this.splitter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter.Dock")));
            this.splitter.Enabled = ((bool)(resources.GetObject("splitter.Enabled")));
            this.splitter.Font = ((System.Drawing.Font)(resources.GetObject("splitter.Font")));
            this.splitter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter.ImeMode")));
            this.splitter.Location = ((System.Drawing.Point)(resources.GetObject("splitter.Location")));
            this.splitter.MinExtra = ((int)(resources.GetObject("splitter.MinExtra")));
            this.splitter.MinSize = ((int)(resources.GetObject("splitter.MinSize")));
            this.splitter.Name = "splitter";
            this.splitter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter.RightToLeft")));
            this.splitter.Size = ((System.Drawing.Size)(resources.GetObject("splitter.Size")));
            this.splitter.TabIndex = ((int)(resources.GetObject("splitter.TabIndex")));
            this.splitter.TabStop = false;
            this.splitter.Visible = ((bool)(resources.GetObject("splitter.Visible")));
            // 
            // userControlTable
            // 
            this.userControlTable.AccessibleDescription = resources.GetString("userControlTable.AccessibleDescription");
            this.userControlTable.AccessibleName = resources.GetString("userControlTable.AccessibleName");
            this.userControlTable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlTable.Anchor")));
            this.userControlTable.AutoScroll = ((bool)(resources.GetObject("userControlTable.AutoScroll")));
            this.userControlTable.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlTable.AutoScrollMargin")));
            this.userControlTable.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlTable.AutoScrollMinSize")));
            this.userControlTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlTable.BackgroundImage")));
            this.userControlTable.Companies = null;
            this.userControlTable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlTable.Dock")));
            this.userControlTable.Enabled = ((bool)(resources.GetObject("userControlTable.Enabled")));
            this.userControlTable.EntityType = EntityType.MinValue;
            this.userControlTable.Fields = null;
            this.userControlTable.FieldTypeChoices = null;
            this.userControlTable.FieldTypes = null;
            this.userControlTable.Font = ((System.Drawing.Font)(resources.GetObject("userControlTable.Font")));
            this.userControlTable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlTable.ImeMode")));
            this.userControlTable.Location = ((System.Drawing.Point)(resources.GetObject("userControlTable.Location")));
            this.userControlTable.MasterEntity = null;
            this.userControlTable.MyItems = false;
            this.userControlTable.Name = "userControlTable";
            this.userControlTable.Projects = null;
            this.userControlTable.Resources = null;
            this.userControlTable.ResourcesOperator = "or";
            this.userControlTable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlTable.RightToLeft")));
            this.userControlTable.Search = null;
            this.userControlTable.Size = ((System.Drawing.Size)(resources.GetObject("userControlTable.Size")));
            this.userControlTable.TabIndex = ((int)(resources.GetObject("userControlTable.TabIndex")));
            this.userControlTable.UseLocalCache = true;
            this.userControlTable.UsePopup = true;
            this.userControlTable.Visible = ((bool)(resources.GetObject("userControlTable.Visible")));
            this.userControlTable.InitCompleted += new System.EventHandler(this.control_initCompleted);
            this.userControlTable.SelectedEntitiesChanged += new EvtaTra.UserControlTable.SelectedEntitiesChangedEventHandler(this.userControlTable_SelectedEntitiesChanged);
            this.userControlTable.BecomesEditable += new System.EventHandler(this.userControlTable_BecomesEditable);
            this.userControlTable.FocusedEntityChanged += new EvtaTra.UserControlTable.FocusedEntityChangedEventHandler(this.userControlTable_FocusedEntityChanged);
            // 
            // timerLoad
            // 
            this.timerLoad.Enabled = true;
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // timerSetEditable
            // 
            this.timerSetEditable.Interval = 150;
            this.timerSetEditable.Tick += new System.EventHandler(this.timerSetEditable_Tick);
            // 
            // userControlTreeTable
            // 
            this.userControlTreeTable.AccessibleDescription = resources.GetString("userControlTreeTable.AccessibleDescription");
            this.userControlTreeTable.AccessibleName = resources.GetString("userControlTreeTable.AccessibleName");
            this.userControlTreeTable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlTreeTable.Anchor")));
            this.userControlTreeTable.AutoScroll = ((bool)(resources.GetObject("userControlTreeTable.AutoScroll")));
            this.userControlTreeTable.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlTreeTable.AutoScrollMargin")));
            this.userControlTreeTable.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlTreeTable.AutoScrollMinSize")));
            this.userControlTreeTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlTreeTable.BackgroundImage")));
            this.userControlTreeTable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlTreeTable.Dock")));
            this.userControlTreeTable.Enabled = ((bool)(resources.GetObject("userControlTreeTable.Enabled")));
            this.userControlTreeTable.Fields = null;
            this.userControlTreeTable.FieldTypeChoices = null;
            this.userControlTreeTable.Font = ((System.Drawing.Font)(resources.GetObject("userControlTreeTable.Font")));
            this.userControlTreeTable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlTreeTable.ImeMode")));
            this.userControlTreeTable.Location = ((System.Drawing.Point)(resources.GetObject("userControlTreeTable.Location")));
            this.userControlTreeTable.MasterEntityIDs = null;
            this.userControlTreeTable.Name = "userControlTreeTable";
            this.userControlTreeTable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlTreeTable.RightToLeft")));
            this.userControlTreeTable.Size = ((System.Drawing.Size)(resources.GetObject("userControlTreeTable.Size")));
            this.userControlTreeTable.TabIndex = ((int)(resources.GetObject("userControlTreeTable.TabIndex")));
            this.userControlTreeTable.Visible = ((bool)(resources.GetObject("userControlTreeTable.Visible")));
            this.userControlTreeTable.InitCompleted += new System.EventHandler(this.control_initCompleted);
            this.userControlTreeTable.SelectedEntityChanged += new System.EventHandler(this.userControlTreeTable_SelectedEntityChanged);
            this.userControlTreeTable.BecomesEditable += new System.EventHandler(this.userControlTreeTable_BecomesEditable);
            // 
            // timerClearTabs
            // 
            this.timerClearTabs.Tick += new System.EventHandler(this.timerClearTabs_Tick);
            // 
            // timerRefreshToolbar
            // 
            this.timerRefreshToolbar.Interval = 500;
            this.timerRefreshToolbar.Tick += new System.EventHandler(this.timerRefreshToolbar_Tick);
            // 
            // comboCalendar
            // 
            this.comboCalendar.AccessibleDescription = resources.GetString("comboCalendar.AccessibleDescription");
            this.comboCalendar.AccessibleName = resources.GetString("comboCalendar.AccessibleName");
            this.comboCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboCalendar.Anchor")));
            this.comboCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboCalendar.BackgroundImage")));
            this.comboCalendar.EnableEditInPlace = false;
            // 
            // comboCalendar.DailyCalendar
            // 
            this.comboCalendar.DailyCalendar.AccessibleDescription = resources.GetString("comboCalendar.DailyCalendar.AccessibleDescription");
            this.comboCalendar.DailyCalendar.AccessibleName = resources.GetString("comboCalendar.DailyCalendar.AccessibleName");
            this.comboCalendar.DailyCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboCalendar.DailyCalendar.Anchor")));
            this.comboCalendar.DailyCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboCalendar.DailyCalendar.BackgroundImage")));
            this.comboCalendar.DailyCalendar.DateLabelFormat = resources.GetString("comboCalendar.DailyCalendar.DateLabelFormat");
            this.comboCalendar.DailyCalendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboCalendar.DailyCalendar.Dock")));
            this.comboCalendar.DailyCalendar.Enabled = ((bool)(resources.GetObject("comboCalendar.DailyCalendar.Enabled")));
            this.comboCalendar.DailyCalendar.Font = ((System.Drawing.Font)(resources.GetObject("comboCalendar.DailyCalendar.Font")));
            this.comboCalendar.DailyCalendar.FreeHourColor = System.Drawing.Color.PaleGoldenrod;
            this.comboCalendar.DailyCalendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboCalendar.DailyCalendar.ImeMode")));
            this.comboCalendar.DailyCalendar.Location = ((System.Drawing.Point)(resources.GetObject("comboCalendar.DailyCalendar.Location")));
            this.comboCalendar.DailyCalendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboCalendar.DailyCalendar.RightToLeft")));
            this.comboCalendar.DailyCalendar.ShowWeekNumbers = ((ComponentGo.Calendars.FirstDayOfWeek)(resources.GetObject("comboCalendar.DailyCalendar.ShowWeekNumbers")));
            this.comboCalendar.DailyCalendar.Size = ((System.Drawing.Size)(resources.GetObject("comboCalendar.DailyCalendar.Size")));
            this.comboCalendar.DailyCalendar.TabIndex = ((int)(resources.GetObject("comboCalendar.DailyCalendar.TabIndex")));
            this.comboCalendar.DailyCalendar.Visible = ((bool)(resources.GetObject("comboCalendar.DailyCalendar.Visible")));
            this.comboCalendar.DailyCalendar.WeekFormat = resources.GetString("comboCalendar.DailyCalendar.WeekFormat");
            this.comboCalendar.DailyCalendar.WorkHourColorSecond = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboCalendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboCalendar.Dock")));
            this.comboCalendar.Enabled = ((bool)(resources.GetObject("comboCalendar.Enabled")));
            this.comboCalendar.Font = ((System.Drawing.Font)(resources.GetObject("comboCalendar.Font")));
            this.comboCalendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboCalendar.ImeMode")));
            this.comboCalendar.Location = ((System.Drawing.Point)(resources.GetObject("comboCalendar.Location")));
            // 
            // comboCalendar.MonthlyCalendar
            // 
            this.comboCalendar.MonthlyCalendar.AccessibleDescription = resources.GetString("comboCalendar.MonthlyCalendar.AccessibleDescription");
            this.comboCalendar.MonthlyCalendar.AccessibleName = resources.GetString("comboCalendar.MonthlyCalendar.AccessibleName");
            this.comboCalendar.MonthlyCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboCalendar.MonthlyCalendar.Anchor")));
            this.comboCalendar.MonthlyCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboCalendar.MonthlyCalendar.BackgroundImage")));
            this.comboCalendar.MonthlyCalendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboCalendar.MonthlyCalendar.Dock")));
            this.comboCalendar.MonthlyCalendar.Enabled = ((bool)(resources.GetObject("comboCalendar.MonthlyCalendar.Enabled")));
            this.comboCalendar.MonthlyCalendar.Font = ((System.Drawing.Font)(resources.GetObject("comboCalendar.MonthlyCalendar.Font")));
            this.comboCalendar.MonthlyCalendar.FreeHourColor = System.Drawing.Color.PaleGoldenrod;
            this.comboCalendar.MonthlyCalendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboCalendar.MonthlyCalendar.ImeMode")));
            this.comboCalendar.MonthlyCalendar.Location = ((System.Drawing.Point)(resources.GetObject("comboCalendar.MonthlyCalendar.Location")));
            this.comboCalendar.MonthlyCalendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboCalendar.MonthlyCalendar.RightToLeft")));
            this.comboCalendar.MonthlyCalendar.ShowWeekNumbers = ((ComponentGo.Calendars.FirstDayOfWeek)(resources.GetObject("comboCalendar.MonthlyCalendar.ShowWeekNumbers")));
            this.comboCalendar.MonthlyCalendar.Size = ((System.Drawing.Size)(resources.GetObject("comboCalendar.MonthlyCalendar.Size")));
            this.comboCalendar.MonthlyCalendar.TabIndex = ((int)(resources.GetObject("comboCalendar.MonthlyCalendar.TabIndex")));
            this.comboCalendar.MonthlyCalendar.Visible = ((bool)(resources.GetObject("comboCalendar.MonthlyCalendar.Visible")));
            this.comboCalendar.MonthlyCalendar.WeekFormat = resources.GetString("comboCalendar.MonthlyCalendar.WeekFormat");
            this.comboCalendar.MonthlyCalendar.WorkHourColorSecond = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboCalendar.Name = "comboCalendar";
            this.comboCalendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboCalendar.RightToLeft")));
            this.comboCalendar.Size = ((System.Drawing.Size)(resources.GetObject("comboCalendar.Size")));
            this.comboCalendar.TabIndex = ((int)(resources.GetObject("comboCalendar.TabIndex")));
            this.comboCalendar.ToolbarVisible = false;
            this.comboCalendar.Views = ((ComponentGo.Calendars.CalendarView)(resources.GetObject("comboCalendar.Views")));
            this.comboCalendar.Visible = ((bool)(resources.GetObject("comboCalendar.Visible")));
            // 
            // comboCalendar.WeeklyCalendar
            // 
            this.comboCalendar.WeeklyCalendar.AccessibleDescription = resources.GetString("comboCalendar.WeeklyCalendar.AccessibleDescription");
            this.comboCalendar.WeeklyCalendar.AccessibleName = resources.GetString("comboCalendar.WeeklyCalendar.AccessibleName");
            this.comboCalendar.WeeklyCalendar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboCalendar.WeeklyCalendar.Anchor")));
            this.comboCalendar.WeeklyCalendar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboCalendar.WeeklyCalendar.BackgroundImage")));
            this.comboCalendar.WeeklyCalendar.DateLabelFormat = resources.GetString("comboCalendar.WeeklyCalendar.DateLabelFormat");
            this.comboCalendar.WeeklyCalendar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboCalendar.WeeklyCalendar.Dock")));
            this.comboCalendar.WeeklyCalendar.Enabled = ((bool)(resources.GetObject("comboCalendar.WeeklyCalendar.Enabled")));
            this.comboCalendar.WeeklyCalendar.Font = ((System.Drawing.Font)(resources.GetObject("comboCalendar.WeeklyCalendar.Font")));
            this.comboCalendar.WeeklyCalendar.FreeHourColor = System.Drawing.Color.PaleGoldenrod;
            this.comboCalendar.WeeklyCalendar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboCalendar.WeeklyCalendar.ImeMode")));
            this.comboCalendar.WeeklyCalendar.Location = ((System.Drawing.Point)(resources.GetObject("comboCalendar.WeeklyCalendar.Location")));
            this.comboCalendar.WeeklyCalendar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboCalendar.WeeklyCalendar.RightToLeft")));
            this.comboCalendar.WeeklyCalendar.ShowWeekNumbers = ((ComponentGo.Calendars.FirstDayOfWeek)(resources.GetObject("comboCalendar.WeeklyCalendar.ShowWeekNumbers")));
            this.comboCalendar.WeeklyCalendar.Size = ((System.Drawing.Size)(resources.GetObject("comboCalendar.WeeklyCalendar.Size")));
            this.comboCalendar.WeeklyCalendar.TabIndex = ((int)(resources.GetObject("comboCalendar.WeeklyCalendar.TabIndex")));
            this.comboCalendar.WeeklyCalendar.Visible = ((bool)(resources.GetObject("comboCalendar.WeeklyCalendar.Visible")));
            this.comboCalendar.WeeklyCalendar.WeekFormat = resources.GetString("comboCalendar.WeeklyCalendar.WeekFormat");
            this.comboCalendar.WeeklyCalendar.WorkHourColorSecond = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.comboCalendar.Default += new System.EventHandler(this.comboCalendar_Default);
            this.comboCalendar.Editing += new ComponentGo.Calendars.EditAppointmentEventHandler(this.comboCalendar_Editing);
            this.comboCalendar.Edited += new ComponentGo.Calendars.EditAppointmentEventHandler(this.comboCalendar_Edited);
            this.comboCalendar.AppointmentChanged += new ComponentGo.Calendars.AppointmentEventHandler(this.comboCalendar_AppointmentChanged);
            this.comboCalendar.SelectionChanged += new ComponentGo.Calendars.AppointmentEventHandler(this.comboCalendar_SelectionChanged);
            // 
            // printDocument
            // 
            this.printDocument.DocumentName = "Calendar";
            this.printDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument_PrintPage);
            // 
            // printPreviewDialog
            // 
            this.printPreviewDialog.AccessibleDescription = resources.GetString("printPreviewDialog.AccessibleDescription");
            this.printPreviewDialog.AccessibleName = resources.GetString("printPreviewDialog.AccessibleName");
            this.printPreviewDialog.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("printPreviewDialog.Anchor")));
            this.printPreviewDialog.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog.AutoScaleBaseSize")));
            this.printPreviewDialog.AutoScroll = ((bool)(resources.GetObject("printPreviewDialog.AutoScroll")));
            this.printPreviewDialog.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog.AutoScrollMargin")));
            this.printPreviewDialog.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog.AutoScrollMinSize")));
            this.printPreviewDialog.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("printPreviewDialog.BackgroundImage")));
            this.printPreviewDialog.ClientSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog.ClientSize")));
            this.printPreviewDialog.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("printPreviewDialog.Dock")));
            this.printPreviewDialog.Document = this.printDocument;
            this.printPreviewDialog.Enabled = ((bool)(resources.GetObject("printPreviewDialog.Enabled")));
            this.printPreviewDialog.Font = ((System.Drawing.Font)(resources.GetObject("printPreviewDialog.Font")));
            this.printPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
            this.printPreviewDialog.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("printPreviewDialog.ImeMode")));
            this.printPreviewDialog.Location = ((System.Drawing.Point)(resources.GetObject("printPreviewDialog.Location1")));
            this.printPreviewDialog.MaximumSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog.MaximumSize")));
            this.printPreviewDialog.MinimumSize = ((System.Drawing.Size)(resources.GetObject("printPreviewDialog.MinimumSize")));
            this.printPreviewDialog.Name = "printPreviewDialog";
            this.printPreviewDialog.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("printPreviewDialog.RightToLeft")));
            this.printPreviewDialog.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("printPreviewDialog.StartPosition")));
            this.printPreviewDialog.Text = resources.GetString("printPreviewDialog.Text");
            this.printPreviewDialog.TransparencyKey = System.Drawing.Color.Empty;
            this.printPreviewDialog.UseAntiAlias = true;
            this.printPreviewDialog.Visible = ((bool)(resources.GetObject("printPreviewDialog.Visible")));
            // 
            // timerCalendar
            // 
            this.timerCalendar.Interval = 250;
            this.timerCalendar.Tick += new System.EventHandler(this.timerCalendar_Tick);
            // 
            // timerInitColumns
            // 
            this.timerInitColumns.Enabled = true;
            this.timerInitColumns.Tick += new System.EventHandler(this.timerInitColumns_Tick);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 250;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // UserControlMainView
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.comboCalendar);
            this.Controls.Add(this.userControlTreeTable);
            this.Controls.Add(this.userControlTable);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "UserControlMainView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEditSelectDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
