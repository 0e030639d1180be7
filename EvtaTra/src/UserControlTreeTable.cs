/*
 * Shows a filtered, ordered tree of entities as an editable table with name, order, duration,
 * start, finish, predecessors and resources columns, bound to a DataTable that is cached per user
 * in isolated storage. Start-up runs timerLoad once, reads the cached table on a background
 * thread, binds it on the UI thread, then builds the live table from Util after the workspace's
 * first load and subscribes to the shared dataset's row events. Those events update the table and
 * restart timerSetCache, whose tick starts a low-priority thread that recomputes the predecessors
 * column; the XML cache is written when the control is disposed. Dragging a node either renumbers
 * Order among siblings or reparents the entity as one undo group, in a nested worker that marshals
 * back to the UI thread. The predecessors column and the row indicator share one numbering: a
 * node's 1-based position in a preorder walk of all tree nodes.
 */
namespace EvtaTra
{
	#region Usings
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections;
	using System.Data;
	using System.Reflection;
	using System.Text;
	using System.Globalization;
	using System.Threading;
	using System.Xml;

	using System.IO;
	using System.IO.IsolatedStorage;


	using DevExpress.Utils;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
	using DevExpress.XtraEditors.Controls;
	using DevExpress.XtraEditors.Repository;
	using DevExpress.XtraTreeList;
	using DevExpress.XtraTreeList.Nodes;
	using DevExpress.XtraTreeList.ViewInfo;
	using DevExpress.XtraTreeList.Handler;
	using DevExpress.XtraTreeList.Columns;
	#endregion

	public class UserControlTreeTable : UserControl
	{
		#region Sub-classes and Delegates
		/// <summary>
		/// Carries one AfterDragNode event into a worker thread. run waits until no entity-children
		/// update is in progress, then reruns itself on the UI thread through Invoke, so all tree
		/// and data changes below happen on the UI thread.
		/// </summary>
		class TreeListAfterDragNode
		{
			private UserControlTreeTable userControlTree;
			private DevExpress.XtraTreeList.NodeEventArgs e;
			/// <summary>
			/// pn and currentID are filled by run and read afterwards by setFocusCurrentNode to
			/// find and refocus the moved node under its new parent.
			/// </summary>
			private Guid currentID;
			private TreeListNode pn;

			internal TreeListAfterDragNode(UserControlTreeTable userControlTree, DevExpress.XtraTreeList.NodeEventArgs e)
			{
				this.userControlTree = userControlTree;
				this.e = e;
			}
			internal void run()
			{
				// updatingTree is raised by the entity-children handler while it rebuilds rows;
				// applying the move during that rebuild would act on nodes being replaced. Polls
				// every 100 ms.
				while (userControlTree.updatingTree)
				{
					Thread.Sleep(100);
				}

				// Invoke blocks this worker until run completes on the UI thread; the return keeps
				// the worker from doing the work a second time.
				if (userControlTree.InvokeRequired)
				{
					userControlTree.Invoke(new ThreadStart(run), null);
					return;
				}

				TreeListNode node = e.Node;
				pn = node.ParentNode;
				currentID = (Guid) node.GetValue("ID");

				// A different parent after the drop means a reparent; the same parent means only
				// the sibling order changed.
				if (pn != userControlTree.draggedParentNode)
				{
					// When the drag began or ended on a top-level node there is no parent to
					// detach from or attach to, so the move is not applied.
					if (pn == null || userControlTree.draggedParentNode == null)
					{
						setFocusCurrentNode();
						return;
					}
					Guid parentID = (Guid) pn.GetValue("ID");
					Guid originalParentID = (Guid) userControlTree.draggedParentNode.GetValue("ID");
					// The moved entity and both parents are resolved before the lock so the add
					// and remove below can be recorded in one undo list.
					DataSetOnProject.EntitiesRow er = Util.GetEntity(currentID);
					DataSetOnProject.EntitiesRow newParent = Util.GetEntity(parentID);
					DataSetOnProject.EntitiesRow originalParent = Util.GetEntity(originalParentID);
					ArrayList undoOperations = new ArrayList();

					lock (userControlTree)
					{
						userControlTree.treeList.BeginUpdate();
						userControlTree.treeList.BeginSort();

						// internalChanges makes EntityChildren_EntityChildrenRowChange ignore the
						// child-link rows these two calls add and remove, so the tree is not
						// rebuilt in the middle of the move. Whatever AddEntity returns is stored
						// as the node's Order.
						userControlTree.internalChanges = true;
						int idx = Util.AddEntity(newParent, er, undoOperations, true);
						Util.RemoveEntity(originalParent, er, undoOperations, true);
						userControlTree.internalChanges = false;

						// The InternalChanges entry exists in the table's extended properties only
						// while the node's values are rewritten. With Column set to null,
						// setCacheTree's wait condition holds for a copy that carries extended
						// properties.
						userControlTree.tree.ExtendedProperties.Add("InternalChanges", true);
						userControlTree.tree.ExtendedProperties["Column"] = null;
						e.Node.SetValue("Order", idx);
						// Builds the ancestor path below the root. Walking up from the moved node,
						// each node that has a parent prepends a comma and its ID, so the root
						// itself is left out. For root A > B > moved C the loop yields ",B,C,";
						// with master IDs M1 and M2 the final value is ",M1,M2,B,C,", which
						// matches refreshDataView's filter prefix ",M1,M2,".
						string inList = ",";
						for (TreeListNode currentNode = e.Node; currentNode != null; currentNode = currentNode.ParentNode)
						{
							if (currentNode.ParentNode != null)
							{
								inList = string.Format(CultureInfo.InvariantCulture, ",{0}{1}", (Guid) currentNode.GetValue("ID"), inList);
							}
						}
						string allIDs = string.Empty;
						foreach (Guid id in userControlTree.MasterEntityIDs)
						{
							allIDs += string.Format(CultureInfo.InvariantCulture, ",{0}", id);
						}
						inList = string.Format(CultureInfo.InvariantCulture, "{0}{1}", allIDs, inList);
						e.Node.SetValue("IDParent", newParent.ID.ToString());
						e.Node.SetValue("AllParentIDs", inList);
						userControlTree.tree.ExtendedProperties.Remove("InternalChanges");

						userControlTree.treeList.EndSort();
						userControlTree.treeList.EndUpdate();
					}
					// The group is pushed after the lock and holds both the add and the remove, so
					// one undo step reverses the whole move.
					Util.PushUndo(null, new UndoOperationGroup(undoOperations));
				}
				else
				{
					lock (userControlTree)
					{
						userControlTree.treeList.BeginUpdate();
						userControlTree.treeList.BeginSort();

						// Renumbers only the stretch of siblings between the old and new
						// positions. movedFound turns on at the first position that holds the
						// dragged node, equals its old 1-based index, or whose stored Order no
						// longer matches; from there each row gets Order equal to its position.
						// The loop stops after writing the first later node that is the dragged
						// node or sits at the old index. Example: A1 B2 C3 D4 with D dropped
						// second gives A,D,B,C; A is skipped, D gets 2, B 3, C 4, and position 4
						// ends it.
						bool movedFound = false;
						bool newOrderFound = false;
						int orderValue = 0;
						// The siblings are copied into an ArrayList so the loop walks a fixed
						// snapshot while Order values are rewritten.
						ArrayList nodes = new ArrayList(pn != null ? pn.Nodes : userControlTree.treeList.Nodes);
						foreach (TreeListNode node2 in nodes)
						{
							orderValue++;
							bool prevMovedFound = movedFound;
							if (!movedFound)
							{
								movedFound =
									(node2 == e.Node) ||
									(userControlTree.draggedIndexInParent == orderValue) ||
									(((int) node2.GetValue("Order")) != orderValue);
							}
							if (movedFound && !newOrderFound)
							{
								try
								{
									// Writes go to the DataTable rows carrying the node's ID
									// rather than to the node; Column is cleared first, as in the
									// reparent branch.
									userControlTree.tree.ExtendedProperties["Column"] = null;
									Guid currentNodeID = (Guid) node2.GetValue("ID");
									foreach (DataRow row in userControlTree.tree.Select(string.Format(CultureInfo.InvariantCulture, "ID='{0}'", currentNodeID)))
									{
										row["Order"] = orderValue;
									}
								}
								catch
								{
								}
							}
							if (prevMovedFound)
							{
								newOrderFound = node2 == e.Node || (userControlTree.draggedIndexInParent == orderValue);
								if (newOrderFound)
								{
									break;
								}
							}
						}

						userControlTree.treeList.EndSort();
						userControlTree.treeList.EndUpdate();
					}
				}

				// Reached by both branches; the top-level case has already refocused and returned.
				setFocusCurrentNode();
			}
			/// <summary>
			/// Ends the drag on the UI thread: restores the ascending Order sort that
			/// treeList_BeforeDragNode turned off, clears the drag markers that block new drags,
			/// refocuses the moved node by ID, and restarts timerSetCache so predecessor numbers
			/// are recomputed for the new layout.
			/// </summary>
			private void setFocusCurrentNode()
			{
				if (userControlTree.InvokeRequired)
				{
					userControlTree.Invoke(new ThreadStart(setFocusCurrentNode), null);
					return;
				}

				userControlTree.treeListColumnOrder.SortOrder = SortOrder.Ascending;
				userControlTree.draggedParentNode = null;
				userControlTree.draggedNode = null;

				// Searches only under the node's parent, or the whole tree when it has none.
				TreeListNode n = getTreeNode(pn != null ? pn.Nodes : userControlTree.treeList.Nodes, currentID);
				userControlTree.treeList.FocusedNode = n;

				userControlTree.timerSetCache.Stop();
				userControlTree.timerSetCache.Start();
			}
			/// <summary>
			/// Checks every node of one level for currentID before descending into each node's
			/// children, so a match at a shallower level wins. Any exception while reading values
			/// yields null.
			/// </summary>
			private TreeListNode getTreeNode(TreeListNodes nodes, Guid currentID)
			{
				try
				{
					foreach (TreeListNode node in nodes)
					{
						object value = node.GetValue("ID");
						if (value != null && value != DBNull.Value && (Guid)value == currentID)
						{
							return node;
						}
					}
					foreach (TreeListNode node in nodes)
					{
						TreeListNode foundNode = getTreeNode(node.Nodes, currentID);
						if (foundNode != null)
						{
							return foundNode;
						}
					}
				}
				catch {}
				return null;
			}
			/// <summary>
			/// Rebinds the grid straight to the table by clearing and resetting DataSource on the
			/// UI thread.
			/// </summary>
			private void refreshData()
			{
				if (userControlTree.InvokeRequired)
				{
					userControlTree.Invoke(new ThreadStart(refreshData), null);
					return;
				}
				lock(userControlTree.treeList)
				{
					userControlTree.treeList.DataSource = null;
					userControlTree.treeList.DataSource = userControlTree.tree;
				}
			}
		}
		#endregion

		#region Properties and Other Members
		/// <summary>
		/// When a field's only stored choice equals this marker, getFieldTypeChoices asks
		/// Util.GetComputedFieldTypeChoices for the values instead.
		/// </summary>
		private const string markComputedEnum = "Computed Enum";
        private IContainer components; 
		/// <summary>
		/// Backing table for the grid, read from the cache or built by Util.GetEntitiesTree.
		/// Several threads use it and lock on it while copying or writing.
		/// </summary>
		private DataTable tree;
        public TreeList treeList;
        private System.Windows.Forms.Timer timerLoad;
		public TreeListColumn treeListColumnName;
        private System.Windows.Forms.Timer timerEnableEdit;
        private ImageList imageListIcons;
		public TreeListColumn treeListColumnOrder;
		/// <summary>
		/// View over tree whose RowFilter, set by refreshDataView, limits rows to those below the
		/// master entities; it is the grid's data source.
		/// </summary>
		public DataView dataView;
		private TreeListColumn treeListColumnDuration;
		private TreeListColumn treeListColumnStart;
		private TreeListColumn treeListColumnFinish;
		private TreeListColumn treeListColumnPredecessors;
		private TreeListColumn treeListColumnResources;
        /// <summary>
        /// Debounce timer: each data change calls Stop then Start, so the tick comes one full
        /// interval after the last change.
        /// </summary>
        private System.Windows.Forms.Timer timerSetCache;
		private ArrayList masterEntityIDs;
		/// <summary>
		/// The single predecessor-refresh thread, replaced each time startRefreshPredecessors runs.
		/// </summary>
		private Thread tPred = null;
		private ArrayList fields = null;
		/// <summary>
		/// A space followed by the localized ArrayMark text; removed from the resources column
		/// caption.
		/// </summary>
		private static readonly string arrayMark = string.Format(CultureInfo.InvariantCulture, " {0}", FormWorkspace.getString("ArrayMark"));
		/// <summary>
		/// IsValidEntity also admits entities with a project-type descendant; IsValidEntityDirect
		/// admits only project types themselves.
		/// </summary>
		public Util.IsValidEntity IsValidEntity = new Util.IsValidEntity(isValidEntityProject);
		public Util.IsValidEntity IsValidEntityDirect = new Util.IsValidEntity(isValidEntityProjectDirect);
		private ArrayList fieldTypeChoices = null;
		private EventHandler initCompleted;
		/// <summary>
		/// True while setCacheTree writes the cache file; timerSetCache_Tick skips its tick then,
		/// and setCacheTree's wait loop treats it as busy.
		/// </summary>
		private bool inset = false;
		/// <summary>
		/// Raised while the drag worker adds and removes child links, so the entity-children
		/// handler ignores them.
		/// </summary>
		internal bool internalChanges = false;
		/// <summary>
		/// Raised while entity-children changes are applied; drags are refused and the drag worker
		/// waits until it clears.
		/// </summary>
		internal bool updatingTree = false;
		private EventHandler becomesEditable;
		private EventHandler selectedEntityChanged;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem barButtonItemNew;
		private BarButtonItem barButtonItemEdit;
		private BarButtonItem barButtonItemDelete;
		private BarButtonItem barButtonItemPrint;
		private BarManager barManager;
		private BarButtonItem barButtonItemCopy;
		private BarButtonItem barButtonItemPaste;
		private PopupMenu popupMenu;
		private BarSubItem barSubItemNew;
		private BarButtonItem barButtonItemNewFolder;
		private BarButtonItem barButtonItemNewCompany;
		private BarButtonItem barButtonItemNewProject;
		private BarButtonItem barButtonItemNewTask;
		private BarButtonItem barButtonItemNewDocument;
		private BarButtonItem barButtonItemNewNote;
		private BarButtonItem barButtonItemNewIssue;
		private BarButtonItem barButtonItemNewContact;
		private BarButtonItem barButtonItemNewEvent;
		private BarButtonItem barButtonItemImport;
		private BarButtonItem barButtonItemAssignTo;
		/// <summary>
		/// Raised while updateValue writes predecessor text, so treeList_CellValueChanged does not
		/// parse that text back into relations.
		/// </summary>
		private bool refreshingPredecessors;
		/// <summary>
		/// Node recorded at the last focus change; timerEnableEdit_Tick compares it with the
		/// focused node before allowing edits.
		/// </summary>
		private TreeListNode selectedNode;
		/// <summary>
		/// Focused-cell style saved on the first focus change and put back when an editor opens.
		/// </summary>
		private DevExpress.Utils.ViewStyle defaultViewStyle;
		/// <summary>
		/// IDs already passed to Util.UpdateEntitiesTree by refreshValues or refreshAllValues, so
		/// each row is refreshed once.
		/// </summary>
		private ArrayList refreshedRows = new ArrayList();
		/// <summary>
		/// Maps a column to the checked list inside its popup editor; both popup handlers look it
		/// up by the focused column.
		/// </summary>
		private Hashtable checkedListBoxControls = new Hashtable();
		/// <summary>
		/// Drag state set in treeList_BeforeDragNode: the source parent, the node, and its 1-based
		/// position among siblings. A non-null draggedParentNode blocks further drags until the
		/// drag ends, is cancelled or a mouse press clears it.
		/// </summary>
		private TreeListNode draggedParentNode;
		private TreeListNode draggedNode;
		private int draggedIndexInParent;

		/// <summary>
		/// Hides the company, contact, event, issue, project and task entries of the New submenu;
		/// folder, document and note stay visible.
		/// </summary>
		public UserControlTreeTable()
		{
			InitializeComponent();
			barButtonItemNewCompany.Visibility = barButtonItemNewContact.Visibility =
				barButtonItemNewEvent.Visibility = barButtonItemNewIssue.Visibility =
				barButtonItemNewProject.Visibility = barButtonItemNewTask.Visibility = BarItemVisibility.Never;
		}

		/// <summary>
		/// Stops the cache timer and calls setCacheTree(true) on the disposing thread, which
		/// refreshes the predecessor column and writes the table to isolated storage; any failure
		/// is swallowed so disposal continues.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				try
				{
					timerSetCache.Stop();
					setCacheTree(true);
				}
				catch{}

				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout. Besides wiring the grid, columns and menus, it reads the
		/// IntervalUpdateCache app setting as seconds for timerSetCache, so 30 gives 30000 ms; a
		/// missing or unreadable setting keeps 10000 ms. timerLoad starts enabled so its first tick
		/// begins loading.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlTreeTable));
			this.treeList = new DevExpress.XtraTreeList.TreeList();
			this.treeListColumnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnOrder = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnDuration = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnStart = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnFinish = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnPredecessors = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListColumnResources = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.timerLoad = new System.Windows.Forms.Timer(this.components);
			this.timerEnableEdit = new System.Windows.Forms.Timer(this.components);
			this.dataView = new System.Data.DataView();
			this.timerSetCache = new System.Windows.Forms.Timer(this.components);
			this.popupMenu = new DevExpress.XtraBars.PopupMenu();
			this.barButtonItemNew = new DevExpress.XtraBars.BarButtonItem();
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
			this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemImport = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barButtonItemAssignTo = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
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
				this.treeListColumnOrder,
				this.treeListColumnDuration,
				this.treeListColumnStart,
				this.treeListColumnFinish,
				this.treeListColumnPredecessors,
				this.treeListColumnResources});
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
			this.treeList.IndicatorWidth = 46;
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
			this.treeList.Styles.AddReplace("HorzLine", new DevExpress.Utils.ViewStyle("HorzLine", "TreeList", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlDark));
			this.treeList.Styles.AddReplace("VertLine", new DevExpress.Utils.ViewStyle("VertLine", "TreeList", new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlDark));
			this.treeList.TabIndex = ((int)(resources.GetObject("treeList.TabIndex")));
			this.treeList.Text = resources.GetString("treeList.Text");
			this.treeList.VertScrollVisibility = ((DevExpress.XtraTreeList.ScrollVisibility)(resources.GetObject("treeList.VertScrollVisibility")));
			this.treeList.ViewOptions = ((DevExpress.XtraTreeList.ViewOptionsFlags)(resources.GetObject("treeList.ViewOptions")));
			this.treeList.Visible = ((bool)(resources.GetObject("treeList.Visible")));
			this.treeList.TopVisibleNodeIndexChanged += new System.EventHandler(this.treeList_TopVisibleNodeIndexChanged);
			this.treeList.Click += new System.EventHandler(this.treeList_Click);
			this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
			this.treeList.CellValueChanged += new DevExpress.XtraTreeList.CellValueChangedEventHandler(this.treeList_CellValueChanged);
			this.treeList.SelectionChanged += new System.EventHandler(this.treeList_SelectionChanged);
			this.treeList.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList_FocusedNodeChanged);
			this.treeList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeList_MouseDown);
			this.treeList.CustomDrawNodeIndicator += new DevExpress.XtraTreeList.CustomDrawNodeIndicatorEventHandler(this.treeList_CustomDrawNodeIndicator);
			this.treeList.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.treeList_BeforeDragNode);
			this.treeList.ShowCustomizationForm += new System.EventHandler(this.treeList_ShowCustomizationForm);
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
			// treeListColumnDuration
			// 
			this.treeListColumnDuration.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnDuration.AllNodesSummary")));
			this.treeListColumnDuration.Caption = resources.GetString("treeListColumnDuration.Caption");
			this.treeListColumnDuration.FieldName = resources.GetString("treeListColumnDuration.FieldName");
			this.treeListColumnDuration.Format.FormatString = "{0:0.00}";
			this.treeListColumnDuration.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.treeListColumnDuration.Name = "treeListColumnDuration";
			this.treeListColumnDuration.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(resources.GetObject("treeListColumnDuration.Options")));
			this.treeListColumnDuration.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnDuration.RowFooterSummary")));
			this.treeListColumnDuration.RowFooterSummaryStrFormat = resources.GetString("treeListColumnDuration.RowFooterSummaryStrFormat");
			this.treeListColumnDuration.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnDuration.SortOrder")));
			this.treeListColumnDuration.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnDuration.SummaryFooter")));
			this.treeListColumnDuration.SummaryFooterStrFormat = resources.GetString("treeListColumnDuration.SummaryFooterStrFormat");
			this.treeListColumnDuration.VisibleIndex = ((int)(resources.GetObject("treeListColumnDuration.VisibleIndex")));
			this.treeListColumnDuration.Width = ((int)(resources.GetObject("treeListColumnDuration.Width")));
			// 
			// treeListColumnStart
			// 
			this.treeListColumnStart.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnStart.AllNodesSummary")));
			this.treeListColumnStart.Caption = resources.GetString("treeListColumnStart.Caption");
			this.treeListColumnStart.FieldName = resources.GetString("treeListColumnStart.FieldName");
			this.treeListColumnStart.Format.FormatString = "d";
			this.treeListColumnStart.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumnStart.Name = "treeListColumnStart";
			this.treeListColumnStart.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(resources.GetObject("treeListColumnStart.Options")));
			this.treeListColumnStart.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnStart.RowFooterSummary")));
			this.treeListColumnStart.RowFooterSummaryStrFormat = resources.GetString("treeListColumnStart.RowFooterSummaryStrFormat");
			this.treeListColumnStart.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnStart.SortOrder")));
			this.treeListColumnStart.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnStart.SummaryFooter")));
			this.treeListColumnStart.SummaryFooterStrFormat = resources.GetString("treeListColumnStart.SummaryFooterStrFormat");
			this.treeListColumnStart.VisibleIndex = ((int)(resources.GetObject("treeListColumnStart.VisibleIndex")));
			this.treeListColumnStart.Width = ((int)(resources.GetObject("treeListColumnStart.Width")));
			// 
			// treeListColumnFinish
			// 
			this.treeListColumnFinish.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnFinish.AllNodesSummary")));
			this.treeListColumnFinish.Caption = resources.GetString("treeListColumnFinish.Caption");
			this.treeListColumnFinish.FieldName = resources.GetString("treeListColumnFinish.FieldName");
			this.treeListColumnFinish.Format.FormatString = "d";
			this.treeListColumnFinish.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.treeListColumnFinish.Name = "treeListColumnFinish";
			this.treeListColumnFinish.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(resources.GetObject("treeListColumnFinish.Options")));
			this.treeListColumnFinish.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnFinish.RowFooterSummary")));
			this.treeListColumnFinish.RowFooterSummaryStrFormat = resources.GetString("treeListColumnFinish.RowFooterSummaryStrFormat");
			this.treeListColumnFinish.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnFinish.SortOrder")));
			this.treeListColumnFinish.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnFinish.SummaryFooter")));
			this.treeListColumnFinish.SummaryFooterStrFormat = resources.GetString("treeListColumnFinish.SummaryFooterStrFormat");
			this.treeListColumnFinish.VisibleIndex = ((int)(resources.GetObject("treeListColumnFinish.VisibleIndex")));
			this.treeListColumnFinish.Width = ((int)(resources.GetObject("treeListColumnFinish.Width")));
			// 
			// treeListColumnPredecessors
			// 
			this.treeListColumnPredecessors.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnPredecessors.AllNodesSummary")));
			this.treeListColumnPredecessors.Caption = resources.GetString("treeListColumnPredecessors.Caption");
			this.treeListColumnPredecessors.FieldName = resources.GetString("treeListColumnPredecessors.FieldName");
			this.treeListColumnPredecessors.Name = "treeListColumnPredecessors";
			this.treeListColumnPredecessors.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(resources.GetObject("treeListColumnPredecessors.Options")));
			this.treeListColumnPredecessors.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnPredecessors.RowFooterSummary")));
			this.treeListColumnPredecessors.RowFooterSummaryStrFormat = resources.GetString("treeListColumnPredecessors.RowFooterSummaryStrFormat");
			this.treeListColumnPredecessors.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnPredecessors.SortOrder")));
			this.treeListColumnPredecessors.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnPredecessors.SummaryFooter")));
			this.treeListColumnPredecessors.SummaryFooterStrFormat = resources.GetString("treeListColumnPredecessors.SummaryFooterStrFormat");
			this.treeListColumnPredecessors.VisibleIndex = ((int)(resources.GetObject("treeListColumnPredecessors.VisibleIndex")));
			this.treeListColumnPredecessors.Width = ((int)(resources.GetObject("treeListColumnPredecessors.Width")));
			// 
			// treeListColumnResources
			// 
			this.treeListColumnResources.AllNodesSummary = ((bool)(resources.GetObject("treeListColumnResources.AllNodesSummary")));
			this.treeListColumnResources.Caption = resources.GetString("treeListColumnResources.Caption");
			this.treeListColumnResources.FieldName = resources.GetString("treeListColumnResources.FieldName");
			this.treeListColumnResources.Name = "treeListColumnResources";
			this.treeListColumnResources.Options = ((DevExpress.XtraTreeList.Columns.ColumnOptions)(resources.GetObject("treeListColumnResources.Options")));
			this.treeListColumnResources.RowFooterSummary = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnResources.RowFooterSummary")));
			this.treeListColumnResources.RowFooterSummaryStrFormat = resources.GetString("treeListColumnResources.RowFooterSummaryStrFormat");
			this.treeListColumnResources.SortOrder = ((System.Windows.Forms.SortOrder)(resources.GetObject("treeListColumnResources.SortOrder")));
			this.treeListColumnResources.SummaryFooter = ((DevExpress.XtraTreeList.SummaryItemType)(resources.GetObject("treeListColumnResources.SummaryFooter")));
			this.treeListColumnResources.SummaryFooterStrFormat = resources.GetString("treeListColumnResources.SummaryFooterStrFormat");
			this.treeListColumnResources.VisibleIndex = ((int)(resources.GetObject("treeListColumnResources.VisibleIndex")));
			this.treeListColumnResources.Width = ((int)(resources.GetObject("treeListColumnResources.Width")));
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
			int intervalUpdateCache = 10000;
			try
			{
				System.Configuration.AppSettingsReader settingsReader = new System.Configuration.AppSettingsReader();
				intervalUpdateCache = ((int)(settingsReader.GetValue("IntervalUpdateCache", typeof(int)))) * 1000;
			}
			catch {}
			this.timerSetCache.Interval = intervalUpdateCache;
			this.timerSetCache.Tick += new System.EventHandler(this.timerSetCache_Tick);
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemNew, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEdit, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
				new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.barButtonItemAssignTo, "", true, true, true, 0, ((System.Drawing.Image)(null)), DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPrint, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemImport, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemCopy, true),
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemPaste)});
			this.popupMenu.Manager = this.barManager;
			this.popupMenu.Name = "popupMenu";
			this.popupMenu.Popup += new System.EventHandler(this.popupMenu_Popup);
			// 
			// barButtonItemNew
			// 
			this.barButtonItemNew.Caption = resources.GetString("barButtonItemNew.Caption");
			this.barButtonItemNew.Description = resources.GetString("barButtonItemNew.Description");
			this.barButtonItemNew.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNew.Glyph")));
			this.barButtonItemNew.Hint = resources.GetString("barButtonItemNew.Hint");
			this.barButtonItemNew.Id = 0;
			this.barButtonItemNew.Name = "barButtonItemNew";
			this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
			// 
			// barSubItemNew
			// 
			this.barSubItemNew.Caption = resources.GetString("barSubItemNew.Caption");
			this.barSubItemNew.Description = resources.GetString("barSubItemNew.Description");
			this.barSubItemNew.Glyph = ((System.Drawing.Image)(resources.GetObject("barSubItemNew.Glyph")));
			this.barSubItemNew.Hint = resources.GetString("barSubItemNew.Hint");
			this.barSubItemNew.Id = 9;
			this.barSubItemNew.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNewFolder, true),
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
			this.barButtonItemNewFolder.Id = 10;
			this.barButtonItemNewFolder.Name = "barButtonItemNewFolder";
			this.barButtonItemNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewFolder_ItemClick);
			// 
			// barButtonItemNewCompany
			// 
			this.barButtonItemNewCompany.Caption = resources.GetString("barButtonItemNewCompany.Caption");
			this.barButtonItemNewCompany.Description = resources.GetString("barButtonItemNewCompany.Description");
			this.barButtonItemNewCompany.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewCompany.Glyph")));
			this.barButtonItemNewCompany.Hint = resources.GetString("barButtonItemNewCompany.Hint");
			this.barButtonItemNewCompany.Id = 11;
			this.barButtonItemNewCompany.Name = "barButtonItemNewCompany";
			this.barButtonItemNewCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewCompany_ItemClick);
			// 
			// barButtonItemNewProject
			// 
			this.barButtonItemNewProject.Caption = resources.GetString("barButtonItemNewProject.Caption");
			this.barButtonItemNewProject.Description = resources.GetString("barButtonItemNewProject.Description");
			this.barButtonItemNewProject.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewProject.Glyph")));
			this.barButtonItemNewProject.Hint = resources.GetString("barButtonItemNewProject.Hint");
			this.barButtonItemNewProject.Id = 12;
			this.barButtonItemNewProject.Name = "barButtonItemNewProject";
			this.barButtonItemNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewProject_ItemClick);
			// 
			// barButtonItemNewTask
			// 
			this.barButtonItemNewTask.Caption = resources.GetString("barButtonItemNewTask.Caption");
			this.barButtonItemNewTask.Description = resources.GetString("barButtonItemNewTask.Description");
			this.barButtonItemNewTask.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewTask.Glyph")));
			this.barButtonItemNewTask.Hint = resources.GetString("barButtonItemNewTask.Hint");
			this.barButtonItemNewTask.Id = 13;
			this.barButtonItemNewTask.Name = "barButtonItemNewTask";
			this.barButtonItemNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewTask_ItemClick);
			// 
			// barButtonItemNewDocument
			// 
			this.barButtonItemNewDocument.Caption = resources.GetString("barButtonItemNewDocument.Caption");
			this.barButtonItemNewDocument.Description = resources.GetString("barButtonItemNewDocument.Description");
			this.barButtonItemNewDocument.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewDocument.Glyph")));
			this.barButtonItemNewDocument.Hint = resources.GetString("barButtonItemNewDocument.Hint");
			this.barButtonItemNewDocument.Id = 14;
			this.barButtonItemNewDocument.Name = "barButtonItemNewDocument";
			this.barButtonItemNewDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewDocument_ItemClick);
			// 
			// barButtonItemNewNote
			// 
			this.barButtonItemNewNote.Caption = resources.GetString("barButtonItemNewNote.Caption");
			this.barButtonItemNewNote.Description = resources.GetString("barButtonItemNewNote.Description");
			this.barButtonItemNewNote.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewNote.Glyph")));
			this.barButtonItemNewNote.Hint = resources.GetString("barButtonItemNewNote.Hint");
			this.barButtonItemNewNote.Id = 15;
			this.barButtonItemNewNote.Name = "barButtonItemNewNote";
			this.barButtonItemNewNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewNote_ItemClick);
			// 
			// barButtonItemNewIssue
			// 
			this.barButtonItemNewIssue.Caption = resources.GetString("barButtonItemNewIssue.Caption");
			this.barButtonItemNewIssue.Description = resources.GetString("barButtonItemNewIssue.Description");
			this.barButtonItemNewIssue.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewIssue.Glyph")));
			this.barButtonItemNewIssue.Hint = resources.GetString("barButtonItemNewIssue.Hint");
			this.barButtonItemNewIssue.Id = 16;
			this.barButtonItemNewIssue.Name = "barButtonItemNewIssue";
			this.barButtonItemNewIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewIssue_ItemClick);
			// 
			// barButtonItemNewContact
			// 
			this.barButtonItemNewContact.Caption = resources.GetString("barButtonItemNewContact.Caption");
			this.barButtonItemNewContact.Description = resources.GetString("barButtonItemNewContact.Description");
			this.barButtonItemNewContact.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewContact.Glyph")));
			this.barButtonItemNewContact.Hint = resources.GetString("barButtonItemNewContact.Hint");
			this.barButtonItemNewContact.Id = 17;
			this.barButtonItemNewContact.Name = "barButtonItemNewContact";
			this.barButtonItemNewContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewContact_ItemClick);
			// 
			// barButtonItemNewEvent
			// 
			this.barButtonItemNewEvent.Caption = resources.GetString("barButtonItemNewEvent.Caption");
			this.barButtonItemNewEvent.Description = resources.GetString("barButtonItemNewEvent.Description");
			this.barButtonItemNewEvent.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemNewEvent.Glyph")));
			this.barButtonItemNewEvent.Hint = resources.GetString("barButtonItemNewEvent.Hint");
			this.barButtonItemNewEvent.Id = 18;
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
			// barButtonItemPrint
			// 
			this.barButtonItemPrint.Caption = resources.GetString("barButtonItemPrint.Caption");
			this.barButtonItemPrint.Description = resources.GetString("barButtonItemPrint.Description");
			this.barButtonItemPrint.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPrint.Glyph")));
			this.barButtonItemPrint.Hint = resources.GetString("barButtonItemPrint.Hint");
			this.barButtonItemPrint.Id = 5;
			this.barButtonItemPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
			this.barButtonItemPrint.Name = "barButtonItemPrint";
			this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
			// 
			// barButtonItemImport
			// 
			this.barButtonItemImport.Caption = resources.GetString("barButtonItemImport.Caption");
			this.barButtonItemImport.Description = resources.GetString("barButtonItemImport.Description");
			this.barButtonItemImport.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemImport.Glyph")));
			this.barButtonItemImport.Hint = resources.GetString("barButtonItemImport.Hint");
			this.barButtonItemImport.Id = 19;
			this.barButtonItemImport.Name = "barButtonItemImport";
			this.barButtonItemImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImport_ItemClick);
			// 
			// barButtonItemCopy
			// 
			this.barButtonItemCopy.Caption = resources.GetString("barButtonItemCopy.Caption");
			this.barButtonItemCopy.Description = resources.GetString("barButtonItemCopy.Description");
			this.barButtonItemCopy.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemCopy.Glyph")));
			this.barButtonItemCopy.Hint = resources.GetString("barButtonItemCopy.Hint");
			this.barButtonItemCopy.Id = 6;
			this.barButtonItemCopy.Name = "barButtonItemCopy";
			this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
			// 
			// barButtonItemPaste
			// 
			this.barButtonItemPaste.Caption = resources.GetString("barButtonItemPaste.Caption");
			this.barButtonItemPaste.Description = resources.GetString("barButtonItemPaste.Description");
			this.barButtonItemPaste.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemPaste.Glyph")));
			this.barButtonItemPaste.Hint = resources.GetString("barButtonItemPaste.Hint");
			this.barButtonItemPaste.Id = 7;
			this.barButtonItemPaste.Name = "barButtonItemPaste";
			this.barButtonItemPaste.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPaste_ItemClick);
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
				this.barButtonItemNew,
				this.barButtonItemEdit,
				this.barButtonItemDelete,
				this.barButtonItemPrint,
				this.barButtonItemCopy,
				this.barButtonItemPaste,
				this.barSubItemNew,
				this.barButtonItemNewFolder,
				this.barButtonItemNewCompany,
				this.barButtonItemNewProject,
				this.barButtonItemNewTask,
				this.barButtonItemNewDocument,
				this.barButtonItemNewNote,
				this.barButtonItemNewIssue,
				this.barButtonItemNewContact,
				this.barButtonItemNewEvent,
				this.barButtonItemImport,
				this.barButtonItemAssignTo});
			this.barManager.MaxItemId = 21;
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
			// barButtonItemAssignTo
			// 
			this.barButtonItemAssignTo.Caption = resources.GetString("barButtonItemAssignTo.Caption");
			this.barButtonItemAssignTo.Description = resources.GetString("barButtonItemAssignTo.Description");
			this.barButtonItemAssignTo.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemAssignTo.Glyph")));
			this.barButtonItemAssignTo.Hint = resources.GetString("barButtonItemAssignTo.Hint");
			this.barButtonItemAssignTo.Id = 20;
			this.barButtonItemAssignTo.Name = "barButtonItemAssignTo";
			this.barButtonItemAssignTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAssignTo_ItemClick);
			// 
			// UserControlTreeTable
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
			this.Name = "UserControlTreeTable";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);
		}

		public DataTable Tree
		{
			get
			{
				return tree;
			}
		}
		/// <summary>
		/// Setting the list refilters the view and restarts the predecessor refresh; when the
		/// filter leaves a single root node it is expanded.
		/// </summary>
		public ArrayList MasterEntityIDs
		{
			get
			{
				return masterEntityIDs;
			}
			set
			{
				masterEntityIDs = value;
				refreshDataView();
				if (treeList.Nodes.Count == 1)
				{
					treeList.Nodes[0].Expanded = true;
				}
			}
		}
		/// <summary>
		/// Builds a prefix filter on AllParentIDs: IDs M1 and M2 give "AllParentIDs like
		/// ',M1,M2,%'", so only rows whose stored path starts with those entities in that order
		/// remain. A null list removes the filter; an empty list yields "," and keeps every row
		/// whose path starts with a comma.
		/// </summary>
		private void refreshDataView()
		{
			if (masterEntityIDs == null)
			{
				dataView.RowFilter = string.Empty;
				return;
			}
			string allIDs = ",";
			foreach (Guid id in masterEntityIDs)
			{
				allIDs += string.Format(CultureInfo.InvariantCulture, "{0},", id);
			}
			dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, "AllParentIDs like '{0}%'", allIDs);
			// Tree positions change with the filter, so predecessor numbers are recomputed.
			startRefreshPredecessors();
		}
		/// <summary>
		/// Only one predecessor refresh runs at a time. A running one is aborted, since a new
		/// filter makes its numbering stale. One caller at a time: the cache thread and the UI thread both
		/// start it as the tree table loads.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private void startRefreshPredecessors()
		{
			if (tPred != null)
			{
				tPred.Abort();
				tPred = null;
			}
			tPred = new Thread(new ThreadStart(refreshPredecessors));
			tPred.Priority = ThreadPriority.Lowest;
			tPred.Start();
		}
		/// <summary>
		/// Set by timerLoad_Tick to the name field followed by the task fields behind the duration,
		/// start, end and assigned-to columns.
		/// </summary>
		public ArrayList Fields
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

		/// <summary>
		/// Runs once after creation: stops itself, skips the designer, and looks up the five field
		/// rows the columns need. If any lookup is still null the timer is restarted and the tick
		/// tried again, so loading waits until those fields exist. Then it localizes captions,
		/// loads icons and reads the cache on a low-priority thread.
		/// </summary>
		private void timerLoad_Tick(object sender, EventArgs e)
		{
			timerLoad.Stop();

			if (DesignMode)
			{
				return;
			}

			ArrayList tmpFields = new ArrayList(new DataSetOnProject.FieldsRow[] {
				Util.FieldName,
				Util.GetField(EntityType.Task, FormWorkspace.getString("Duration")),
				Util.GetField(EntityType.Task, FormWorkspace.getString("Start Date")),
				Util.GetField(EntityType.Task, FormWorkspace.getString("End Date")),
				Util.GetField(EntityType.Task, FormWorkspace.getString("Assigned To (List)"))
			});

			treeListColumnName.Caption = FormWorkspace.getString("Name");
			treeListColumnDuration.Caption = FormWorkspace.getString("Duration");
			treeListColumnStart.Caption = FormWorkspace.getString("Start Date");
			treeListColumnFinish.Caption = FormWorkspace.getString("End Date");
			// The resources caption drops the array marker that the assigned-to field name
			// carries.
			treeListColumnResources.Caption = FormWorkspace.getString("Assigned To (List)").Replace(arrayMark, string.Empty);

			foreach (DataSetOnProject.FieldsRow fr in tmpFields)
			{
				if (fr == null)
				{
					timerLoad.Start();
					return;
				}
			}
			this.Fields = tmpFields;

			BlendingImageList.LoadIcons(imageListIcons);

			{
				// getCacheTree blocks until login completes, so it runs off the UI thread.
				Thread tGetCache = new Thread(new ThreadStart(getCacheTree));
				tGetCache.Priority = ThreadPriority.Lowest;
				tGetCache.Start();
			}
		}

		/// <summary>
		/// Handles either the first-load or the synchronization event. Once an account exists it
		/// unsubscribes from both, so later events no longer restart the table, and starts it.
		/// </summary>
		private void Core_Load(object sender, EventArgs e)
		{
			if (Util.Account == null)
			{
				return;
			}
			Util.Core.FirstLoadComplete -= new EventHandler(this.Core_Load);
			Util.Core.SynchronizationGet -= new EventHandler(this.Core_Load);

			startTreeTable();
		}
		/// <summary>
		/// Builds the live table from Util when no cached table was read, retrying every 100 ms
		/// until GetEntitiesTree succeeds; a newly built table gets a background setCacheTree run
		/// and is bound through initTree. Resource choices are loaded and dataset events subscribed
		/// in every case, so each call adds handlers.
		/// </summary>
		private void startTreeTable()
		{
			if (tree == null)
			{
				while (tree == null)
				{
					try
					{
						tree = Util.GetEntitiesTree(IsValidEntity, Fields);
					}
					catch(Exception)
					{
						Thread.Sleep(100);
					}
				}

				Thread tSetCache = new Thread(new ThreadStart(setCacheTree));
				tSetCache.Priority = ThreadPriority.Lowest;
				tSetCache.Start();

				initTree();
			}

			loadResources();

			// Child-link and field-value events are taken at the Changing and Deleting stage,
			// before the row changes; relation events at the Changed and Deleted stage.
			Util.Data.EntityChildren.EntityChildrenRowChanging += new DataSetOnProject.EntityChildrenRowChangeEventHandler(this.EntityChildren_EntityChildrenRowChange);
			Util.Data.EntityChildren.EntityChildrenRowDeleting += new DataSetOnProject.EntityChildrenRowChangeEventHandler(this.EntityChildren_EntityChildrenRowChange);
			
			Util.Data.EntityRelations.EntityRelationsRowChanged += new DataSetOnProject.EntityRelationsRowChangeEventHandler(this.EntityRelations_EntityRelationsRowChange);
			Util.Data.EntityRelations.EntityRelationsRowDeleted += new DataSetOnProject.EntityRelationsRowChangeEventHandler(this.EntityRelations_EntityRelationsRowChange);

			Util.Data.FieldValues.FieldValuesRowChanging += new DataSetOnProject.FieldValuesRowChangeEventHandler(this.FieldValues_FieldValuesRowChange);
		}

		/// <summary>
		/// Relation edits only affect the predecessor text, so the handler just restarts
		/// timerSetCache, whose tick recomputes it.
		/// </summary>
		private void EntityRelations_EntityRelationsRowChange(object sender, DataSetOnProject.EntityRelationsRowChangeEvent e)
		{
			if (e.Action != DataRowAction.Add && e.Action != DataRowAction.Change && e.Action != DataRowAction.Delete)
			{
				return;
			}
			timerSetCache.Stop();
			timerSetCache.Start();
		}

		/// <summary>
		/// Snapshots every FieldTypeChoices row on the first read after Util.Data exists and keeps
		/// that list until the property is set again.
		/// </summary>
		public ArrayList FieldTypeChoices
		{
			get
			{
				if (fieldTypeChoices == null && Util.Data != null)
				{
					fieldTypeChoices = new ArrayList();
					foreach (DataSetOnProject.FieldTypeChoicesRow ftcr in Util.Data.FieldTypeChoices)
					{
						fieldTypeChoices.Add(ftcr);
					}
				}
				return fieldTypeChoices;
			}
			set
			{
				fieldTypeChoices = value;
			}
		}
		/// <summary>
		/// Finds a field whose Name equals s and returns the Value of every choice row with the
		/// same IDFieldType. A matching field with no choices does not end the search, so a later
		/// field of the same name can still match; null means no field or no choices.
		/// </summary>
		private ArrayList getFieldTypeChoices(string s)
		{
			if (fields == null)
			{
				return null;
			}
			foreach (DataSetOnProject.FieldsRow fr in new ArrayList(this.Fields))
			{
				if (fr.Name == s)
				{
					if (this.FieldTypeChoices == null)
					{
						return null;
					}
					ArrayList tmpFieldTypeChoices = new ArrayList();
					foreach (DataSetOnProject.FieldTypeChoicesRow ftcr in new ArrayList(this.FieldTypeChoices))
					{
						if (ftcr.IDFieldType == fr.IDFieldType)
						{
							tmpFieldTypeChoices.Add(ftcr.Value);
						}
					}
					if (tmpFieldTypeChoices.Count > 0)
					{
						// A lone marker value means the choices are computed rather than stored.
						if (tmpFieldTypeChoices.Count == 1 && (string)tmpFieldTypeChoices[0] == markComputedEnum)
						{
							return Util.GetComputedFieldTypeChoices(s);
						}
						return tmpFieldTypeChoices;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Collects rows for nodes the tree list reports through GetNodeByVisibleIndex that were
		/// not refreshed before, and updates them in one Util.UpdateEntitiesTree call; rows under
		/// collapsed nodes wait for a later pass.
		/// </summary>
		private void refreshValues()
		{
			ArrayList rows = new ArrayList();
			for (int i = 0; i < treeList.VisibleNodesCount; i++)
			{
				TreeListNode node = treeList.GetNodeByVisibleIndex(i);
				if (node != null)
				{
					Guid idEntity = (Guid) node.GetValue("ID");
					if (!refreshedRows.Contains(idEntity))
					{
						foreach (DataRow dr in tree.Select(string.Format("ID='{0}'", idEntity)))
						{
							rows.Add(dr);
						}
						refreshedRows.Add(idEntity);
					}
				}
			}
			if (rows.Count > 0)
			{
				Util.UpdateEntitiesTree(tree, rows, Fields);
			}
		}
		/// <summary>
		/// Same as refreshValues but over every table row, visible or not.
		/// </summary>
		private void refreshAllValues()
		{
			ArrayList rows = new ArrayList();
			foreach (DataRow dr in tree.Rows)
			{
				Guid idEntity = (Guid) dr["ID"];
				if (!refreshedRows.Contains(idEntity))
				{
					rows.Add(dr);
					refreshedRows.Add(idEntity);
				}
			}
			if (rows.Count > 0)
			{
				Util.UpdateEntitiesTree(tree, rows, Fields);
			}
		}

		/// <summary>
		/// Binds the table through dataView on the UI thread, applies the master filter, sorts by
		/// Order, expands a lone root and focuses the first root node.
		/// </summary>
		private void initTree()
		{
			if (InvokeRequired)
			{
				Invoke(new ThreadStart(initTree), null);
				return;
			}

			// Locking tree keeps setCacheTree from copying it while the view is rebound.
			lock (tree)
			{
				dataView.Table = tree;
				treeList.DataSource = dataView;
				treeList.Refresh();
			}

			refreshDataView();
			treeListColumnOrder.SortOrder = SortOrder.Ascending;

			lock (treeList)
			{
				try
				{
					if (treeList.Nodes.Count == 1)
					{
						treeList.Nodes[0].Expanded = true;
					}
				}
				catch{}
			}
			if (treeList.Nodes.Count > 0)
			{
				treeList.FocusedNode = treeList.Nodes[0];
			}
		}

		/// <summary>
		/// When the assigned-to field has choices, gives the resources column a popup editor
		/// holding a checked list of them. The popup control is added to this control's Controls,
		/// and the list is registered in checkedListBoxControls under the column so the popup
		/// handlers can find it.
		/// </summary>
		private void loadResources()
		{
			if (InvokeRequired)
			{
				Invoke(new ThreadStart(loadResources), null);
				return;
			}

			ArrayList tmpFieldTypeChoices = getFieldTypeChoices(FormWorkspace.getString("Assigned To (List)"));
			if (tmpFieldTypeChoices != null && tmpFieldTypeChoices.Count > 0)
			{
				RepositoryItemPopupContainerEdit r = new RepositoryItemPopupContainerEdit();
				PopupContainerControl p = new PopupContainerControl();
				p.Width = 150;
				p.Height = 150;
				r.PopupControl = p;
				r.ShowPopupCloseButton = false;
				p.Name = "pAssignedToList";
				Controls.Add(p);

				CheckedListBoxControl c = new CheckedListBoxControl();
				c.CheckOnClick = true;
				c.Dock = DockStyle.Fill;
				p.Controls.Add(c);
				checkedListBoxControls[treeListColumnResources] = c;

				c.Items.BeginUpdate();
				foreach (string str in tmpFieldTypeChoices)
				{
					c.Items.Add(new CheckedListBoxItem(str));
				}
				c.Items.EndUpdate();
                r.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.r_QueryPopUp);
				r.QueryResultValue += new QueryResultValueEventHandler(this.r_QueryResultValue);
				treeListColumnResources.ColumnEdit = r;
			}
		}
		private delegate void loadResourcesStart(CheckedListBoxControl c);
		/// <summary>
		/// Refills an existing list from the current choices on the UI thread; with no choices the
		/// old items are kept.
		/// </summary>
		private void loadResources(CheckedListBoxControl c)
		{
			if (InvokeRequired == true)
			{
				Invoke(new loadResourcesStart(loadResources), new object[] {c});
				return;
			}

			ArrayList tmpFieldTypeChoices = getFieldTypeChoices(FormWorkspace.getString("Assigned To (List)"));
			if (tmpFieldTypeChoices != null && tmpFieldTypeChoices.Count > 0)
			{
				c.Items.BeginUpdate();
				c.Items.Clear();
				foreach (string str in tmpFieldTypeChoices)
				{
					c.Items.Add(new CheckedListBoxItem(str));
				}
				c.Items.EndUpdate();
			}
		}
		/// <summary>
		/// Before the popup opens the list is reloaded, then each item is checked when its text
		/// appears in the cell value split on commas and trimmed; "x, y" checks x and y and clears
		/// the rest. EditValue is expected to be non-null here.
		/// </summary>
		private void r_QueryPopUp(object sender, CancelEventArgs e)
		{
			BaseEdit r = sender as BaseEdit;
			CheckedListBoxControl c = checkedListBoxControls[treeList.FocusedColumn] as CheckedListBoxControl;

			loadResources(c);
			ArrayList selectedResources = new ArrayList();
			string tmpResources = r.EditValue.ToString();
			foreach (string resource in tmpResources.Split(','))
			{
				string s = resource.Trim();
				if (s.Length > 0)
				{
					selectedResources.Add(s);
				}
			}
			c.Items.BeginUpdate();
			foreach (CheckedListBoxItem checkedListBoxItem in c.Items)
			{
				checkedListBoxItem.CheckState = selectedResources.Contains(checkedListBoxItem.Value.ToString()) ? CheckState.Checked : CheckState.Unchecked;
			}
			c.Items.EndUpdate();
		}
		/// <summary>
		/// Joins checked item texts with ", " in list order, the same form r_QueryPopUp splits, so
		/// x and y checked give "x, y"; none checked gives an empty string.
		/// </summary>
		private void r_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
			CheckedListBoxControl c = checkedListBoxControls[treeList.FocusedColumn] as CheckedListBoxControl;
			ArrayList chosen = new ArrayList();
			foreach (CheckedListBoxItem checkedListBoxItem in c.Items)
			{
				if (checkedListBoxItem.CheckState == CheckState.Checked)
				{
					chosen.Add(checkedListBoxItem.Value.ToString());
				}
			}
			e.Value = string.Join(", ", (string[]) chosen.ToArray(typeof(string)));
		}

        /// <summary>
        /// Waits in 100 ms steps until the dataset exists and the user is authenticated, or login
        /// is cancelled, then reads TreeTable.&lt;user&gt;.cache.xml from the user's isolated
        /// storage with its schema, DTD processing prohibited and no resolver. A missing or
        /// unreadable file leaves tree null; setDataSource runs either way.
        /// </summary>
        private void getCacheTree()
		{
			while ((Util.Data == null || !FormLogin.isAuthenticated) && !FormLogin.isCanceled)
			{
				Thread.Sleep(100);
			}

			try
			{
				DataSet ds = new DataSet("TreeTableDataSet");
				IsolatedStorageFile isoFile = IsolatedStorageFile.GetUserStoreForDomain();
				IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(string.Format(CultureInfo.InvariantCulture, "TreeTable.{0}.cache.xml", FormLogin.currentUser), FileMode.Open, FileAccess.Read, isoFile);

				XmlReaderSettings readerSettings = new XmlReaderSettings();
				readerSettings.DtdProcessing = DtdProcessing.Prohibit;
				readerSettings.XmlResolver = null;
				XmlReader reader = XmlReader.Create(isoStream, readerSettings);
				ds.ReadXml(reader, XmlReadMode.ReadSchema);
				tree = ds.Tables[0];
				// The table is detached from the temporary DataSet because a DataTable can belong
				// to only one DataSet at a time.
				ds.Tables.RemoveAt(0);
				Util.SetListenTree(tree);

				isoStream.Close();
				isoFile.Close();
			}
			catch {}
			finally
			{
				setDataSource();
			}
		}

		/// <summary>
		/// On the UI thread binds any cached table, then starts the live table at once if the
		/// workspace finished its first load, otherwise waits for Core_Load. InitCompleted fires at
		/// the end in both cases, with null arguments.
		/// </summary>
		private void setDataSource()
		{
			if (InvokeRequired)
			{
				Invoke(new ThreadStart(setDataSource), null);
				return;
			}

			if (tree != null)
			{
				initTree();
			}

			if (FormWorkspace.FirstLoadComplete)
			{
				startTreeTable();
			}
			else
			{
				Util.Core.FirstLoadComplete += new EventHandler(this.Core_Load);
				Util.Core.SynchronizationGet += new EventHandler(this.Core_Load);
			}

			if (this.initCompleted != null)
			{
				initCompleted(this, null);
			}
		}
		public event EventHandler InitCompleted
		{
			add
			{
				initCompleted += value;
			}
			remove
			{
				initCompleted -= value;
			}
		}

		private void startSetCache()
		{
			if (InvokeRequired)
			{
				Invoke(new ThreadStart(startSetCache), null);
				return;
			}
			timerSetCache.Start();
		}

        /// <summary>
        /// Thread entry for start-up and timer runs: no file is written, only a predecessor refresh
        /// is started.
        /// </summary>
        private void setCacheTree()
		{
			setCacheTree(false);
		}
		/// <summary>
		/// With doSave, refreshes predecessors on the calling thread, snapshots the table under its
		/// lock and writes it with its schema to the per-user cache file, replacing any earlier
		/// file; inset is raised during the write.
		/// </summary>
		private void setCacheTree(bool doSave)
		{
			try
			{
				if (tree == null)
				{
					return;
				}

				if (!doSave)
				{
					startRefreshPredecessors();
					return;
				}

				refreshPredecessors();

				int i = 0;
				DataTable dt = null;
				// The condition groups as dt == null || (busy && i++ < 1). The first pass always
				// copies. If that copy is idle, i stays 0 and the write proceeds. If busy, a
				// second copy is taken after 500 ms; still busy makes i reach 2. Busy means inset
				// is raised, or the copy has extended properties while the live table's are
				// anything but exactly one entry, a non-null Column.
				while (dt == null || (inset || (dt.ExtendedProperties.Count > 0 && (tree.ExtendedProperties.Count != 1 || tree.ExtendedProperties["Column"] == null))) && i++ < 1)
				{
					Thread.Sleep(500);
					try
					{
						lock (tree)
						{
							dt = tree.Copy();
						}
					}
					catch {}
				}
				// After two busy copies this write is skipped and timerSetCache is restarted on
				// the UI thread.
				if (i > 1)
				{
					startSetCache();
					return;
				}

				inset = true;

				try
				{
					DataSet ds = new DataSet("TreeTableDataSet");
					ds.Tables.Add(dt);
					IsolatedStorageFile isoFile = IsolatedStorageFile.GetUserStoreForDomain();
					IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream(string.Format(CultureInfo.InvariantCulture, "TreeTable.{0}.cache.xml", FormLogin.currentUser), FileMode.Create, FileAccess.Write, isoFile);

					ds.WriteXml(isoStream, XmlWriteMode.WriteSchema);

					isoStream.Close();
					isoFile.Close();
				}
				catch {}

				inset = false;
			}
			catch {}
		}

		/// <summary>
		/// Guid.Empty when nothing is focused or the focused node is a root.
		/// </summary>
		public Guid SelectedEntityParentID
		{
			get
			{
				if (treeList.FocusedNode != null && treeList.FocusedNode.ParentNode != null)
				{
					return (Guid) treeList.FocusedNode.ParentNode.GetValue("ID");
				}
				return Guid.Empty;
			}
		}
		public DataSetOnProject.EntitiesRow SelectedEntityParent
		{
			get
			{
				Guid idEntity = SelectedEntityParentID;
				if (idEntity != Guid.Empty)
				{
					return Util.GetEntity(idEntity);
				}
				return null;
			}
		}
		/// <summary>
		/// Resolves the last ID in MasterEntityIDs through Util.GetEntity; an empty list or
		/// Guid.Empty gives null.
		/// </summary>
		public DataSetOnProject.EntitiesRow MasterEntity
		{
			get
			{
				if (MasterEntityIDs.Count > 0)
				{
					Guid idEntity = (Guid) MasterEntityIDs[MasterEntityIDs.Count - 1];
					if (idEntity != Guid.Empty)
					{
						return Util.GetEntity(idEntity);
					}
				}
				return null;
			}
		}

        /// <summary>
        /// Ignores commit, rollback and no-op notifications and links this control changes itself,
        /// then reruns on the UI thread. Only links whose child passes IsValidEntity are applied.
        /// When the selected entity's link is being deleted, focus moves to its parent first so a
        /// selection remains after the node goes. updatingTree is raised across the update so drags
        /// neither start nor apply meanwhile.
        /// </summary>
        private void EntityChildren_EntityChildrenRowChange(object sender, DataSetOnProject.EntityChildrenRowChangeEvent e)
        {
			if (e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Nothing)
			{
				return;
			}
			if (internalChanges)
			{
				return;
			}
			if (InvokeRequired)
			{
				Invoke(new DataSetOnProject.EntityChildrenRowChangeEventHandler(this.EntityChildren_EntityChildrenRowChange), new object[] {sender, e});
				return;
			}
            if (IsValidEntity(e.Row.EntitiesRowByEntitiesEntityChildrenChild))
			{
				lock (treeList)
				{
					updatingTree = true;
					DataSetOnProject.EntitiesRow entityParent = null;
					if (e.Action == DataRowAction.Delete && SelectedEntity == e.Row.EntitiesRowByEntitiesEntityChildrenChild)
					{
						entityParent = SelectedEntityParent;
						if (entityParent != null)
						{
							SelectedEntityID = entityParent.ID;
						}
					}
					treeList.BeginUnboundLoad();
					Util.UpdateEntitiesTree(tree, IsValidEntity, IsValidEntityDirect, e);
					treeList.EndUnboundLoad();
					updatingTree = false;
				}
				timerSetCache.Stop();
				timerSetCache.Start();
			}
		}
        /// <summary>
        /// Applies one field value change to the matching tree rows on the UI thread between
        /// BeginUpdate and EndUpdate, then restarts timerSetCache.
        /// </summary>
        private void FieldValues_FieldValuesRowChange(object sender, DataSetOnProject.FieldValuesRowChangeEvent e)
		{
			if (e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Nothing)
			{
				return;
			}
			if (InvokeRequired)
			{
				Invoke(new DataSetOnProject.FieldValuesRowChangeEventHandler(this.FieldValues_FieldValuesRowChange), new object[] {sender, e});
				return;
			}
			lock (treeList)
			{
				treeList.BeginUpdate();
				Util.UpdateEntitiesTree(tree, e);
				treeList.EndUpdate();
			}
			timerSetCache.Stop();
			timerSetCache.Start();
		}

        /// <summary>
        /// While a cache write runs the timer keeps ticking; otherwise it stops, so one pass runs
        /// per burst of changes, and setCacheTree starts on a low-priority thread.
        /// </summary>
        private void timerSetCache_Tick(object sender, EventArgs e)
		{
			if (inset)
			{
				return;
			}
			timerSetCache.Stop();
			Thread tSetCache = new Thread(new ThreadStart(setCacheTree));
			tSetCache.Priority = ThreadPriority.Lowest;
			tSetCache.Start();
		}

		/// <summary>
		/// True for entities whose type is in Util.ProjectEntityTypes; null gives false.
		/// </summary>
		private static bool isValidEntityProjectDirect(DataSetOnProject.EntitiesRow er)
		{
			if (er == null)
			{
				return false;
			}
			EntityType entityType = (EntityType)er.IDEntityType;
			return Util.ProjectEntityTypes.Contains(entityType);
		}
		/// <summary>
		/// Accepts project-type entities directly. Any other entity outside the folder, company,
		/// issue, document-version and contact types is accepted when one of its children is
		/// accepted, so through isValidEntityProjectChild the check recurses down the whole
		/// subtree.
		/// </summary>
		private static bool isValidEntityProject(DataSetOnProject.EntitiesRow er)
		{
			if (er == null)
			{
				return false;
			}
			return isValidEntityProjectDirect(er) ||
				(er.IDEntityType != (int)EntityType.Folder &&
				er.IDEntityType != (int)EntityType.Company &&
				er.IDEntityType != (int)EntityType.Issue &&
				er.IDEntityType != (int)EntityType.DocumentVersion &&
				er.IDEntityType != (int)EntityType.Contact &&
				isValidEntityProjectChild(er));
		}
		private static bool isValidEntityProjectChild(DataSetOnProject.EntitiesRow er)
		{
			if (er == null)
			{
				return false;
			}
			foreach (DataSetOnProject.EntitiesRow er2 in Util.GetChildEntities(er, false))
			{
				if (isValidEntityProject(er2))
				{
					return true;
				}
			}
			return false;
		}

		public event EventHandler BecomesEditable
		{
			add
			{
				becomesEditable += value;
			}
			remove
			{
				becomesEditable -= value;
			}
		}

        /// <summary>
        /// Every focus change turns editing off and paints the focused cell like the rest of the
        /// row; editing returns only through treeList_Click and timerEnableEdit_Tick, and the cell
        /// style through treeList_ShowingEditor. It also raises SelectedEntityChanged, keeps the
        /// focused node selected when the selection is empty, and records the focused column's
        /// field name in the table's Column property.
        /// </summary>
        private void treeList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
			treeList.BehaviorOptions &= ~BehaviorOptionsFlags.Editable;
			if (defaultViewStyle == null)
			{
				defaultViewStyle = treeList.ViewStylesInfo.FocusedCell;
			}
			treeList.ViewStylesInfo.FocusedCell = treeList.ViewStylesInfo.FocusedRow;
			selectedNode = treeList.FocusedNode;
			if (selectedEntityChanged != null)
			{
				selectedEntityChanged(this, null);
			}
            if (treeList.Selection.Count == 0 && selectedNode != null)
            {
                treeList.Selection.Add(selectedNode);
            }
            if (treeList.FocusedColumn != null)
            {
				tree.ExtendedProperties["Column"] = treeList.FocusedColumn.FieldName;
            }
        }
        /// <summary>
        /// Return commits the current edit.
        /// </summary>
        private void treeList_KeyUp(object sender, KeyEventArgs e)
        {
			if (e.KeyCode == Keys.Return)
			{
				treeList.EndCurrentEdit();
			}
        }
        /// <summary>
        /// A click restarts timerEnableEdit, so editing is re-enabled one timer interval after the
        /// last click rather than on the click itself.
        /// </summary>
        private void treeList_Click(object sender, EventArgs e)
		{
			timerEnableEdit.Stop();
			timerEnableEdit.Start();
		}
        /// <summary>
        /// Does nothing and keeps ticking until the workspace's first load completes. Then it
        /// stops, enables editing if focus has not moved since selectedNode was recorded, and
        /// raises BecomesEditable in either case.
        /// </summary>
        private void timerEnableEdit_Tick(object sender, EventArgs e)
        {
			if (!FormWorkspace.FirstLoadComplete)
			{
				return;
			}

            timerEnableEdit.Stop();
            if (selectedNode == treeList.FocusedNode)
            {
                treeList.BehaviorOptions |= BehaviorOptionsFlags.Editable;
            }
			if (becomesEditable != null)
			{
				becomesEditable(this, null);
			}
        }
        /// <summary>
        /// Vetoes the editor when no cell or ID is focused, the entity is missing, the field is
        /// read-only for it, or the user lacks contributor permission; otherwise restores the saved
        /// focused-cell style for the edit.
        /// </summary>
        private void treeList_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (treeList.FocusedColumn == null || treeList.FocusedNode == null)
			{
				e.Cancel = true;
				return;
			}

			Guid idEntity = Guid.Empty;
			object entityID = treeList.FocusedNode.GetValue("ID");
			if (entityID != null && entityID != DBNull.Value)
			{
				idEntity = (Guid) entityID;
			}
			else
			{
				e.Cancel = true;
				return;
			}

			string field = treeList.FocusedColumn.FieldName;
			DataSetOnProject.EntitiesRow er = Util.GetEntity(idEntity);
			if (er == null || Util.IsReadOnlyValue(er, field) || 
				!Util.HasPermission(er, PermissionType.Contributor))
			{
				e.Cancel = true;
				return;
			}
			treeList.ViewStylesInfo.FocusedCell = defaultViewStyle;
		}

		public void SynchronizeMenus()
		{
		}

		/// <summary>
		/// 1-based position among siblings; 0 for a root node or when the node is not found. It is
		/// compared with 1-based positions in the same-parent reorder.
		/// </summary>
		private int getIndexInParent(TreeListNode n)
		{
			if (n.ParentNode == null)
			{
				return 0;
			}
			int i = 0;
			foreach (TreeListNode inParent in n.ParentNode.Nodes)
			{
				i++;
				if (inParent == n)
				{
					return i;
				}
			}
			return 0;
		}
		/// <summary>
		/// Counts every node at any depth carrying the ID.
		/// </summary>
		private int countItems(Guid id)
		{
			return countItems(treeList.Nodes, id);
		}
		private int countItems(TreeListNodes nodes, Guid id)
		{
			int count = 0;
			foreach (TreeListNode node in nodes)
			{
				if ((Guid) node.GetValue("ID") == id)
				{
					count++;
				}
				count += countItems(node.Nodes, id);
			}
			return count;
		}
        /// <summary>
        /// Refuses drags before the first load, during an entity-children update, while an earlier
        /// drag is unfinished, and for root nodes. Otherwise turns off Order sorting so the node
        /// can land between siblings, and records where it came from for TreeListAfterDragNode.
        /// </summary>
        private void treeList_BeforeDragNode(object sender, DevExpress.XtraTreeList.BeforeDragNodeEventArgs e)
        {
			TreeListNode node = e.Node;
			bool isRootNode = new ArrayList(treeList.Nodes).Contains(node);
			if (!FormWorkspace.FirstLoadComplete || updatingTree || draggedParentNode != null || isRootNode)
			{
				e.CanDrag = false;
				return;
			}

			treeListColumnOrder.SortOrder = SortOrder.None;
			draggedNode = node;
			draggedParentNode = node.ParentNode;
			draggedIndexInParent = getIndexInParent(node);
		}
        /// <summary>
        /// The drop is finished on a worker because TreeListAfterDragNode.run may have to wait for
        /// updatingTree to clear; it marshals back to the UI thread itself.
        /// </summary>
        private void treeList_AfterDragNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
		{
			Thread t = new Thread(new ThreadStart(new TreeListAfterDragNode(this, e).run));
			t.Priority = ThreadPriority.Lowest;
			t.Start();
		}
		/// <summary>
		/// A cancelled drag restores the Order sort and clears the markers that block new drags.
		/// </summary>
		private void treeList_DragCancelNode(object sender, EventArgs e)
		{
			treeListColumnOrder.SortOrder = SortOrder.Ascending;
			draggedParentNode = null;
			draggedNode = null;
		}
        /// <summary>
        /// A press with drag state still set clears it and restores the Order sort. A right press
        /// on a node outside the selection makes it the only selected and focused node; the menu
        /// opens over rows, cells, images, the indicator, the footer or empty space.
        /// </summary>
        private void treeList_MouseDown(object sender, MouseEventArgs e)
        {
			if (draggedParentNode != null)
			{
				treeListColumnOrder.SortOrder = SortOrder.Ascending;
				draggedParentNode = null;
				draggedNode = null;
			}

			if (e.Button == MouseButtons.Right)
			{
				Point pt  = new Point(e.X, e.Y); 
                TreeListHitInfo hitInfo = treeList.GetHitInfo(pt);
				TreeListNode selectedNode = hitInfo.Node;
				if (selectedNode != null && !treeList.Selection.Contains(selectedNode))
				{
					treeList.FocusedNode = selectedNode;
					treeList.Selection.Clear();
					treeList.Selection.Add(selectedNode);
				}
				if (hitInfo.HitInfoType == HitInfoType.Row || 
					hitInfo.HitInfoType == HitInfoType.StateImage ||
					hitInfo.HitInfoType == HitInfoType.SelectImage ||
					hitInfo.HitInfoType == HitInfoType.Cell ||
					hitInfo.HitInfoType == HitInfoType.SummaryFooter || 
					hitInfo.HitInfoType == HitInfoType.RowIndicator ||
					hitInfo.HitInfoType == HitInfoType.Empty)
				{
					popupMenu.ShowPopup(treeList.PointToScreen(pt));
				}
			}
        }
        /// <summary>
        /// Bit 4 of KeyState is the Shift key. Shift-drag only reorders, so a target outside the
        /// original parent is refused. A plain drag reparents and is refused when the dragged node
        /// has children, the target entity cannot contain it, or either entity occurs more than
        /// once in the tree. Otherwise a move needs the dragged entity to be removable and the user
        /// to be a contributor on the target.
        /// </summary>
        private void treeList_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            Point pt = treeList.PointToClient(new Point(e.X, e.Y));
            TreeListHitInfo hitInfo = treeList.GetHitInfo(pt);
			TreeListNode n = hitInfo.Node;
			if (n == null)
			{
				return;
			}
			if ((((e.KeyState & 4) != 0) && (n.ParentNode != draggedParentNode)) ||
				(((e.KeyState & 4) == 0) && draggedNode != null && (draggedNode.HasChildren ||
					!Util.CanContain(Util.GetEntity((Guid) n.GetValue("ID")), Util.GetEntity((Guid) draggedNode.GetValue("ID"))) ||
					countItems((Guid) n.GetValue("ID")) > 1 ||
					countItems((Guid) draggedNode.GetValue("ID")) > 1)))
			{
				e.Effect = DragDropEffects.None;
			}
			else if (draggedNode == null)
			{
				// Files dropped from outside keep the drag's effect.
			}
			else if (Util.AllowRemove(new ArrayList(new DataSetOnProject.EntitiesRow[] {Util.GetEntity((Guid)draggedNode.GetValue("ID"))})) &&
					Util.HasPermission(Util.GetEntity((Guid)n.GetValue("ID")), PermissionType.Contributor))
			{
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Focuses the first root node; when it is already focused the focus handler is called
		/// directly so SelectedEntityChanged still fires. The New caption is set from the localized
		/// NewButton format with the Task name.
		/// </summary>
		public void ClearFocus()
		{
			if (treeList.Nodes.Count > 0)
			{
				TreeListNode node = treeList.Nodes.FirstNode;
				if (treeList.FocusedNode != node)
				{
					treeList.FocusedNode = node;
				}
				else
				{
					treeList_FocusedNodeChanged(this, null);
				}
				barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Task"));
			}
		}
		/// <summary>
		/// Focuses the first node with the ID, checking a whole level before descending into each
		/// node's children, and reports whether one was found.
		/// </summary>
		private bool selectNode(TreeListNodes nodes, Guid id)
		{
			foreach (TreeListNode childNode in nodes)
			{
				if ((Guid) childNode.GetValue("ID") == id)
				{
					treeList.FocusedNode = childNode;
					return true;
				}
			}
			foreach (TreeListNode node in nodes)
			{
				if (selectNode(node.Nodes, id))
				{
					return true;
				}
			}
			return false;
		}
		public Guid SelectedEntityID
		{
			get
			{
				if (treeList.FocusedNode != null)
				{
					object id = treeList.FocusedNode.GetValue("ID");
					if (id != null && id != DBNull.Value)
					{
						return (Guid)id;
					}
				}
				return Guid.Empty;
			}
			set
			{
				// An ID not in the tree leaves focus unchanged.
				selectNode(treeList.Nodes, value);
			}
		}
		public ArrayList AllSelectedEntityIDs
		{
			get
			{
				ArrayList ids = new ArrayList();
                foreach (TreeListNode node in treeList.Selection)
                {
					ids.Add((Guid)node.GetValue("ID"));
                }
				return ids;
			}
		}
		/// <summary>
		/// Path from the root to the focused node, root first: with A &gt; B &gt; C focused it
		/// returns A, B, C. A node without an ID ends the walk, keeping only the part below it.
		/// </summary>
		public ArrayList SelectedEntityIDs
		{
			get
			{
				ArrayList ids = new ArrayList();
				TreeListNode node = treeList.FocusedNode;
				while (node != null)
				{
					object id = node.GetValue("ID");
					if (id == null || id == DBNull.Value)
					{
						break;
					}
					ids.Insert(0, (Guid) id);
					node = node.ParentNode;
				}
				return ids;
			}
		}
		public DataSetOnProject.EntitiesRow SelectedEntity
		{
			get
			{
				Guid idEntity = SelectedEntityID;
				if (idEntity != Guid.Empty)
				{
					return Util.GetEntity(idEntity);
				}
				return null;
			}
		}
		/// <summary>
		/// Entities of all selected nodes, skipping empty IDs and IDs Util no longer resolves.
		/// </summary>
		public ArrayList SelectedEntities
		{
			get
			{
				ArrayList res = new ArrayList();
				foreach (Guid id in AllSelectedEntityIDs)
				{
					if (id != Guid.Empty)
					{
						DataSetOnProject.EntitiesRow er = Util.GetEntity(id);
						if (er != null)
						{
							res.Add(er);
						}
					}
				}
				return res;
			}
		}

		private void treeList_Enter(object sender, EventArgs e)
		{
			if (selectedEntityChanged != null)
			{
				selectedEntityChanged(this, null);
			}
		}
		public event EventHandler SelectedEntityChanged
		{
			add
			{
				selectedEntityChanged += value;
			}
			remove
			{
				selectedEntityChanged -= value;
			}
		}

        private void treeList_SelectionChanged(object sender, EventArgs e)
        {
			if (selectedEntityChanged != null)
			{
				selectedEntityChanged(this, null);
			}
        }
        public bool IsDragging
		{
			get
			{
				return draggedNode != null;
			}
		}
		/// <summary>
		/// Opens the focused entity in Util.Edit with next, previous and create-new callbacks bound
		/// to this tree.
		/// </summary>
		private void treeList_DoubleClick(object sender, EventArgs e)
		{
			DataSetOnProject.EntitiesRow er = SelectedEntity;
			if (e == null)
			{
				return;
			}
			Util.Edit(ParentForm, er, new GetEntityIteration(this.getNextEntity), new GetEntityIteration(this.getPreviousEntity), new GetEntityIteration(this.createNewEntity), false, null);
		}
		/// <summary>
		/// GetNext, GetPrevious and CreateNew wrap the navigation methods for editors opened from
		/// the menu handlers.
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
		/// With no entity given, returns the focused one. Otherwise steps to the sibling after er
		/// under the parent of the first selected node, wrapping to the first: among three
		/// siblings, index 2 gives index 0. If er is not among them the step starts from the
		/// selected node itself; a root selection or no selection returns er unchanged.
		/// </summary>
		private DataSetOnProject.EntitiesRow getNextEntity(object state)
		{
			DataSetOnProject.EntitiesRow er = state as DataSetOnProject.EntitiesRow;
			if (er == null)
			{
				return SelectedEntity;
			}

			if (treeList.Selection.Count == 0)
			{
				return er;
			}
			TreeListNode n = treeList.Selection[0];
			if (n == null)
			{
				return er;
			}
			TreeListNode p = n.ParentNode;
			if (p == null)
			{
				return er;
			}

			foreach (TreeListNode n2 in p.Nodes)
			{
				object id = n2.GetValue("ID");
				if (id != DBNull.Value && (Guid) id == er.ID)
				{
					n = n2;
					break;
				}
			}
			int idx = p.Nodes.IndexOf(n);
			if ((++idx) >= p.Nodes.Count)
			{
				idx = 0;
			}
			n = p.Nodes[idx];
			if (n == null)
			{
				return er;
			}
			object idEntity = n.GetValue("ID");
			if (idEntity == DBNull.Value)
			{
				return er;
			}
			return Util.GetEntity((Guid) idEntity);
		}
		/// <summary>
		/// Mirror of getNextEntity stepping backward; index 0 wraps to the last sibling, index 2 of
		/// three.
		/// </summary>
		private DataSetOnProject.EntitiesRow getPreviousEntity(object state)
		{
			DataSetOnProject.EntitiesRow er = state as DataSetOnProject.EntitiesRow;
			if (er == null)
			{
				return SelectedEntity;
			}

			if (treeList.Selection.Count == 0)
			{
				return er;
			}
			TreeListNode n = treeList.Selection[0];
			if (n == null)
			{
				return er;
			}
			TreeListNode p = n.ParentNode;
			if (p == null)
			{
				return er;
			}

			foreach (TreeListNode n2 in p.Nodes)
			{
				object id = n2.GetValue("ID");
				if (id != DBNull.Value && (Guid) id == er.ID)
				{
					n = n2;
					break;
				}
			}
			int idx = p.Nodes.IndexOf(n);
			if ((--idx) < 0)
			{
				idx = p.Nodes.Count - 1;
			}
			n = p.Nodes[idx];
			if (n == null)
			{
				return er;
			}
			object idEntity = n.GetValue("ID");
			if (idEntity == DBNull.Value)
			{
				return er;
			}
			return Util.GetEntity((Guid) idEntity);
		}
		/// <summary>
		/// Creates an entity of er's type under the first selected node's entity, using the
		/// document helpers for documents and document versions; returns er when no usable parent
		/// is found.
		/// </summary>
		private DataSetOnProject.EntitiesRow createNewEntity(object state)
		{
			DataSetOnProject.EntitiesRow er = state as DataSetOnProject.EntitiesRow;
			if (er == null)
			{
				return SelectedEntity;
			}

			if (treeList.Selection.Count == 0)
			{
				return er;
			}
			TreeListNode n = treeList.Selection[0];
			if (n == null)
			{
				return er;
			}
			object parentID =  n.GetValue("ID");
			if (parentID == DBNull.Value)
			{
				return er;
			}
			DataSetOnProject.EntitiesRow newParent = Util.GetEntity((Guid)parentID);
			if (newParent == null)
			{
				return er;
			}
			switch ((EntityType) er.IDEntityType)
			{
				case EntityType.Document:
					bool inserted;
					return Util.CreateDocuments(newParent, out inserted, false);
				case EntityType.DocumentVersion:
					bool inserted2;
					return Util.CreateDocumentVersion(newParent, out inserted2, false);
			}
			return Util.CreateEntity(newParent, (EntityType)er.IDEntityType);
		}

        /// <summary>
        /// Paints the row indicator itself: a control-coloured background, the node's preorder
        /// number centred in the space right of the indicator glyph, the glyph only on the focused
        /// row, and a border one pixel up and left of the bounds. Handled stops the default
        /// drawing.
        /// </summary>
        private void treeList_CustomDrawNodeIndicator(object sender, DevExpress.XtraTreeList.CustomDrawNodeIndicatorEventArgs e)
        {
			Rectangle rect = e.Bounds;
			rect.X--;
			rect.Y--;

			e.Graphics.FillRectangle(SystemBrushes.Control, e.Bounds);

			Font fontNumbers = new Font(FontFamily.GenericSansSerif, 8f);
			Font fontWingdings = new Font("Wingdings 3", 10f);
			int idx = 0;
			// This is the same preorder position that the predecessors column writes and parses,
			// so the numbers shown match those in that column.
			string nodeIndex = getTreeNodeIndex(treeList.Nodes, e.Node, ref idx).ToString();
			string curNodeIndicator = "}";
			int nodeIndexSize = (int) e.Graphics.MeasureString(nodeIndex, fontNumbers).Width;
			int curNodeIndicatorSize = (int) e.Graphics.MeasureString(curNodeIndicator, fontWingdings).Width;
			e.Graphics.DrawString(nodeIndex, fontNumbers, SystemBrushes.ControlText, e.Bounds.X + curNodeIndicatorSize + (e.Bounds.Width - curNodeIndicatorSize - nodeIndexSize) / 2, e.Bounds.Y + 2);
			if (e.Node == treeList.FocusedNode)
			{
				e.Graphics.DrawString(curNodeIndicator, fontWingdings, SystemBrushes.ControlText, e.Bounds.X - 1, e.Bounds.Y + 1);
			}
			e.Graphics.DrawRectangle(SystemPens.ControlDark, rect);

			e.Handled = true;
		}
		/// <summary>
		/// Counts nodes in preorder, each parent before its children and collapsed nodes included,
		/// and returns the 1-based position of node, or 0 if absent. idx carries the running count
		/// across the recursion; for roots A with children A1, A2 and then B, B is 4.
		/// </summary>
		private int getTreeNodeIndex(TreeListNodes nodes, TreeListNode node, ref int idx)
		{
			foreach (TreeListNode childNode in nodes)
			{
				idx++;
				if (node == childNode)
				{
					return idx;
				}
				int inChild = getTreeNodeIndex(childNode.Nodes, node, ref idx);
				if (inChild > 0)
				{
					return inChild;
				}
			}
			return 0;
		}

		/// <summary>
		/// Enables each item from the current selection: single-target actions need exactly one
		/// selected entity, while delete, assign and copy act on all selected. Import also needs
		/// Util.toImport to be 0 and uses the main view's selected entity type.
		/// </summary>
		private void popupMenu_Popup(object sender, EventArgs e)
		{
			barButtonItemNew.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Task);
			barButtonItemEdit.Enabled = SelectedEntities.Count == 1 && Util.AllowEdit(SelectedEntity);
			barButtonItemPrint.Enabled = true;
			barButtonItemDelete.Enabled = Util.AllowRemove(SelectedEntities);
			barButtonItemAssignTo.Enabled = Util.AllowManage(SelectedEntities);
			barButtonItemCopy.Enabled = SelectedEntities.Count > 0;
			barButtonItemPaste.Enabled = SelectedEntities.Count == 1 && Util.AllowPaste(SelectedEntity, EntityType.Task);

			barButtonItemNewFolder.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Folder);
			barButtonItemNewCompany.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Company);
			barButtonItemNewProject.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Project);
			barButtonItemNewTask.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Task);
			barButtonItemNewDocument.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Document);
			barButtonItemNewNote.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Note);
			barButtonItemNewIssue.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Issue);
			barButtonItemNewContact.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Contact);
			barButtonItemNewEvent.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(SelectedEntity, EntityType.Event);
			barButtonItemImport.Enabled = Util.toImport == 0 && Util.AllowNew(SelectedEntity, FormWorkspace.formWorkspace.userControlWorkspace.userControlMainView.SelectedEntityType);
		}
		/// <summary>
		/// Each menu handler reruns popupMenu_Popup, so a click that arrives without the menu
		/// opening, such as the Ctrl+P shortcut, is checked against the current selection. New
		/// creates a task under MasterEntity rather than under the selected entity.
		/// </summary>
		private void barButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNew.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(MasterEntity, EntityType.Task);
			Util.Edit(ParentForm, entityNew, GetNext, GetPrevious, CreateNew, true, entityNew);
		}
		private void barButtonItemEdit_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemEdit.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entity = SelectedEntity;
			Util.Edit(ParentForm, entity, GetNext, GetPrevious, CreateNew, false, entity);
		}
		private void barButtonItemDelete_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemDelete.Enabled)
			{
				return;
			}
			Util.DeleteEntities(SelectedEntities);
		}
		private void barButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemPrint.Enabled)
			{
				return;
			}
			Util.Print(treeList);
		}
		private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemCopy.Enabled)
			{
				return;
			}
			Util.Copy(SelectedEntities);
		}
		private void barButtonItemPaste_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemPaste.Enabled)
			{
				return;
			}
			Util.Paste(SelectedEntity, EntityType.Task);
		}
		private void barButtonItemNewFolder_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewFolder.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Folder);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemNewCompany_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewCompany.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Company);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemNewProject_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewProject.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Project);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemNewTask_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewTask.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Task);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemNewDocument_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewDocument.Enabled)
			{
				return;
			}
			bool inserted;
			// CreateDocuments reports through inserted whether a document was made; the editor
			// opens only then.
			DataSetOnProject.EntitiesRow entityNew = Util.CreateDocuments(SelectedEntity, out inserted);
			if (inserted)
			{
				Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
			}
		}
		private void barButtonItemNewNote_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewNote.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Note);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemNewIssue_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewIssue.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Issue);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemNewContact_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewContact.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Contact);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemNewEvent_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemNewContact.Enabled)
			{
				return;
			}
			DataSetOnProject.EntitiesRow entityNew = Util.CreateEntity(SelectedEntity, EntityType.Event);
			Util.Edit(ParentForm, entityNew, null, null, null, true, entityNew);
		}
		private void barButtonItemImport_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemImport.Enabled)
			{
				return;
			}
			Util.Import(SelectedEntity, FormWorkspace.formWorkspace.userControlWorkspace.userControlMainView.SelectedEntityType);
		}

		/// <summary>
		/// Reacts only to user edits of the predecessors column. Every dependency of the entity is
		/// removed first and then rebuilt from the typed text.
		/// </summary>
		private void treeList_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
		{
			if (refreshingPredecessors)
			{
				return;
			}
			if (e.Column != treeListColumnPredecessors)
			{
				return;
			}
			ArrayList undoOperations = new ArrayList();
			DataSetOnProject.EntitiesRow er = Util.GetEntity((Guid) e.Node.GetValue("ID"));
			foreach (DataSetOnProject.EntitiesRow erChild in Util.GetRelatedChildEntities(er, RelationType.Dependency))
			{
				Util.RemoveRelation(er, erChild, RelationType.Dependency, undoOperations, false);
			}
			// Tokens are split on comma, semicolon and space. A trailing ES is dropped with no
			// parameter, SS or EE becomes the relation parameter, and the rest must parse as an
			// integer or the token is skipped: "4SS" links row 4 with SS, while "7ES" and "7" both
			// link row 7 plainly.
			string[] predecessors =  ((string) e.Node.GetValue("Predecessors")).Split(',', ';', ' ');
			foreach (string predecessorString in predecessors)
			{
				string predecessor = predecessorString.Trim();
				if (predecessor.Length == 0)
				{
					continue;
				}
				string parameters = string.Empty;
				if (predecessor.ToUpper().EndsWith("ES"))
				{
					predecessor = predecessor.Substring(0, predecessor.Length - 2);
				}
				else if (predecessor.ToUpper().EndsWith("SS"))
				{
					parameters = "SS";
					predecessor = predecessor.Substring(0, predecessor.Length - 2);
				}
				else if (predecessor.ToUpper().EndsWith("EE"))
				{
					parameters = "EE";
					predecessor = predecessor.Substring(0, predecessor.Length - 2);
				}
				int p = -1;
				try
				{
					p = int.Parse(predecessor);
				}
				catch
				{
					continue;
				}
				// Row numbers beyond the node count give Guid.Empty and are ignored.
				Guid id = getTreeID(p);
				if (id != Guid.Empty)
				{
					DataSetOnProject.EntitiesRow erChild = Util.GetEntity(id);
					Util.AddRelation(er, erChild, RelationType.Dependency, parameters, undoOperations, false);
				}
			}
		}
		/// <summary>
		/// Inverse of getTreeNodeIndex: walks the same preorder count and returns the ID at
		/// position idx.
		/// </summary>
		private Guid getTreeID(int idx)
		{
			int i = 0;
			return getTreeID(idx, treeList.Nodes, ref i);
		}
		private Guid getTreeID(int idx, TreeListNodes nodes, ref int i)
		{
			foreach (TreeListNode childNode in new ArrayList(nodes))
			{
				i++;
				if (idx == i)
				{
					return (Guid) childNode.GetValue("ID");
				}
				Guid idFound = getTreeID(idx, childNode.Nodes, ref i);
				if (idFound != Guid.Empty)
				{
					return idFound;
				}
			}
			return Guid.Empty;
		}
		/// <summary>
		/// Every preorder position at which the ID occurs, in ascending order, since countItems
		/// shows one entity can sit at several places.
		/// </summary>
		private ArrayList getTreeIndexes(Guid id)
		{
			int i = 0;
			return getTreeIndexes(id, treeList.Nodes, ref i);
		}
		private ArrayList getTreeIndexes(Guid id, TreeListNodes nodes, ref int i)
		{
			ArrayList r = new ArrayList();
			foreach (TreeListNode childNode in new ArrayList(nodes))
			{
				i++;
				if ((Guid) childNode.GetValue("ID") == id)
				{
					r.Add(i);
				}
				r.AddRange(getTreeIndexes(id, childNode.Nodes, ref i));
			}
			return r;
		}

		/// <summary>
		/// Any exception ends the refresh without a message.
		/// </summary>
		private void refreshPredecessors()
		{
			try
			{
				refreshPredecessors(treeList.Nodes);
			}
			catch {}
		}
        /// <summary>
        /// Makes the column customization form a resizable tool window that repaints when resized.
        /// </summary>
        private void treeList_ShowCustomizationForm(object sender, EventArgs e)
        {
            treeList.CustomizationForm.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            treeList.CustomizationForm.Resize += new EventHandler(CustomizationForm_Resize);
        }
        private void treeList_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
        }
        private void treeList_SizeChanged(object sender, EventArgs e)
        {
        }
        private void treeList_TopVisibleNodeIndexChanged(object sender, EventArgs e)
        {
        }

		/// <summary>
		/// Waits in one-second steps while Core.inRefresh is set, then walks the nodes in preorder.
		/// Each node's text lists, for every relation where its entity is the parent, each tree
		/// position of the related child followed by the relation's Parameters: a child at
		/// positions 3 and 8 with SS gives "3SS, 8SS". Sleep(1) between nodes yields the CPU to
		/// other threads.
		/// </summary>
		private void refreshPredecessors(TreeListNodes nodes)
		{
			while (Core.inRefresh)
			{
				Thread.Sleep(1000);
			}

			foreach (TreeListNode childNode in new ArrayList(nodes))
			{
				StringBuilder sb = new StringBuilder();
				DataSetOnProject.EntitiesRow er = Util.GetEntity((Guid) childNode.GetValue("ID"));
				foreach (DataSetOnProject.EntityRelationsRow er1 in er.GetEntityRelationsRowsByEntitiesEntityRelationsParent())
				{
					foreach (int idx in getTreeIndexes(er1.IDEntityChild))
					{
						if (idx > 0)
						{
							if (sb.Length > 0)
							{
								sb.Append(", ");
							}
							sb.Append(idx + er1.Parameters);
						}
					}
				}
				updateValue(childNode, sb.ToString());
				Thread.Sleep(1);
				refreshPredecessors(childNode.Nodes);
			}
		}
		private delegate void updateValueDelegate(TreeListNode n, string p);
		/// <summary>
		/// Writes on the UI thread, and only when the text differs. refreshingPredecessors keeps
		/// treeList_CellValueChanged from turning the text back into relations, and the
		/// InternalChanges entry is present in the table's extended properties only during the
		/// write.
		/// </summary>
		private void updateValue(TreeListNode n, string p)
		{
			if (InvokeRequired)
			{
				Invoke(new updateValueDelegate(updateValue), new object[] {n, p});
				return;
			}
			if (n.GetValue("Predecessors").ToString() != p)
			{
				refreshingPredecessors = true;
				lock (tree)
				{
					tree.ExtendedProperties.Add("InternalChanges", true);
					n.SetValue("Predecessors", p);
					tree.ExtendedProperties.Remove("InternalChanges");
				}
				refreshingPredecessors = false;
			}
		}
		private void CustomizationForm_Resize(object sender, EventArgs e)
		{
			treeList.CustomizationForm.Refresh();
		}

        private void treeList_FocusedColumnChanged(object sender, DevExpress.XtraTreeList.FocusedColumnChangedEventArgs e)
        {

        }
        /// <summary>
        /// Records the field being edited in the table's Column property.
        /// </summary>
        private void treeList_CellValueChanging(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            if (treeList.FocusedColumn != null)
            {
                tree.ExtendedProperties["Column"] = e.Column.FieldName;
            }
        }

		/// <summary>
		/// After the permission dialog returns OK, the chosen identity's row is looked up and the
		/// same permission type and level flags are added to each selected entity.
		/// </summary>
		private void barButtonItemAssignTo_ItemClick(object sender, ItemClickEventArgs e)
		{
			popupMenu_Popup(this, null);
			if (!barButtonItemAssignTo.Enabled)
			{
				return;
			}
			GrantPermission form = new GrantPermission();
			if (form.ShowDialog(this.ParentForm) == DialogResult.OK)
			{
				DataSetOnProject.IdentitiesRow idr = Util.Data.Identities.FindByIDEntity(form.Identity.ID);
				foreach (DataSetOnProject.EntitiesRow er in this.SelectedEntities)
				{
					Util.AddPermission(er, idr, form.PermissionType, form.PermissionLevelFlags, null);
				}
			}
		}
		#endregion
	}
}
