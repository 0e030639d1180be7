/*
 * Declares the fields and construction of a workspace UserControl: a DevExpress BarManager that
 * owns a main menu and a status bar, a side bar with search and hierarchy panels, two
 * UserControlTree instances on tabs, a UserControlMainView, timers and a notifications form. The
 * constructor calls InitializeComponent before it touches userControlMainView or any bar item,
 * because it reads those fields straight away. It then fixes the main view's entity type and hides
 * a set of menu buttons. Dispose releases the component container and then defers to the base
 * control. Many fields are public, so other code can reach menu items, trees and timers directly.
 */
#region Using directives

using System.Web.Services.Protocols;
using System.Windows.Forms;
using System.ComponentModel;

using Aspose.Excel;
using Aspose.Project;

using DevComponents;
using DevComponents.DotNetBar;

using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

using ObriRex.NicePanel;

using ClientSoapExtension;
using DevExpress.XtraTreeList.Nodes;

using EvtaTra;
#endregion


namespace EvtaTra
{
	/// <summary>
	/// Summary description for UserControlWorkspace.
	/// </summary>
	public partial class UserControlWorkspace : System.Windows.Forms.UserControl
	{
		#region  Private members

		/// <summary>
		/// Public so other code can reach the bar manager that hosts both the main menu and the
		/// status bar declared below.
		/// </summary>
		public DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		
		/// <summary>
		/// The status bar carries two static items: one for status text and one for progress.
		/// </summary>
		public DevExpress.XtraBars.Bar statusBar;
		public DevExpress.XtraBars.BarStaticItem barStaticItemStatus;
		public DevExpress.XtraBars.BarStaticItem barStaticItemProgress;

		public DevExpress.XtraBars.Bar mainMenu;
		public DevExpress.XtraBars.BarSubItem barSubItemFile;
		public DevExpress.XtraBars.BarSubItem barSubItemEdit;
		public DevExpress.XtraBars.BarSubItem barSubItemView;
		public DevExpress.XtraBars.BarSubItem barSubItemAccount;
		public DevExpress.XtraBars.BarSubItem barSubItemHelp;

		/// <summary>
		/// A submenu rather than a button; the New… buttons declared further down belong to it, and
		/// the constructor hides several of them.
		/// </summary>
		public DevExpress.XtraBars.BarSubItem barSubItemFileNew;
		public DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
		public DevExpress.XtraBars.BarButtonItem barButtonItemClose;
		public DevExpress.XtraBars.BarButtonItem barButtonItemUndo;
		
		public DevExpress.XtraBars.BarButtonItem  barButtonItemDelete;
		public DevExpress.XtraBars.BarButtonItem  barButtonItemRemoveLink;

		public DevExpress.XtraBars.BarButtonItem barButtonItemCut;
		public DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
		public DevExpress.XtraBars.BarButtonItem barButtonItemPaste;
		public DevExpress.XtraBars.BarButtonItem barButtonItemPasteLink;
		
		public DevExpress.XtraBars.BarButtonItem barButtonItemCompanies;
		public DevExpress.XtraBars.BarButtonItem barButtonItemProjects;
		public DevExpress.XtraBars.BarButtonItem barButtonItemTasks;
		public DevExpress.XtraBars.BarButtonItem barButtonItemAllItems;
		public DevExpress.XtraBars.BarButtonItem barButtonItemDocuments;
		public DevExpress.XtraBars.BarButtonItem barButtonItemNotes;
		public DevExpress.XtraBars.BarButtonItem barButtonItemIssues;
		public DevExpress.XtraBars.BarButtonItem barButtonItemCalendar;
		public DevExpress.XtraBars.BarButtonItem barButtonItemContacts;
		public DevExpress.XtraBars.BarButtonItem barButtonItemMyItems;
		public DevExpress.XtraBars.BarButtonItem barButtonItemApplyFilter;
		public DevExpress.XtraBars.BarButtonItem barButtonItemSettings;
		public DevExpress.XtraBars.BarButtonItem barButtonItemUsers;
		public DevExpress.XtraBars.BarButtonItem barButtonItemContents;

		public DevExpress.XtraBars.BarSubItem barSubItemOptions;
		public DevExpress.XtraBars.BarCheckItem barCheckItemAutomaticLogin;
		public DevExpress.XtraBars.BarButtonItem barButtonItemAbout;

		private DevExpress.XtraBars.BarButtonItem barButtonItemNewFolder;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewCompany;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewProject;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewTask;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewDocument;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewNote;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewIssue;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewContact;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewEvent;
		public DevExpress.XtraBars.BarButtonItem barButtonItemDownload;

		public DevExpress.XtraBars.BarButtonItem barButtonItemAddVersion;
		private System.Windows.Forms.Panel panelSideBar;
		private System.Windows.Forms.Splitter splitterSideBar;
		private System.Windows.Forms.Panel panelSearch;
		private System.Windows.Forms.Panel panelHierarchy;
		private System.Windows.Forms.Panel panelMain;

		private RoundPanel roundPanelSearch;
		private RoundPanel roundPanelHierachy;

		/// <summary>
		/// Has two tabs, All Items and Favorites, and each has its own panel; the trees at
		/// userControlTreeAllItems and userControlTreeFavorites are the tree controls for these
		/// views.
		/// </summary>
		public DevComponents.DotNetBar.TabControl tabControlHierarchy;

		public DevComponents.DotNetBar.TabItem tabItemAllItems;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelAllItems;
		public DevComponents.DotNetBar.TabItem tabItemFavorites;
		private DevComponents.DotNetBar.TabControlPanel tabControlPanelFavorites;

		public UserControlTree userControlTreeAllItems;

		public DevExpress.XtraBars.BarButtonItem barButtonItemNotifications;

		public UserControlMainView userControlMainView;

		public DevExpress.XtraBars.BarButtonItem barButtonItemRename;
		private DevExpress.XtraBars.BarCheckItem barCheckItemNotificationsAgent;

		/// <summary>
		/// Public, so code outside this class can start or stop it.
		/// </summary>
		public System.Windows.Forms.Timer timerStatusReady;

		/// <summary>
		/// Private flag that starts false; nothing in this part of the class reads or sets it.
		/// </summary>
		bool optionsPopup = false;

		private DevExpress.XtraEditors.TextEdit textEditSearch;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrint;
		private DevExpress.XtraBars.BarButtonItem barButtonItemExport;
		public DevExpress.XtraBars.BarButtonItem barButtonItemGrid;
		public DevExpress.XtraBars.BarButtonItem barButtonItemTree;

		public DevExpress.XtraBars.BarButtonItem barButtonItemUpdateByEmail;
		public DevExpress.XtraBars.BarCheckItem barCheckItemEmailNotifications;
		public DevExpress.XtraBars.BarCheckItem barCheckItemEmailNotificationsFavoritesOnly;
		private DevExpress.XtraBars.BarButtonItem barButtonItemImport;
		public DevExpress.XtraBars.BarButtonItem barButtonItemMyProfile;
	
		public DevExpress.XtraBars.BarButtonItem barButtonItemFavorite;
		public DevExpress.XtraBars.BarButtonItem barButtonItemRemoveFavorite;
		public DevExpress.XtraBars.BarButtonItem barButtonItemAssignTo;
	
		private FormNotifications formNotifications;

		public UserControlTree userControlTreeFavorites;
		private System.Windows.Forms.Timer timerSearch;

		public DevExpress.XtraBars.BarStaticItem barStaticItemImport;
		private DevExpress.XtraBars.BarButtonItem barButtonItemSubscription;
		private System.Windows.Forms.Timer timerShowAll;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRefresh;
		public DevExpress.XtraBars.BarButtonItem barButtonItemCalendaristicView;
		private System.ComponentModel.IContainer components;
		
		#endregion

		const int initCompletedAll = 4;

		#region Constructor

		/// <summary>	
		/// Initialize UserControlWorkspace
		/// </summary>
		public  UserControlWorkspace()
		{
            
			// This call is required by the Windows.Forms Designer.

			
			InitializeComponent();
			// The property is assigned twice in a row, so the last value wins and the view ends on
			// EntityType.Document. The setter, whatever it does, still runs once for Project and
			// then once for Document.
			this.userControlMainView.SelectedEntityType = EntityType.Project;
			this.userControlMainView.SelectedEntityType = EntityType.Document;
			// C# assignment is right-associative and each assignment yields the assigned value, so
			// every item in the chain receives BarItemVisibility.Never. This hides those buttons
			// whatever state the designer gave them.
			barButtonItemSubscription.Visibility = barButtonItemApplyFilter.Visibility = barButtonItemCalendar.Visibility = barButtonItemCompanies.Visibility = barButtonItemContacts.Visibility = barButtonItemIssues.Visibility = barButtonItemProjects.Visibility = barButtonItemTasks.Visibility = barButtonItemTree.Visibility = barButtonItemCalendaristicView.Visibility = BarItemVisibility.Never;
			// Same chained pattern for the New… items: company, contact, event, issue, project and
			// task are hidden. New folder, document and note keep the visibility they were given
			// earlier.
			barButtonItemNewCompany.Visibility = barButtonItemNewContact.Visibility = barButtonItemNewEvent.Visibility = barButtonItemNewIssue.Visibility = barButtonItemNewProject.Visibility = barButtonItemNewTask.Visibility = BarItemVisibility.Never;
		}

		#endregion

		#region Dispose
		/// <summary>
		/// Standard dispose pattern. The disposing flag is true when Dispose() is called explicitly
		/// and false when called from a finalizer. Managed components are released only in the
		/// first case.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container can be null when no components were registered with it, so it is
				// checked before Dispose is called.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs in both cases so that the UserControl base releases its own resources even when
			// disposing is false.
			base.Dispose( disposing );
		}

		#endregion
							
		#region Initialization

		/// <summary>
		/// Private flag that starts false, paired in name with optionsPopup above.
		/// </summary>
		private bool viewPopup = false;
		/// <summary>
		/// Public and mutable counter that starts at zero. Any code holding the control can change
		/// it, so it should not be treated as owned by this class alone.
		/// </summary>
		public int initCount = 0;

		#endregion
	}


}
