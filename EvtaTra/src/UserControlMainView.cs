/*
 * A desktop user control that forms a main screen: it holds toolbar bars and buttons, a tabbed
 * details area with a splitter, two table views, a drop-down calendar, print objects and several
 * timers. All of these are set up by InitializeComponent in the other part of this partial class.
 * The constructor then hides seven toolbar items and takes six tab pages out of the tab control,
 * so they do not appear. Dispose releases the designer's component container before the base
 * control is disposed.
 */
namespace EvtaTra {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Threading;

	using DevExpress.XtraBars;

	using DevComponents.DotNetBar;



	using DevExpress.XtraGrid.Columns;
	using ComponentGo.Calendars;
	using DevExpress.XtraGrid.Views.Grid;


	public partial class UserControlMainView : System.Windows.Forms.UserControl {
		/// <summary>
		/// Manages the toolbars below and the four dock controls that position them along the
		/// control's edges.
		/// </summary>
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCompanies;
		private DevExpress.XtraBars.BarEditItem barEditItemSelectedDate;
		private DevExpress.XtraBars.Bar barEdit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDownload;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPrintExport;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
		private DevExpress.XtraBars.Bar barFilter;
		public DevExpress.XtraBars.BarButtonItem barButtonItemMyItems;
		public DevExpress.XtraBars.BarButtonItem barButtonItemApplyFilter;
		private DevExpress.XtraBars.Bar barItemTypes;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemProjects;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemTasks;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemDocuments;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemNotes;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemIssues;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemContacts;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemCalendar;
		public DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItemAllItems;
		private DevExpress.XtraBars.Bar barView;
		public DevExpress.XtraBars.BarButtonItem barButtonItemGrid;
		public DevExpress.XtraBars.BarButtonItem barButtonItemTree;
		public DevExpress.XtraBars.BarButtonItem barButtonItemDay;
		public DevExpress.XtraBars.BarButtonItem barButtonItemWeek;
		public DevExpress.XtraBars.BarButtonItem barButtonItemWorkWeek;
		public DevExpress.XtraBars.BarButtonItem barButtonItemMonth;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEditSelectDate;
		private DevExpress.XtraBars.BarButtonItem barButtonItemEvents;
		private DevExpress.XtraBars.BarButtonItem barButtonItemProjects;
		private DevExpress.XtraBars.BarButtonItem barButtonItemTasks;
		private DevExpress.XtraBars.BarButtonItem barButtonItemIssues;
		private DevExpress.XtraBars.BarButtonItem barButtonItemHolidays;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAddVersion;
		/// <summary>
		/// Holds the detail tab pages. The constructor removes six of the tab items declared below,
		/// so only the others are shown at first.
		/// </summary>
		private DevComponents.DotNetBar.TabControl tabControl;
		private TabItem tabItemDetails;
		private TabControlPanel tabControlPanelDetails;
		private System.Windows.Forms.Splitter splitter;
		/// <summary>
		/// Hauptview for the program
		/// </summary>
		public UserControlTable userControlTable;
		private System.Windows.Forms.Timer timerLoad;
		private System.Windows.Forms.Timer timerSetEditable;
		private TabItem tabItemStatistics;
		private TabControlPanel tabControlPanelStatistics;
		private TabItem tabItemCompanies;
		private TabControlPanel tabControlPanelCompanies;
		private TabItem tabItemResources;
		private TabControlPanel tabControlPanelResources;
		private TabItem tabItemFieldValues;
		private TabControlPanel tabControlPanelFieldValues;
		private TabItem tabItemProjects;
		private TabControlPanel tabControlPanelProjects;
		private TabItem tabItemTasks;
		private TabControlPanel tabControlPanelTask;
		private TabItem tabItemDocuments;
		private TabControlPanel tabControlPanelDocuments;
		private TabItem tabItemNotes;
		private TabControlPanel tabControlPanelNotes;
		private TabItem tabItemIssues;
		private TabControlPanel tabControlPanelIssues;
		private TabItem tabItemContacts;
		private TabControlPanel tabControlPanelContacts;
		private TabItem tabItemEvents;
		private TabControlPanel tabControlPanelEvents;
		/// <summary>
		/// Secondary View for hierarchi display
		/// </summary>
		public UserControlTreeTable userControlTreeTable;
		private System.Windows.Forms.Timer timerClearTabs;
		private System.Windows.Forms.Timer timerRefreshToolbar;
		private ComponentGo.Calendars.ComboCalendar comboCalendar;
		private System.Drawing.Printing.PrintDocument printDocument;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
		private System.Windows.Forms.Timer timerCalendar;
		private System.Windows.Forms.Timer timerInitColumns;
		private System.Windows.Forms.Timer timerRefresh;
		private BarButtonItem barButtonItemRefresh;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Defaults to false until some code assigns it.
		/// </summary>
		private bool initColumns;

		/// <summary>
		/// Untyped ArrayList fields hold plain object references, so callers must cast each element
		/// when reading it.
		/// </summary>
		private ArrayList selectedEntityTypes;
		private EntityDelegate entityDelegate;
		private ArrayList showColumns;
		private ArrayList displayColumns;
		private Guid masterEntityID;
		private ArrayList masterEntityIDs;
		private EventHandler changedHandler;
		private ArrayList internalEntityTabs;
		private DataSetOnProject.EntitiesRow selectedCalendarEntity;
		private EventHandler updatedHandler;
		private DataSetOnProject.EntitiesRow lastCreatedNeedsRefresh;
		private bool inSetCal;
		private DataSetOnProject.EntitiesRow lastSelectedCalendarEntity;
		private DataSetOnProject.EntitiesRow lastCreatedEr;
		private bool inCalendarEdit;
		private ComponentGo.Calendars.Appointment lastEditedApp;
		/// <summary>
		/// Created at declaration, so these two lists are non-null before the constructor body
		/// runs, unlike the other reference fields, which stay null until assigned.
		/// </summary>
		private ArrayList app = new ArrayList();
		private ArrayList clapp = new ArrayList();

		public UserControlMainView() {
			// Must come first, because it creates every control and bar item that the following
			// lines use; without it those fields are null and the assignments throw
			// NullReferenceException.
			InitializeComponent();
			// A chained assignment: each assignment returns the value it stored, so the single
			// Never value reaches all seven items. Never keeps the items out of the toolbar, while
			// the items themselves stay in place.
			this.barButtonItemApplyFilter.Visibility =
				this.barLargeButtonItemCalendar.Visibility =
				this.barLargeButtonItemCompanies.Visibility =
				this.barLargeButtonItemContacts.Visibility =
				this.barLargeButtonItemIssues.Visibility =
				this.barLargeButtonItemProjects.Visibility =
				this.barLargeButtonItemTasks.Visibility =
				DevExpress.XtraBars.BarItemVisibility.Never;
			// Removing a tab item from the Tabs collection takes it off the tab strip. The fields
			// still refer to the removed items, so code holding them can add them back later.
			tabControl.Tabs.Remove(tabItemCompanies);
			tabControl.Tabs.Remove(tabItemContacts);
			tabControl.Tabs.Remove(tabItemEvents);
			tabControl.Tabs.Remove(tabItemIssues);
			tabControl.Tabs.Remove(tabItemProjects);
			tabControl.Tabs.Remove(tabItemTasks);
		}

		/// <summary>
		/// Follows the standard dispose pattern: disposing is true when Dispose is called directly,
		/// and only then are the designer components released. When it is false, other managed
		/// objects may already be gone and are not touched.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				// The null check guards the case where no component container was ever created.
				if (components != null) {
					components.Dispose();
				}
			}
			// Runs whatever the value of disposing, so the base UserControl always releases its
			// own resources.
			base.Dispose( disposing );
		}
	}
}
