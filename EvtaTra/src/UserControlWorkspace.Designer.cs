namespace EvtaTra
{
	partial class UserControlWorkspace
	{
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlWorkspace));
			ObriRex.NicePanel.ContainerImage containerImage1 = new ObriRex.NicePanel.ContainerImage();
			ObriRex.NicePanel.HeaderImage headerImage1 = new ObriRex.NicePanel.HeaderImage();
			ObriRex.NicePanel.HeaderImage headerImage2 = new ObriRex.NicePanel.HeaderImage();
			ObriRex.NicePanel.PanelStyle panelStyle1 = new ObriRex.NicePanel.PanelStyle();
			ObriRex.NicePanel.ContainerStyle containerStyle1 = new ObriRex.NicePanel.ContainerStyle();
			ObriRex.NicePanel.PanelHeaderStyle panelHeaderStyle1 = new ObriRex.NicePanel.PanelHeaderStyle();
			ObriRex.NicePanel.PanelHeaderStyle panelHeaderStyle2 = new ObriRex.NicePanel.PanelHeaderStyle();
			ObriRex.NicePanel.ContainerImage containerImage2 = new ObriRex.NicePanel.ContainerImage();
			ObriRex.NicePanel.HeaderImage headerImage3 = new ObriRex.NicePanel.HeaderImage();
			ObriRex.NicePanel.HeaderImage headerImage4 = new ObriRex.NicePanel.HeaderImage();
			ObriRex.NicePanel.PanelStyle panelStyle2 = new ObriRex.NicePanel.PanelStyle();
			ObriRex.NicePanel.ContainerStyle containerStyle2 = new ObriRex.NicePanel.ContainerStyle();
			ObriRex.NicePanel.PanelHeaderStyle panelHeaderStyle3 = new ObriRex.NicePanel.PanelHeaderStyle();
			ObriRex.NicePanel.PanelHeaderStyle panelHeaderStyle4 = new ObriRex.NicePanel.PanelHeaderStyle();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.statusBar = new DevExpress.XtraBars.Bar();
			this.barStaticItemStatus = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItemProgress = new DevExpress.XtraBars.BarStaticItem();
			this.barStaticItemImport = new DevExpress.XtraBars.BarStaticItem();
			this.mainMenu = new DevExpress.XtraBars.Bar();
			this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
			this.barSubItemFileNew = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItemNewFolder = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewCompany = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewProject = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewTask = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewDocument = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewNote = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewIssue = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewContact = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNewEvent = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemEdit = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRename = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemAssignTo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemFavorite = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRemoveFavorite = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemAddVersion = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDownload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemImport = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemExport = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRefresh = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItemEdit = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItemUndo = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRemoveLink = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCut = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPasteLink = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItemView = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItemCompanies = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemProjects = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemTasks = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDocuments = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNotes = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemIssues = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemContacts = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCalendar = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemAllItems = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemGrid = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemTree = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCalendaristicView = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemMyItems = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemApplyFilter = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemNotifications = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItemAccount = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItemSubscription = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemSettings = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemUsers = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemMyProfile = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItemOptions = new DevExpress.XtraBars.BarSubItem();
			this.barCheckItemAutomaticLogin = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItemNotificationsAgent = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItemEmailNotifications = new DevExpress.XtraBars.BarCheckItem();
			this.barCheckItemEmailNotificationsFavoritesOnly = new DevExpress.XtraBars.BarCheckItem();
			this.barButtonItemUpdateByEmail = new DevExpress.XtraBars.BarButtonItem();
			this.barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
			this.barButtonItemContents = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemAbout = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.panelSideBar = new System.Windows.Forms.Panel();
			this.panelHierarchy = new System.Windows.Forms.Panel();
			this.roundPanelHierachy = new RoundPanel();
			this.tabControlHierarchy = new DevComponents.DotNetBar.TabControl();
			this.tabControlPanelAllItems = new DevComponents.DotNetBar.TabControlPanel();
			this.userControlTreeAllItems = new UserControlTree();
			this.tabItemAllItems = new DevComponents.DotNetBar.TabItem(this.components);
			this.tabControlPanelFavorites = new DevComponents.DotNetBar.TabControlPanel();
			this.userControlTreeFavorites = new UserControlTree();
			this.tabItemFavorites = new DevComponents.DotNetBar.TabItem(this.components);
			this.panelSearch = new System.Windows.Forms.Panel();
			this.roundPanelSearch = new RoundPanel();
			this.textEditSearch = new DevExpress.XtraEditors.TextEdit();
			this.splitterSideBar = new System.Windows.Forms.Splitter();
			this.panelMain = new System.Windows.Forms.Panel();
			this.userControlMainView = new UserControlMainView();
			this.timerStatusReady = new System.Windows.Forms.Timer(this.components);
			this.timerSearch = new System.Windows.Forms.Timer(this.components);
			this.timerShowAll = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.panelSideBar.SuspendLayout();
			this.panelHierarchy.SuspendLayout();
			this.roundPanelHierachy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabControlHierarchy)).BeginInit();
			this.tabControlHierarchy.SuspendLayout();
			this.tabControlPanelAllItems.SuspendLayout();
			this.tabControlPanelFavorites.SuspendLayout();
			this.panelSearch.SuspendLayout();
			this.roundPanelSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).BeginInit();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar,
            this.mainMenu});
			this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories1"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories2"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories3"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories4"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories5"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories6"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories7"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories8"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories9")))});
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barStaticItemStatus,
            this.barStaticItemProgress,
            this.barSubItemFile,
            this.barSubItemEdit,
            this.barSubItemView,
            this.barSubItemAccount,
            this.barSubItemHelp,
            this.barSubItemFileNew,
            this.barButtonItemEdit,
            this.barButtonItemClose,
            this.barButtonItemNewCompany,
            this.barButtonItemNewProject,
            this.barButtonItemNewTask,
            this.barButtonItemNewDocument,
            this.barButtonItemNewNote,
            this.barButtonItemNewIssue,
            this.barButtonItemNewContact,
            this.barButtonItemNewEvent,
            this.barButtonItemNewFolder,
            this.barButtonItemUndo,
            this.barButtonItemDelete,
            this.barButtonItemRemoveLink,
            this.barButtonItemCut,
            this.barButtonItemCopy,
            this.barButtonItemPaste,
            this.barButtonItemPasteLink,
            this.barButtonItemCompanies,
            this.barButtonItemProjects,
            this.barButtonItemTasks,
            this.barButtonItemAllItems,
            this.barButtonItemDocuments,
            this.barButtonItemNotes,
            this.barButtonItemIssues,
            this.barButtonItemCalendar,
            this.barButtonItemContacts,
            this.barButtonItemMyItems,
            this.barButtonItemApplyFilter,
            this.barButtonItemSettings,
            this.barButtonItemUsers,
            this.barButtonItemContents,
            this.barSubItemOptions,
            this.barCheckItemAutomaticLogin,
            this.barButtonItemAbout,
            this.barButtonItemDownload,
            this.barButtonItemAddVersion,
            this.barButtonItemNotifications,
            this.barButtonItemRename,
            this.barCheckItemNotificationsAgent,
            this.barButtonItemPrint,
            this.barButtonItemExport,
            this.barButtonItemGrid,
            this.barButtonItemTree,
            this.barButtonItemCalendaristicView,
            this.barButtonItemUpdateByEmail,
            this.barCheckItemEmailNotifications,
            this.barCheckItemEmailNotificationsFavoritesOnly,
            this.barButtonItemImport,
            this.barButtonItemMyProfile,
            this.barButtonItemFavorite,
            this.barButtonItemRemoveFavorite,
            this.barButtonItemAssignTo,
            this.barStaticItemImport,
            this.barButtonItemSubscription,
            this.barButtonItemRefresh});
			this.barManager.MainMenu = this.mainMenu;
			this.barManager.MaxItemId = 84;
			this.barManager.RegistryPath = "HKEY_CURRENT_USER\\Software\\onProject\\oneStep\\Workspace";
			this.barManager.StatusBar = this.statusBar;
			// 
			// statusBar
			// 
			this.statusBar.BarName = "Status Bar";
			this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.statusBar.DockCol = 0;
			this.statusBar.DockRow = 0;
			this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemStatus),
				new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemProgress),
				new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemImport)});
			this.statusBar.OptionsBar.AllowQuickCustomization = false;
			this.statusBar.OptionsBar.DrawDragBorder = false;
			this.statusBar.OptionsBar.UseWholeRow = true;
			this.statusBar.Text = resources.GetString("statusBar.Text");
			// 
			// barStaticItemStatus
			// 
			this.barStaticItemStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
			this.barStaticItemStatus.Caption = resources.GetString("barStaticItemStatus.Caption");
			this.barStaticItemStatus.CategoryGuid = new System.Guid("8a318f5a-1dd3-44a3-99ed-344524e05358");
			this.barStaticItemStatus.Description = resources.GetString("barStaticItemStatus.Description");
			this.barStaticItemStatus.Hint = resources.GetString("barStaticItemStatus.Hint");
			this.barStaticItemStatus.Id = 1;
			this.barStaticItemStatus.Name = "barStaticItemStatus";
			this.barStaticItemStatus.TextAlignment = System.Drawing.StringAlignment.Near;
			this.barStaticItemStatus.Width = 32;
			// 
			// barStaticItemProgress
			// 
			this.barStaticItemProgress.Caption = resources.GetString("barStaticItemProgress.Caption");
			this.barStaticItemProgress.CategoryGuid = new System.Guid("8a318f5a-1dd3-44a3-99ed-344524e05358");
			this.barStaticItemProgress.Description = resources.GetString("barStaticItemProgress.Description");
			this.barStaticItemProgress.Hint = resources.GetString("barStaticItemProgress.Hint");
			this.barStaticItemProgress.Id = 3;
			this.barStaticItemProgress.Name = "barStaticItemProgress";
			this.barStaticItemProgress.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// barStaticItemImport
			// 
			this.barStaticItemImport.Caption = resources.GetString("barStaticItemImport.Caption");
			this.barStaticItemImport.Description = resources.GetString("barStaticItemImport.Description");
			this.barStaticItemImport.Hint = resources.GetString("barStaticItemImport.Hint");
			this.barStaticItemImport.Id = 81;
			this.barStaticItemImport.Name = "barStaticItemImport";
			this.barStaticItemImport.TextAlignment = System.Drawing.StringAlignment.Near;
			// 
			// mainMenu
			// 
			this.mainMenu.BarName = "Main Menu";
			this.mainMenu.DockCol = 0;
			this.mainMenu.DockRow = 0;
			this.mainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.mainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFile, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemEdit),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemView),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemAccount),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemOptions),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemHelp)});
			this.mainMenu.OptionsBar.MultiLine = true;
			this.mainMenu.OptionsBar.UseWholeRow = true;
			this.mainMenu.Text = resources.GetString("mainMenu.Text");
			// 
			// barSubItemFile
			// 
			this.barSubItemFile.Caption = resources.GetString("barSubItemFile.Caption");
			this.barSubItemFile.CategoryGuid = new System.Guid("b434e4ba-e80f-41c8-be08-ae9f0ce7fc2d");
			this.barSubItemFile.Description = resources.GetString("barSubItemFile.Description");
			this.barSubItemFile.Hint = resources.GetString("barSubItemFile.Hint");
			this.barSubItemFile.Id = 5;
			this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemFileNew, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEdit),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRename),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAssignTo, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFavorite, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRemoveFavorite),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAddVersion, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDownload),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemImport, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemExport),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRefresh, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose, true)});
			this.barSubItemFile.Name = "barSubItemFile";
			this.barSubItemFile.Popup += new System.EventHandler(this.barSubItemFile_Popup);
			// 
			// barSubItemFileNew
			// 
			this.barSubItemFileNew.Caption = resources.GetString("barSubItemFileNew.Caption");
			this.barSubItemFileNew.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barSubItemFileNew.Description = resources.GetString("barSubItemFileNew.Description");
			this.barSubItemFileNew.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItemFileNew.Glyph")));
			this.barSubItemFileNew.Hint = resources.GetString("barSubItemFileNew.Hint");
			this.barSubItemFileNew.Id = 12;
			this.barSubItemFileNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewFolder),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewCompany, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewProject),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewTask),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewDocument, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewNote),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewIssue),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewContact),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewEvent)});
			this.barSubItemFileNew.Name = "barSubItemFileNew";
			// 
			// barButtonItemNewFolder
			// 
			this.barButtonItemNewFolder.Caption = resources.GetString("barButtonItemNewFolder.Caption");
			this.barButtonItemNewFolder.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewFolder.Description = resources.GetString("barButtonItemNewFolder.Description");
			this.barButtonItemNewFolder.Enabled = false;
			this.barButtonItemNewFolder.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewFolder.Glyph")));
			this.barButtonItemNewFolder.Hint = resources.GetString("barButtonItemNewFolder.Hint");
			this.barButtonItemNewFolder.Id = 24;
			this.barButtonItemNewFolder.Name = "barButtonItemNewFolder";
			this.barButtonItemNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewFolder_ItemClick);
			// 
			// barButtonItemNewCompany
			// 
			this.barButtonItemNewCompany.Caption = resources.GetString("barButtonItemNewCompany.Caption");
			this.barButtonItemNewCompany.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewCompany.Description = resources.GetString("barButtonItemNewCompany.Description");
			this.barButtonItemNewCompany.Enabled = false;
			this.barButtonItemNewCompany.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewCompany.Glyph")));
			this.barButtonItemNewCompany.Hint = resources.GetString("barButtonItemNewCompany.Hint");
			this.barButtonItemNewCompany.Id = 16;
			this.barButtonItemNewCompany.Name = "barButtonItemNewCompany";
			this.barButtonItemNewCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewCompany_ItemClick);
			// 
			// barButtonItemNewProject
			// 
			this.barButtonItemNewProject.Caption = resources.GetString("barButtonItemNewProject.Caption");
			this.barButtonItemNewProject.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewProject.Description = resources.GetString("barButtonItemNewProject.Description");
			this.barButtonItemNewProject.Enabled = false;
			this.barButtonItemNewProject.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewProject.Glyph")));
			this.barButtonItemNewProject.Hint = resources.GetString("barButtonItemNewProject.Hint");
			this.barButtonItemNewProject.Id = 17;
			this.barButtonItemNewProject.Name = "barButtonItemNewProject";
			this.barButtonItemNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewProject_ItemClick);
			// 
			// barButtonItemNewTask
			// 
			this.barButtonItemNewTask.Caption = resources.GetString("barButtonItemNewTask.Caption");
			this.barButtonItemNewTask.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewTask.Description = resources.GetString("barButtonItemNewTask.Description");
			this.barButtonItemNewTask.Enabled = false;
			this.barButtonItemNewTask.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewTask.Glyph")));
			this.barButtonItemNewTask.Hint = resources.GetString("barButtonItemNewTask.Hint");
			this.barButtonItemNewTask.Id = 18;
			this.barButtonItemNewTask.Name = "barButtonItemNewTask";
			this.barButtonItemNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewTask_ItemClick);
			// 
			// barButtonItemNewDocument
			// 
			this.barButtonItemNewDocument.Caption = resources.GetString("barButtonItemNewDocument.Caption");
			this.barButtonItemNewDocument.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewDocument.Description = resources.GetString("barButtonItemNewDocument.Description");
			this.barButtonItemNewDocument.Enabled = false;
			this.barButtonItemNewDocument.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewDocument.Glyph")));
			this.barButtonItemNewDocument.Hint = resources.GetString("barButtonItemNewDocument.Hint");
			this.barButtonItemNewDocument.Id = 19;
			this.barButtonItemNewDocument.Name = "barButtonItemNewDocument";
			this.barButtonItemNewDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewDocument_ItemClick);
			// 
			// barButtonItemNewNote
			// 
			this.barButtonItemNewNote.Caption = resources.GetString("barButtonItemNewNote.Caption");
			this.barButtonItemNewNote.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewNote.Description = resources.GetString("barButtonItemNewNote.Description");
			this.barButtonItemNewNote.Enabled = false;
			this.barButtonItemNewNote.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewNote.Glyph")));
			this.barButtonItemNewNote.Hint = resources.GetString("barButtonItemNewNote.Hint");
			this.barButtonItemNewNote.Id = 20;
			this.barButtonItemNewNote.Name = "barButtonItemNewNote";
			this.barButtonItemNewNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewNote_ItemClick);
			// 
			// barButtonItemNewIssue
			// 
			this.barButtonItemNewIssue.Caption = resources.GetString("barButtonItemNewIssue.Caption");
			this.barButtonItemNewIssue.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewIssue.Description = resources.GetString("barButtonItemNewIssue.Description");
			this.barButtonItemNewIssue.Enabled = false;
			this.barButtonItemNewIssue.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewIssue.Glyph")));
			this.barButtonItemNewIssue.Hint = resources.GetString("barButtonItemNewIssue.Hint");
			this.barButtonItemNewIssue.Id = 21;
			this.barButtonItemNewIssue.Name = "barButtonItemNewIssue";
			this.barButtonItemNewIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewIssue_ItemClick);
			// 
			// barButtonItemNewContact
			// 
			this.barButtonItemNewContact.Caption = resources.GetString("barButtonItemNewContact.Caption");
			this.barButtonItemNewContact.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewContact.Description = resources.GetString("barButtonItemNewContact.Description");
			this.barButtonItemNewContact.Enabled = false;
			this.barButtonItemNewContact.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewContact.Glyph")));
			this.barButtonItemNewContact.Hint = resources.GetString("barButtonItemNewContact.Hint");
			this.barButtonItemNewContact.Id = 22;
			this.barButtonItemNewContact.Name = "barButtonItemNewContact";
			this.barButtonItemNewContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewContact_ItemClick);
			// 
			// barButtonItemNewEvent
			// 
			this.barButtonItemNewEvent.Caption = resources.GetString("barButtonItemNewEvent.Caption");
			this.barButtonItemNewEvent.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemNewEvent.Description = resources.GetString("barButtonItemNewEvent.Description");
			this.barButtonItemNewEvent.Enabled = false;
			this.barButtonItemNewEvent.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewEvent.Glyph")));
			this.barButtonItemNewEvent.Hint = resources.GetString("barButtonItemNewEvent.Hint");
			this.barButtonItemNewEvent.Id = 23;
			this.barButtonItemNewEvent.Name = "barButtonItemNewEvent";
			this.barButtonItemNewEvent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewEvent_ItemClick);
			// 
			// barButtonItemEdit
			// 
			this.barButtonItemEdit.Caption = resources.GetString("barButtonItemEdit.Caption");
			this.barButtonItemEdit.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemEdit.Description = resources.GetString("barButtonItemEdit.Description");
			this.barButtonItemEdit.Enabled = false;
			this.barButtonItemEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEdit.Glyph")));
			this.barButtonItemEdit.Hint = resources.GetString("barButtonItemEdit.Hint");
			this.barButtonItemEdit.Id = 13;
			this.barButtonItemEdit.Name = "barButtonItemEdit";
			this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEdit_ItemClick);
			// 
			// barButtonItemRename
			// 
			this.barButtonItemRename.Caption = resources.GetString("barButtonItemRename.Caption");
			this.barButtonItemRename.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemRename.Description = resources.GetString("barButtonItemRename.Description");
			this.barButtonItemRename.Enabled = false;
			this.barButtonItemRename.Hint = resources.GetString("barButtonItemRename.Hint");
			this.barButtonItemRename.Id = 53;
			this.barButtonItemRename.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F2));
			this.barButtonItemRename.Name = "barButtonItemRename";
			this.barButtonItemRename.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRename_ItemClick);
			// 
			// barButtonItemAssignTo
			// 
			this.barButtonItemAssignTo.Caption = resources.GetString("barButtonItemAssignTo.Caption");
			this.barButtonItemAssignTo.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemAssignTo.Description = resources.GetString("barButtonItemAssignTo.Description");
			this.barButtonItemAssignTo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAssignTo.Glyph")));
			this.barButtonItemAssignTo.Hint = resources.GetString("barButtonItemAssignTo.Hint");
			this.barButtonItemAssignTo.Id = 80;
			this.barButtonItemAssignTo.Name = "barButtonItemAssignTo";
			this.barButtonItemAssignTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAssignTo_ItemClick);
			// 
			// barButtonItemFavorite
			// 
			this.barButtonItemFavorite.Caption = resources.GetString("barButtonItemFavorite.Caption");
			this.barButtonItemFavorite.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemFavorite.Description = resources.GetString("barButtonItemFavorite.Description");
			this.barButtonItemFavorite.Enabled = false;
			this.barButtonItemFavorite.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFavorite.Glyph")));
			this.barButtonItemFavorite.Hint = resources.GetString("barButtonItemFavorite.Hint");
			this.barButtonItemFavorite.Id = 77;
			this.barButtonItemFavorite.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F));
			this.barButtonItemFavorite.Name = "barButtonItemFavorite";
			this.barButtonItemFavorite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFavorite_ItemClick);
			// 
			// barButtonItemRemoveFavorite
			// 
			this.barButtonItemRemoveFavorite.Caption = resources.GetString("barButtonItemRemoveFavorite.Caption");
			this.barButtonItemRemoveFavorite.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemRemoveFavorite.Description = resources.GetString("barButtonItemRemoveFavorite.Description");
			this.barButtonItemRemoveFavorite.Enabled = false;
			this.barButtonItemRemoveFavorite.Hint = resources.GetString("barButtonItemRemoveFavorite.Hint");
			this.barButtonItemRemoveFavorite.Id = 78;
			this.barButtonItemRemoveFavorite.Name = "barButtonItemRemoveFavorite";
			this.barButtonItemRemoveFavorite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveFavorite_ItemClick);
			// 
			// barButtonItemAddVersion
			// 
			this.barButtonItemAddVersion.Caption = resources.GetString("barButtonItemAddVersion.Caption");
			this.barButtonItemAddVersion.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemAddVersion.Description = resources.GetString("barButtonItemAddVersion.Description");
			this.barButtonItemAddVersion.Enabled = false;
			this.barButtonItemAddVersion.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAddVersion.Glyph")));
			this.barButtonItemAddVersion.Hint = resources.GetString("barButtonItemAddVersion.Hint");
			this.barButtonItemAddVersion.Id = 51;
			this.barButtonItemAddVersion.Name = "barButtonItemAddVersion";
			this.barButtonItemAddVersion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAddVersion_ItemClick);
			// 
			// barButtonItemDownload
			// 
			this.barButtonItemDownload.Caption = resources.GetString("barButtonItemDownload.Caption");
			this.barButtonItemDownload.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemDownload.Description = resources.GetString("barButtonItemDownload.Description");
			this.barButtonItemDownload.Enabled = false;
			this.barButtonItemDownload.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDownload.Glyph")));
			this.barButtonItemDownload.Hint = resources.GetString("barButtonItemDownload.Hint");
			this.barButtonItemDownload.Id = 50;
			this.barButtonItemDownload.Name = "barButtonItemDownload";
			this.barButtonItemDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDownload_ItemClick);
			// 
			// barButtonItemPrint
			// 
			this.barButtonItemPrint.Caption = resources.GetString("barButtonItemPrint.Caption");
			this.barButtonItemPrint.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemPrint.Description = resources.GetString("barButtonItemPrint.Description");
			this.barButtonItemPrint.Enabled = false;
			this.barButtonItemPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrint.Glyph")));
			this.barButtonItemPrint.Hint = resources.GetString("barButtonItemPrint.Hint");
			this.barButtonItemPrint.Id = 56;
			this.barButtonItemPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
			this.barButtonItemPrint.Name = "barButtonItemPrint";
			this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
			// 
			// barButtonItemImport
			// 
			this.barButtonItemImport.Caption = resources.GetString("barButtonItemImport.Caption");
			this.barButtonItemImport.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemImport.Description = resources.GetString("barButtonItemImport.Description");
			this.barButtonItemImport.Enabled = false;
			this.barButtonItemImport.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemImport.Glyph")));
			this.barButtonItemImport.Hint = resources.GetString("barButtonItemImport.Hint");
			this.barButtonItemImport.Id = 75;
			this.barButtonItemImport.Name = "barButtonItemImport";
			this.barButtonItemImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImport_ItemClick);
			// 
			// barButtonItemExport
			// 
			this.barButtonItemExport.Caption = resources.GetString("barButtonItemExport.Caption");
			this.barButtonItemExport.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemExport.Description = resources.GetString("barButtonItemExport.Description");
			this.barButtonItemExport.Enabled = false;
			this.barButtonItemExport.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemExport.Glyph")));
			this.barButtonItemExport.Hint = resources.GetString("barButtonItemExport.Hint");
			this.barButtonItemExport.Id = 62;
			this.barButtonItemExport.Name = "barButtonItemExport";
			this.barButtonItemExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemExport_ItemClick);
			// 
			// barButtonItemRefresh
			// 
			this.barButtonItemRefresh.Caption = resources.GetString("barButtonItemRefresh.Caption");
			this.barButtonItemRefresh.Description = resources.GetString("barButtonItemRefresh.Description");
			this.barButtonItemRefresh.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemRefresh.Glyph")));
			this.barButtonItemRefresh.Hint = resources.GetString("barButtonItemRefresh.Hint");
			this.barButtonItemRefresh.Id = 83;
			this.barButtonItemRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
			this.barButtonItemRefresh.Name = "barButtonItemRefresh";
			this.barButtonItemRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRefresh_ItemClick);
			// 
			// barButtonItemClose
			// 
			this.barButtonItemClose.Caption = resources.GetString("barButtonItemClose.Caption");
			this.barButtonItemClose.CategoryGuid = new System.Guid("9501be84-7387-4221-b9ef-0a51de57cb5d");
			this.barButtonItemClose.Description = resources.GetString("barButtonItemClose.Description");
			this.barButtonItemClose.Hint = resources.GetString("barButtonItemClose.Hint");
			this.barButtonItemClose.Id = 15;
			this.barButtonItemClose.Name = "barButtonItemClose";
			this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
			// 
			// barSubItemEdit
			// 
			this.barSubItemEdit.Caption = resources.GetString("barSubItemEdit.Caption");
			this.barSubItemEdit.CategoryGuid = new System.Guid("b434e4ba-e80f-41c8-be08-ae9f0ce7fc2d");
			this.barSubItemEdit.Description = resources.GetString("barSubItemEdit.Description");
			this.barSubItemEdit.Hint = resources.GetString("barSubItemEdit.Hint");
			this.barSubItemEdit.Id = 6;
			this.barSubItemEdit.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUndo, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRemoveLink),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCut, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPaste, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPasteLink)});
			this.barSubItemEdit.Name = "barSubItemEdit";
			this.barSubItemEdit.Popup += new System.EventHandler(this.barSubItemEdit_Popup);
			// 
			// barButtonItemUndo
			// 
			this.barButtonItemUndo.Caption = resources.GetString("barButtonItemUndo.Caption");
			this.barButtonItemUndo.CategoryGuid = new System.Guid("2226a088-4530-44bf-bd1b-e30c119beffd");
			this.barButtonItemUndo.Description = resources.GetString("barButtonItemUndo.Description");
			this.barButtonItemUndo.Enabled = false;
			this.barButtonItemUndo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemUndo.Glyph")));
			this.barButtonItemUndo.Hint = resources.GetString("barButtonItemUndo.Hint");
			this.barButtonItemUndo.Id = 25;
			this.barButtonItemUndo.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z));
			this.barButtonItemUndo.Name = "barButtonItemUndo";
			this.barButtonItemUndo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUndo_ItemClick);
			// 
			// barButtonItemDelete
			// 
			this.barButtonItemDelete.Caption = resources.GetString("barButtonItemDelete.Caption");
			this.barButtonItemDelete.CategoryGuid = new System.Guid("2226a088-4530-44bf-bd1b-e30c119beffd");
			this.barButtonItemDelete.Description = resources.GetString("barButtonItemDelete.Description");
			this.barButtonItemDelete.Enabled = false;
			this.barButtonItemDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.Glyph")));
			this.barButtonItemDelete.Hint = resources.GetString("barButtonItemDelete.Hint");
			this.barButtonItemDelete.Id = 26;
			this.barButtonItemDelete.Name = "barButtonItemDelete";
			this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
			// 
			// barButtonItemRemoveLink
			// 
			this.barButtonItemRemoveLink.Caption = resources.GetString("barButtonItemRemoveLink.Caption");
			this.barButtonItemRemoveLink.CategoryGuid = new System.Guid("2226a088-4530-44bf-bd1b-e30c119beffd");
			this.barButtonItemRemoveLink.Description = resources.GetString("barButtonItemRemoveLink.Description");
			this.barButtonItemRemoveLink.Enabled = false;
			this.barButtonItemRemoveLink.Hint = resources.GetString("barButtonItemRemoveLink.Hint");
			this.barButtonItemRemoveLink.Id = 27;
			this.barButtonItemRemoveLink.Name = "barButtonItemRemoveLink";
			this.barButtonItemRemoveLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveLink_ItemClick);
			// 
			// barButtonItemCut
			// 
			this.barButtonItemCut.Caption = resources.GetString("barButtonItemCut.Caption");
			this.barButtonItemCut.CategoryGuid = new System.Guid("2226a088-4530-44bf-bd1b-e30c119beffd");
			this.barButtonItemCut.Description = resources.GetString("barButtonItemCut.Description");
			this.barButtonItemCut.Enabled = false;
			this.barButtonItemCut.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCut.Glyph")));
			this.barButtonItemCut.Hint = resources.GetString("barButtonItemCut.Hint");
			this.barButtonItemCut.Id = 28;
			this.barButtonItemCut.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X));
			this.barButtonItemCut.Name = "barButtonItemCut";
			this.barButtonItemCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCut_ItemClick);
			// 
			// barButtonItemCopy
			// 
			this.barButtonItemCopy.Caption = resources.GetString("barButtonItemCopy.Caption");
			this.barButtonItemCopy.CategoryGuid = new System.Guid("2226a088-4530-44bf-bd1b-e30c119beffd");
			this.barButtonItemCopy.Description = resources.GetString("barButtonItemCopy.Description");
			this.barButtonItemCopy.Enabled = false;
			this.barButtonItemCopy.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCopy.Glyph")));
			this.barButtonItemCopy.Hint = resources.GetString("barButtonItemCopy.Hint");
			this.barButtonItemCopy.Id = 29;
			this.barButtonItemCopy.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
			this.barButtonItemCopy.Name = "barButtonItemCopy";
			this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
			// 
			// barButtonItemPaste
			// 
			this.barButtonItemPaste.Caption = resources.GetString("barButtonItemPaste.Caption");
			this.barButtonItemPaste.CategoryGuid = new System.Guid("2226a088-4530-44bf-bd1b-e30c119beffd");
			this.barButtonItemPaste.Description = resources.GetString("barButtonItemPaste.Description");
			this.barButtonItemPaste.Enabled = false;
			this.barButtonItemPaste.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPaste.Glyph")));
			this.barButtonItemPaste.Hint = resources.GetString("barButtonItemPaste.Hint");
			this.barButtonItemPaste.Id = 30;
			this.barButtonItemPaste.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
			this.barButtonItemPaste.Name = "barButtonItemPaste";
			this.barButtonItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPaste_ItemClick);
			// 
			// barButtonItemPasteLink
			// 
			this.barButtonItemPasteLink.Caption = resources.GetString("barButtonItemPasteLink.Caption");
			this.barButtonItemPasteLink.CategoryGuid = new System.Guid("2226a088-4530-44bf-bd1b-e30c119beffd");
			this.barButtonItemPasteLink.Description = resources.GetString("barButtonItemPasteLink.Description");
			this.barButtonItemPasteLink.Enabled = false;
			this.barButtonItemPasteLink.Hint = resources.GetString("barButtonItemPasteLink.Hint");
			this.barButtonItemPasteLink.Id = 31;
			this.barButtonItemPasteLink.Name = "barButtonItemPasteLink";
			this.barButtonItemPasteLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPasteLink_ItemClick);
			// 
			// barSubItemView
			// 
			this.barSubItemView.Caption = resources.GetString("barSubItemView.Caption");
			this.barSubItemView.CategoryGuid = new System.Guid("b434e4ba-e80f-41c8-be08-ae9f0ce7fc2d");
			this.barSubItemView.Description = resources.GetString("barSubItemView.Description");
			this.barSubItemView.Hint = resources.GetString("barSubItemView.Hint");
			this.barSubItemView.Id = 7;
			this.barSubItemView.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCompanies, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemProjects),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTasks),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDocuments, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNotes),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemIssues),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemContacts),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCalendar),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAllItems, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemGrid, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemTree),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCalendaristicView),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMyItems, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemApplyFilter),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNotifications, true)});
			this.barSubItemView.Name = "barSubItemView";
			this.barSubItemView.Popup += new System.EventHandler(this.barSubItemView_Popup);
			// 
			// barButtonItemCompanies
			// 
			this.barButtonItemCompanies.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemCompanies.Caption = resources.GetString("barButtonItemCompanies.Caption");
			this.barButtonItemCompanies.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemCompanies.Description = resources.GetString("barButtonItemCompanies.Description");
			this.barButtonItemCompanies.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCompanies.Glyph")));
			this.barButtonItemCompanies.GroupIndex = 1;
			this.barButtonItemCompanies.Hint = resources.GetString("barButtonItemCompanies.Hint");
			this.barButtonItemCompanies.Id = 32;
			this.barButtonItemCompanies.Name = "barButtonItemCompanies";
			this.barButtonItemCompanies.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCompanies_ItemClick);
			// 
			// barButtonItemProjects
			// 
			this.barButtonItemProjects.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemProjects.Caption = resources.GetString("barButtonItemProjects.Caption");
			this.barButtonItemProjects.CategoryGuid = new System.Guid("54ee8762-231a-4a65-ba32-8c93f8864b02");
			this.barButtonItemProjects.Description = resources.GetString("barButtonItemProjects.Description");
			this.barButtonItemProjects.Down = true;
			this.barButtonItemProjects.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemProjects.Glyph")));
			this.barButtonItemProjects.GroupIndex = 1;
			this.barButtonItemProjects.Hint = resources.GetString("barButtonItemProjects.Hint");
			this.barButtonItemProjects.Id = 33;
			this.barButtonItemProjects.Name = "barButtonItemProjects";
			this.barButtonItemProjects.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemProjects_ItemClick);
			// 
			// barButtonItemTasks
			// 
			this.barButtonItemTasks.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemTasks.Caption = resources.GetString("barButtonItemTasks.Caption");
			this.barButtonItemTasks.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemTasks.Description = resources.GetString("barButtonItemTasks.Description");
			this.barButtonItemTasks.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTasks.Glyph")));
			this.barButtonItemTasks.GroupIndex = 1;
			this.barButtonItemTasks.Hint = resources.GetString("barButtonItemTasks.Hint");
			this.barButtonItemTasks.Id = 34;
			this.barButtonItemTasks.Name = "barButtonItemTasks";
			this.barButtonItemTasks.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTasks_ItemClick);
			// 
			// barButtonItemDocuments
			// 
			this.barButtonItemDocuments.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemDocuments.Caption = resources.GetString("barButtonItemDocuments.Caption");
			this.barButtonItemDocuments.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemDocuments.Description = resources.GetString("barButtonItemDocuments.Description");
			this.barButtonItemDocuments.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDocuments.Glyph")));
			this.barButtonItemDocuments.GroupIndex = 1;
			this.barButtonItemDocuments.Hint = resources.GetString("barButtonItemDocuments.Hint");
			this.barButtonItemDocuments.Id = 36;
			this.barButtonItemDocuments.Name = "barButtonItemDocuments";
			this.barButtonItemDocuments.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDocuments_ItemClick);
			// 
			// barButtonItemNotes
			// 
			this.barButtonItemNotes.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemNotes.Caption = resources.GetString("barButtonItemNotes.Caption");
			this.barButtonItemNotes.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemNotes.Description = resources.GetString("barButtonItemNotes.Description");
			this.barButtonItemNotes.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNotes.Glyph")));
			this.barButtonItemNotes.GroupIndex = 1;
			this.barButtonItemNotes.Hint = resources.GetString("barButtonItemNotes.Hint");
			this.barButtonItemNotes.Id = 37;
			this.barButtonItemNotes.Name = "barButtonItemNotes";
			this.barButtonItemNotes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNotes_ItemClick);
			// 
			// barButtonItemIssues
			// 
			this.barButtonItemIssues.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemIssues.Caption = resources.GetString("barButtonItemIssues.Caption");
			this.barButtonItemIssues.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemIssues.Description = resources.GetString("barButtonItemIssues.Description");
			this.barButtonItemIssues.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemIssues.Glyph")));
			this.barButtonItemIssues.GroupIndex = 1;
			this.barButtonItemIssues.Hint = resources.GetString("barButtonItemIssues.Hint");
			this.barButtonItemIssues.Id = 38;
			this.barButtonItemIssues.Name = "barButtonItemIssues";
			this.barButtonItemIssues.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemIssues_ItemClick);
			// 
			// barButtonItemContacts
			// 
			this.barButtonItemContacts.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemContacts.Caption = resources.GetString("barButtonItemContacts.Caption");
			this.barButtonItemContacts.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemContacts.Description = resources.GetString("barButtonItemContacts.Description");
			this.barButtonItemContacts.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemContacts.Glyph")));
			this.barButtonItemContacts.GroupIndex = 1;
			this.barButtonItemContacts.Hint = resources.GetString("barButtonItemContacts.Hint");
			this.barButtonItemContacts.Id = 40;
			this.barButtonItemContacts.Name = "barButtonItemContacts";
			this.barButtonItemContacts.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemContacts_ItemClick);
			// 
			// barButtonItemCalendar
			// 
			this.barButtonItemCalendar.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemCalendar.Caption = resources.GetString("barButtonItemCalendar.Caption");
			this.barButtonItemCalendar.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemCalendar.Description = resources.GetString("barButtonItemCalendar.Description");
			this.barButtonItemCalendar.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCalendar.Glyph")));
			this.barButtonItemCalendar.GroupIndex = 1;
			this.barButtonItemCalendar.Hint = resources.GetString("barButtonItemCalendar.Hint");
			this.barButtonItemCalendar.Id = 39;
			this.barButtonItemCalendar.Name = "barButtonItemCalendar";
			this.barButtonItemCalendar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCalendar_ItemClick);
			// 
			// barButtonItemAllItems
			// 
			this.barButtonItemAllItems.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemAllItems.Caption = resources.GetString("barButtonItemAllItems.Caption");
			this.barButtonItemAllItems.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemAllItems.Description = resources.GetString("barButtonItemAllItems.Description");
			this.barButtonItemAllItems.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAllItems.Glyph")));
			this.barButtonItemAllItems.GroupIndex = 1;
			this.barButtonItemAllItems.Hint = resources.GetString("barButtonItemAllItems.Hint");
			this.barButtonItemAllItems.Id = 35;
			this.barButtonItemAllItems.Name = "barButtonItemAllItems";
			this.barButtonItemAllItems.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAllItems_ItemClick);
			// 
			// barButtonItemGrid
			// 
			this.barButtonItemGrid.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemGrid.Caption = resources.GetString("barButtonItemGrid.Caption");
			this.barButtonItemGrid.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemGrid.Description = resources.GetString("barButtonItemGrid.Description");
			this.barButtonItemGrid.Down = true;
			this.barButtonItemGrid.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemGrid.Glyph")));
			this.barButtonItemGrid.GroupIndex = 2;
			this.barButtonItemGrid.Hint = resources.GetString("barButtonItemGrid.Hint");
			this.barButtonItemGrid.Id = 64;
			this.barButtonItemGrid.Name = "barButtonItemGrid";
			this.barButtonItemGrid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemGrid_ItemClick);
			// 
			// barButtonItemTree
			// 
			this.barButtonItemTree.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemTree.Caption = resources.GetString("barButtonItemTree.Caption");
			this.barButtonItemTree.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemTree.Description = resources.GetString("barButtonItemTree.Description");
			this.barButtonItemTree.Enabled = false;
			this.barButtonItemTree.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemTree.Glyph")));
			this.barButtonItemTree.GroupIndex = 2;
			this.barButtonItemTree.Hint = resources.GetString("barButtonItemTree.Hint");
			this.barButtonItemTree.Id = 65;
			this.barButtonItemTree.Name = "barButtonItemTree";
			this.barButtonItemTree.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemTree_ItemClick);
			// 
			// barButtonItemCalendaristicView
			// 
			this.barButtonItemCalendaristicView.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemCalendaristicView.Caption = resources.GetString("barButtonItemCalendaristicView.Caption");
			this.barButtonItemCalendaristicView.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemCalendaristicView.Description = resources.GetString("barButtonItemCalendaristicView.Description");
			this.barButtonItemCalendaristicView.Enabled = false;
			this.barButtonItemCalendaristicView.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCalendaristicView.Glyph")));
			this.barButtonItemCalendaristicView.GroupIndex = 2;
			this.barButtonItemCalendaristicView.Hint = resources.GetString("barButtonItemCalendaristicView.Hint");
			this.barButtonItemCalendaristicView.Id = 66;
			this.barButtonItemCalendaristicView.Name = "barButtonItemCalendaristicView";
			this.barButtonItemCalendaristicView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCalendarView_DownChanged);
			// 
			// barButtonItemMyItems
			// 
			this.barButtonItemMyItems.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemMyItems.Caption = resources.GetString("barButtonItemMyItems.Caption");
			this.barButtonItemMyItems.CategoryGuid = new System.Guid("7f213b8d-8738-49c3-b201-38c4fef021a4");
			this.barButtonItemMyItems.Description = resources.GetString("barButtonItemMyItems.Description");
			this.barButtonItemMyItems.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMyItems.Glyph")));
			this.barButtonItemMyItems.Hint = resources.GetString("barButtonItemMyItems.Hint");
			this.barButtonItemMyItems.Id = 41;
			this.barButtonItemMyItems.Name = "barButtonItemMyItems";
			this.barButtonItemMyItems.DownChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMyItems_ItemClick);
			// 
			// barButtonItemApplyFilter
			// 
			this.barButtonItemApplyFilter.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			this.barButtonItemApplyFilter.Caption = resources.GetString("barButtonItemApplyFilter.Caption");
			this.barButtonItemApplyFilter.CategoryGuid = new System.Guid("7f213b8d-8738-49c3-b201-38c4fef021a4");
			this.barButtonItemApplyFilter.Description = resources.GetString("barButtonItemApplyFilter.Description");
			this.barButtonItemApplyFilter.Hint = resources.GetString("barButtonItemApplyFilter.Hint");
			this.barButtonItemApplyFilter.Id = 42;
			this.barButtonItemApplyFilter.Name = "barButtonItemApplyFilter";
			this.barButtonItemApplyFilter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemApplyFilter_ItemClick);
			// 
			// barButtonItemNotifications
			// 
			this.barButtonItemNotifications.Caption = resources.GetString("barButtonItemNotifications.Caption");
			this.barButtonItemNotifications.CategoryGuid = new System.Guid("16b4cefa-c5ba-42b1-b872-ab51004ad27c");
			this.barButtonItemNotifications.Description = resources.GetString("barButtonItemNotifications.Description");
			this.barButtonItemNotifications.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNotifications.Glyph")));
			this.barButtonItemNotifications.Hint = resources.GetString("barButtonItemNotifications.Hint");
			this.barButtonItemNotifications.Id = 52;
			this.barButtonItemNotifications.Name = "barButtonItemNotifications";
			this.barButtonItemNotifications.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNotifications_ItemClick);
			// 
			// barSubItemAccount
			// 
			this.barSubItemAccount.Caption = resources.GetString("barSubItemAccount.Caption");
			this.barSubItemAccount.CategoryGuid = new System.Guid("b434e4ba-e80f-41c8-be08-ae9f0ce7fc2d");
			this.barSubItemAccount.Description = resources.GetString("barSubItemAccount.Description");
			this.barSubItemAccount.Hint = resources.GetString("barSubItemAccount.Hint");
			this.barSubItemAccount.Id = 8;
			this.barSubItemAccount.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSubscription, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSettings, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUsers),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemMyProfile, true)});
			this.barSubItemAccount.Name = "barSubItemAccount";
			this.barSubItemAccount.Popup += new System.EventHandler(this.barSubItemAccount_Popup);
			// 
			// barButtonItemSubscription
			// 
			this.barButtonItemSubscription.Caption = resources.GetString("barButtonItemSubscription.Caption");
			this.barButtonItemSubscription.Description = resources.GetString("barButtonItemSubscription.Description");
			this.barButtonItemSubscription.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSubscription.Glyph")));
			this.barButtonItemSubscription.Hint = resources.GetString("barButtonItemSubscription.Hint");
			this.barButtonItemSubscription.Id = 82;
			this.barButtonItemSubscription.Name = "barButtonItemSubscription";
			this.barButtonItemSubscription.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSubscription_ItemClick);
			// 
			// barButtonItemSettings
			// 
			this.barButtonItemSettings.Caption = resources.GetString("barButtonItemSettings.Caption");
			this.barButtonItemSettings.CategoryGuid = new System.Guid("68c2dfb6-c443-4135-8412-89565b2014fd");
			this.barButtonItemSettings.Description = resources.GetString("barButtonItemSettings.Description");
			this.barButtonItemSettings.Enabled = false;
			this.barButtonItemSettings.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemSettings.Glyph")));
			this.barButtonItemSettings.Hint = resources.GetString("barButtonItemSettings.Hint");
			this.barButtonItemSettings.Id = 43;
			this.barButtonItemSettings.Name = "barButtonItemSettings";
			this.barButtonItemSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSettings_ItemClick);
			// 
			// barButtonItemUsers
			// 
			this.barButtonItemUsers.Caption = resources.GetString("barButtonItemUsers.Caption");
			this.barButtonItemUsers.CategoryGuid = new System.Guid("68c2dfb6-c443-4135-8412-89565b2014fd");
			this.barButtonItemUsers.Description = resources.GetString("barButtonItemUsers.Description");
			this.barButtonItemUsers.Enabled = false;
			this.barButtonItemUsers.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemUsers.Glyph")));
			this.barButtonItemUsers.Hint = resources.GetString("barButtonItemUsers.Hint");
			this.barButtonItemUsers.Id = 44;
			this.barButtonItemUsers.Name = "barButtonItemUsers";
			this.barButtonItemUsers.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUsers_ItemClick);
			// 
			// barButtonItemMyProfile
			// 
			this.barButtonItemMyProfile.Caption = resources.GetString("barButtonItemMyProfile.Caption");
			this.barButtonItemMyProfile.CategoryGuid = new System.Guid("68c2dfb6-c443-4135-8412-89565b2014fd");
			this.barButtonItemMyProfile.Description = resources.GetString("barButtonItemMyProfile.Description");
			this.barButtonItemMyProfile.Enabled = false;
			this.barButtonItemMyProfile.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemMyProfile.Glyph")));
			this.barButtonItemMyProfile.Hint = resources.GetString("barButtonItemMyProfile.Hint");
			this.barButtonItemMyProfile.Id = 76;
			this.barButtonItemMyProfile.Name = "barButtonItemMyProfile";
			this.barButtonItemMyProfile.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemMyProfile_ItemClick);
			// 
			// barSubItemOptions
			// 
			this.barSubItemOptions.Caption = resources.GetString("barSubItemOptions.Caption");
			this.barSubItemOptions.CategoryGuid = new System.Guid("b434e4ba-e80f-41c8-be08-ae9f0ce7fc2d");
			this.barSubItemOptions.Description = resources.GetString("barSubItemOptions.Description");
			this.barSubItemOptions.Hint = resources.GetString("barSubItemOptions.Hint");
			this.barSubItemOptions.Id = 47;
			this.barSubItemOptions.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemAutomaticLogin, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemNotificationsAgent, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemEmailNotifications, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItemEmailNotificationsFavoritesOnly),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemUpdateByEmail, true)});
			this.barSubItemOptions.Name = "barSubItemOptions";
			this.barSubItemOptions.Popup += new System.EventHandler(this.barSubItemOptions_Popup);
			// 
			// barCheckItemAutomaticLogin
			// 
			this.barCheckItemAutomaticLogin.Caption = resources.GetString("barCheckItemAutomaticLogin.Caption");
			this.barCheckItemAutomaticLogin.CategoryGuid = new System.Guid("f8f403bd-ff18-4644-8ed5-7f0411095933");
			this.barCheckItemAutomaticLogin.Description = resources.GetString("barCheckItemAutomaticLogin.Description");
			this.barCheckItemAutomaticLogin.Hint = resources.GetString("barCheckItemAutomaticLogin.Hint");
			this.barCheckItemAutomaticLogin.Id = 48;
			this.barCheckItemAutomaticLogin.Name = "barCheckItemAutomaticLogin";
			this.barCheckItemAutomaticLogin.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemAutomaticLogin_CheckedChanged);
			// 
			// barCheckItemNotificationsAgent
			// 
			this.barCheckItemNotificationsAgent.Caption = resources.GetString("barCheckItemNotificationsAgent.Caption");
			this.barCheckItemNotificationsAgent.CategoryGuid = new System.Guid("f8f403bd-ff18-4644-8ed5-7f0411095933");
			this.barCheckItemNotificationsAgent.Description = resources.GetString("barCheckItemNotificationsAgent.Description");
			this.barCheckItemNotificationsAgent.Hint = resources.GetString("barCheckItemNotificationsAgent.Hint");
			this.barCheckItemNotificationsAgent.Id = 55;
			this.barCheckItemNotificationsAgent.Name = "barCheckItemNotificationsAgent";
			this.barCheckItemNotificationsAgent.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemNotificationsAgent_CheckedChanged);
			// 
			// barCheckItemEmailNotifications
			// 
			this.barCheckItemEmailNotifications.Caption = resources.GetString("barCheckItemEmailNotifications.Caption");
			this.barCheckItemEmailNotifications.CategoryGuid = new System.Guid("f8f403bd-ff18-4644-8ed5-7f0411095933");
			this.barCheckItemEmailNotifications.Description = resources.GetString("barCheckItemEmailNotifications.Description");
			this.barCheckItemEmailNotifications.Hint = resources.GetString("barCheckItemEmailNotifications.Hint");
			this.barCheckItemEmailNotifications.Id = 72;
			this.barCheckItemEmailNotifications.Name = "barCheckItemEmailNotifications";
			this.barCheckItemEmailNotifications.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemEmailNotifications_CheckedChanged);
			// 
			// barCheckItemEmailNotificationsFavoritesOnly
			// 
			this.barCheckItemEmailNotificationsFavoritesOnly.Caption = resources.GetString("barCheckItemEmailNotificationsFavoritesOnly.Caption");
			this.barCheckItemEmailNotificationsFavoritesOnly.CategoryGuid = new System.Guid("f8f403bd-ff18-4644-8ed5-7f0411095933");
			this.barCheckItemEmailNotificationsFavoritesOnly.Description = resources.GetString("barCheckItemEmailNotificationsFavoritesOnly.Description");
			this.barCheckItemEmailNotificationsFavoritesOnly.Hint = resources.GetString("barCheckItemEmailNotificationsFavoritesOnly.Hint");
			this.barCheckItemEmailNotificationsFavoritesOnly.Id = 73;
			this.barCheckItemEmailNotificationsFavoritesOnly.Name = "barCheckItemEmailNotificationsFavoritesOnly";
			this.barCheckItemEmailNotificationsFavoritesOnly.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.barCheckItemEmailNotificationsFavoritesOnly_CheckedChanged);
			// 
			// barButtonItemUpdateByEmail
			// 
			this.barButtonItemUpdateByEmail.Caption = resources.GetString("barButtonItemUpdateByEmail.Caption");
			this.barButtonItemUpdateByEmail.CategoryGuid = new System.Guid("f8f403bd-ff18-4644-8ed5-7f0411095933");
			this.barButtonItemUpdateByEmail.Description = resources.GetString("barButtonItemUpdateByEmail.Description");
			this.barButtonItemUpdateByEmail.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemUpdateByEmail.Glyph")));
			this.barButtonItemUpdateByEmail.Hint = resources.GetString("barButtonItemUpdateByEmail.Hint");
			this.barButtonItemUpdateByEmail.Id = 71;
			this.barButtonItemUpdateByEmail.Name = "barButtonItemUpdateByEmail";
			this.barButtonItemUpdateByEmail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemUpdateByEmail_ItemClick);
			// 
			// barSubItemHelp
			// 
			this.barSubItemHelp.Caption = resources.GetString("barSubItemHelp.Caption");
			this.barSubItemHelp.CategoryGuid = new System.Guid("b434e4ba-e80f-41c8-be08-ae9f0ce7fc2d");
			this.barSubItemHelp.Description = resources.GetString("barSubItemHelp.Description");
			this.barSubItemHelp.Hint = resources.GetString("barSubItemHelp.Hint");
			this.barSubItemHelp.Id = 10;
			this.barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemContents, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbout)});
			this.barSubItemHelp.Name = "barSubItemHelp";
			// 
			// barButtonItemContents
			// 
			this.barButtonItemContents.Caption = resources.GetString("barButtonItemContents.Caption");
			this.barButtonItemContents.CategoryGuid = new System.Guid("de10faee-01c6-4a18-a085-0c4b9635ddd6");
			this.barButtonItemContents.Description = resources.GetString("barButtonItemContents.Description");
			this.barButtonItemContents.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemContents.Glyph")));
			this.barButtonItemContents.Hint = resources.GetString("barButtonItemContents.Hint");
			this.barButtonItemContents.Id = 46;
			this.barButtonItemContents.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1));
			this.barButtonItemContents.Name = "barButtonItemContents";
			this.barButtonItemContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemContents_ItemClick);
			// 
			// barButtonItemAbout
			// 
			this.barButtonItemAbout.Caption = resources.GetString("barButtonItemAbout.Caption");
			this.barButtonItemAbout.CategoryGuid = new System.Guid("de10faee-01c6-4a18-a085-0c4b9635ddd6");
			this.barButtonItemAbout.Description = resources.GetString("barButtonItemAbout.Description");
			this.barButtonItemAbout.Hint = resources.GetString("barButtonItemAbout.Hint");
			this.barButtonItemAbout.Id = 49;
			this.barButtonItemAbout.Name = "barButtonItemAbout";
			this.barButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbout_ItemClick);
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
			// panelSideBar
			// 
			this.panelSideBar.AccessibleDescription = resources.GetString("panelSideBar.AccessibleDescription");
			this.panelSideBar.AccessibleName = resources.GetString("panelSideBar.AccessibleName");
			this.panelSideBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSideBar.Anchor")));
			this.panelSideBar.AutoScroll = ((bool)(resources.GetObject("panelSideBar.AutoScroll")));
			this.panelSideBar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSideBar.AutoScrollMargin")));
			this.panelSideBar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSideBar.AutoScrollMinSize")));
			this.panelSideBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSideBar.BackgroundImage")));
			this.panelSideBar.Controls.Add(this.panelHierarchy);
			this.panelSideBar.Controls.Add(this.panelSearch);
			this.panelSideBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSideBar.Dock")));
			this.panelSideBar.Enabled = ((bool)(resources.GetObject("panelSideBar.Enabled")));
			this.panelSideBar.Font = ((System.Drawing.Font)(resources.GetObject("panelSideBar.Font")));
			this.panelSideBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSideBar.ImeMode")));
			this.panelSideBar.Location = ((System.Drawing.Point)(resources.GetObject("panelSideBar.Location")));
			this.panelSideBar.Name = "panelSideBar";
			this.panelSideBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSideBar.RightToLeft")));
			this.panelSideBar.Size = ((System.Drawing.Size)(resources.GetObject("panelSideBar.Size")));
			this.panelSideBar.TabIndex = ((int)(resources.GetObject("panelSideBar.TabIndex")));
			this.panelSideBar.Text = resources.GetString("panelSideBar.Text");
			this.panelSideBar.Visible = ((bool)(resources.GetObject("panelSideBar.Visible")));
			// 
			// panelHierarchy
			// 
			this.panelHierarchy.AccessibleDescription = resources.GetString("panelHierarchy.AccessibleDescription");
			this.panelHierarchy.AccessibleName = resources.GetString("panelHierarchy.AccessibleName");
			this.panelHierarchy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelHierarchy.Anchor")));
			this.panelHierarchy.AutoScroll = ((bool)(resources.GetObject("panelHierarchy.AutoScroll")));
			this.panelHierarchy.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelHierarchy.AutoScrollMargin")));
			this.panelHierarchy.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelHierarchy.AutoScrollMinSize")));
			this.panelHierarchy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelHierarchy.BackgroundImage")));
			this.panelHierarchy.Controls.Add(this.roundPanelHierachy);
			this.panelHierarchy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelHierarchy.Dock")));
			this.panelHierarchy.DockPadding.Bottom = 4;
			this.panelHierarchy.DockPadding.Left = 4;
			this.panelHierarchy.DockPadding.Top = 4;
			this.panelHierarchy.Enabled = ((bool)(resources.GetObject("panelHierarchy.Enabled")));
			this.panelHierarchy.Font = ((System.Drawing.Font)(resources.GetObject("panelHierarchy.Font")));
			this.panelHierarchy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelHierarchy.ImeMode")));
			this.panelHierarchy.Location = ((System.Drawing.Point)(resources.GetObject("panelHierarchy.Location")));
			this.panelHierarchy.Name = "panelHierarchy";
			this.panelHierarchy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelHierarchy.RightToLeft")));
			this.panelHierarchy.Size = ((System.Drawing.Size)(resources.GetObject("panelHierarchy.Size")));
			this.panelHierarchy.TabIndex = ((int)(resources.GetObject("panelHierarchy.TabIndex")));
			this.panelHierarchy.Text = resources.GetString("panelHierarchy.Text");
			this.panelHierarchy.Visible = ((bool)(resources.GetObject("panelHierarchy.Visible")));
			// 
			// roundPanelHierachy
			// 
			this.roundPanelHierachy.AccessibleDescription = resources.GetString("roundPanelHierachy.AccessibleDescription");
			this.roundPanelHierachy.AccessibleName = resources.GetString("roundPanelHierachy.AccessibleName");
			this.roundPanelHierachy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("roundPanelHierachy.Anchor")));
			this.roundPanelHierachy.BackColor = System.Drawing.Color.Transparent;
			this.roundPanelHierachy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("roundPanelHierachy.BackgroundImage")));
			this.roundPanelHierachy.CollapseButton = false;
			containerImage1.Alignment = System.Drawing.ContentAlignment.BottomRight;
			containerImage1.ClipArt = ObriRex.NicePanel.ImageClipArt.None;
			containerImage1.Image = null;
			containerImage1.Size = ObriRex.NicePanel.ContainerImageSize.Normal;
			containerImage1.Transparency = 50;
			this.roundPanelHierachy.ContainerImage = containerImage1;
			this.roundPanelHierachy.ContextMenuButton = false;
			this.roundPanelHierachy.Controls.Add(this.tabControlHierarchy);
			this.roundPanelHierachy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("roundPanelHierachy.Dock")));
			this.roundPanelHierachy.Enabled = ((bool)(resources.GetObject("roundPanelHierachy.Enabled")));
			this.roundPanelHierachy.Font = ((System.Drawing.Font)(resources.GetObject("roundPanelHierachy.Font")));
			headerImage1.ClipArt = ObriRex.NicePanel.ImageClipArt.None;
			headerImage1.Image = null;
			this.roundPanelHierachy.FooterImage = headerImage1;
			this.roundPanelHierachy.FooterText = "";
			this.roundPanelHierachy.FooterVisible = false;
			this.roundPanelHierachy.ForeColor = System.Drawing.SystemColors.WindowText;
			headerImage2.ClipArt = ObriRex.NicePanel.ImageClipArt.None;
			headerImage2.Image = null;
			this.roundPanelHierachy.HeaderImage = headerImage2;
			this.roundPanelHierachy.HeaderText = "Hierarchy";
			this.roundPanelHierachy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("roundPanelHierachy.ImeMode")));
			this.roundPanelHierachy.IsExpanded = true;
			this.roundPanelHierachy.Location = ((System.Drawing.Point)(resources.GetObject("roundPanelHierachy.Location")));
			this.roundPanelHierachy.Name = "roundPanelHierachy";
			this.roundPanelHierachy.OriginalFooterVisible = false;
			this.roundPanelHierachy.OriginalHeight = 0;
			this.roundPanelHierachy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("roundPanelHierachy.RightToLeft")));
			this.roundPanelHierachy.Size = ((System.Drawing.Size)(resources.GetObject("roundPanelHierachy.Size")));
			containerStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(220)), ((System.Byte)(249)));
			containerStyle1.BaseColor = System.Drawing.Color.Transparent;
			containerStyle1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			containerStyle1.BorderStyle = ObriRex.NicePanel.BorderStyle.Solid;
			containerStyle1.CaptionAlign = ObriRex.NicePanel.CaptionAlign.Left;
			containerStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(246)), ((System.Byte)(253)));
			containerStyle1.FillStyle = ObriRex.NicePanel.FillStyle.DiagonalBackward;
			containerStyle1.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle1.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			containerStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			containerStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			containerStyle1.Shape = ObriRex.NicePanel.Shape.Rounded;
			panelStyle1.ContainerStyle = containerStyle1;
			panelHeaderStyle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
			panelHeaderStyle1.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle1.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
			panelHeaderStyle1.FillStyle = ObriRex.NicePanel.FillStyle.Both;
			panelHeaderStyle1.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle1.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle1.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panelHeaderStyle1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
			panelHeaderStyle1.Size = ObriRex.NicePanel.PanelHeaderSize.Small;
			panelStyle1.FooterStyle = panelHeaderStyle1;
			panelHeaderStyle2.BackColor = System.Drawing.SystemColors.ActiveCaption;
			panelHeaderStyle2.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(169)), ((System.Byte)(241)));
			panelHeaderStyle2.FillStyle = ObriRex.NicePanel.FillStyle.Both;
			panelHeaderStyle2.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle2.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle2.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			panelHeaderStyle2.Size = ObriRex.NicePanel.PanelHeaderSize.Normal;
			panelStyle1.HeaderStyle = panelHeaderStyle2;
			this.roundPanelHierachy.Style = panelStyle1;
			this.roundPanelHierachy.TabIndex = ((int)(resources.GetObject("roundPanelHierachy.TabIndex")));
			this.roundPanelHierachy.TabStop = false;
			this.roundPanelHierachy.Text = resources.GetString("roundPanelHierachy.Text");
			this.roundPanelHierachy.Visible = ((bool)(resources.GetObject("roundPanelHierachy.Visible")));
			// 
			// tabControlHierarchy
			// 
			this.tabControlHierarchy.AccessibleDescription = resources.GetString("tabControlHierarchy.AccessibleDescription");
			this.tabControlHierarchy.AccessibleName = resources.GetString("tabControlHierarchy.AccessibleName");
			this.tabControlHierarchy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlHierarchy.Anchor")));
			this.tabControlHierarchy.AutoScroll = ((bool)(resources.GetObject("tabControlHierarchy.AutoScroll")));
			this.tabControlHierarchy.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlHierarchy.AutoScrollMargin")));
			this.tabControlHierarchy.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlHierarchy.AutoScrollMinSize")));
			this.tabControlHierarchy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControlHierarchy.BackgroundImage")));
			this.tabControlHierarchy.CanReorderTabs = true;
			this.tabControlHierarchy.Controls.Add(this.tabControlPanelAllItems);
			this.tabControlHierarchy.Controls.Add(this.tabControlPanelFavorites);
			this.tabControlHierarchy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlHierarchy.Dock")));
			this.tabControlHierarchy.Enabled = ((bool)(resources.GetObject("tabControlHierarchy.Enabled")));
			this.tabControlHierarchy.Font = ((System.Drawing.Font)(resources.GetObject("tabControlHierarchy.Font")));
			this.tabControlHierarchy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlHierarchy.ImeMode")));
			this.tabControlHierarchy.Location = ((System.Drawing.Point)(resources.GetObject("tabControlHierarchy.Location")));
			this.tabControlHierarchy.Name = "tabControlHierarchy";
			this.tabControlHierarchy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlHierarchy.RightToLeft")));
			this.tabControlHierarchy.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControlHierarchy.SelectedTabIndex = 0;
			this.tabControlHierarchy.ShowFocusRectangle = false;
			this.tabControlHierarchy.Size = ((System.Drawing.Size)(resources.GetObject("tabControlHierarchy.Size")));
			this.tabControlHierarchy.Style = DevComponents.DotNetBar.eTabStripStyle.Office2003;
			this.tabControlHierarchy.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
			this.tabControlHierarchy.TabIndex = ((int)(resources.GetObject("tabControlHierarchy.TabIndex")));
			this.tabControlHierarchy.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControlHierarchy.Tabs.Add(this.tabItemAllItems);
			this.tabControlHierarchy.Tabs.Add(this.tabItemFavorites);
			this.tabControlHierarchy.Visible = ((bool)(resources.GetObject("tabControlHierarchy.Visible")));
			this.tabControlHierarchy.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControlHierarchy_SelectedTabChanged);
			// 
			// tabControlPanelAllItems
			// 
			this.tabControlPanelAllItems.AccessibleDescription = resources.GetString("tabControlPanelAllItems.AccessibleDescription");
			this.tabControlPanelAllItems.AccessibleName = resources.GetString("tabControlPanelAllItems.AccessibleName");
			this.tabControlPanelAllItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelAllItems.Anchor")));
			this.tabControlPanelAllItems.AntiAlias = true;
			this.tabControlPanelAllItems.AutoScroll = ((bool)(resources.GetObject("tabControlPanelAllItems.AutoScroll")));
			this.tabControlPanelAllItems.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelAllItems.AutoScrollMargin")));
			this.tabControlPanelAllItems.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelAllItems.AutoScrollMinSize")));
			this.tabControlPanelAllItems.Controls.Add(this.userControlTreeAllItems);
			this.tabControlPanelAllItems.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelAllItems.Dock")));
			this.tabControlPanelAllItems.DockPadding.All = 1;
			this.tabControlPanelAllItems.Enabled = ((bool)(resources.GetObject("tabControlPanelAllItems.Enabled")));
			this.tabControlPanelAllItems.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelAllItems.Font")));
			this.tabControlPanelAllItems.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelAllItems.ImeMode")));
			this.tabControlPanelAllItems.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelAllItems.Location")));
			this.tabControlPanelAllItems.Name = "tabControlPanelAllItems";
			this.tabControlPanelAllItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelAllItems.RightToLeft")));
			this.tabControlPanelAllItems.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelAllItems.Size")));
			this.tabControlPanelAllItems.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
			this.tabControlPanelAllItems.Style.BackColor2.Color = System.Drawing.Color.White;
			this.tabControlPanelAllItems.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanelAllItems.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.tabControlPanelAllItems.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
			| DevComponents.DotNetBar.eBorderSide.Top)));
			this.tabControlPanelAllItems.Style.GradientAngle = -90;
			this.tabControlPanelAllItems.TabIndex = ((int)(resources.GetObject("tabControlPanelAllItems.TabIndex")));
			this.tabControlPanelAllItems.TabItem = this.tabItemAllItems;
			this.tabControlPanelAllItems.Text = resources.GetString("tabControlPanelAllItems.Text");
			this.tabControlPanelAllItems.Visible = ((bool)(resources.GetObject("tabControlPanelAllItems.Visible")));
			// 
			// userControlTreeAllItems
			// 
			this.userControlTreeAllItems.AccessibleDescription = resources.GetString("userControlTreeAllItems.AccessibleDescription");
			this.userControlTreeAllItems.AccessibleName = resources.GetString("userControlTreeAllItems.AccessibleName");
			this.userControlTreeAllItems.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlTreeAllItems.Anchor")));
			this.userControlTreeAllItems.AutoScroll = ((bool)(resources.GetObject("userControlTreeAllItems.AutoScroll")));
			this.userControlTreeAllItems.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlTreeAllItems.AutoScrollMargin")));
			this.userControlTreeAllItems.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlTreeAllItems.AutoScrollMinSize")));
			this.userControlTreeAllItems.BackColor = System.Drawing.SystemColors.Control;
			this.userControlTreeAllItems.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlTreeAllItems.BackgroundImage")));
			this.userControlTreeAllItems.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlTreeAllItems.Dock")));
			this.userControlTreeAllItems.Enabled = ((bool)(resources.GetObject("userControlTreeAllItems.Enabled")));
			this.userControlTreeAllItems.EntityMode = EntityMode.Hierarchy;
			this.userControlTreeAllItems.Fields = null;
			this.userControlTreeAllItems.Font = ((System.Drawing.Font)(resources.GetObject("userControlTreeAllItems.Font")));
			this.userControlTreeAllItems.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlTreeAllItems.ImeMode")));
			this.userControlTreeAllItems.Location = ((System.Drawing.Point)(resources.GetObject("userControlTreeAllItems.Location")));
			this.userControlTreeAllItems.Name = "userControlTreeAllItems";
			this.userControlTreeAllItems.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlTreeAllItems.RightToLeft")));
			this.userControlTreeAllItems.Size = ((System.Drawing.Size)(resources.GetObject("userControlTreeAllItems.Size")));
			this.userControlTreeAllItems.TabIndex = ((int)(resources.GetObject("userControlTreeAllItems.TabIndex")));
			this.userControlTreeAllItems.Visible = ((bool)(resources.GetObject("userControlTreeAllItems.Visible")));
			this.userControlTreeAllItems.InitCompleted += new System.EventHandler(this.userControlTree_InitCompleted);
			this.userControlTreeAllItems.SelectedEntityChanged += new System.EventHandler(this.userControlTreeAllItems_SelectedEntityChanged);
			// 
			// tabItemAllItems
			// 
			this.tabItemAllItems.AttachedControl = this.tabControlPanelAllItems;
			this.tabItemAllItems.Image = ((System.Drawing.Image)(resources.GetObject("tabItemAllItems.Image")));
			this.tabItemAllItems.Name = "tabItemAllItems";
			this.tabItemAllItems.Text = "All Items";
			this.tabItemAllItems.Tooltip = resources.GetString("tabItemAllItems.Tooltip");
			// 
			// tabControlPanelFavorites
			// 
			this.tabControlPanelFavorites.AccessibleDescription = resources.GetString("tabControlPanelFavorites.AccessibleDescription");
			this.tabControlPanelFavorites.AccessibleName = resources.GetString("tabControlPanelFavorites.AccessibleName");
			this.tabControlPanelFavorites.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControlPanelFavorites.Anchor")));
			this.tabControlPanelFavorites.AntiAlias = true;
			this.tabControlPanelFavorites.AutoScroll = ((bool)(resources.GetObject("tabControlPanelFavorites.AutoScroll")));
			this.tabControlPanelFavorites.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabControlPanelFavorites.AutoScrollMargin")));
			this.tabControlPanelFavorites.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabControlPanelFavorites.AutoScrollMinSize")));
			this.tabControlPanelFavorites.Controls.Add(this.userControlTreeFavorites);
			this.tabControlPanelFavorites.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControlPanelFavorites.Dock")));
			this.tabControlPanelFavorites.DockPadding.All = 1;
			this.tabControlPanelFavorites.Enabled = ((bool)(resources.GetObject("tabControlPanelFavorites.Enabled")));
			this.tabControlPanelFavorites.Font = ((System.Drawing.Font)(resources.GetObject("tabControlPanelFavorites.Font")));
			this.tabControlPanelFavorites.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControlPanelFavorites.ImeMode")));
			this.tabControlPanelFavorites.Location = ((System.Drawing.Point)(resources.GetObject("tabControlPanelFavorites.Location")));
			this.tabControlPanelFavorites.Name = "tabControlPanelFavorites";
			this.tabControlPanelFavorites.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControlPanelFavorites.RightToLeft")));
			this.tabControlPanelFavorites.Size = ((System.Drawing.Size)(resources.GetObject("tabControlPanelFavorites.Size")));
			this.tabControlPanelFavorites.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(215)));
			this.tabControlPanelFavorites.Style.BackColor2.Color = System.Drawing.Color.White;
			this.tabControlPanelFavorites.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.tabControlPanelFavorites.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(168)), ((System.Byte)(153)));
			this.tabControlPanelFavorites.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
			| DevComponents.DotNetBar.eBorderSide.Top)));
			this.tabControlPanelFavorites.Style.GradientAngle = -90;
			this.tabControlPanelFavorites.TabIndex = ((int)(resources.GetObject("tabControlPanelFavorites.TabIndex")));
			this.tabControlPanelFavorites.TabItem = this.tabItemFavorites;
			this.tabControlPanelFavorites.Text = resources.GetString("tabControlPanelFavorites.Text");
			this.tabControlPanelFavorites.Visible = ((bool)(resources.GetObject("tabControlPanelFavorites.Visible")));
			// 
			// userControlTreeFavorites
			// 
			this.userControlTreeFavorites.AccessibleDescription = resources.GetString("userControlTreeFavorites.AccessibleDescription");
			this.userControlTreeFavorites.AccessibleName = resources.GetString("userControlTreeFavorites.AccessibleName");
			this.userControlTreeFavorites.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlTreeFavorites.Anchor")));
			this.userControlTreeFavorites.AutoScroll = ((bool)(resources.GetObject("userControlTreeFavorites.AutoScroll")));
			this.userControlTreeFavorites.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlTreeFavorites.AutoScrollMargin")));
			this.userControlTreeFavorites.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlTreeFavorites.AutoScrollMinSize")));
			this.userControlTreeFavorites.BackColor = System.Drawing.SystemColors.Control;
			this.userControlTreeFavorites.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlTreeFavorites.BackgroundImage")));
			this.userControlTreeFavorites.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlTreeFavorites.Dock")));
			this.userControlTreeFavorites.Enabled = ((bool)(resources.GetObject("userControlTreeFavorites.Enabled")));
			this.userControlTreeFavorites.EntityMode = EntityMode.Favorites;
			this.userControlTreeFavorites.Fields = null;
			this.userControlTreeFavorites.Font = ((System.Drawing.Font)(resources.GetObject("userControlTreeFavorites.Font")));
			this.userControlTreeFavorites.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlTreeFavorites.ImeMode")));
			this.userControlTreeFavorites.Location = ((System.Drawing.Point)(resources.GetObject("userControlTreeFavorites.Location")));
			this.userControlTreeFavorites.Name = "userControlTreeFavorites";
			this.userControlTreeFavorites.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlTreeFavorites.RightToLeft")));
			this.userControlTreeFavorites.Size = ((System.Drawing.Size)(resources.GetObject("userControlTreeFavorites.Size")));
			this.userControlTreeFavorites.TabIndex = ((int)(resources.GetObject("userControlTreeFavorites.TabIndex")));
			this.userControlTreeFavorites.Visible = ((bool)(resources.GetObject("userControlTreeFavorites.Visible")));
			this.userControlTreeFavorites.InitCompleted += new System.EventHandler(this.userControlTree_InitCompleted);
			this.userControlTreeFavorites.SelectedEntityChanged += new System.EventHandler(this.userControlTreeAllItems_SelectedEntityChanged);
			// 
			// tabItemFavorites
			// 
			this.tabItemFavorites.AttachedControl = this.tabControlPanelFavorites;
			this.tabItemFavorites.Image = ((System.Drawing.Image)(resources.GetObject("tabItemFavorites.Image")));
			this.tabItemFavorites.Name = "tabItemFavorites";
			this.tabItemFavorites.Text = "Favorites";
			this.tabItemFavorites.Tooltip = resources.GetString("tabItemFavorites.Tooltip");
			// 
			// panelSearch
			// 
			this.panelSearch.AccessibleDescription = resources.GetString("panelSearch.AccessibleDescription");
			this.panelSearch.AccessibleName = resources.GetString("panelSearch.AccessibleName");
			this.panelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelSearch.Anchor")));
			this.panelSearch.AutoScroll = ((bool)(resources.GetObject("panelSearch.AutoScroll")));
			this.panelSearch.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelSearch.AutoScrollMargin")));
			this.panelSearch.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelSearch.AutoScrollMinSize")));
			this.panelSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelSearch.BackgroundImage")));
			this.panelSearch.Controls.Add(this.roundPanelSearch);
			this.panelSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelSearch.Dock")));
			this.panelSearch.DockPadding.Left = 4;
			this.panelSearch.DockPadding.Top = 4;
			this.panelSearch.Enabled = ((bool)(resources.GetObject("panelSearch.Enabled")));
			this.panelSearch.Font = ((System.Drawing.Font)(resources.GetObject("panelSearch.Font")));
			this.panelSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelSearch.ImeMode")));
			this.panelSearch.Location = ((System.Drawing.Point)(resources.GetObject("panelSearch.Location")));
			this.panelSearch.Name = "panelSearch";
			this.panelSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelSearch.RightToLeft")));
			this.panelSearch.Size = ((System.Drawing.Size)(resources.GetObject("panelSearch.Size")));
			this.panelSearch.TabIndex = ((int)(resources.GetObject("panelSearch.TabIndex")));
			this.panelSearch.Text = resources.GetString("panelSearch.Text");
			this.panelSearch.Visible = ((bool)(resources.GetObject("panelSearch.Visible")));
			// 
			// roundPanelSearch
			// 
			this.roundPanelSearch.AccessibleDescription = resources.GetString("roundPanelSearch.AccessibleDescription");
			this.roundPanelSearch.AccessibleName = resources.GetString("roundPanelSearch.AccessibleName");
			this.roundPanelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("roundPanelSearch.Anchor")));
			this.roundPanelSearch.BackColor = System.Drawing.Color.Transparent;
			this.roundPanelSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("roundPanelSearch.BackgroundImage")));
			this.roundPanelSearch.CollapseButton = false;
			containerImage2.Alignment = System.Drawing.ContentAlignment.BottomRight;
			containerImage2.ClipArt = ObriRex.NicePanel.ImageClipArt.None;
			containerImage2.Image = null;
			containerImage2.Size = ObriRex.NicePanel.ContainerImageSize.Normal;
			containerImage2.Transparency = 50;
			this.roundPanelSearch.ContainerImage = containerImage2;
			this.roundPanelSearch.ContextMenuButton = false;
			this.roundPanelSearch.Controls.Add(this.textEditSearch);
			this.roundPanelSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("roundPanelSearch.Dock")));
			this.roundPanelSearch.Enabled = ((bool)(resources.GetObject("roundPanelSearch.Enabled")));
			this.roundPanelSearch.Font = ((System.Drawing.Font)(resources.GetObject("roundPanelSearch.Font")));
			headerImage3.ClipArt = ObriRex.NicePanel.ImageClipArt.None;
			headerImage3.Image = null;
			this.roundPanelSearch.FooterImage = headerImage3;
			this.roundPanelSearch.FooterText = "";
			this.roundPanelSearch.FooterVisible = false;
			this.roundPanelSearch.ForeColor = System.Drawing.SystemColors.WindowText;
			headerImage4.ClipArt = ObriRex.NicePanel.ImageClipArt.None;
			headerImage4.Image = null;
			this.roundPanelSearch.HeaderImage = headerImage4;
			this.roundPanelSearch.HeaderText = "Search for...";
			this.roundPanelSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("roundPanelSearch.ImeMode")));
			this.roundPanelSearch.IsExpanded = true;
			this.roundPanelSearch.Location = ((System.Drawing.Point)(resources.GetObject("roundPanelSearch.Location")));
			this.roundPanelSearch.Name = "roundPanelSearch";
			this.roundPanelSearch.OriginalFooterVisible = false;
			this.roundPanelSearch.OriginalHeight = 0;
			this.roundPanelSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("roundPanelSearch.RightToLeft")));
			this.roundPanelSearch.Size = ((System.Drawing.Size)(resources.GetObject("roundPanelSearch.Size")));
			containerStyle2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(204)), ((System.Byte)(220)), ((System.Byte)(249)));
			containerStyle2.BaseColor = System.Drawing.Color.Transparent;
			containerStyle2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			containerStyle2.BorderStyle = ObriRex.NicePanel.BorderStyle.Solid;
			containerStyle2.CaptionAlign = ObriRex.NicePanel.CaptionAlign.Left;
			containerStyle2.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(242)), ((System.Byte)(246)), ((System.Byte)(253)));
			containerStyle2.FillStyle = ObriRex.NicePanel.FillStyle.DiagonalBackward;
			containerStyle2.FlashItemBackColor = System.Drawing.Color.Red;
			containerStyle2.FocusItemBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			containerStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			containerStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			containerStyle2.Shape = ObriRex.NicePanel.Shape.Rounded;
			panelStyle2.ContainerStyle = containerStyle2;
			panelHeaderStyle3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(9)), ((System.Byte)(42)), ((System.Byte)(127)));
			panelHeaderStyle3.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle3.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(102)), ((System.Byte)(145)), ((System.Byte)(215)));
			panelHeaderStyle3.FillStyle = ObriRex.NicePanel.FillStyle.Both;
			panelHeaderStyle3.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle3.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle3.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			panelHeaderStyle3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(169)), ((System.Byte)(198)), ((System.Byte)(237)));
			panelHeaderStyle3.Size = ObriRex.NicePanel.PanelHeaderSize.Small;
			panelStyle2.FooterStyle = panelHeaderStyle3;
			panelHeaderStyle4.BackColor = System.Drawing.SystemColors.ActiveCaption;
			panelHeaderStyle4.ButtonColor = System.Drawing.Color.FromArgb(((System.Byte)(172)), ((System.Byte)(191)), ((System.Byte)(227)));
			panelHeaderStyle4.FadeColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(169)), ((System.Byte)(241)));
			panelHeaderStyle4.FillStyle = ObriRex.NicePanel.FillStyle.Both;
			panelHeaderStyle4.FlashBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(122)), ((System.Byte)(1)));
			panelHeaderStyle4.FlashFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(215)), ((System.Byte)(159)));
			panelHeaderStyle4.FlashForeColor = System.Drawing.Color.White;
			panelHeaderStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			panelHeaderStyle4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			panelHeaderStyle4.Size = ObriRex.NicePanel.PanelHeaderSize.Normal;
			panelStyle2.HeaderStyle = panelHeaderStyle4;
			this.roundPanelSearch.Style = panelStyle2;
			this.roundPanelSearch.TabIndex = ((int)(resources.GetObject("roundPanelSearch.TabIndex")));
			this.roundPanelSearch.TabStop = false;
			this.roundPanelSearch.Text = resources.GetString("roundPanelSearch.Text");
			this.roundPanelSearch.Visible = ((bool)(resources.GetObject("roundPanelSearch.Visible")));
			// 
			// textEditSearch
			// 
			this.textEditSearch.AccessibleDescription = resources.GetString("textEditSearch.AccessibleDescription");
			this.textEditSearch.AccessibleName = resources.GetString("textEditSearch.AccessibleName");
			this.textEditSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textEditSearch.Anchor")));
			this.textEditSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textEditSearch.BackgroundImage")));
			this.textEditSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textEditSearch.Dock")));
			this.textEditSearch.EditValue = resources.GetString("textEditSearch.EditValue");
			this.textEditSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textEditSearch.ImeMode")));
			this.textEditSearch.Location = ((System.Drawing.Point)(resources.GetObject("textEditSearch.Location")));
			this.textEditSearch.Name = "textEditSearch";
			this.textEditSearch.Properties.MaskData.BeepOnError = ((bool)(resources.GetObject("textEditSearch.Properties.MaskData.BeepOnError")));
			this.textEditSearch.Properties.MaskData.Blank = resources.GetString("textEditSearch.Properties.MaskData.Blank");
			this.textEditSearch.Properties.MaskData.EditMask = resources.GetString("textEditSearch.Properties.MaskData.EditMask");
			this.textEditSearch.Properties.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("textEditSearch.Properties.MaskData.IgnoreMaskBlank")));
			this.textEditSearch.Properties.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEditSearch.Properties.MaskData.MaskType")));
			this.textEditSearch.Properties.MaskData.SaveLiteral = ((bool)(resources.GetObject("textEditSearch.Properties.MaskData.SaveLiteral")));
			this.textEditSearch.Properties.NullText = resources.GetString("textEditSearch.Properties.NullText");
			this.textEditSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textEditSearch.RightToLeft")));
			this.textEditSearch.Size = ((System.Drawing.Size)(resources.GetObject("textEditSearch.Size")));
			this.textEditSearch.TabIndex = ((int)(resources.GetObject("textEditSearch.TabIndex")));
			this.textEditSearch.Visible = ((bool)(resources.GetObject("textEditSearch.Visible")));
			this.textEditSearch.EditValueChanged += new System.EventHandler(this.textEditSearch_EditValueChanged);
			// 
			// splitterSideBar
			// 
			this.splitterSideBar.AccessibleDescription = resources.GetString("splitterSideBar.AccessibleDescription");
			this.splitterSideBar.AccessibleName = resources.GetString("splitterSideBar.AccessibleName");
			this.splitterSideBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitterSideBar.Anchor")));
			this.splitterSideBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitterSideBar.BackgroundImage")));
			this.splitterSideBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitterSideBar.Dock")));
			this.splitterSideBar.Enabled = ((bool)(resources.GetObject("splitterSideBar.Enabled")));
			this.splitterSideBar.Font = ((System.Drawing.Font)(resources.GetObject("splitterSideBar.Font")));
			this.splitterSideBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitterSideBar.ImeMode")));
			this.splitterSideBar.Location = ((System.Drawing.Point)(resources.GetObject("splitterSideBar.Location")));
			this.splitterSideBar.MinExtra = ((int)(resources.GetObject("splitterSideBar.MinExtra")));
			this.splitterSideBar.MinSize = ((int)(resources.GetObject("splitterSideBar.MinSize")));
			this.splitterSideBar.Name = "splitterSideBar";
			this.splitterSideBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitterSideBar.RightToLeft")));
			this.splitterSideBar.Size = ((System.Drawing.Size)(resources.GetObject("splitterSideBar.Size")));
			this.splitterSideBar.TabIndex = ((int)(resources.GetObject("splitterSideBar.TabIndex")));
			this.splitterSideBar.TabStop = false;
			this.splitterSideBar.Visible = ((bool)(resources.GetObject("splitterSideBar.Visible")));
			// 
			// panelMain
			// 
			this.panelMain.AccessibleDescription = resources.GetString("panelMain.AccessibleDescription");
			this.panelMain.AccessibleName = resources.GetString("panelMain.AccessibleName");
			this.panelMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelMain.Anchor")));
			this.panelMain.AutoScroll = ((bool)(resources.GetObject("panelMain.AutoScroll")));
			this.panelMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelMain.AutoScrollMargin")));
			this.panelMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelMain.AutoScrollMinSize")));
			this.panelMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMain.BackgroundImage")));
			this.panelMain.Controls.Add(this.userControlMainView);
			this.panelMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelMain.Dock")));
			this.panelMain.Enabled = ((bool)(resources.GetObject("panelMain.Enabled")));
			this.panelMain.Font = ((System.Drawing.Font)(resources.GetObject("panelMain.Font")));
			this.panelMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelMain.ImeMode")));
			this.panelMain.Location = ((System.Drawing.Point)(resources.GetObject("panelMain.Location")));
			this.panelMain.Name = "panelMain";
			this.panelMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelMain.RightToLeft")));
			this.panelMain.Size = ((System.Drawing.Size)(resources.GetObject("panelMain.Size")));
			this.panelMain.TabIndex = ((int)(resources.GetObject("panelMain.TabIndex")));
			this.panelMain.Text = resources.GetString("panelMain.Text");
			this.panelMain.Visible = ((bool)(resources.GetObject("panelMain.Visible")));
			// 
			// userControlMainView
			// 
			this.userControlMainView.AccessibleDescription = resources.GetString("userControlMainView.AccessibleDescription");
			this.userControlMainView.AccessibleName = resources.GetString("userControlMainView.AccessibleName");
			this.userControlMainView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlMainView.Anchor")));
			this.userControlMainView.AutoScroll = ((bool)(resources.GetObject("userControlMainView.AutoScroll")));
			this.userControlMainView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlMainView.AutoScrollMargin")));
			this.userControlMainView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlMainView.AutoScrollMinSize")));
			this.userControlMainView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlMainView.BackgroundImage")));
			this.userControlMainView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlMainView.Dock")));
			this.userControlMainView.Enabled = ((bool)(resources.GetObject("userControlMainView.Enabled")));
			this.userControlMainView.Font = ((System.Drawing.Font)(resources.GetObject("userControlMainView.Font")));
			this.userControlMainView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlMainView.ImeMode")));
			this.userControlMainView.Location = ((System.Drawing.Point)(resources.GetObject("userControlMainView.Location")));
			this.userControlMainView.Name = "userControlMainView";
			this.userControlMainView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlMainView.RightToLeft")));
			this.userControlMainView.SelectedEntityType = EntityType.Document;
			this.userControlMainView.Size = ((System.Drawing.Size)(resources.GetObject("userControlMainView.Size")));
			this.userControlMainView.TabIndex = ((int)(resources.GetObject("userControlMainView.TabIndex")));
			this.userControlMainView.Visible = ((bool)(resources.GetObject("userControlMainView.Visible")));
			this.userControlMainView.InitCompleted += new System.EventHandler(this.userControlTree_InitCompleted);
			this.userControlMainView.CurrentViewChanged += new System.EventHandler(this.userControlMainView_CurrentViewChanged);
			this.userControlMainView.MasterEntityChanged += new EvtaTra.UserControlMainView.EntityDelegate(this.userControlMainView_MasterEntityChanged);
			// 
			// timerStatusReady
			// 
			this.timerStatusReady.Interval = 5000;
			this.timerStatusReady.Tick += new System.EventHandler(this.timerStatusReady_Tick);
			// 
			// timerSearch
			// 
			this.timerSearch.Interval = 500;
			this.timerSearch.Tick += new System.EventHandler(this.timerSearch_Tick);
			// 
			// timerShowAll
			// 
			this.timerShowAll.Interval = 1000;
			this.timerShowAll.Tick += new System.EventHandler(this.timerShowAll_Tick);
			// 
			// UserControlWorkspace
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.splitterSideBar);
			this.Controls.Add(this.panelSideBar);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlWorkspace";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.panelSideBar.ResumeLayout(false);
			this.panelHierarchy.ResumeLayout(false);
			this.roundPanelHierachy.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControlHierarchy)).EndInit();
			this.tabControlHierarchy.ResumeLayout(false);
			this.tabControlPanelAllItems.ResumeLayout(false);
			this.tabControlPanelFavorites.ResumeLayout(false);
			this.panelSearch.ResumeLayout(false);
			this.roundPanelSearch.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditSearch.Properties)).EndInit();
			this.panelMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
