/*
 * Shows entities in a DevExpress tree list bound to a DataTable, with a context menu for creating,
 * editing, deleting, copying, linking and favouriting entities, and drag and drop for reordering
 * and moving them. A one-shot load timer starts a background thread that waits for login and tries
 * to read a per-user, per-mode XML cache from isolated storage. It then binds on the UI thread and
 * subscribes to the core load events. Core_Load builds the table from live data when no cache was
 * read, and hooks row-change events on the shared dataset. Those handlers patch the table in place
 * and restart a timer that runs the cache writer on a worker thread. The inset, internalChanges
 * and updatingTree flags, plus locks on the table and the tree list, keep cache writes,
 * notifications and drag completion from acting on a half-updated tree.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.IsolatedStorage;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using static EvtaTra.DataSetOnProject;

namespace EvtaTra
{
	/// <summary>
	/// Owns the bound table, the mode-dependent entity filter and the drag state. Most work that
	/// starts on worker threads is marshalled back here through Invoke before it touches the tree
	/// list.
	/// </summary>
	public class UserControlTree : UserControl
	{
		/// <summary>
		/// Bound to tree. The code reads and writes the node columns "ID", "Order", "IDParent" and
		/// "AllParentIDs", and casts "ID" to Guid in most places, so every row needs a Guid ID.
		/// </summary>
		public TreeList treeList;
		/// <summary>
		/// Enabled in InitializeComponent. Its handler stops it on the first tick, so loading
		/// starts exactly once, after the control is running on the message loop.
		/// </summary>
		private System.Windows.Forms.Timer timerLoad;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnName;
		/// <summary>
		/// Started by a second click on a cell. Its tick switches in-place editing on if the focus
		/// has not moved.
		/// </summary>
		private System.Windows.Forms.Timer timerEnableEdit;
		private ImageList imageListIcons;
		public DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumnOrder;
		/// <summary>
		/// Interval is the IntervalUpdateCache app setting in seconds times 1000, or 10000 ms when
		/// the setting is missing or unreadable. Every data change stops and restarts it, so it
		/// fires only after a quiet interval.
		/// </summary>
		private System.Windows.Forms.Timer timerSetCache;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		/// <summary>
		/// Shown by treeList_MouseDown on a right-click. Its Popup handler recomputes which items
		/// are enabled.
		/// </summary>
		private DevExpress.XtraBars.PopupMenu popupMenu;

		#region Components
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
		/// <summary>
		/// Null until the cache is read or Core_Load builds it from live data. It is locked while
		/// being bound and while being copied for the cache, and its ExtendedProperties carry the
		/// "Column" and "InternalChanges" markers that setCacheTree inspects.
		/// </summary>
		private DataTable tree;
		/// <summary>
		/// Filter that decides which entities may appear in the tree. The EntityMode setter
		/// replaces it. It is public, so callers can also set their own.
		/// </summary>
		public Util.IsValidEntity IsValidEntity = new Util.IsValidEntity(isValidEntityNormal);
		private EntityMode entityMode;
		private DevExpress.XtraBars.BarSubItem barSubItemNew;
		/// <summary>
		/// IDs already handed to Util.UpdateEntitiesTree by refreshValues or refreshAllValues.
		/// Nothing in this class removes entries, so each ID is refreshed at most once for the life
		/// of the control.
		/// </summary>
		private ArrayList refreshedRows = new ArrayList();
		private DevExpress.XtraBars.BarButtonItem barButtonItemEdit;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDelete;
		private DevExpress.XtraBars.BarButtonItem barButtonItemDownload;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCopy;
		private DevExpress.XtraBars.BarButtonItem barButtonItemCut;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPaste;
		private DevExpress.XtraBars.BarButtonItem barButtonItemPasteLink;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewCompany;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewProject;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewTask;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewDocument;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewNote;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewIssue;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewContact;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewEvent;
		private DevExpress.XtraBars.BarButtonItem barButtonItemNewFolder;
		private DevExpress.XtraBars.BarButtonItem barButtonItemFavorite;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveFavorite;
		private DevExpress.XtraBars.BarButtonItem barButtonItemRemoveLink;
		private DevExpress.XtraBars.BarButtonItem barButtonItemImport;
		private FieldsRow[] fields;
		private DevExpress.XtraBars.BarButtonItem barButtonItemAssignTo;
		/// <summary>
		/// Backing delegate for InitCompleted. It is raised at the end of setDataSource, after the
		/// cached tree, if any, has been bound.
		/// </summary>
		private EventHandler InitCompletedEvent;
		/// <summary>
		/// True while setCacheTree is writing the file. Both the copy loop and timerSetCache_Tick
		/// wait on it.
		/// </summary>
		private bool inset;
		/// <summary>
		/// Set around the AddEntity and RemoveEntity calls of a drag move, so the row-change
		/// handlers skip changes the control makes itself.
		/// </summary>
		internal bool internalChanges;
		/// <summary>
		/// True while a row-change handler rebuilds nodes. Focus events are ignored while it is
		/// set, new drags are refused, and the drag worker waits for it to clear.
		/// </summary>
		internal bool updatingTree;
		/// <summary>
		/// Node focused at the last focus change, or by Rename. timerEnableEdit_Tick starts editing
		/// only if this is still the focused node.
		/// </summary>
		private TreeListNode selectedNode;
		/// <summary>
		/// Focused-cell style captured on the first focus change. It is put back when an editor
		/// opens, after FocusedNodeChanged has swapped in the row style.
		/// </summary>
		private ViewStyle defaultViewStyle;
		/// <summary>
		/// Consecutive left presses on the same node. It is reset when a different node or a
		/// non-row area is pressed, and after a double-click.
		/// </summary>
		private int clickCount;
		/// <summary>
		/// Parent of the node being dragged. It is also the marker that a drag is pending. It is
		/// null when no drag is pending, and also when the dragged node sits at root level.
		/// </summary>
		private TreeListNode draggedParentNode;
		private TreeListNode draggedNode;
		/// <summary>
		/// Set by getIndexInParent in BeforeDragNode. Read by the reorder loop to know where the
		/// dragged node used to be.
		/// </summary>
		private int draggedIndexInParent;
		/// <summary>
		/// Node of the last left press on a row or cell. It is null after a press elsewhere, which
		/// makes DoubleClick do nothing.
		/// </summary>
		private TreeListNode lastClickNode = null;

		/// <summary>
		/// The hidden New items keep their ItemClick handlers, but hidden items cannot be clicked
		/// from the menu.
		/// </summary>
		public UserControlTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// These New items stay hidden for the life of this control.
			this.barButtonItemNewCompany.Visibility = this.barButtonItemNewContact.Visibility = this.barButtonItemNewEvent.Visibility = this.barButtonItemNewIssue.Visibility = this.barButtonItemNewProject.Visibility = this.barButtonItemNewTask.Visibility = BarItemVisibility.Never;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					// The timer is stopped and the tree written once directly, so changes still
					// waiting on the timer are saved on close. Failures are ignored so disposal
					// can go on.
					timerSetCache.Stop();
					setCacheTree(true);
				}
				catch {}
				// components owns the three timers and the image list, so disposing it stops the
				// timers as well.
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlTree));
			this.treeList = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnOrder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.timerLoad = new System.Windows.Forms.Timer(this.components);
			this.timerEnableEdit = new System.Windows.Forms.Timer(this.components);
			this.timerSetCache = new System.Windows.Forms.Timer(this.components);
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barSubItemNew = new DevExpress.XtraBars.BarSubItem();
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
			this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemDownload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCut = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPasteLink = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRemoveLink = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemFavorite = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemRemoveFavorite = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemImport = new DevExpress.XtraBars.BarButtonItem();
			this.popupMenu = new DevExpress.XtraBars.PopupMenu();
			this.barButtonItemAssignTo = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// treeList
			// 
			this.treeList.AccessibleDescription = resources.GetString("treeList.AccessibleDescription");
			this.treeList.AccessibleName = resources.GetString("treeList.AccessibleName");
			this.treeList.AllowDrop = true;
			this.treeList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeList.Anchor")));
			this.treeList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeList.BackgroundImage")));
			this.treeList.BehaviorOptions = ((DevExpress.XtraTreeList.BehaviorOptionsFlags)(resources.GetObject("treeList.BehaviorOptions")));
			this.treeList.BestFitVisibleOnly = ((bool)(resources.GetObject("treeList.BestFitVisibleOnly")));
			this.treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.treeList.ColumnPanelRowHeight = ((int)(resources.GetObject("treeList.ColumnPanelRowHeight")));
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
																																														 this.treeListColumnName,
																																														 this.treeListColumnOrder});
			this.treeList.CustomizationRowCount = ((int)(resources.GetObject("treeList.CustomizationRowCount")));
			this.treeList.DataMember = resources.GetString("treeList.DataMember");
			this.treeList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeList.Dock")));
			this.treeList.DragExpandDelay = ((int)(resources.GetObject("treeList.DragExpandDelay")));
			this.treeList.Enabled = ((bool)(resources.GetObject("treeList.Enabled")));
			this.treeList.Font = ((System.Drawing.Font)(resources.GetObject("treeList.Font")));
			this.treeList.GroupButtonSize = ((int)(resources.GetObject("treeList.GroupButtonSize")));
			this.treeList.HorzScrollVisibility = ((DevExpress.XtraTreeList.ScrollVisibility)(resources.GetObject("treeList.HorzScrollVisibility")));
			this.treeList.ImageIndexFieldName = resources.GetString("treeList.ImageIndexFieldName");
			this.treeList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeList.ImeMode")));
			this.treeList.KeyFieldName = resources.GetString("treeList.KeyFieldName");
			this.treeList.Location = ((System.Drawing.Point)(resources.GetObject("treeList.Location")));
			this.treeList.MenuOptions = ((DevExpress.XtraTreeList.MenuOptionsFlags)(resources.GetObject("treeList.MenuOptions")));
			this.treeList.Name = "treeList";
			this.treeList.ParentFieldName = resources.GetString("treeList.ParentFieldName");
			this.treeList.PreviewFieldName = resources.GetString("treeList.PreviewFieldName");
			this.treeList.PreviewLineCount = ((int)(resources.GetObject("treeList.PreviewLineCount")));
			this.treeList.PrintOptions = ((DevExpress.XtraTreeList.PrintOptionsFlags)(resources.GetObject("treeList.PrintOptions")));
			this.treeList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeList.RightToLeft")));
			this.treeList.RootValue = resources.GetObject("treeList.RootValue");
			this.treeList.RowHeight = ((int)(resources.GetObject("treeList.RowHeight")));
			this.treeList.SelectImageList = this.imageListIcons;
			this.treeList.ShowButtonMode = ((DevExpress.XtraTreeList.ShowButtonModeEnum)(resources.GetObject("treeList.ShowButtonMode")));
			this.treeList.Size = ((System.Drawing.Size)(resources.GetObject("treeList.Size")));
			this.treeList.TabIndex = ((int)(resources.GetObject("treeList.TabIndex")));
			this.treeList.Text = resources.GetString("treeList.Text");
			this.treeList.VertScrollVisibility = ((DevExpress.XtraTreeList.ScrollVisibility)(resources.GetObject("treeList.VertScrollVisibility")));
			this.treeList.ViewOptions = ((DevExpress.XtraTreeList.ViewOptionsFlags)(resources.GetObject("treeList.ViewOptions")));
			this.treeList.Visible = ((bool)(resources.GetObject("treeList.Visible")));
			this.treeList.TopVisibleNodeIndexChanged += new System.EventHandler(this.treeList_TopVisibleNodeIndexChanged);
			this.treeList.Click += new System.EventHandler(this.treeList_Click);
			this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
			this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
			this.treeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDown);
			this.treeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList_DragDrop);
			this.treeList.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeList_BeforeDragNode);
			this.treeList.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.treeList_ShowingEditor);
			this.treeList.DragOver += new System.Windows.Forms.DragEventHandler(this.treeList_DragOver);
			this.treeList.FocusedColumnChanged += new DevExpress.XtraTreeList.FocusedColumnChangedEventHandler(this.treeList_FocusedColumnChanged);
			this.treeList.CellValueChanging += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanging);
			this.treeList.DragCancelNode += new System.EventHandler(this.treeList_DragCancelNode);
			this.treeList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.treeList_KeyUp);
			this.treeList.Enter += new System.EventHandler(this.treeList_Enter);
			this.treeList.AfterDragNode += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterDragNode);
			this.treeList.SizeChanged += new System.EventHandler(this.treeList_SizeChanged);
			this.treeList.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList_AfterExpand);
			// 
			// treeListColumnName
			// 
			this.treeListColumnName.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnName.AllNodesSummary")));
			this.treeListColumnName.Caption = resources.GetString("treeListColumnName.Caption");
			this.treeListColumnName.FieldName = resources.GetString("treeListColumnName.FieldName");
			this.treeListColumnName.Name = "treeListColumnName";
			this.treeListColumnName.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(resources.GetObject("treeListColumnName.Options")));
			this.treeListColumnName.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnName.RowFooterSummary")));
			this.treeListColumnName.RowFooterSummaryStrFormat = resources.GetString("treeListColumnName.RowFooterSummaryStrFormat");
			this.treeListColumnName.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnName.SortOrder")));
			this.treeListColumnName.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnName.SummaryFooter")));
			this.treeListColumnName.SummaryFooterStrFormat = resources.GetString("treeListColumnName.SummaryFooterStrFormat");
			this.treeListColumnName.VisibleIndex = ((int)(resources.GetObject("treeListColumnName.VisibleIndex")));
			this.treeListColumnName.Width = ((int)(resources.GetObject("treeListColumnName.Width")));
			// 
			// treeListColumnOrder
			// 
			this.treeListColumnOrder.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnOrder.AllNodesSummary")));
			this.treeListColumnOrder.Caption = resources.GetString("treeListColumnOrder.Caption");
			this.treeListColumnOrder.FieldName = resources.GetString("treeListColumnOrder.FieldName");
			this.treeListColumnOrder.Name = "treeListColumnOrder";
			this.treeListColumnOrder.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(resources.GetObject("treeListColumnOrder.Options")));
			this.treeListColumnOrder.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnOrder.RowFooterSummary")));
			this.treeListColumnOrder.RowFooterSummaryStrFormat = resources.GetString("treeListColumnOrder.RowFooterSummaryStrFormat");
			this.treeListColumnOrder.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnOrder.SortOrder")));
			this.treeListColumnOrder.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnOrder.SummaryFooter")));
			this.treeListColumnOrder.SummaryFooterStrFormat = resources.GetString("treeListColumnOrder.SummaryFooterStrFormat");
			this.treeListColumnOrder.VisibleIndex = ((int)(resources.GetObject("treeListColumnOrder.VisibleIndex")));
			this.treeListColumnOrder.Width = ((int)(resources.GetObject("treeListColumnOrder.Width")));
			// 
			// imageListIcons
			// 
			this.imageListIcons.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageListIcons.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageListIcons.ImageSize")));
			this.imageListIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// timerLoad
			// 
			this.timerLoad.Enabled = true;
			this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
			// 
			// timerEnableEdit
			// 
			this.timerEnableEdit.Tick += new System.EventHandler(this.timerEnableEdit_Tick);
			// 
			// timerSetCache
			// 
			int interval = 10000;
			try 
			{
				AppSettingsReader asr = new AppSettingsReader();
				interval = (int)asr.GetValue("IntervalUpdateCache", typeof(int)) * 1000;
			}
			catch {}
      this.timerSetCache.Interval = interval;
			this.timerSetCache.Tick += new System.EventHandler(this.timerSetCache_Tick);
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.AllowQuickCustomization = false;
			this.barManager.DockControls.Add(this.barDockControlTop);
			this.barManager.DockControls.Add(this.barDockControlBottom);
			this.barManager.DockControls.Add(this.barDockControlLeft);
			this.barManager.DockControls.Add(this.barDockControlRight);
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
																																				 this.barSubItemNew,
																																				 this.barButtonItemEdit,
																																				 this.barButtonItemDelete,
																																				 this.barButtonItemDownload,
																																				 this.barButtonItemCopy,
																																				 this.barButtonItemCut,
																																				 this.barButtonItemPaste,
																																				 this.barButtonItemPasteLink,
																																				 this.barButtonItemRemoveLink,
																																				 this.barButtonItemNewCompany,
																																				 this.barButtonItemNewProject,
																																				 this.barButtonItemNewTask,
																																				 this.barButtonItemNewDocument,
																																				 this.barButtonItemNewNote,
																																				 this.barButtonItemNewIssue,
																																				 this.barButtonItemNewContact,
																																				 this.barButtonItemNewEvent,
																																				 this.barButtonItemNewFolder,
																																				 this.barButtonItemFavorite,
																																				 this.barButtonItemRemoveFavorite,
																																				 this.barButtonItemImport,
																																				 this.barButtonItemAssignTo});
			this.barManager.MaxItemId = 24;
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
			// barSubItemNew
			// 
			this.barSubItemNew.Caption = resources.GetString("barSubItemNew.Caption");
			this.barSubItemNew.Description = resources.GetString("barSubItemNew.Description");
			this.barSubItemNew.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItemNew.Glyph")));
			this.barSubItemNew.Hint = resources.GetString("barSubItemNew.Hint");
			this.barSubItemNew.Id = 0;
			this.barSubItemNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewFolder),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewCompany, true),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewProject),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewTask),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewDocument, true),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewNote),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewIssue),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewContact),
																																															 new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewEvent)});
			this.barSubItemNew.Name = "barSubItemNew";
			// 
			// barButtonItemNewFolder
			// 
			this.barButtonItemNewFolder.Caption = resources.GetString("barButtonItemNewFolder.Caption");
			this.barButtonItemNewFolder.Description = resources.GetString("barButtonItemNewFolder.Description");
			this.barButtonItemNewFolder.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewFolder.Glyph")));
			this.barButtonItemNewFolder.Hint = resources.GetString("barButtonItemNewFolder.Hint");
			this.barButtonItemNewFolder.Id = 17;
			this.barButtonItemNewFolder.Name = "barButtonItemNewFolder";
			this.barButtonItemNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewFolder_ItemClick);
			// 
			// barButtonItemNewCompany
			// 
			this.barButtonItemNewCompany.Caption = resources.GetString("barButtonItemNewCompany.Caption");
			this.barButtonItemNewCompany.Description = resources.GetString("barButtonItemNewCompany.Description");
			this.barButtonItemNewCompany.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewCompany.Glyph")));
			this.barButtonItemNewCompany.Hint = resources.GetString("barButtonItemNewCompany.Hint");
			this.barButtonItemNewCompany.Id = 9;
			this.barButtonItemNewCompany.Name = "barButtonItemNewCompany";
			this.barButtonItemNewCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewCompany_ItemClick);
			// 
			// barButtonItemNewProject
			// 
			this.barButtonItemNewProject.Caption = resources.GetString("barButtonItemNewProject.Caption");
			this.barButtonItemNewProject.Description = resources.GetString("barButtonItemNewProject.Description");
			this.barButtonItemNewProject.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewProject.Glyph")));
			this.barButtonItemNewProject.Hint = resources.GetString("barButtonItemNewProject.Hint");
			this.barButtonItemNewProject.Id = 10;
			this.barButtonItemNewProject.Name = "barButtonItemNewProject";
			this.barButtonItemNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewProject_ItemClick);
			// 
			// barButtonItemNewTask
			// 
			this.barButtonItemNewTask.Caption = resources.GetString("barButtonItemNewTask.Caption");
			this.barButtonItemNewTask.Description = resources.GetString("barButtonItemNewTask.Description");
			this.barButtonItemNewTask.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewTask.Glyph")));
			this.barButtonItemNewTask.Hint = resources.GetString("barButtonItemNewTask.Hint");
			this.barButtonItemNewTask.Id = 11;
			this.barButtonItemNewTask.Name = "barButtonItemNewTask";
			this.barButtonItemNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewTask_ItemClick);
			// 
			// barButtonItemNewDocument
			// 
			this.barButtonItemNewDocument.Caption = resources.GetString("barButtonItemNewDocument.Caption");
			this.barButtonItemNewDocument.Description = resources.GetString("barButtonItemNewDocument.Description");
			this.barButtonItemNewDocument.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewDocument.Glyph")));
			this.barButtonItemNewDocument.Hint = resources.GetString("barButtonItemNewDocument.Hint");
			this.barButtonItemNewDocument.Id = 12;
			this.barButtonItemNewDocument.Name = "barButtonItemNewDocument";
			this.barButtonItemNewDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewDocument_ItemClick);
			// 
			// barButtonItemNewNote
			// 
			this.barButtonItemNewNote.Caption = resources.GetString("barButtonItemNewNote.Caption");
			this.barButtonItemNewNote.Description = resources.GetString("barButtonItemNewNote.Description");
			this.barButtonItemNewNote.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewNote.Glyph")));
			this.barButtonItemNewNote.Hint = resources.GetString("barButtonItemNewNote.Hint");
			this.barButtonItemNewNote.Id = 13;
			this.barButtonItemNewNote.Name = "barButtonItemNewNote";
			this.barButtonItemNewNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewNote_ItemClick);
			// 
			// barButtonItemNewIssue
			// 
			this.barButtonItemNewIssue.Caption = resources.GetString("barButtonItemNewIssue.Caption");
			this.barButtonItemNewIssue.Description = resources.GetString("barButtonItemNewIssue.Description");
			this.barButtonItemNewIssue.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewIssue.Glyph")));
			this.barButtonItemNewIssue.Hint = resources.GetString("barButtonItemNewIssue.Hint");
			this.barButtonItemNewIssue.Id = 14;
			this.barButtonItemNewIssue.Name = "barButtonItemNewIssue";
			this.barButtonItemNewIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewIssue_ItemClick);
			// 
			// barButtonItemNewContact
			// 
			this.barButtonItemNewContact.Caption = resources.GetString("barButtonItemNewContact.Caption");
			this.barButtonItemNewContact.Description = resources.GetString("barButtonItemNewContact.Description");
			this.barButtonItemNewContact.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewContact.Glyph")));
			this.barButtonItemNewContact.Hint = resources.GetString("barButtonItemNewContact.Hint");
			this.barButtonItemNewContact.Id = 15;
			this.barButtonItemNewContact.Name = "barButtonItemNewContact";
			this.barButtonItemNewContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewContact_ItemClick);
			// 
			// barButtonItemNewEvent
			// 
			this.barButtonItemNewEvent.Caption = resources.GetString("barButtonItemNewEvent.Caption");
			this.barButtonItemNewEvent.Description = resources.GetString("barButtonItemNewEvent.Description");
			this.barButtonItemNewEvent.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewEvent.Glyph")));
			this.barButtonItemNewEvent.Hint = resources.GetString("barButtonItemNewEvent.Hint");
			this.barButtonItemNewEvent.Id = 16;
			this.barButtonItemNewEvent.Name = "barButtonItemNewEvent";
			this.barButtonItemNewEvent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewEvent_ItemClick);
			// 
			// barButtonItemEdit
			// 
			this.barButtonItemEdit.Caption = resources.GetString("barButtonItemEdit.Caption");
			this.barButtonItemEdit.Description = resources.GetString("barButtonItemEdit.Description");
			this.barButtonItemEdit.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemEdit.Glyph")));
			this.barButtonItemEdit.Hint = resources.GetString("barButtonItemEdit.Hint");
			this.barButtonItemEdit.Id = 1;
			this.barButtonItemEdit.Name = "barButtonItemEdit";
			this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEdit_ItemClick);
			// 
			// barButtonItemDelete
			// 
			this.barButtonItemDelete.Caption = resources.GetString("barButtonItemDelete.Caption");
			this.barButtonItemDelete.Description = resources.GetString("barButtonItemDelete.Description");
			this.barButtonItemDelete.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.Glyph")));
			this.barButtonItemDelete.Hint = resources.GetString("barButtonItemDelete.Hint");
			this.barButtonItemDelete.Id = 2;
			this.barButtonItemDelete.Name = "barButtonItemDelete";
			this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
			// 
			// barButtonItemDownload
			// 
			this.barButtonItemDownload.Caption = resources.GetString("barButtonItemDownload.Caption");
			this.barButtonItemDownload.Description = resources.GetString("barButtonItemDownload.Description");
			this.barButtonItemDownload.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemDownload.Glyph")));
			this.barButtonItemDownload.Hint = resources.GetString("barButtonItemDownload.Hint");
			this.barButtonItemDownload.Id = 3;
			this.barButtonItemDownload.Name = "barButtonItemDownload";
			this.barButtonItemDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDownload_ItemClick);
			// 
			// barButtonItemCopy
			// 
			this.barButtonItemCopy.Caption = resources.GetString("barButtonItemCopy.Caption");
			this.barButtonItemCopy.Description = resources.GetString("barButtonItemCopy.Description");
			this.barButtonItemCopy.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCopy.Glyph")));
			this.barButtonItemCopy.Hint = resources.GetString("barButtonItemCopy.Hint");
			this.barButtonItemCopy.Id = 4;
			this.barButtonItemCopy.Name = "barButtonItemCopy";
			this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
			// 
			// barButtonItemCut
			// 
			this.barButtonItemCut.Caption = resources.GetString("barButtonItemCut.Caption");
			this.barButtonItemCut.Description = resources.GetString("barButtonItemCut.Description");
			this.barButtonItemCut.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCut.Glyph")));
			this.barButtonItemCut.Hint = resources.GetString("barButtonItemCut.Hint");
			this.barButtonItemCut.Id = 5;
			this.barButtonItemCut.Name = "barButtonItemCut";
			this.barButtonItemCut.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCut_ItemClick);
			// 
			// barButtonItemPaste
			// 
			this.barButtonItemPaste.Caption = resources.GetString("barButtonItemPaste.Caption");
			this.barButtonItemPaste.Description = resources.GetString("barButtonItemPaste.Description");
			this.barButtonItemPaste.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPaste.Glyph")));
			this.barButtonItemPaste.Hint = resources.GetString("barButtonItemPaste.Hint");
			this.barButtonItemPaste.Id = 6;
			this.barButtonItemPaste.Name = "barButtonItemPaste";
			this.barButtonItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPaste_ItemClick);
			// 
			// barButtonItemPasteLink
			// 
			this.barButtonItemPasteLink.Caption = resources.GetString("barButtonItemPasteLink.Caption");
			this.barButtonItemPasteLink.Description = resources.GetString("barButtonItemPasteLink.Description");
			this.barButtonItemPasteLink.Hint = resources.GetString("barButtonItemPasteLink.Hint");
			this.barButtonItemPasteLink.Id = 7;
			this.barButtonItemPasteLink.Name = "barButtonItemPasteLink";
			this.barButtonItemPasteLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPasteLink_ItemClick);
			// 
			// barButtonItemRemoveLink
			// 
			this.barButtonItemRemoveLink.Caption = resources.GetString("barButtonItemRemoveLink.Caption");
			this.barButtonItemRemoveLink.Description = resources.GetString("barButtonItemRemoveLink.Description");
			this.barButtonItemRemoveLink.Hint = resources.GetString("barButtonItemRemoveLink.Hint");
			this.barButtonItemRemoveLink.Id = 8;
			this.barButtonItemRemoveLink.Name = "barButtonItemRemoveLink";
			this.barButtonItemRemoveLink.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveLink_ItemClick);
			// 
			// barButtonItemFavorite
			// 
			this.barButtonItemFavorite.Caption = resources.GetString("barButtonItemFavorite.Caption");
			this.barButtonItemFavorite.Description = resources.GetString("barButtonItemFavorite.Description");
			this.barButtonItemFavorite.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemFavorite.Glyph")));
			this.barButtonItemFavorite.Hint = resources.GetString("barButtonItemFavorite.Hint");
			this.barButtonItemFavorite.Id = 19;
			this.barButtonItemFavorite.Name = "barButtonItemFavorite";
			this.barButtonItemFavorite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFavorite_ItemClick);
			// 
			// barButtonItemRemoveFavorite
			// 
			this.barButtonItemRemoveFavorite.Caption = resources.GetString("barButtonItemRemoveFavorite.Caption");
			this.barButtonItemRemoveFavorite.Description = resources.GetString("barButtonItemRemoveFavorite.Description");
			this.barButtonItemRemoveFavorite.Hint = resources.GetString("barButtonItemRemoveFavorite.Hint");
			this.barButtonItemRemoveFavorite.Id = 20;
			this.barButtonItemRemoveFavorite.Name = "barButtonItemRemoveFavorite";
			this.barButtonItemRemoveFavorite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemRemoveFavorite_ItemClick);
			// 
			// barButtonItemImport
			// 
			this.barButtonItemImport.Caption = resources.GetString("barButtonItemImport.Caption");
			this.barButtonItemImport.Description = resources.GetString("barButtonItemImport.Description");
			this.barButtonItemImport.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemImport.Glyph")));
			this.barButtonItemImport.Hint = resources.GetString("barButtonItemImport.Hint");
			this.barButtonItemImport.Id = 22;
			this.barButtonItemImport.Name = "barButtonItemImport";
			this.barButtonItemImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImport_ItemClick);
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemNew),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEdit, true),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRemoveLink),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAssignTo, true),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemFavorite, true),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemRemoveFavorite),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDownload, true),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCut, true),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemImport, true),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPaste, true),
																																													new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPasteLink)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.Popup += new System.EventHandler(this.popupMenu_Popup);
			// 
			// barButtonItemAssignTo
			// 
			this.barButtonItemAssignTo.Caption = resources.GetString("barButtonItemAssignTo.Caption");
			this.barButtonItemAssignTo.Description = resources.GetString("barButtonItemAssignTo.Description");
			this.barButtonItemAssignTo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAssignTo.Glyph")));
			this.barButtonItemAssignTo.Hint = resources.GetString("barButtonItemAssignTo.Hint");
			this.barButtonItemAssignTo.Id = 23;
			this.barButtonItemAssignTo.Name = "barButtonItemAssignTo";
			this.barButtonItemAssignTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAssignTo_ItemClick);
			// 
			// UserControlTree
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.treeList);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlTree";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the live table, not a copy. It is null until loading has produced one.
		/// </summary>
		public DataTable Tree
		{
			get
			{
				return tree;
			}
		}

		/// <summary>
		/// The mode is read when the load timer ticks, to drop drag support and to name the cache
		/// file, so it must be set before that tick to affect loading.
		/// </summary>
		public EntityMode EntityMode
		{
			get
			{
				return entityMode;
			}
			set
			{
				entityMode = value;
				// Only Hierarchy and Favorites swap the filter. Any other value keeps whichever
				// delegate was set before.
				switch(entityMode)
				{
					case EntityMode.Hierarchy:
						this.IsValidEntity = new Util.IsValidEntity(isValidEntityNormal);
						break;
					case EntityMode.Favorites:
						this.IsValidEntity = new Util.IsValidEntity(isValidEntityFavorites);
						break;
				}
			}
		}

		public FieldsRow[] Fields
		{
			get
			{
				return fields;
			}
			set
			{
				fields = value;
			}
		}

		#region Load

		/// <summary>
		/// Runs on the UI thread. It does the control-side setup, then hands the slow work to a
		/// background thread so the form keeps responding.
		/// </summary>
		private void timerLoad_Tick(object sender, EventArgs e)
		{
			this.timerLoad.Stop();

			// In the designer nothing is loaded, and the timer stays stopped.
			if(this.DesignMode)
				return;

			// ### LOAD VISUAL CONFIGURATION

			// Icone dei nodi
			BlendingImageList.LoadIcons(imageListIcons);
      
			if(this.EntityMode == EntityMode.Favorites)
			{
				// Favorites mode takes drag and drop away from the tree. Ordering and moves are
				// then limited to what DragOver allows.
				treeList.BehaviorOptions &= ~BehaviorOptionsFlags.DragNodes;
			}

			// Reading the cache is done off the UI thread, because it waits for login.
			Thread thread = new Thread(new ThreadStart(getCacheTree));
			// Lowest priority, so the login wait loop in getCacheTree does not compete with the
			// UI.
			thread.Priority = ThreadPriority.Lowest;
			thread.Start();
		}

		/// <summary>
		/// Called from setDataSource on the UI thread, or by the core's FirstLoadComplete and
		/// SynchronizationGet events, possibly on another thread.
		/// </summary>
		private void Core_Load(object sender, EventArgs e)
		{
			// Returning here leaves both subscriptions in place, so the next core event calls this
			// method again.
			if(Util.Account == null)
				return;
			// These handlers are removed before the real work, so each subscription runs Core_Load
			// at most once even if both events fire.
			Util.Core.FirstLoadComplete -= new EventHandler(Core_Load);
			Util.Core.SynchronizationGet -= new EventHandler(Core_Load);

			// If the tree came from the disk cache it is kept as it is. The row-change handlers
			// below then keep it current.
			if(tree == null)
			{
				// The tree is retried every 100 ms until building it succeeds. Any exception, for
				// example while the data is still being filled, only causes another attempt.
				while(tree == null)
				{
					try
					{
						// Hierarchy builds the tree from all entities through the filter.
						// Favorites builds it from the favourites list, so each favourite becomes
						// a root.
						if(this.EntityMode == EntityMode.Hierarchy)
							tree = Util.GetEntitiesTree(IsValidEntity);
						else
              tree = Util.GetEntitiesTree(Util.GetFavorites(), IsValidEntity);
					}
					catch
					{
						Thread.Sleep(100);
					}
				}

        Thread thread = new Thread(new ThreadStart(setCacheTree));
        thread.Priority = ThreadPriority.Lowest;
        thread.Start();

        // initTree marshals itself to the UI thread, binds the new table and expands and focuses
        // the first root in Hierarchy mode.
        initTree();
      }

			// These handlers are registered on every pass that gets past the Account check, even
			// when tree was already present.
			Util.Data.EntityChildren.EntityChildrenRowChanging += new EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange);
			Util.Data.EntityChildren.EntityChildrenRowDeleting += new EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange);

			if(this.EntityMode == EntityMode.Favorites)
			{
				Util.Data.EntityRelations.EntityRelationsRowChanging += new EntityRelationsRowChangeEventHandler(EntityRelations_EntityRelationsRowChange);
				Util.Data.EntityRelations.EntityRelationsRowDeleting += new EntityRelationsRowChangeEventHandler(EntityRelations_EntityRelationsRowChange);
			}

			// The FieldValues handler is registered in both modes, because names and file types
			// show in either tree.
			Util.Data.FieldValues.FieldValuesRowChanging += new FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChange);
		}

		/// <summary>
		/// Binds tree to the tree list and restores the default sort. In Hierarchy mode it also
		/// opens and focuses the first root. It must only run once tree is non-null, because it
		/// locks on it.
		/// </summary>
		private void initTree()
		{
			// Core_Load and getCacheTree can reach here from other threads, so binding is always
			// moved onto the UI thread.
			if(this.InvokeRequired)
			{
				this.Invoke(new ThreadStart(initTree));
				return;
			}
			// This is the same lock setCacheTree takes while copying, so a cache copy never runs
			// in the middle of binding.
			lock(tree)
			{
				treeList.DataSource = tree;
				treeList.Refresh();
			}
			// Ascending sort on the Order column is the normal state. Dragging clears it and the
			// drag handlers restore it.
			treeListColumnOrder.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			// Favorites trees are left collapsed, with no node focused by this method.
			if(this.EntityMode != EntityMode.Hierarchy)
				return;
			lock(treeList)
			{
				try
				{
					if(treeList.Nodes.Count > 0)
						treeList.Nodes[0].Expanded = true;
				}
				catch {}
			}
			// An empty tree has no node to focus, so the method stops before indexing Nodes[0].
			if(treeList.Nodes.Count == 0)
				return;
			if(this.EntityMode == EntityMode.Hierarchy)
				treeList.FocusedNode = treeList.Nodes[0];
    }

    /// <summary>
    /// Collects the table rows for every visible node not yet refreshed and updates them in one
    /// call to Util.UpdateEntitiesTree with the default fields. Already refreshed IDs are skipped,
    /// so scrolling back over them costs nothing.
    /// </summary>
    private void refreshValues()
    {
			ArrayList rowsToUpdate = new ArrayList();
			for(int i = 0; i < treeList.VisibleNodesCount; i++)
			{
				TreeListNode vNode = treeList.GetNodeByVisibleIndex(i);
				if(vNode == null)
					continue;

				// A node without a Guid ID throws here, and the exception propagates to the
				// caller.
				Guid idEntity = (Guid)vNode.GetValue("ID");
				if(refreshedRows.Contains(idEntity))
					continue;

				// Select can return several rows for one ID, because the same entity can appear
				// under more than one parent, and all of them are refreshed together.
				foreach(DataRow row in tree.Select(string.Format("ID='{0}'", idEntity)))
				{
					rowsToUpdate.Add(row);
				}
				refreshedRows.Add(idEntity);
			}
			if(rowsToUpdate.Count > 0)
				Util.UpdateEntitiesTree(tree, rowsToUpdate, Util.defaultFields);
		}

		/// <summary>
		/// Same as refreshValues, but it walks every table row instead of only the visible nodes.
		/// </summary>
		private void refreshAllValues()
		{
			ArrayList rowsToUpdate = new ArrayList();
			foreach(DataRow row in tree.Rows)
			{
				Guid idEntity = (Guid)row["ID"];
				if(refreshedRows.Contains(idEntity))
					continue;

				rowsToUpdate.Add(row);
				refreshedRows.Add(idEntity);
			}
			if(rowsToUpdate.Count > 0)
				Util.UpdateEntitiesTree(tree, rowsToUpdate, Util.defaultFields);
		}

		/// <summary>
		/// Runs on the thread started by timerLoad_Tick. The login wait ends early if login is
		/// cancelled, and the cache read is then tried anyway.
		/// </summary>
		private void getCacheTree()
		{
			// This runs on a background thread and waits until login has finished or been
			// cancelled, because the cache name needs FormLogin.currentUser and Util.Data must
			// exist.
			while((Util.Data == null || FormLogin.isAuthenticated == false) && FormLogin.isCanceled == false)
				Thread.Sleep(100);

			try
			{
				// Temporary container. ReadXml with ReadSchema rebuilds the saved table into it as
				// its first table.
				DataSet dataSet = new DataSet("TreeDataSet");
				IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForDomain();
				// The path must match the one setCacheTree writes. A missing or unreadable file
				// throws into the catch below, which leaves tree null so that Core_Load builds it
				// from live data instead.
				IsolatedStorageFileStream stream = new IsolatedStorageFileStream(string.Format(CultureInfo.InvariantCulture, @"{0}.{1}.cache.xml", this.EntityMode, FormLogin.currentUser), FileMode.Open, FileAccess.Read, storage);
        
				dataSet.ReadXml(stream, XmlReadMode.ReadSchema);
				tree = dataSet.Tables[0];
				// The table is detached from the temporary DataSet so it can be bound and later
				// added to another DataSet when it is saved.
				dataSet.Tables.RemoveAt(0);
				Util.SetListenTree(tree);

				// The stream and storage are closed only on success. After an exception they are
				// left to the garbage collector.
				stream.Close();
				storage.Close();
			}
			catch(System.Exception error)
			{
				error = error;
			}

			// This runs whether or not the cache loaded, so the Core events are always subscribed
			// and InitCompleted always fires.
			setDataSource();
		}

		/// <summary>
		/// Must run on the UI thread, because it binds and may call Core_Load directly. When called
		/// from the loader thread it re-enters itself through Invoke.
		/// </summary>
		private void setDataSource()
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new ThreadStart(setDataSource));
				return;
			}

			if(tree != null)
				initTree();

			// Subscribing happens before the FirstLoadComplete check, so a load that completes
			// between the two still reaches Core_Load. Core_Load removes both handlers once it
			// gets past its Account check.
			Util.Core.FirstLoadComplete += new EventHandler(Core_Load);
			Util.Core.SynchronizationGet += new EventHandler(Core_Load);
			// When the core has already finished its first load, the event will not fire again, so
			// Core_Load is called at once.
			if(FormWorkspace.FirstLoadComplete)
				Core_Load(this, null);

			// Raised once, after the cached tree has been bound, if one was read. A live tree may
			// still be under construction at this point.
			if(InitCompletedEvent != null)
				InitCompletedEvent(this, null);
		}

    public event EventHandler InitCompleted
    {
      add 
      {
        InitCompletedEvent += value;
      }
      remove
      {
        InitCompletedEvent -= value;
      }
    }

		/// <summary>
		/// Windows Forms timers must be started on the thread that owns the control, so calls from
		/// the cache worker are sent through Invoke.
		/// </summary>
		private void startSetCache()
		{
			if(this.InvokeRequired)
			{
				this.Invoke(new ThreadStart(startSetCache));
				return;
			}
			timerSetCache.Start();
		}

		/// <summary>
		/// Parameterless form, matching ThreadStart, so it can be used as a thread entry point.
		/// </summary>
		private void setCacheTree()
		{
			setCacheTree(false);
		}

		/// <summary>
		/// Copies the table under its lock and writes the copy, not the live table, so binding and
		/// edits can continue during the slow XML write.
		/// </summary>
		private void setCacheTree(bool doSave)
		{
			try
			{
				if(tree == null)
					return;

				// Only the bool overload called with true writes anything. The parameterless
				// overload returns here once tree is known to be non-null.
				if(!doSave)
					return;

				// Counts extra copy attempts. The loop condition increments it, and a value above
				// 1 means the table never settled.
				int retry = 0;
				DataTable copiedTree = null;

				// The first pass always copies, because the null test short-circuits before retry
				// is touched. The loop takes a second copy only while a save is running or the
				// table carries extended properties other than the single "Column" entry, such as
				// the "InternalChanges" marker set during a drag move. After that it leaves with
				// retry at 2.
				while(copiedTree == null || (inset || (copiedTree.ExtendedProperties.Count > 0 && (tree.ExtendedProperties.Count != 1 || tree.ExtendedProperties["Column"] == null))) && retry++ < 1)
				{
					// Every pass sleeps first, so even a quiet save waits at least 500 ms before
					// it copies.
					Thread.Sleep(500);
					try
					{
						lock(tree)
						{
							// Copy duplicates schema, data and extended properties, which is what
							// the busy test in the loop condition inspects on copiedTree.
							copiedTree = tree.Copy();
						}
					}
					catch {}
				}

				// The tree was still busy after the second copy, so this save is dropped and the
				// timer is restarted to try again later instead of writing a half-changed table.
				if(retry > 1)
				{
					startSetCache();
					return;
				}

				// inset marks a write in progress. timerSetCache_Tick skips while it is set, and
				// the copy loop above waits on it, so two threads never write the same cache file
				// at once.
				inset = true;
				try
				{
					// copiedTree belongs to no DataSet, because Copy creates a standalone table,
					// so it can be added to this one.
					DataSet dataSet = new DataSet("TreeDataSet");
					dataSet.Tables.Add(copiedTree);

					IsolatedStorageFile storage = IsolatedStorageFile.GetUserStoreForDomain();
					// The name is built from the mode and the user, for example
					// "Favorites.<currentUser>.cache.xml", so each user keeps one cache per mode.
					// FileMode.Create truncates the previous file.
					IsolatedStorageFileStream stream = new IsolatedStorageFileStream(string.Format(CultureInfo.InvariantCulture, @"{0}.{1}.cache.xml", this.EntityMode, FormLogin.currentUser), FileMode.Create, FileAccess.Write, storage);

					// The schema is written with the data so getCacheTree can rebuild the column
					// types with XmlReadMode.ReadSchema.
					dataSet.WriteXml(stream, XmlWriteMode.WriteSchema);
           
					stream.Close();
					storage.Close();
				}
				catch(Exception error)
				{
					error = error;
				}
				// Reached after both success and failure of the write, because the inner catch
				// absorbs errors, so inset never stays set.
				inset = false;
			}
			catch
			{
			}
		}
		#endregion

		#region Notifica
		/// <summary>
		/// Rebuilds the affected part of the tree when a parent-child link is added, changed or
		/// removed elsewhere in the application. The event can arrive on a worker thread.
		/// </summary>
		private void EntityChildren_EntityChildrenRowChange(object sender, EntityChildrenRowChangeEvent e)
		{
			if(internalChanges)
				return;
			// Only real Add, Change or Delete actions rebuild the tree. Commit, Rollback and
			// Nothing leave the displayed data unchanged.
			if(e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Nothing)
				return;

			if(this.InvokeRequired)
			{
				Invoke(new EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange), new object[] {sender, e});
				return;
			}
			// Links whose child entity the current filter rejects do not change the displayed tree
			// and are ignored.
			if(IsValidEntity(e.Row.EntitiesRowByEntitiesEntityChildrenChild))
			{
				lock(treeList)
				{
					updatingTree = true;
					// The unbound-load bracket keeps the tree list from redrawing and re-sorting
					// for each node while the update runs.
					treeList.BeginUnboundLoad();

					EntitiesRow selectedEntityParent = null;
					// If the selected entity is the one being removed, its parent is remembered so
					// the selection can be moved there after the rebuild.
					if(e.Action == DataRowAction.Delete && SelectedEntity == e.Row.EntitiesRowByEntitiesEntityChildrenChild)
						selectedEntityParent = SelectedEntityParent;

					// Favorites mode uses the favourites variant, which keeps favourites as the
					// roots.
					if(this.EntityMode == EntityMode.Hierarchy)
						Util.UpdateEntitiesTree(tree, IsValidEntity, null, e);
					else
						Util.UpdateEntitiesTreeFavorites(tree, IsValidEntity, null, e);

					treeList.EndUnboundLoad();
					updatingTree = false;
					if(selectedEntityParent != null)
						this.SelectedEntityID = selectedEntityParent.ID;
					// After the rebuild, the link's parent and all its ancestors are expanded so
					// the changed child is visible.
					expandNode(treeList.Nodes, e.Row.IDEntityParent);
				}

				// Restarting the timer puts off the cache write until the changes stop for one
				// full interval.
				timerSetCache.Stop();
				timerSetCache.Start();
			}
		}

		/// <summary>
		/// Depth-first over the whole tree. Every node whose ID matches is expanded, so an entity
		/// shown in several places opens in each of them.
		/// </summary>
		private void expandNode(TreeListNodes nodes, Guid id)
		{
			foreach(TreeListNode node in nodes)
			{
				if((Guid)node.GetValue("ID") == id)
				{
					// When the ID matches, the node and every ancestor are expanded. A match at
					// one level does not search below it.
					for(TreeListNode parent = node; parent != null; parent = parent.ParentNode)
						parent.Expanded = true;
				}
				else
				{
					expandNode(node.Nodes, id);
				}
			}
		}

		/// <summary>
		/// Subscribed only in Favorites mode. Relation changes can add or remove favourites, so the
		/// roots are recomputed from Util.GetFavorites().
		/// </summary>
		private void EntityRelations_EntityRelationsRowChange(object sender, EntityRelationsRowChangeEvent e)
		{
			if(internalChanges)
				return;
			if(e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Nothing)
				return;

			if(this.InvokeRequired)
			{
				Invoke(new EntityRelationsRowChangeEventHandler(EntityRelations_EntityRelationsRowChange), new object[] {sender, e});
				return;
			}

			lock(treeList)
			{
				updatingTree = true;
				treeList.BeginUnboundLoad();

				Util.UpdateEntitiesTree(Util.GetFavorites(), tree, IsValidEntity, e);

				treeList.EndUnboundLoad();
				updatingTree = false;
			}

			timerSetCache.Stop();
			timerSetCache.Start();
		}

		/// <summary>
		/// Runs when any field value is added or changed. It only touches the tree when the field
		/// is the entity name or the file type.
		/// </summary>
		private void FieldValues_FieldValuesRowChange(object sender, FieldValuesRowChangeEvent e)
		{
			// Deletes are ignored here. Only the name field and the "File Type" field change what
			// the tree shows.
			if(e.Action == DataRowAction.Delete || e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Nothing)
				return;

			if(this.InvokeRequired)
			{
				Invoke(new FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChange), new object[] {sender, e});
				return;
			}

			// Rows whose field row fails Util.okRow are skipped before the name comparison below
			// reads the field name.
			if(!Util.okRow(e.Row.FieldsRow))
				return;

			if(e.Row.FieldsRow == Util.FieldName || e.Row.FieldsRow.Name == FormWorkspace.getString("File Type"))
			{
				lock(treeList)
				{
					// BeginUpdate only suspends painting. updatingTree is not set here, so focus
					// and drag handlers keep working during this refresh.
					treeList.BeginUpdate();
					Util.UpdateEntitiesTree(tree, e);
					treeList.EndUpdate();
				}

				timerSetCache.Stop();
				timerSetCache.Start();
			}
		}

		#endregion

		/// <summary>
		/// While a write is in progress the timer keeps running, so the tick repeats after another
		/// interval. Otherwise it stops, so each quiet interval starts a single worker.
		/// </summary>
		private void timerSetCache_Tick(object sender, EventArgs e)
		{
			if(inset)
				return;

			timerSetCache.Stop();

			Thread thread = new Thread(new ThreadStart(setCacheTree));
			thread.Priority = ThreadPriority.Lowest;
			thread.Start();
		}

    private void treeList_TopVisibleNodeIndexChanged(object sender, EventArgs e)
    {
    }

		private void treeList_SizeChanged(object sender, System.EventArgs e)
		{
		}

    private void treeList_AfterExpand(object sender, NodeEventArgs e)
    {
    }

    #region IsValid

		/// <summary>
		/// Accepts only entity types listed in Util.TreeEntityTypes. A null row is rejected rather
		/// than throwing.
		/// </summary>
		private static bool isValidEntityNormal(EntitiesRow er)
		{
			if(er == null)
				return false;
			EntityType et = (EntityType)er.IDEntityType;
			return Util.TreeEntityTypes.Contains(et);
		}

		/// <summary>
		/// Returns the same result as isValidEntityNormal. It exists as a separate delegate target
		/// for Favorites mode.
		/// </summary>
		private static bool isValidEntityFavorites(EntitiesRow er)
		{
			if(er == null)
				return false;
			return isValidEntityNormal(er);
		}

		/// <summary>
		/// Walks every ancestor returned by Util.GetAllParentEntities and reports whether any of
		/// them is a favourite.
		/// </summary>
		private static bool isUnderFavorite(EntitiesRow er)
		{
			ArrayList favorites = Util.GetFavorites();
			foreach(EntitiesRow parent in Util.GetAllParentEntities(er))
			{
				if(favorites.Contains(parent))
					return true;
			}
			return false;
		}

		#endregion

		#region TreeList - Selected

		/// <summary>
		/// Keeps the selection state in step with focus, and turns in-place editing off until a
		/// deliberate second click or Rename.
		/// </summary>
		private void treeList_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
		{
			if(updatingTree)
				return;

			// The focused column is stored in the table's extended properties. setCacheTree treats
			// a lone "Column" entry as a quiet state.
			if(treeList.FocusedColumn != null)
				tree.ExtendedProperties["Column"] = treeList.FocusedColumn.FieldName;
      
			// Each focus change turns in-place editing off again and shows the focused cell in the
			// row style until editing begins.
			treeList.BehaviorOptions &= ~BehaviorOptionsFlags.Editable;
			// Captured only once, on the first focus change, before the focused-cell style is
			// overwritten below.
			if(defaultViewStyle == null)
				defaultViewStyle = treeList.ViewStylesInfo.FocusedCell;
			treeList.ViewStylesInfo.FocusedCell = treeList.ViewStylesInfo.FocusedRow;
			// A null argument means a programmatic call, and the first root node stands in for the
			// focused one.
			if(e != null)
				selectedNode = e.Node;
			else
				selectedNode = treeList.Nodes.FirstNode;

      // Raised with null arguments. Listeners read the Selected* properties to learn the new
      // state.
      if(SelectedEntityChanged != null)
        SelectedEntityChanged(this, null);

			// With an empty selection, the focused node is added so the Selected* properties and
			// the menu have something to act on.
			if(treeList.Selection.Count == 0 && selectedNode != null)
				treeList.Selection.Add(selectedNode);
		}

		/// <summary>
		/// Enter commits the value of the cell being edited.
		/// </summary>
		private void treeList_KeyUp(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
				treeList.EndCurrentEdit();
		}

		private void treeList_Click(object sender, System.EventArgs e)
		{
		}
            
		/// <summary>
		/// Until the first load completes the timer is not stopped, so it keeps ticking and tries
		/// again.
		/// </summary>
		private void timerEnableEdit_Tick(object sender, EventArgs e)
		{
			if(!FormWorkspace.FirstLoadComplete)
				return;

			this.timerEnableEdit.Stop();
			// Edit mode is entered only if focus is still on the node recorded at the last focus
			// change or by Rename.
			if(selectedNode == treeList.FocusedNode)
			{
				treeList.BehaviorOptions |= BehaviorOptionsFlags.Editable;
				treeList.ShowEditor();
			}
		}

		/// <summary>
		/// Cancels the editor for cells without an ID, for unknown entities, for read-only fields
		/// and where the user lacks Contributor permission.
		/// </summary>
		private void treeList_ShowingEditor(object sender, CancelEventArgs e)
		{
			if(treeList.FocusedColumn == null || treeList.FocusedNode == null)
			{
				e.Cancel = true;
				return;
			}

			Guid idEntity = Guid.Empty;

			object obj = treeList.FocusedNode.GetValue("ID");
			if(obj != null && obj != DBNull.Value)
        idEntity = (Guid)obj;
			else
			{
				e.Cancel = true;
				return;
			}

			// The column's field name is the field that Util.IsReadOnlyValue checks.
			string fieldName = treeList.FocusedColumn.FieldName;
			EntitiesRow entityEdit = Util.GetEntity(idEntity);
			// An editor opens only for an existing entity whose field is writable and on which the
			// user has Contributor permission.
			if(entityEdit == null ||
				Util.IsReadOnlyValue(entityEdit, fieldName) ||
				Util.HasPermission(entityEdit, PermissionType.Contributor) == false)
			{
				e.Cancel = true;
				return;
			}
			// The cell style saved in FocusedNodeChanged is restored so the editor looks like a
			// normal focused cell.
			treeList.ViewStylesInfo.FocusedCell = defaultViewStyle;
		}

		public void SynchronizeMenus()
		{
		}

		#endregion
		#region TreeList - Drag

		/// <summary>
		/// Example: for children A, B, C of one parent, B returns 2.
		/// </summary>
		private int getIndexInParent(TreeListNode n)
		{
			// A root node returns 0, and so does a node not found among its parent's children.
			// Neither value can match the loop counter, which starts at 1.
			if(n.ParentNode == null)
				return 0;
			int i = 0;
			foreach(TreeListNode c in n.ParentNode.Nodes)
			{
				i++;
				if(c == n)
					return i;
			}
			return 0;
		}

		/// <summary>
		/// Counts how many nodes in the whole tree show the given entity. DragOver uses it to
		/// refuse entities that appear more than once.
		/// </summary>
		private int countItems(Guid id)
		{
			return countItems(treeList.Nodes, id);
		}

		/// <summary>
		/// Example: an entity linked under two folders returns 2, because the recursion visits both
		/// places.
		/// </summary>
		private int countItems(TreeListNodes nodes, Guid id)
		{
			int count = 0;
			foreach(TreeListNode node in nodes)
			{
				if((Guid)node.GetValue("ID") == id)
					count++;
				count += countItems(node.Nodes, id);
			}
			return count;
		}

		/// <summary>
		/// Records the drag origin and switches off sorting, so the dropped node stays where it was
		/// dropped until the Order values are rewritten.
		/// </summary>
		private void treeList_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
		{
			TreeListNode node = e.Node;
			// True when the node sits at root level. In Hierarchy mode root nodes cannot be
			// dragged. In Favorites mode the rule is inverted, so only root nodes can be dragged.
			bool branch = (new ArrayList(treeList.Nodes)).Contains(node);
			if(this.EntityMode == EntityMode.Favorites)
				branch = !branch;

			// draggedParentNode is non-null while a previous drag is still being finished, so a
			// new drag is refused until that one is finished.
			if(!FormWorkspace.FirstLoadComplete || updatingTree || draggedParentNode != null || branch)
			{
				e.CanDrag = false;
        return;
			}

			// Per valorizzare nella proprietà Order l'indice corretto, è necessaria che l'ordinamento sia basato su questo campo
			// In seguito viene ri-impostato l'ordinamento iniziale.
			// In this way we will put the correct index within Order property, is necessary that sorting use this field
			// Than this is restored.
			treeListColumnOrder.SortOrder = System.Windows.Forms.SortOrder.None;

			// draggedNode, draggedParentNode and draggedIndexInParent stay set until
			// setFocusCurrentNode, DragCancelNode or the next MouseDown clears them.
			draggedNode = node;
			draggedParentNode = node.ParentNode;
			// This is a 1-based position. The reorder loop in TreeListAfterDragNode.run compares
			// it with its own 1-based counter i.
			draggedIndexInParent = getIndexInParent(node);
		}

		/// <summary>
		/// This finishes a drag on a worker thread. It either moves the entity to a new parent,
		/// recording the steps for undo, or renumbers Order among siblings of the same parent.
		/// </summary>
		class TreeListAfterDragNode
		{
			/// <summary>
			/// userControlTree is the owning control. e carries the dropped node. currentID and pn,
			/// the dropped node's ID and its new parent, are filled in by run for
			/// setFocusCurrentNode to use.
			/// </summary>
			private UserControlTree userControlTree;
			private NodeEventArgs e;
			private Guid currentID;
			private TreeListNode pn;
			private bool insetFocusCurrentNode = false;

			/// <summary>
			/// Captures the drop event arguments. No work is done until run is called on the worker
			/// thread.
			/// </summary>
			internal TreeListAfterDragNode(UserControlTree userControlTree, NodeEventArgs e)
			{
				this.userControlTree = userControlTree;
				this.e = e;
			}


			internal void run()
			{
				// The worker waits until a row-change notification has finished rebuilding the
				// tree, so it does not read nodes in the middle of an update.
				while(userControlTree.updatingTree)
					Thread.Sleep(100);

				if(userControlTree.InvokeRequired)
				{
					userControlTree.Invoke(new ThreadStart(run));
					return;
				}

				// The node already sits at its dropped position, so its ParentNode is the new
				// parent.
				TreeListNode node = e.Node;
				pn = node.ParentNode;

				// In Favorites mode moving to another parent is not applied to the data. The list
				// is rebound so the node goes back where it was.
				if(this.userControlTree.EntityMode == EntityMode.Favorites && pn != this.userControlTree.draggedParentNode )
				{
          refreshData();
					return;
				}

				currentID = (Guid)node.GetValue("ID");
        // A different parent means a move to another entity, which is applied to the data and
        // recorded for undo.
        if(pn != this.userControlTree.draggedParentNode)
				{
					// A move to or from root level has no parent entity to link or unlink, so the
					// tree is rebound from the table instead.
					if(pn == null || this.userControlTree.draggedParentNode == null)
					{
						refreshData();
						setFocusCurrentNode();
						return;
					}

					Guid idParent = (Guid)pn.GetValue("ID");
					Guid draggedParentID = (Guid)this.userControlTree.draggedParentNode.GetValue("ID");

					// The entity, its new parent and its old parent are looked up by ID from the
					// node values.
					EntitiesRow entity = Util.GetEntity(currentID);
					EntitiesRow parent = Util.GetEntity(idParent);
					EntitiesRow draggedParent = Util.GetEntity(draggedParentID);

					// AddEntity and RemoveEntity both append their steps here, and PushUndo stores
					// them as one group, so a single undo reverses the whole move.
					ArrayList undo = new ArrayList();
					lock(this.userControlTree)
					{
						this.userControlTree.treeList.BeginUpdate();
						this.userControlTree.treeList.BeginSort();
						this.userControlTree.internalChanges = true;
						// AddEntity runs before RemoveEntity so the entity is never left without a
						// parent. internalChanges stops the EntityChildren handler from rebuilding
						// the tree for these changes.
						int order = Util.AddEntity(parent, entity, undo, true);
						Util.RemoveEntity(draggedParent, entity, undo, true);
						this.userControlTree.internalChanges = false;
						// This marker makes setCacheTree hold off or reschedule while the node's
						// Order, IDParent and AllParentIDs are being rewritten.
						this.userControlTree.tree.ExtendedProperties.Add("InternalChanges", true);
						// The dropped node takes the Order that AddEntity returned for its new
						// position under the parent.
						e.Node.SetValue("Order", order);
						string ids = ",";
						// ids is built from the node up to the root, giving
						// ",root,...,parent,node," with a comma at each end.
						for(TreeListNode tln = e.Node; tln != null; tln = tln.ParentNode)
						{
							// Example: node N under P under root R gives ",R,P,N,".
							ids = string.Format(CultureInfo.InvariantCulture, ",{0}{1}", tln.GetValue("ID"), ids);
						}
						e.Node.SetValue("IDParent", parent.ID.ToString());
						e.Node.SetValue("AllParentIDs", ids);
						this.userControlTree.tree.ExtendedProperties.Remove("InternalChanges");
						this.userControlTree.treeList.EndSort();
						this.userControlTree.treeList.EndUpdate();
					}
					Util.PushUndo(null, new UndoOperationGroup(undo));
				}
				else
				{
					// Same parent, so only the Order values of the siblings change, and no entity
					// links are touched.
					lock(this.userControlTree)
					{
						this.userControlTree.treeList.BeginUpdate();
						this.userControlTree.treeList.BeginSort();

						// Renumbering starts at the first of three children: the dropped node, the
						// child at the old position, or a child whose Order differs from its
						// 1-based position. It stops after the later of the dropped node and the
						// old position. For example, with A,B,C,D at Order 1 to 4 and D dropped
						// second, the list is A,D,B,C. D gets 2, B gets 3, C gets 4, and the loop
						// breaks at i=4, the old index.
						bool increase = false;
						bool insetParent = false;
						int i = 0;
            // This is a snapshot of the children, because writing Order to the rows can resort the
            // live collection during the loop.
            ArrayList childs = new ArrayList(pn != null ? pn.Nodes : this.userControlTree.treeList.Nodes);
						foreach(TreeListNode child in childs)
						{
							// i is the 1-based position of child in the snapshot.
							i++;
							// Holds whether renumbering had already started before this child, so
							// the child that starts renumbering cannot also end it.
							bool increasePrev = increase;
							if(!increase)
								increase = (child == node || this.userControlTree.draggedIndexInParent == i || ((int)child.GetValue("Order") == i) == false);
							if(increase && !insetParent)
							{
                try
                {
                  Guid idEntity = (Guid)child.GetValue("ID");
                  // The rows are updated by ID in the DataTable rather than through the node, so
                  // every row with that ID gets the new Order.
                  foreach(DataRow tRow in this.userControlTree.tree.Select(string.Format(CultureInfo.InvariantCulture, "ID='{0}'", idEntity)))
                  {
                    // Writing by ID also updates rows for the same entity under other parents.
                    // Failures are ignored and renumbering goes on with the next child.
                    tRow["Order"] = i;
                  }
                }
                catch {}
							}
							if(increasePrev)
							{
								insetParent = (child == node || this.userControlTree.draggedIndexInParent == i);
								if(insetParent)
									break;
							}
						}
						// Ending the sort and update brackets lets the tree redraw once with the
						// new Order values.
						this.userControlTree.treeList.EndSort();
						this.userControlTree.treeList.EndUpdate();
					}
				}
        setFocusCurrentNode();
      }
      
      /// <summary>
      /// Finishes every path of run that changes or rebuilds the tree. The drag state is cleared
      /// here and the focus is put back on the moved entity.
      /// </summary>
      private void setFocusCurrentNode()
      {
        // insetFocusCurrentNode only guards against re-entry on this instance.
        while(insetFocusCurrentNode)
          Thread.Sleep(500);

        if(userControlTree.InvokeRequired)
        {
          userControlTree.Invoke(new ThreadStart(setFocusCurrentNode));
          return;
        }

        insetFocusCurrentNode = true;

        // Restoring the sort and clearing the drag fields lets the next BeforeDragNode start, and
        // makes the nodes reorder by their new Order values.
        userControlTree.treeListColumnOrder.SortOrder = System.Windows.Forms.SortOrder.Ascending;
        userControlTree.draggedParentNode = null;
        userControlTree.draggedNode = null;
        
        // The node is searched for again under the parent, because sorting may have replaced or
        // moved the node instance from the drag event.
        TreeListNode n = getTreeNode(pn != null ? pn.Nodes : userControlTree.treeList.Nodes, currentID);
        userControlTree.treeList.FocusedNode = n;

        // Stopping and starting the timer puts off the next cache save until a full quiet interval
        // after the drag.
        userControlTree.timerSetCache.Stop();
        userControlTree.timerSetCache.Start();

        insetFocusCurrentNode = false;
      }

      /// <summary>
      /// Looks up the node by ID among the new parent's children first, then deeper. It returns
      /// null if the entity is nowhere below the given nodes.
      /// </summary>
      private TreeListNode getTreeNode(TreeListNodes nodes, Guid currentID)
      {
        // Direct children are checked before any deeper level, so the shallowest match wins.
        foreach(TreeListNode n in nodes)
        {
          object id = n.GetValue("ID");
          if(id != null && id != DBNull.Value && (Guid)id == currentID)
            return n;
        }
        foreach(TreeListNode n in nodes)
        {
          TreeListNode ni = getTreeNode(n.Nodes, currentID);
          if(ni != null)
            return ni;
        }
        return null;
      }

			/// <summary>
			/// Setting DataSource to null first makes the tree list drop its nodes and rebuild them
			/// from the table, which puts a refused move back in place.
			/// </summary>
			private void refreshData()
			{
				if(userControlTree.InvokeRequired)
				{
					userControlTree.Invoke(new ThreadStart(refreshData));
					return;
				}
				lock(userControlTree.treeList)
				{
					userControlTree.treeList.DataSource = null;
					userControlTree.treeList.DataSource = userControlTree.tree;
				}
			}
		}

		/// <summary>
		/// The drag state recorded in BeforeDragNode must still be set when the worker runs,
		/// because run compares against draggedParentNode.
		/// </summary>
		private void treeList_AfterDragNode(object sender, NodeEventArgs e)
		{
			// Drag completion runs off the UI thread. Every control access after this point must
			// go through Invoke.
			Thread thread = new Thread(new ThreadStart(new TreeListAfterDragNode(this, e).run));
      thread.Priority = ThreadPriority.Lowest;
			thread.Start();
		}

		/// <summary>
		/// Undoes what BeforeDragNode set up, so the next drag is allowed.
		/// </summary>
		private void treeList_DragCancelNode(object sender, EventArgs e)
		{
			// Ripristino ordinamento precedente // Restore previous sorting
			treeListColumnOrder.SortOrder = System.Windows.Forms.SortOrder.Ascending;
			draggedParentNode = null;
			draggedNode = null;
		}

		/// <summary>
		/// Handles the right-click context menu and the two-click rename gesture. It also clears
		/// any drag state left behind.
		/// </summary>
		private void treeList_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A press while drag state is still set means a drag ended without cleanup, so the
			// default sort and state are restored first.
			if(draggedParentNode != null)
			{
				treeListColumnOrder.SortOrder = System.Windows.Forms.SortOrder.Ascending;
				draggedParentNode = null;
				draggedNode = null;
			}

			if(e.Button == MouseButtons.Right)
			{
				Point p = new Point(e.X, e.Y);
				// GetHitInfo takes client coordinates, which the mouse event already provides.
				TreeListHitInfo dxHitInfo = treeList.GetHitInfo(p);
				TreeListNode node = dxHitInfo.Node;

				// A right-click outside the current selection selects just the clicked node, so
				// the menu acts on that node and not on the old selection.
				if(node != null && treeList.Selection.Contains(node) == false)
				{
					// Don't use SetFocusedNodeCore, not all works fine.
					treeList.FocusedNode = node;
					treeList.Selection.Clear();
					treeList.Selection.Add(node);
				}

				// The menu opens only for these hit types. A right-click on any other part of the
				// control shows nothing.
				if(
					dxHitInfo.HitInfoType == HitInfoType.RowIndicator ||
					dxHitInfo.HitInfoType == HitInfoType.Button ||
					dxHitInfo.HitInfoType == HitInfoType.StateImage ||
					dxHitInfo.HitInfoType == HitInfoType.SelectImage ||
					dxHitInfo.HitInfoType == HitInfoType.Row ||
					dxHitInfo.HitInfoType == HitInfoType.Cell ||
					dxHitInfo.HitInfoType == HitInfoType.Empty
					)
				{
					// ShowPopup takes screen coordinates, so the client point is converted first.
					this.popupMenu.ShowPopup(treeList.PointToScreen(p));
				}
			}
			else if(e.Button == MouseButtons.Left)
			{
				Point p = new Point(e.X, e.Y);
				TreeListHitInfo dxHitInfo = treeList.GetHitInfo(p);
				TreeListNode node = dxHitInfo.Node;
				if(dxHitInfo.HitInfoType == HitInfoType.Row || dxHitInfo.HitInfoType == HitInfoType.Cell)
				{
					// Clicks are counted per node. A second click on an already clicked cell
					// starts timerEnableEdit, which begins in-place rename if focus has not moved
					// before the tick.
					if(node != lastClickNode)
						clickCount = 0;
					clickCount++;
					// Example: pressing node A twice on a cell gives counts 1 and 2, and the
					// second press starts the timer. Pressing B next resets the count to 1.
					if(clickCount > 1 && dxHitInfo.HitInfoType == HitInfoType.Cell)
					{
						timerEnableEdit.Stop();
						timerEnableEdit.Start();
					}
					lastClickNode = node;
				}
				else
				{
					clickCount = 0;
					lastClickNode = null;
				}
			}
		}

		/// <summary>
		/// Sets the allowed effect while a node or files are dragged over the tree. The effect
		/// decides whether a drop is accepted.
		/// </summary>
		private void treeList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// DragEventArgs carries screen coordinates, so they are converted to client
			// coordinates before the hit test.
			TreeListNode tln = treeList.GetHitInfo(treeList.PointToClient(new Point(e.X, e.Y))).Node;
			// With no node under the cursor the effect is left as it was.
			if(tln == null)
				return;

			if(this.EntityMode == EntityMode.Favorites)
			{
				// KeyState bit 4 is the Shift key. In Favorites mode only a Shift-drag within the
				// same parent is allowed, so a drop can only reorder.
				if(tln.ParentNode != draggedParentNode || (e.KeyState & 4) == 0)
				{
					e.Effect = DragDropEffects.None;
					return;
				}
				else
					e.Effect = DragDropEffects.Move;
			}

			// Shift-drag only reorders within the same parent. A plain drag moves to a new parent
			// and is refused when the dragged node has children, when the target cannot contain
			// it, or when either entity appears in more than one place in the tree.
			if(((e.KeyState & 4) != 0 && tln.ParentNode != draggedParentNode) ||
				((e.KeyState & 4) == 0 && draggedNode != null && (
				draggedNode.HasChildren ||
				!Util.CanContain(Util.GetEntity((Guid)tln.GetValue("ID")), Util.GetEntity((Guid)draggedNode.GetValue("ID"))) ||
				countItems((Guid)tln.GetValue("ID")) > 1 || countItems((Guid)draggedNode.GetValue("ID")) > 1)))
				e.Effect = DragDropEffects.None;
			else if(draggedNode != null) // files dropped from outside keep the drag's effect
      {
				// A move removes the entity from its old parent, so the remove permission on the
				// dragged entity and Contributor permission on the target are both checked.
				EntitiesRow[] sels = new EntitiesRow[] {Util.GetEntity((Guid)draggedNode.GetValue("ID"))};
				if(
					Util.AllowRemove(new ArrayList(sels)) == false ||
					Util.HasPermission(Util.GetEntity((Guid)tln.GetValue("ID")), PermissionType.Contributor) == false)
					e.Effect = DragDropEffects.None;
				else
					e.Effect = DragDropEffects.Move;
      }
    }

		/// <summary>
		/// Handles only files dropped from outside. Node moves are applied by
		/// treeList_AfterDragNode.
		/// </summary>
		private void treeList_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				TreeListNode tln = treeList.GetHitInfo(treeList.PointToClient(new Point(e.X, e.Y))).Node;
				if(tln == null)
					return;

				// FileDrop data is an array of full paths.
				string[] filenames = (string[]) e.Data.GetData(DataFormats.FileDrop);

				// Dropped files are imported on a background thread into the entity under the
				// cursor. A drop on empty space is ignored.
				Thread thread = new Thread(new ThreadStart(new Util.ImportThreadFiles(Util.GetEntity((Guid)tln.GetValue("ID")), filenames).run));
				thread.Priority = ThreadPriority.Lowest;
				thread.Start();
			}
		}
		#endregion

		/// <summary>
		/// Returns Guid.Empty when no node is focused or the focused node has no ID.
		/// </summary>
		public Guid SelectedEntityID
		{
			get
			{
				if(treeList.FocusedNode != null)
				{
					object id = treeList.FocusedNode.GetValue("ID");
					if(id != null && id != DBNull.Value)
						return (Guid)id;
				}
				return Guid.Empty;
			}
			// Focuses the first node found with the ID. An unknown ID leaves the focus unchanged.
			set
			{
				selectNode(this.treeList.Nodes, value);
			}
		}

    /// <summary>
    /// Checks all nodes at one level before going deeper, so the shallowest occurrence of the
    /// entity is focused. It returns true once a node is focused.
    /// </summary>
    private bool selectNode(TreeListNodes nodes, Guid id)
    {
      foreach(TreeListNode n in nodes)
      {
        if((Guid)n.GetValue("ID") == id)
        {
          treeList.FocusedNode = n;
          return true;
        }        
      }
      foreach(TreeListNode n in nodes)
      {
        if(selectNode(n.Nodes, id))
          return true;
      }
      return false;
    }

		/// <summary>
		/// Returns Guid.Empty for a root node or when nothing is focused.
		/// </summary>
		public Guid SelectedEntityParentID
		{
			get
			{
				if(treeList.FocusedNode != null && treeList.FocusedNode.ParentNode != null)
					return (Guid)treeList.FocusedNode.ParentNode.GetValue("ID");
				else
					return Guid.Empty;
			}
		}

		/// <summary>
		/// One ID per selected node. An entity selected in two places appears twice.
		/// </summary>
		public System.Collections.ArrayList AllSelectedEntityIDs
		{
			get
			{
				ArrayList ids = new ArrayList();
				foreach(TreeListNode node in treeList.Selection)
				{
					ids.Add((Guid)node.GetValue("ID"));
				}
				return ids;
			}
		}

		/// <summary>
		/// Gives the path from the root to the focused node, root first. In Favorites mode it is
		/// extended above the favourite using entity parents.
		/// </summary>
		public System.Collections.ArrayList SelectedEntityIDs
		{
			get
			{
				ArrayList ids = new ArrayList();

				if(this.EntityMode != EntityMode.Favorites)
				{
					// This builds the path from the root to the focused node, root first.
					for(TreeListNode node = treeList.FocusedNode; node != null; node = node.ParentNode)
					{
						object obj = node.GetValue("ID");
						if(obj == null || obj == DBNull.Value)
							break;
						ids.Insert(0, (Guid)obj);
					}
				}
				else
				{
					TreeListNode node = treeList.FocusedNode;
					while(node != null)
					{
						object obj = node.GetValue("ID");
						if(obj == null || obj == DBNull.Value)
							break;
						ids.Insert(0, (Guid)obj);
						node = node.ParentNode;
						// In Favorites mode the root node is a favourite, so the rest of the path
						// comes from the entity data. The first parent is followed at each level.
						if(node == null)
						{
							EntitiesRow er = Util.GetEntity((Guid)obj);
							while(er != null)
							{
								ArrayList parents = Util.GetParentEntities(er);
								// Only the first parent is followed at each level, so for an
								// entity with several parents one path is chosen.
								er = parents.Count > 0 ? (EntitiesRow)parents[0]: null;
								if(er != null)
									ids.Insert(0, er.ID);
							}
						}
					}
				}

				return ids;
			}
		}

		/// <summary>
		/// Returns null when nothing with an ID is focused.
		/// </summary>
		public EntitiesRow SelectedEntity
		{
			get
			{
				Guid id = this.SelectedEntityID;
				if(id != Guid.Empty)
					return Util.GetEntity(id);
				return null;
			}
			set
			{
				// A null value throws here.
				this.SelectedEntityID = value.ID;
			}
		}

		/// <summary>
		/// Returns null when the focused node is at root level.
		/// </summary>
		public EntitiesRow SelectedEntityParent
		{
			get
			{
				Guid id = this.SelectedEntityParentID;
				if(id != Guid.Empty)
					return Util.GetEntity(id);
				return null;
			}
		}

		/// <summary>
		/// Skips empty IDs and entities Util.GetEntity cannot find, so the count can be lower than
		/// the number of selected nodes.
		/// </summary>
		public System.Collections.ArrayList SelectedEntities
		{
			get
			{
				ArrayList sels = new ArrayList();

				foreach(Guid idEntity in AllSelectedEntityIDs)
				{
					if(idEntity != Guid.Empty)
					{
						EntitiesRow er = Util.GetEntity(idEntity);
						if(er != null)
							sels.Add(er);
					}
				}

				return sels;
			}
		}
			
		private void treeList_Enter(object sender, System.EventArgs e)
		{
		}

    /// <summary>
    /// Raised from treeList_FocusedNodeChanged, except while updatingTree is set.
    /// </summary>
    public event EventHandler SelectedEntityChanged;

		/// <summary>
		/// Switches editing on and shows the editor at once. treeList_ShowingEditor can still
		/// cancel it on permission or read-only checks.
		/// </summary>
		public void Rename()
		{
			selectedNode = treeList.FocusedNode;
			treeList.BehaviorOptions |= BehaviorOptionsFlags.Editable;
			treeList.ShowEditor();
		}

		#region Lamda methods

		/// <summary>
		/// Opens the editor form for the focused entity. The form is given delegates to step
		/// through its siblings or create a new sibling.
		/// </summary>
		private void treeList_DoubleClick(object sender, EventArgs e)
		{
			EntitiesRow er = this.SelectedEntity;
			
			if(er == null)
				return;
      // A null lastClickNode means the last left press was not on a row or cell, so
      // double-clicking there does not open the editor.
      if(lastClickNode == null)
        return;
			Util.Edit((Form)this.ParentForm, er, new GetEntityIteration(getNextEntity), new GetEntityIteration(getPreviousEntity), new GetEntityIteration(createNewEntity), false, er);
      treeList.EndCurrentEdit();
			this.clickCount = 0;
		}

		/// <summary>
		/// Each property returns a new delegate bound to this control, for the editor form to call
		/// back.
		/// </summary>
		public GetEntityIteration GetNext
		{
			get
			{
				return new GetEntityIteration(getNextEntity);
			}
		}

		public GetEntityIteration GetPrevious
		{
			get
			{
				return new GetEntityIteration(getPreviousEntity);
			}
		}

		public GetEntityIteration CreateNew
		{
			get
			{
				return new GetEntityIteration(createNewEntity);
			}
		}

		/// <summary>
		/// Given the entity shown in the editor, returns the next sibling under the first selected
		/// node's parent. With a null state it returns the focused entity.
		/// </summary>
		private EntitiesRow getNextEntity(object state)
		{
			EntitiesRow er = state as EntitiesRow;
			if(er == null)
				return SelectedEntity;

			if(treeList.Selection.Count == 0)
				return er;

			TreeListNode tln = treeList.Selection[0];
			if(tln == null)
				return er;

			TreeListNode parentTln = tln.ParentNode;
			if(parentTln == null)
				return er;
        
			// Finds the sibling showing er. If none matches, tln stays the selected node and
			// stepping starts from there.
			foreach(TreeListNode childNode in parentTln.Nodes)
			{
				object id = childNode.GetValue("ID");
				if(id != DBNull.Value && (Guid)id == er.ID)
				{
					tln = childNode;
					break;
				}
			}
			// Moving past the last sibling wraps to the first. A root-level selection, which has
			// no parent, returns the entity given.
			int i = parentTln.Nodes.IndexOf(tln);
			// Example: siblings A, B, C with er = C gives index 2, then 3, which wraps to 0, so A
			// is returned.
			if(++i >= parentTln.Nodes.Count)
				i = 0;
			tln = parentTln.Nodes[i];
			if(tln == null)
				return er;
			object ret = tln.GetValue("ID");
			if(ret == DBNull.Value)
				return er;
			return Util.GetEntity((Guid)ret);
		}

		/// <summary>
		/// Mirror of getNextEntity, stepping backwards among the siblings of the first selected
		/// node.
		/// </summary>
		private EntitiesRow getPreviousEntity(object state)
		{
			EntitiesRow er = state as EntitiesRow;
			if(er == null)
				return SelectedEntity;

			if(treeList.Selection.Count == 0)
				return er;

			TreeListNode tln = treeList.Selection[0];
			if(tln == null)
				return er;

			TreeListNode parentTln = tln.ParentNode;
			if(parentTln == null)
				return er;
        
			foreach(TreeListNode childNode in parentTln.Nodes)
			{
				object id = childNode.GetValue("ID");
				if(id != DBNull.Value && (Guid)id == er.ID)
				{
					tln = childNode;
					break;
				}
			}

			int i = parentTln.Nodes.IndexOf(tln);
			// Moving before the first sibling wraps to the last.
			if(--i < 0)
				i = parentTln.Nodes.Count - 1;
			// Example: siblings A, B, C with er = A gives index -1, which wraps to 2, so C is
			// returned.
			tln = parentTln.Nodes[i];
			if(tln == null)
				return er;

			object ret = tln.GetValue("ID");
			if(ret == DBNull.Value)
				return er;
			return Util.GetEntity((Guid)ret);
		}

		/// <summary>
		/// Creates a sibling of the type of er under the first selected node's entity. With a null
		/// state it returns the focused entity, and every lookup failure returns er unchanged.
		/// </summary>
		private EntitiesRow createNewEntity(object state)
		{
			EntitiesRow er = state as EntitiesRow;
			if(er == null)
				return SelectedEntity;

			if(treeList.Selection.Count == 0)
				return er;

			TreeListNode tln = treeList.Selection[0];
			if(tln == null)
				return er;
			object idParent = tln.GetValue("ID");
			if(idParent == DBNull.Value)
				return er;
			EntitiesRow parent = Util.GetEntity((Guid)idParent);
			if(parent == null)
				return er;
      
			// A new item of the same type as er is created under the first selected node.
			// Documents and document versions go through their own creation paths.
			switch((EntityType)er.IDEntityType)
			{
				case EntityType.Document:
					bool wasCanceled;
					// The cancel flag is not checked, so the caller receives whatever
					// CreateDocuments returned.
					return Util.CreateDocuments(parent, out wasCanceled, false);
				case EntityType.DocumentVersion:
					bool unused;
					return Util.CreateDocumentVersion(parent, out unused, false);
			}
			return Util.CreateEntity(parent, (EntityType)er.IDEntityType);
		}

		#endregion

		#region PopupMenu

    /// <summary>
    /// Computes enabled and visible states from the current selection. SelectedEntities is rebuilt
    /// on each read, so each line here builds the list again.
    /// </summary>
    private void popupMenu_Popup(object sender, EventArgs e)
    {
      // New, Edit, Paste and Paste Link are offered only when exactly one entity is selected.
      this.barButtonItemNewFolder.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Folder));
      this.barButtonItemNewCompany.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Company));
      this.barButtonItemNewProject.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Project));
      this.barButtonItemNewTask.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Task));
      this.barButtonItemNewDocument.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Document));
      this.barButtonItemNewNote.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Note));
      this.barButtonItemNewIssue.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Issue));
      this.barButtonItemNewContact.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Contact));
      this.barButtonItemNewEvent.Enabled = (SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Event));
      this.barButtonItemEdit.Enabled = (SelectedEntities.Count == 1 && Util.AllowEdit(SelectedEntity));
      // Favourite, remove-favourite and download are hidden, not only disabled, when they do not
      // apply.
      this.barButtonItemFavorite.Enabled = Util.AllowFavorite(SelectedEntities);
      this.barButtonItemFavorite.Visibility = Util.AllowFavorite(this.SelectedEntities) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
      this.barButtonItemRemoveFavorite.Enabled = Util.AllowRemoveFavorite(SelectedEntities);
      this.barButtonItemRemoveFavorite.Visibility = Util.AllowRemoveFavorite(this.SelectedEntities) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
      this.barButtonItemDownload.Enabled = Util.AllowDownload(SelectedEntities);
      this.barButtonItemDownload.Visibility = Util.AllowDownload(this.SelectedEntities) ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
      this.barButtonItemDelete.Enabled = Util.AllowRemove(SelectedEntities);
      this.barButtonItemRemoveLink.Enabled = Util.AllowRemoveLink(SelectedEntities);
      this.barButtonItemCut.Enabled = Util.AllowRemove(SelectedEntities) && SelectedEntities.Count > 0;
      this.barButtonItemCopy.Enabled = SelectedEntities.Count > 0;
      this.barButtonItemPaste.Enabled = (SelectedEntities.Count == 1 && Util.AllowPaste(SelectedEntity));
      this.barButtonItemPasteLink.Enabled = (SelectedEntities.Count == 1 && Util.AllowPasteLink(SelectedEntity));
      this.barButtonItemAssignTo.Enabled = Util.AllowManage(this.SelectedEntities);
      // Import requires Util.toImport to be 0 and permission to add the entity type chosen in the
      // main view under the focused entity.
      this.barButtonItemImport.Enabled = ((Util.toImport == 0) && Util.AllowNew(SelectedEntity, FormWorkspace.formWorkspace.userControlWorkspace.userControlMainView.SelectedEntityType));
    }

		/// <summary>
		/// Creates a folder under the focused entity and opens it in the editor, passing true for
		/// the new-entity flag.
		/// </summary>
		private void barButtonItemNewFolder_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      // Every menu action first refreshes the enabled states, because the same handlers can be
      // reached without the popup being shown.
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewFolder.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Folder);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewCompany_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewCompany.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Company);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewProject_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewProject.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Project);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewTask_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewTask.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Task);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewDocument_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewDocument.Enabled)
				return;
			// The editor opens only if CreateDocuments reports through created that a document was
			// made.
			bool created;
			EntitiesRow er = Util.CreateDocuments(SelectedEntity, out created);
			if(created)
				Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewNote_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewNote.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Note);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewIssue_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewIssue.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Issue);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewContact_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemNewContact.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Contact);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemNewEvent_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			// Enabling of this action follows the New Contact item.
			if(!this.barButtonItemNewContact.Enabled)
				return;
			EntitiesRow er = Util.CreateEntity(SelectedEntity, EntityType.Event);
			Util.Edit((Form)this.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
		}

		private void barButtonItemEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemEdit.Enabled)
				return;
			Util.Edit((Form)this.ParentForm, SelectedEntity, this.GetNext, this.GetPrevious, this.CreateNew, false, SelectedEntity);
		}

		private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemDelete.Enabled)
			return;
      // Deletes every selected entity, not only the focused one.
      Util.DeleteEntities(this.SelectedEntities);
		}

		private void barButtonItemRemoveLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemRemoveLink.Enabled)
				return;
			// Only the focused node's parent is passed as the entity to unlink from, even when
			// several nodes are selected.
			Util.RemoveEntities(SelectedEntityParent, this.SelectedEntities);
		}

		private void barButtonItemFavorite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemFavorite.Enabled)
				return;
			Util.AddFavorites(this.SelectedEntities);
		}

		private void barButtonItemRemoveFavorite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemRemoveFavorite.Enabled)
				return;
			Util.RemoveFavorites(this.SelectedEntities);
		}

		private void barButtonItemDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemDownload.Enabled)
				return;
			Util.Download(this.SelectedEntities);
		}

		private void barButtonItemCut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemCut.Enabled)
				return;
			// The focused node's parent is passed with the selection, for the later paste to
			// detach them from.
			Util.Cut(this.SelectedEntityParent, this.SelectedEntities);
		}

		private void barButtonItemCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemCopy.Enabled)
				return;
			Util.Copy(this.SelectedEntities);
		}

		private void barButtonItemPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemPaste.Enabled)
				return;
			Util.Paste(SelectedEntity);
		}

		private void barButtonItemPasteLink_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemPasteLink.Enabled)
				return;
			Util.PasteLink(this.SelectedEntity);
		}

		private void barButtonItemImport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!this.barButtonItemImport.Enabled)
				return;
			Util.Import(this.SelectedEntity, FormWorkspace.formWorkspace.userControlWorkspace.userControlMainView.SelectedEntityType);
		}

		#endregion

		/// <summary>
		/// Records the focused column in the table, where setCacheTree treats a lone "Column" entry
		/// as a table at rest.
		/// </summary>
		private void treeList_FocusedColumnChanged(object sender, DevExpress.XtraTreeList.FocusedColumnChangedEventArgs e)
		{
			if(tree != null && treeList.FocusedColumn != null)
				tree.ExtendedProperties["Column"] = treeList.FocusedColumn.FieldName;
		}

		/// <summary>
		/// Same record as FocusedColumnChanged, made while a cell is being edited. It assumes tree
		/// is already loaded.
		/// </summary>
		private void treeList_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			if(treeList.FocusedColumn != null)
				tree.ExtendedProperties["Column"] = treeList.FocusedColumn.FieldName;
		}

		private void barButtonItemAssignTo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
      this.popupMenu_Popup(this, null);
			if(!barButtonItemAssignTo.Enabled)
				return;

			// The dialog returns the identity, permission type and level flags that are applied
			// below.
			GrantPermission grantPermission = new GrantPermission();
			if(grantPermission.ShowDialog((IWin32Window)this.ParentForm) == DialogResult.OK)
			{
				// The identity row is looked up by the entity ID of the identity picked in the
				// dialog.
				IdentitiesRow identity = Util.Data.Identities.FindByIDEntity(grantPermission.Identity.ID);
				foreach(EntitiesRow er in this.SelectedEntities)
				{
					// The identity chosen in the dialog gets the same permission on every selected
					// entity.
					Util.AddPermission(er, identity, grantPermission.PermissionType, grantPermission.PermissionLevelFlags, null);
				}
			}
		}
	}
}
