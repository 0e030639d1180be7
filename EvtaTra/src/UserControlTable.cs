/*
 * Shows entity rows from the shared data set in a grid with a right-click menu, through a
 * FilteredDataView whose row filter is rebuilt from the filter properties each time one of them is
 * set. At start, timerLoad waits for field data and, with the local cache on, for an InitCompleted
 * subscriber. It then reads a per-user XML cache from isolated storage on a low-priority thread,
 * and setDataSource binds what it got on the UI thread. Once the workspace's first load is done,
 * startTable builds the table from live data if no cache was read, and subscribes to row events of
 * the data set. Those events update the table in place, while field and field type changes are
 * queued and replayed by timerRefresh. Each menu action recomputes the menu state through
 * popupMenu_Popup before acting, and Dispose unsubscribes from the row events and writes the cache
 * file once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;
using System.Web.UI;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra {
	public class UserControlTable : System.Windows.Forms.UserControl {
		/// <summary>
		/// Predicate that decides which entities get a row. startTable hands it to
		/// Util.GetEntitiesTable and the EntityChildren handler checks it, so a replacement must be
		/// assigned before the table is built.
		/// </summary>
		public Util.IsValidEntity IsValidEntity = new Util.IsValidEntity(isValidEntityNormal);
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Enabled by InitializeComponent, so loading starts on its first tick after construction;
		/// it keeps ticking until the load conditions hold.
		/// </summary>
		private System.Windows.Forms.Timer timerLoad;
		public System.Windows.Forms.ImageList imageListIcons;
		/// <summary>
		/// Its interval is the IntervalUpdateCache setting in seconds, or 10000 ms when the setting
		/// is missing or unreadable. Row changes restart it, so it fires only after a quiet period.
		/// </summary>
		private System.Windows.Forms.Timer timerSetCache;
		/// <summary>
		/// A field type whose only choice has this value gets its choices from
		/// Util.GetComputedFieldTypeChoices.
		/// </summary>
		private const string markComputedEnum = "Computed Enum"; 
		/// <summary>
		/// Localized names of the columns that get a visible index; the other created columns stay
		/// hidden until the user shows them.
		/// </summary>
		public ArrayList displayColumns = new ArrayList(new string[] { FormWorkspace.getString("Name") });
		/// <summary>
		/// Localized names of every column to create, in the order their visible indexes are handed
		/// out.
		/// </summary>
		public ArrayList showColumns = new ArrayList(new string[] { FormWorkspace.getString("Type"), FormWorkspace.getString("Name") });
		/// <summary>
		/// Polls until the workspace's first load is done and then turns editing on once.
		/// </summary>
		private System.Windows.Forms.Timer timerEnableEdit;
		public bool isEditable = false;
		private RepositoryItemImageComboBox repositoryItemImageComboBoxType;
		private PopupMenu popupMenu;
		private BarManager barManager;
		private BarDockControl barDockControlTop;
		private BarDockControl barDockControlBottom;
		private BarDockControl barDockControlLeft;
		private BarDockControl barDockControlRight;
		private BarButtonItem barButtonItemNew;
		private BarButtonItem barButtonItemEdit;
		private BarButtonItem barButtonItemDelete;
		private BarButtonItem barButtonItemDownload;
		private BarButtonItem barButtonItemPrint;
		private BarButtonItem barButtonItemCopy;
		/// <summary>
		/// When false, a right-click still moves the focus and selection but shows no menu.
		/// </summary>
		private bool usePopup = true;
		/// <summary>
		/// Set by every Layout event and cleared by a restore or a save, so SaveBarManager writes
		/// only real changes.
		/// </summary>
		private bool layoutChanged = false;
		/// <summary>
		/// Debounce timer for schema changes: 250 ms after the last queued change,
		/// timerRefresh_Tick applies them all.
		/// </summary>
		private System.Windows.Forms.Timer timerRefresh;
		/// <summary>
		/// DataView operator placed between the per-resource clauses: "or" matches rows with any
		/// listed resource, while "and" would require all of them.
		/// </summary>
		private string resourcesOperator = "or";
		/// <summary>
		/// Pairs of field lists (to remove, to add) waiting for timerRefresh_Tick; it is emptied
		/// after each replay.
		/// </summary>
		private ArrayList toAll = new ArrayList();
		private BarSubItem barSubItemNew;
		private BarButtonItem barButtonItemNewCompany;
		private BarButtonItem barButtonItemNewProject;
		private BarButtonItem barButtonItemNewTask;
		private BarButtonItem barButtonItemNewDocument;
		private BarButtonItem barButtonItemNewNote;
		private BarButtonItem barButtonItemNewIssue;
		private BarButtonItem barButtonItemNewContact;
		private BarButtonItem barButtonItemNewEvent;
		private BarButtonItem barButtonItemNewFolder;
		private BarButtonItem barButtonItemImport;
		/// <summary>
		/// Maps each multi-value GridColumn to the CheckedListBoxControl in its popup; filled by
		/// initColumns and read by the popup handlers.
		/// </summary>
		private Hashtable checkedListBoxControls = new Hashtable();
		/// <summary>
		/// One-second timer that waits for the first rows and then focuses row 0 through
		/// ClearFocus.
		/// </summary>
		private System.Windows.Forms.Timer timerInitFocus;
		/// <summary>
		/// View bound to the grid; its AdditionalRowFilter carries every condition built by
		/// refreshDataView. SelectedEntities and AllEntities lock on it while reading rows.
		/// </summary>
		public FilteredDataView dataView;
		/// <summary>
		/// True while setCacheTable is writing the cache file.
		/// </summary>
		private bool inset = false;
		/// <summary>
		/// null means the getter reloads the list from Util; getCacheTable may fill it from the
		/// cache first.
		/// </summary>
		private ArrayList fields;
		private ArrayList fieldTypes;
		private ArrayList fieldTypeChoices;
		/// <summary>
		/// Types to show, compared against IdxIcon. null adds no type condition; an empty list also
		/// adds nothing, because addCondition skips empty text.
		/// </summary>
		private ArrayList entityTypes;
		/// <summary>
		/// Guid.Empty means no parent condition.
		/// </summary>
		private Guid masterEntityID;
		private bool myItems;
		/// <summary>
		/// Lists of Guids; null means no condition, and an empty list adds nothing either.
		/// </summary>
		private ArrayList companies;
		private ArrayList projects;
		private ArrayList resources;
		/// <summary>
		/// null means no name search; the value is matched as a substring.
		/// </summary>
		private string search;
		/// <summary>
		/// Extra DataView expression appended unchanged as its own condition.
		/// </summary>
		private string filter;
		/// <summary>
		/// Decides whether timerLoad waits for an InitCompleted subscriber, whether the Type column
		/// is created, and whether the cache is refreshed and written.
		/// </summary>
		private bool useLocalCache = true;
		/// <summary>
		/// Suffix marking multi-value column names: a space followed by the localized mark.
		/// </summary>
		private readonly string arrayMark = string.Format(CultureInfo.InvariantCulture, " {0}", FormWorkspace.getString("ArrayMark"));
		/// <summary>
		/// MinValue means no type was set here, so selectedEntityType falls back to the main view.
		/// </summary>
		private EntityType iSelectedEntityType = EntityType.MinValue;
		/// <summary>
		/// Table of entity rows behind dataView. Binding, row updates, cell commits and cache
		/// copies all lock on it.
		/// </summary>
		private System.Data.DataTable table;
		public GridControl gridControl;
		public GridView gridView;
		private BarButtonItem barButtonItemAssignTo;
		private BarButtonItem barButtonItemPaste;
		/// <summary>
		/// True matches the master anywhere in AllParentIDs. False matches it only right after the
		/// first 37 characters of that string. Either way, the value counts only at the next
		/// refreshDataView call.
		/// </summary>
		private bool showSubItems = true;
		/// <summary>
		/// Readable by other code in the assembly to tell updates made by this control apart.
		/// </summary>
		internal bool updatingTable = false;
		/// <summary>
		/// Shared by all instances; the first table built is reused by the rest.
		/// </summary>
		public static System.Data.DataTable gridTable;

		public delegate void SelectedEntitiesChangedEventHandler(object sender, SelectedEntitiesChangedEventArgs e);
		public delegate void FocusedEntityChangedEventHandler(object sender, FocusedEntityChangedEventArgs e);

		/// <summary>
		/// InitializeComponent enables timerLoad and timerEnableEdit. They tick only through the
		/// message loop, so dataView already exists when the first tick runs.
		/// </summary>
		public UserControlTable() {
			InitializeComponent();

			dataView = new FilteredDataView();
			// Only the folder, document and note items stay visible in the New submenu.
			barButtonItemNewCompany.Visibility
				= barButtonItemNewContact.Visibility
				= barButtonItemNewEvent.Visibility
				= barButtonItemNewIssue.Visibility
				= barButtonItemNewProject.Visibility
				= barButtonItemNewTask.Visibility
				= BarItemVisibility.Never;
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				try {
					// Stops the periodic timer, then makes the one saving write. Errors are
					// swallowed so that disposal still finishes.
					timerSetCache.Stop();
					if (useLocalCache)
						setCacheTable(true);
				} catch { }
				if (components != null) {
					components.Dispose();
				}
				// A closed dialog's table no longer follows the data (its handlers would invoke a disposed control).
				if (table != null) {
					Util.Data.EntityChildren.EntityChildrenRowChanging -= new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange);
					Util.Data.EntityChildren.EntityChildrenRowDeleting -= new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange);
					Util.Data.FieldValues.FieldValuesRowChanging -= new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChange);
					Util.Data.FieldValues.FieldValuesRowDeleting -= new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChange);
					Util.Data.Permissions.PermissionsRowChanging -= new DataSetTorleLio.PermissionsRowChangeEventHandler(Permissions_PermissionsRowChange);
					Util.Data.Permissions.PermissionsRowDeleting -= new DataSetTorleLio.PermissionsRowChangeEventHandler(Permissions_PermissionsRowChange);
					Util.Data.EntityTypeFields.EntityTypeFieldsRowChanged -= new DataSetTorleLio.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange);
					Util.Data.EntityTypeFields.EntityTypeFieldsRowDeleted -= new DataSetTorleLio.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange);
					Util.Data.Fields.FieldsRowChanging -= new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChanging);
					Util.Data.Fields.FieldsRowChanged -= new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChange);
					Util.Data.Fields.FieldsRowDeleting -= new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChange);
					Util.Data.FieldTypes.FieldTypesRowChanged -= new DataSetTorleLio.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange);
					Util.Data.FieldTypes.FieldTypesRowDeleted -= new DataSetTorleLio.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange);
					Util.Data.FieldTypeChoices.FieldTypeChoicesRowChanged -= new DataSetTorleLio.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange);
					Util.Data.FieldTypeChoices.FieldTypeChoicesRowDeleting -= new DataSetTorleLio.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange);
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer setup of the grid, menu, bar manager and timers. Besides layout, it makes the
		/// grid read-only until timerEnableEdit switches editing on, allows multi-selection,
		/// enables timerLoad and timerEnableEdit at once, and reads the timerSetCache interval from
		/// the IntervalUpdateCache setting, multiplied by 1000.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlTable));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.repositoryItemImageComboBoxType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.imageListIcons = new System.Windows.Forms.ImageList(this.components);
			this.timerLoad = new System.Windows.Forms.Timer(this.components);
			this.timerSetCache = new System.Windows.Forms.Timer(this.components);
			this.timerEnableEdit = new System.Windows.Forms.Timer(this.components);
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
			this.barButtonItemDownload = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPrint = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemImport = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemCopy = new DevExpress.XtraBars.BarButtonItem();
			this.barButtonItemPaste = new DevExpress.XtraBars.BarButtonItem();
			this.barManager = new DevExpress.XtraBars.BarManager();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.timerRefresh = new System.Windows.Forms.Timer(this.components);
			this.timerInitFocus = new System.Windows.Forms.Timer(this.components);
			this.barButtonItemAssignTo = new DevExpress.XtraBars.BarButtonItem();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			this.gridControl.AccessibleDescription = resources.GetString("gridControl.AccessibleDescription");
			this.gridControl.AccessibleName = resources.GetString("gridControl.AccessibleName");
			this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
			this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
			this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
			this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
			this.gridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl.EmbeddedNavigator.AccessibleDescription");
			this.gridControl.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl.EmbeddedNavigator.AccessibleName");
			this.gridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.EmbeddedNavigator.Anchor")));
			this.gridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.EmbeddedNavigator.BackgroundImage")));
			this.gridControl.EmbeddedNavigator.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.EmbeddedNavigator.Dock")));
			this.gridControl.EmbeddedNavigator.Enabled = ((bool)(resources.GetObject("gridControl.EmbeddedNavigator.Enabled")));
			this.gridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.EmbeddedNavigator.ImeMode")));
			this.gridControl.EmbeddedNavigator.Name = "";
			this.gridControl.EmbeddedNavigator.Text = resources.GetString("gridControl.EmbeddedNavigator.Text");
			this.gridControl.Enabled = ((bool)(resources.GetObject("gridControl.Enabled")));
			this.gridControl.Font = ((System.Drawing.Font)(resources.GetObject("gridControl.Font")));
			this.gridControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl.ImeMode")));
			this.gridControl.Location = ((System.Drawing.Point)(resources.GetObject("gridControl.Location")));
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemImageComboBoxType});
			this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
			this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
			this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
			this.gridControl.Text = resources.GetString("gridControl.Text");
			this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
			this.gridControl.SizeChanged += new System.EventHandler(this.gridControl_SizeChanged);
			this.gridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridControl_MouseDown);
			// 
			// gridView
			// 
			this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
			this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsBehavior.UseNewCustomFilterDialog = true;
			this.gridView.OptionsSelection.MultiSelect = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
			this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
			this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
			this.gridView.ShowCustomizationForm += new System.EventHandler(this.gridView_ShowCustomizationForm);
			this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
			this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
			this.gridView.SelectionChanged += new DevExpress.XtraGrid.SelectionChangedEventHandler(this.gridView_SelectionChanged);
			this.gridView.DoubleClick += new System.EventHandler(this.gridView_DoubleClick);
			this.gridView.HiddenEditor += new System.EventHandler(this.gridView_HiddenEditor);
			this.gridView.TopRowChanged += new System.EventHandler(this.gridView_TopRowChanged);
			this.gridView.Layout += new System.EventHandler(this.gridView_Layout);
			this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
			// 
			// repositoryItemImageComboBoxType
			// 
			this.repositoryItemImageComboBoxType.AutoHeight = false;
			this.repositoryItemImageComboBoxType.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.repositoryItemImageComboBoxType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemImageComboBoxType.LargeImages = this.imageListIcons;
			this.repositoryItemImageComboBoxType.MaskData.BeepOnError = ((bool)(resources.GetObject("repositoryItemImageComboBoxType.MaskData.BeepOnError")));
			this.repositoryItemImageComboBoxType.MaskData.Blank = resources.GetString("repositoryItemImageComboBoxType.MaskData.Blank");
			this.repositoryItemImageComboBoxType.MaskData.EditMask = resources.GetString("repositoryItemImageComboBoxType.MaskData.EditMask");
			this.repositoryItemImageComboBoxType.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemImageComboBoxType.MaskData.IgnoreMaskBlank")));
			this.repositoryItemImageComboBoxType.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemImageComboBoxType.MaskData.MaskType")));
			this.repositoryItemImageComboBoxType.MaskData.SaveLiteral = ((bool)(resources.GetObject("repositoryItemImageComboBoxType.MaskData.SaveLiteral")));
			this.repositoryItemImageComboBoxType.Name = "repositoryItemImageComboBoxType";
			this.repositoryItemImageComboBoxType.NullText = resources.GetString("repositoryItemImageComboBoxType.NullText");
			this.repositoryItemImageComboBoxType.SmallImages = this.imageListIcons;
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
			// timerSetCache
			// 
			int interval = 10000;
			try {
				AppSettingsReader ar = new AppSettingsReader();
				interval = (int)ar.GetValue("IntervalUpdateCache", typeof(int)) * 1000;
			}
			catch { }
			this.timerSetCache.Interval = interval;
			this.timerSetCache.Tick += new System.EventHandler(this.timerSetCache_Tick);
			// 
			// timerEnableEdit
			// 
			this.timerEnableEdit.Enabled = true;
			this.timerEnableEdit.Tick += new System.EventHandler(this.timerEnableEdit_Tick);
			// 
			// popupMenu
			// 
			this.popupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemNew, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.barSubItemNew, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemEdit, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAssignTo, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDownload, true),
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
			this.barButtonItemNew.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNew.Glyph")))));
			this.barButtonItemNew.Hint = resources.GetString("barButtonItemNew.Hint");
			this.barButtonItemNew.Id = 0;
			this.barButtonItemNew.Name = "barButtonItemNew";
			this.barButtonItemNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNew_ItemClick);
			// 
			// barSubItemNew
			// 
			this.barSubItemNew.Caption = resources.GetString("barSubItemNew.Caption");
			this.barSubItemNew.Description = resources.GetString("barSubItemNew.Description");
			this.barSubItemNew.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barSubItemNew.Glyph")))));
			this.barSubItemNew.Hint = resources.GetString("barSubItemNew.Hint");
			this.barSubItemNew.Id = 10;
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
			this.barButtonItemNewFolder.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewFolder.Glyph")))));
			this.barButtonItemNewFolder.Hint = resources.GetString("barButtonItemNewFolder.Hint");
			this.barButtonItemNewFolder.Id = 19;
			this.barButtonItemNewFolder.Name = "barButtonItemNewFolder";
			this.barButtonItemNewFolder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewFolder_ItemClick);
			// 
			// barButtonItemNewCompany
			// 
			this.barButtonItemNewCompany.Caption = resources.GetString("barButtonItemNewCompany.Caption");
			this.barButtonItemNewCompany.Description = resources.GetString("barButtonItemNewCompany.Description");
			this.barButtonItemNewCompany.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewCompany.Glyph")))));
			this.barButtonItemNewCompany.Hint = resources.GetString("barButtonItemNewCompany.Hint");
			this.barButtonItemNewCompany.Id = 11;
			this.barButtonItemNewCompany.Name = "barButtonItemNewCompany";
			this.barButtonItemNewCompany.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewCompany_ItemClick);
			// 
			// barButtonItemNewProject
			// 
			this.barButtonItemNewProject.Caption = resources.GetString("barButtonItemNewProject.Caption");
			this.barButtonItemNewProject.Description = resources.GetString("barButtonItemNewProject.Description");
			this.barButtonItemNewProject.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewProject.Glyph")))));
			this.barButtonItemNewProject.Hint = resources.GetString("barButtonItemNewProject.Hint");
			this.barButtonItemNewProject.Id = 12;
			this.barButtonItemNewProject.Name = "barButtonItemNewProject";
			this.barButtonItemNewProject.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewProject_ItemClick);
			// 
			// barButtonItemNewTask
			// 
			this.barButtonItemNewTask.Caption = resources.GetString("barButtonItemNewTask.Caption");
			this.barButtonItemNewTask.Description = resources.GetString("barButtonItemNewTask.Description");
			this.barButtonItemNewTask.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewTask.Glyph")))));
			this.barButtonItemNewTask.Hint = resources.GetString("barButtonItemNewTask.Hint");
			this.barButtonItemNewTask.Id = 13;
			this.barButtonItemNewTask.Name = "barButtonItemNewTask";
			this.barButtonItemNewTask.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewTask_ItemClick);
			// 
			// barButtonItemNewDocument
			// 
			this.barButtonItemNewDocument.Caption = resources.GetString("barButtonItemNewDocument.Caption");
			this.barButtonItemNewDocument.Description = resources.GetString("barButtonItemNewDocument.Description");
			this.barButtonItemNewDocument.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewDocument.Glyph")))));
			this.barButtonItemNewDocument.Hint = resources.GetString("barButtonItemNewDocument.Hint");
			this.barButtonItemNewDocument.Id = 14;
			this.barButtonItemNewDocument.Name = "barButtonItemNewDocument";
			this.barButtonItemNewDocument.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewDocument_ItemClick);
			// 
			// barButtonItemNewNote
			// 
			this.barButtonItemNewNote.Caption = resources.GetString("barButtonItemNewNote.Caption");
			this.barButtonItemNewNote.Description = resources.GetString("barButtonItemNewNote.Description");
			this.barButtonItemNewNote.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewNote.Glyph")))));
			this.barButtonItemNewNote.Hint = resources.GetString("barButtonItemNewNote.Hint");
			this.barButtonItemNewNote.Id = 15;
			this.barButtonItemNewNote.Name = "barButtonItemNewNote";
			this.barButtonItemNewNote.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewNote_ItemClick);
			// 
			// barButtonItemNewIssue
			// 
			this.barButtonItemNewIssue.Caption = resources.GetString("barButtonItemNewIssue.Caption");
			this.barButtonItemNewIssue.Description = resources.GetString("barButtonItemNewIssue.Description");
			this.barButtonItemNewIssue.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewIssue.Glyph")))));
			this.barButtonItemNewIssue.Hint = resources.GetString("barButtonItemNewIssue.Hint");
			this.barButtonItemNewIssue.Id = 16;
			this.barButtonItemNewIssue.Name = "barButtonItemNewIssue";
			this.barButtonItemNewIssue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewIssue_ItemClick);
			// 
			// barButtonItemNewContact
			// 
			this.barButtonItemNewContact.Caption = resources.GetString("barButtonItemNewContact.Caption");
			this.barButtonItemNewContact.Description = resources.GetString("barButtonItemNewContact.Description");
			this.barButtonItemNewContact.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewContact.Glyph")))));
			this.barButtonItemNewContact.Hint = resources.GetString("barButtonItemNewContact.Hint");
			this.barButtonItemNewContact.Id = 17;
			this.barButtonItemNewContact.Name = "barButtonItemNewContact";
			this.barButtonItemNewContact.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewContact_ItemClick);
			// 
			// barButtonItemNewEvent
			// 
			this.barButtonItemNewEvent.Caption = resources.GetString("barButtonItemNewEvent.Caption");
			this.barButtonItemNewEvent.Description = resources.GetString("barButtonItemNewEvent.Description");
			this.barButtonItemNewEvent.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemNewEvent.Glyph")))));
			this.barButtonItemNewEvent.Hint = resources.GetString("barButtonItemNewEvent.Hint");
			this.barButtonItemNewEvent.Id = 18;
			this.barButtonItemNewEvent.Name = "barButtonItemNewEvent";
			this.barButtonItemNewEvent.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemNewEvent_ItemClick);
			// 
			// barButtonItemEdit
			// 
			this.barButtonItemEdit.Caption = resources.GetString("barButtonItemEdit.Caption");
			this.barButtonItemEdit.Description = resources.GetString("barButtonItemEdit.Description");
			this.barButtonItemEdit.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemEdit.Glyph")))));
			this.barButtonItemEdit.Hint = resources.GetString("barButtonItemEdit.Hint");
			this.barButtonItemEdit.Id = 1;
			this.barButtonItemEdit.Name = "barButtonItemEdit";
			this.barButtonItemEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemEdit_ItemClick);
			// 
			// barButtonItemDelete
			// 
			this.barButtonItemDelete.Caption = resources.GetString("barButtonItemDelete.Caption");
			this.barButtonItemDelete.Description = resources.GetString("barButtonItemDelete.Description");
			this.barButtonItemDelete.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemDelete.Glyph")))));
			this.barButtonItemDelete.Hint = resources.GetString("barButtonItemDelete.Hint");
			this.barButtonItemDelete.Id = 2;
			this.barButtonItemDelete.Name = "barButtonItemDelete";
			this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
			// 
			// barButtonItemDownload
			// 
			this.barButtonItemDownload.Caption = resources.GetString("barButtonItemDownload.Caption");
			this.barButtonItemDownload.Description = resources.GetString("barButtonItemDownload.Description");
			this.barButtonItemDownload.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemDownload.Glyph")))));
			this.barButtonItemDownload.Hint = resources.GetString("barButtonItemDownload.Hint");
			this.barButtonItemDownload.Id = 3;
			this.barButtonItemDownload.Name = "barButtonItemDownload";
			this.barButtonItemDownload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDownload_ItemClick);
			// 
			// barButtonItemPrint
			// 
			this.barButtonItemPrint.Caption = resources.GetString("barButtonItemPrint.Caption");
			this.barButtonItemPrint.Description = resources.GetString("barButtonItemPrint.Description");
			this.barButtonItemPrint.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemPrint.Glyph")))));
			this.barButtonItemPrint.Hint = resources.GetString("barButtonItemPrint.Hint");
			this.barButtonItemPrint.Id = 5;
			this.barButtonItemPrint.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
			this.barButtonItemPrint.Name = "barButtonItemPrint";
			this.barButtonItemPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemPrint_ItemClick);
			// 
			// barButtonItemImport
			// 
			this.barButtonItemImport.Caption = resources.GetString("barButtonItemImport.Caption");
			this.barButtonItemImport.Description = resources.GetString("barButtonItemImport.Description");
			this.barButtonItemImport.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemImport.Glyph")))));
			this.barButtonItemImport.Hint = resources.GetString("barButtonItemImport.Hint");
			this.barButtonItemImport.Id = 21;
			this.barButtonItemImport.Name = "barButtonItemImport";
			this.barButtonItemImport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemImport_ItemClick);
			// 
			// barButtonItemCopy
			// 
			this.barButtonItemCopy.Caption = resources.GetString("barButtonItemCopy.Caption");
			this.barButtonItemCopy.Description = resources.GetString("barButtonItemCopy.Description");
			this.barButtonItemCopy.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemCopy.Glyph")))));
			this.barButtonItemCopy.Hint = resources.GetString("barButtonItemCopy.Hint");
			this.barButtonItemCopy.Id = 6;
			this.barButtonItemCopy.Name = "barButtonItemCopy";
			this.barButtonItemCopy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemCopy_ItemClick);
			// 
			// barButtonItemPaste
			// 
			this.barButtonItemPaste.Caption = resources.GetString("barButtonItemPaste.Caption");
			this.barButtonItemPaste.Description = resources.GetString("barButtonItemPaste.Description");
			this.barButtonItemPaste.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemPaste.Glyph")))));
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
        this.barButtonItemDownload,
        this.barButtonItemPrint,
        this.barButtonItemCopy,
        this.barButtonItemPaste,
        this.barSubItemNew,
        this.barButtonItemNewCompany,
        this.barButtonItemNewProject,
        this.barButtonItemNewTask,
        this.barButtonItemNewDocument,
        this.barButtonItemNewNote,
        this.barButtonItemNewIssue,
        this.barButtonItemNewContact,
        this.barButtonItemNewEvent,
        this.barButtonItemNewFolder,
        this.barButtonItemImport,
        this.barButtonItemAssignTo});
			this.barManager.MaxItemId = 23;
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
			// timerRefresh
			// 
			this.timerRefresh.Interval = 250;
			this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
			// 
			// timerInitFocus
			// 
			this.timerInitFocus.Interval = 1000;
			this.timerInitFocus.Tick += new System.EventHandler(this.timerInitFocus_Tick);
			//
			// barButtonItemAssignTo
			//
			this.barButtonItemAssignTo.Caption = resources.GetString("barButtonItemAssignTo.Caption");
			this.barButtonItemAssignTo.Description = resources.GetString("barButtonItemAssignTo.Description");
			this.barButtonItemAssignTo.Glyph = ((System.Drawing.Image)(((System.Drawing.Image)(resources.GetObject("barButtonItemAssignTo.Glyph")))));
			this.barButtonItemAssignTo.Hint = resources.GetString("barButtonItemAssignTo.Hint");
			this.barButtonItemAssignTo.Id = 22;
			this.barButtonItemAssignTo.Name = "barButtonItemAssignTo";
			this.barButtonItemAssignTo.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
			this.barButtonItemAssignTo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAssignTo_ItemClick);
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlTable";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The entity table currently bound; null until a cache read or startTable succeeds.
		/// </summary>
		public System.Data.DataTable Table {
			get {
				return table;
			}
		}
		/// <summary>
		/// Field rows used to build columns, read choices and write the cache. The setter lets a
		/// caller supply its own list, and initColumns resets it to null.
		/// </summary>
		public ArrayList Fields {
			get {
				// Lazily taken from Util unless the cache reader filled it.
				if (fields == null)
					fields = Util.AllFields;
				return fields;
			}
			set {
				fields = value;
			}
		}
		/// <summary>
		/// Field type rows for the column editors; same lazy rule as Fields, with
		/// Util.AllFieldTypes as the source.
		/// </summary>
		public ArrayList FieldTypes {
			get {
				if (fieldTypes == null)
					fieldTypes = Util.AllFieldTypes;
				return fieldTypes;
			}
			set {
				fieldTypes = value;
			}
		}
		/// <summary>
		/// On first access, copies the row references of the live FieldTypeChoices table into a new
		/// list. Rows added later appear only after initColumns clears it.
		/// </summary>
		public ArrayList FieldTypeChoices {
			get {
				// Stays null until Util.Data has been loaded.
				if (fieldTypeChoices == null && Util.Data != null) {
					fieldTypeChoices = new ArrayList();
					foreach (DataSetTorleLio.FieldTypeChoicesRow r in Util.Data.FieldTypeChoices)
						fieldTypeChoices.Add(r);
				}
				return fieldTypeChoices;
			}
			set {
				fieldTypeChoices = value;
			}
		}
		/// <summary>
		/// Takes effect only at the next initColumns, which ShowColumns triggers.
		/// </summary>
		public ArrayList DisplayColumns {
			set {
				displayColumns = value;
			}
		}
		public ArrayList ShowColumns {
			set {
				showColumns = value;
				// Setting ShowColumns rebuilds the columns at once, while DisplayColumns does not,
				// so DisplayColumns must be set first, as SetView does.
				initColumns();
			}
		}
		/// <summary>
		/// Joins with "and", which every filter group of refreshDataView uses at top level.
		/// </summary>
		private static void addCondition(ref string cond, string c) {
			addCondition(ref cond, c, "and");
		}
		/// <summary>
		/// Each non-empty condition is wrapped in parentheses and joined with op. An empty
		/// condition is skipped, so an empty list adds nothing. For example, "" then "A" gives
		/// "(A)", then "B" gives "(A) and (B)".
		/// </summary>
		private static void addCondition(ref string cond, string c, string op) {
			if (c.Length > 0) {
				if (cond.Length > 0)
					cond += string.Format(CultureInfo.InvariantCulture, " {0} ", op);
				cond += string.Format(CultureInfo.InvariantCulture, "({0})", c);
			}
		}
		/// <summary>
		/// Builds the whole row filter from scratch on each call, so the properties can be set in
		/// any order. For example, entityTypes of Task and Note with myItems set gives
		/// "((IdxIcon=a) or (IdxIcon=b)) and (AllContributorIDs like '%,u,%')", where a and b are
		/// the two type values and u is the current user's ID.
		/// </summary>
		private void refreshDataView() {
			// In the designer there is no data to filter.
			if (base.DesignMode) return;
			// The filter is set on the control's thread only: a view set from two threads at once (the cache thread's
			// refresh while initTable bound it) could stay registered with an index not its own.
			if (base.InvokeRequired) {
				base.Invoke(new ThreadStart(refreshDataView));
				return;
			}
			// An empty result clears any earlier extra filter on the view.
			string llrf = string.Empty;
			if (entityTypes != null) {
				string c = string.Empty;
				foreach (EntityType et in entityTypes) {
					string ens;
					// Documents also match icon indexes above 16.
					if (et == EntityType.Document)
						ens = string.Format(CultureInfo.InvariantCulture, "IdxIcon={0} or IdxIcon > {1}", (int)et, 16);
					else
						ens = string.Format(CultureInfo.InvariantCulture, "IdxIcon={0}", (int)et);
					addCondition(ref c, ens, "or");
				}
				addCondition(ref llrf, c);
			}
			// IDs are formatted into ",id," patterns, so a search for one ID cannot match a longer
			// ID that contains it.
			if (masterEntityID != Guid.Empty) {
				// The "ID <> master" clause keeps the master row itself out of the list. It is
				// left out only when Event is among the viewed types and the local cache is on.
				string prefix = entityTypes != null && useLocalCache && entityTypes.Contains(EntityType.Event) ? string.Empty : "ID <> '{0}' and ";
				string format = showSubItems
					? "(" + prefix + "AllParentIDs like '%,{0},%')"
					: "(" + prefix + "substring(AllParentIDs, 38, len(AllParentIDs) - 37) like ',{0},%')";
				addCondition(ref llrf, string.Format(CultureInfo.InvariantCulture, format, masterEntityID));
			}
			// Limits rows to those whose AllContributorIDs contains the current user's ID.
			if (myItems)
				addCondition(ref llrf, string.Format(CultureInfo.InvariantCulture, "AllContributorIDs like '%,{0},%'", Util.CurrentUserEntity.ID));
			// A row passes when any listed company appears among its parents.
			if (companies != null) {
				string c = string.Empty;
				foreach (Guid companyID in companies)
					addCondition(ref c, string.Format(CultureInfo.InvariantCulture, "AllParentIDs like '%,{0},%'", companyID), "or");
				addCondition(ref llrf, c);
			}
			if (projects != null) {
				string p = string.Empty;
				foreach (Guid projectID in projects)
					addCondition(ref p, string.Format(CultureInfo.InvariantCulture, "AllParentIDs like '%,{0},%'", projectID), "or");
				addCondition(ref llrf, p);
			}
			// Clauses are joined with resourcesOperator and the group is then added with "and".
			if (resources != null) {
				string r = string.Empty;
				foreach (Guid resourceID in resources)
					addCondition(ref r, string.Format(CultureInfo.InvariantCulture, "AllContributorIDs like '%,{0},%'", resourceID), resourcesOperator);
				addCondition(ref llrf, r);
			}
			// Asterisks and percent signs are removed and single quotes doubled, so the text is
			// matched literally as a substring of the localized Name column. For example, "a*b'c"
			// becomes the pattern '%ab''c%'.
			if (search != null)
				addCondition(ref llrf, string.Format(CultureInfo.InvariantCulture, FormWorkspace.getString("Name") + " like '%{0}%'", search.Replace("*", string.Empty).Replace("%", string.Empty).Replace("'", "''")));
			if (filter != null)
				addCondition(ref llrf, filter);
			// Assigned once at the end, so the view never sees a partly built filter.
			dataView.AdditionalRowFilter = llrf;
		}

		public void SetView(EntityType entityType) {
			// The order matters: types, then visible columns, then the column rebuild.
			EntityTypes = new ArrayList(new EntityType[] { entityType });
			DisplayColumns = Util.GetDisplayColumns(entityType);
			ShowColumns = Util.GetColumns(entityType);
		}

		/// <summary>
		/// Replaces the viewed types, rebuilds the filter, and may move the master up to an
		/// ancestor that can hold the single type.
		/// </summary>
		public ArrayList EntityTypes {
			set {
				string origET = value != null && value.Count > 0 ? value[0].ToString() : null;
				entityTypes = value;
				refreshDataView();
				// Layouts are restored only for views of one to seven types, keyed by the first
				// type's name, and only when that first type changes. The value must not be null
				// here, because Count is read.
				if (FormWorkspace.FirstLoadComplete && entityTypes.Count > 0 && entityTypes.Count < 8) {
					string newET = entityTypes[0].ToString();
					if (newET != origET)
						RestoreBarManager(newET);
				}
				DataSetTorleLio.EntitiesRow master = MasterEntity;
				// Walks up the first parent chain until the master can hold the single viewed
				// type. It stops at an entity with no parents and keeps whatever it reached.
				while (entityTypes.Count == 1
						&& (EntityType)entityTypes[0] != EntityType.MinValue
						&& !Util.CanContain(master, (EntityType)entityTypes[0])) {
					ArrayList ars = Util.GetParentEntities(master);
					if (ars.Count == 0)
						break;
					master = (DataSetTorleLio.EntitiesRow)ars[0];
				}
				// Setting MasterEntity goes through MasterEntityID, which rebuilds the filter
				// again with the new parent.
				if (master != MasterEntity)
					MasterEntity = master;
			}
		}
		/// <summary>
		/// Each setter from here to Filter stores its value and rebuilds the filter immediately.
		/// </summary>
		public Guid MasterEntityID {
			set {
				masterEntityID = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// Only stored; gridControl_MouseDown reads it on each right-click.
		/// </summary>
		public bool UsePopup {
			get {
				return usePopup;
			}
			set {
				usePopup = value;
			}
		}
		/// <summary>
		/// True limits the rows to entities that have the current user among their contributors.
		/// </summary>
		public bool MyItems {
			get {
				return myItems;
			}
			set {
				myItems = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// Company IDs whose clauses are joined with "or".
		/// </summary>
		public ArrayList Companies {
			get {
				return companies;
			}
			set {
				companies = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// Project IDs; same matching as Companies, on AllParentIDs.
		/// </summary>
		public ArrayList Projects {
			get {
				return projects;
			}
			set {
				projects = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// Resource IDs matched on AllContributorIDs and joined with ResourcesOperator.
		/// </summary>
		public ArrayList Resources {
			get {
				return resources;
			}
			set {
				resources = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// Must be a DataView operator word, because it is placed verbatim between clauses.
		/// </summary>
		public string ResourcesOperator {
			get {
				return resourcesOperator;
			}
			set {
				resourcesOperator = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// null removes the name condition; any other value, even an empty one, adds a clause, and
		/// an empty value matches every name.
		/// </summary>
		public string Search {
			get {
				return search;
			}
			set {
				search = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// The expression is not escaped; it must be valid DataView syntax or setting the filter
		/// fails.
		/// </summary>
		public string Filter {
			set {
				filter = value;
				refreshDataView();
			}
		}
		/// <summary>
		/// Set this before timerLoad's first tick, because that tick reads it, and so do
		/// initColumns and every change handler.
		/// </summary>
		public bool UseLocalCache {
			get { 
				return useLocalCache; 
			}
			set { 
				useLocalCache = value;
			}
		}

		private void gridView_TopRowChanged(object sender, EventArgs e) {
		}

		private void gridControl_SizeChanged(object sender, System.EventArgs e) {
		}

		private void timerLoad_Tick(object sender, System.EventArgs e) {
			// Waits until field data exists and, with the local cache on, until a handler is
			// attached to InitCompleted. Only after that are the icons loaded and the cache read
			// on a low-priority thread.
			if (Util.Data == null || Util.Data.Fields == null || Util.Data.Fields.Count == 0 || (InitCompleted == null && UseLocalCache))
				return;
			timerLoad.Stop();
			if (base.DesignMode) return;
			BlendingImageList.LoadIcons(imageListIcons);
			// Adds one item per icon with value and image index equal, so a row whose IdxIcon is n
			// shows image n.
			for (int i = 0; i < imageListIcons.Images.Count; i++)
				repositoryItemImageComboBoxType.Items.Add(new ImageComboBoxItem(i, i));
			// The thread ends in setDataSource, which moves back to the UI thread.
			Thread t = new Thread(new ThreadStart(getCacheTable));
			t.Priority = ThreadPriority.Lowest;
			t.Start();
		}

		private void Core_Load(object sender, System.EventArgs e) {
			if (Util.Account == null)
				return;
			// Unsubscribes from both events so the first one to fire starts the table. Without an
			// account, it returns and stays subscribed.
			Util.Core.FirstLoadComplete -= new System.EventHandler(this.Core_Load);
			Util.Core.SynchronizationGet -= new System.EventHandler(this.Core_Load);
			startTable();
		}

		/// <summary>
		/// Builds the table from live data when no cache table exists; otherwise it only adds
		/// columns for fields that are newer than the cache. In both cases it then joins the data
		/// set's row events, which Dispose later leaves.
		/// </summary>
		private void startTable() {
			if (table == null) {
				int cnt = 0;
				// Makes up to three attempts with a 100 ms pause after each failure, then gives up
				// and leaves table null.
				while (table == null && cnt++ < 3)
					try {
						// The entity table is built from live data, filtered by IsValidEntity and
						// given one column per entry in Fields.
						table = Util.GetEntitiesTable(IsValidEntity, Fields);
					} catch (Exception) {
						Thread.Sleep(100);
					}
				if (table == null)
					return;
				// This background pass only refreshes values; no file is written, because the call
				// does not ask to save.
				if (useLocalCache) {
					Thread t = new Thread(new ThreadStart(setCacheTable));
					t.Priority = ThreadPriority.Lowest;
					t.Start();
				}
				// Binding happens after the cache thread is started; both lock on the table while
				// they work.
				initTable();
				timerInitFocusStart();
			}
			else
				addNewFieldColumns();
			// The first table to be built becomes the shared one that later instances reuse.
			if (gridTable == null)
				gridTable = table;
			// Each subscription here has a matching removal in Dispose, which runs only when table
			// is not null.
			Util.Data.EntityChildren.EntityChildrenRowChanging += new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange);
			Util.Data.EntityChildren.EntityChildrenRowDeleting += new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange);
			Util.Data.FieldValues.FieldValuesRowChanging += new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChange);
			Util.Data.FieldValues.FieldValuesRowDeleting += new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChange);
			Util.Data.Permissions.PermissionsRowChanging += new DataSetTorleLio.PermissionsRowChangeEventHandler(Permissions_PermissionsRowChange);
			Util.Data.Permissions.PermissionsRowDeleting += new DataSetTorleLio.PermissionsRowChangeEventHandler(Permissions_PermissionsRowChange);
			Util.Data.EntityTypeFields.EntityTypeFieldsRowChanged += new DataSetTorleLio.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange);
			Util.Data.EntityTypeFields.EntityTypeFieldsRowDeleted += new DataSetTorleLio.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange);
			Util.Data.Fields.FieldsRowChanging += new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChanging);
			Util.Data.Fields.FieldsRowChanged += new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChange);
			Util.Data.Fields.FieldsRowDeleting += new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChange);
			Util.Data.FieldTypes.FieldTypesRowChanged += new DataSetTorleLio.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange);
			Util.Data.FieldTypes.FieldTypesRowDeleted += new DataSetTorleLio.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange);
			Util.Data.FieldTypeChoices.FieldTypeChoicesRowChanged += new DataSetTorleLio.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange);
			Util.Data.FieldTypeChoices.FieldTypeChoicesRowDeleting += new DataSetTorleLio.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange);
		}

		/// <summary>
		/// The Windows Forms timer must be started on the UI thread, so calls from the cache thread
		/// are marshalled.
		/// </summary>
		private void timerInitFocusStart() {
			if (base.InvokeRequired) {
				base.Invoke(new ThreadStart(timerInitFocusStart));
				return;
			}
			timerInitFocus.Start();
		}

		/// <summary>
		/// The table read from the local cache has the columns of the fields of its run: the
		/// fields added since get theirs, as the rows are filled from the live field list.
		/// </summary>
		private void addNewFieldColumns() {
			// The column update touches the bound table, so it runs on the UI thread.
			if (base.InvokeRequired) {
				base.Invoke(new ThreadStart(addNewFieldColumns));
				return;
			}
			// Passing null as the removal list only adds columns for fields in Fields that the
			// table lacks.
			Util.UpdateEntitiesTableFields(table, null, Fields);
		}

		private void FieldTypeChoices_FieldTypeChoicesRowChange(object sender, DataSetTorleLio.FieldTypeChoicesRowChangeEvent e) {
			if (table == null || !FormWorkspace.FirstLoadComplete)
				return;
			// The guards run on the calling thread; the work itself is marshalled to the UI
			// thread.
			if (base.InvokeRequired) {
				base.Invoke(new DataSetTorleLio.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange), new object[] { sender, e });
				return;
			}
			// Commit, Rollback and Nothing pass through without effect.
			if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete) {
				// Every field of the changed field type goes in as both lists.
				ArrayList all = new ArrayList(e.Row.FieldTypesRow.GetFieldsRows());
				setRefreshTable(all, all);
			}
		}

		/// <summary>
		/// A change to a field type rebuilds the columns of every field of that type.
		/// </summary>
		private void FieldTypes_FieldTypesRowChange(object sender, DataSetTorleLio.FieldTypesRowChangeEvent e) {
			if (table == null || !FormWorkspace.FirstLoadComplete)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new DataSetTorleLio.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange), new object[] { sender, e });
				return;
			}
			if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete) {
				ArrayList all = new ArrayList(e.Row.GetFieldsRows());
				setRefreshTable(all, all);
			}
		}

		private void Fields_FieldsRowChanging(object sender, DataSetTorleLio.FieldsRowChangeEvent e) {
			if (table == null || !FormWorkspace.FirstLoadComplete)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChange), new object[] { sender, e });
				return;
			}
			// Before a change is committed, the field is queued for removal only.
			if (e.Action == DataRowAction.Change) {
				ArrayList rs = new ArrayList();
				rs.Add(e.Row);
				setRefreshTable(rs, null);
			}
		}

		/// <summary>
		/// Add queues the field for addition, Delete for removal, and Change for both, so its
		/// column is rebuilt from the new values.
		/// </summary>
		private void Fields_FieldsRowChange(object sender, DataSetTorleLio.FieldsRowChangeEvent e) {
			if (table == null || !FormWorkspace.FirstLoadComplete)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new DataSetTorleLio.FieldsRowChangeEventHandler(Fields_FieldsRowChange), new object[] { sender, e });
				return;
			}
			if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete) {
				ArrayList add = new ArrayList();
				if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
					add.Add(e.Row);
				ArrayList remove = new ArrayList();
				if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
					remove.Add(e.Row);
				setRefreshTable(remove, add);
			}
		}

		/// <summary>
		/// Same pattern as the field handler, applied to the field linked through the entity type
		/// field row.
		/// </summary>
		private void EntityTypeFields_EntityTypeFieldsRowChange(object sender, DataSetTorleLio.EntityTypeFieldsRowChangeEvent e) {
			if (table == null || !FormWorkspace.FirstLoadComplete)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new DataSetTorleLio.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange), new object[] { sender, e });
				return;
			}
			if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete) {
				ArrayList add = new ArrayList();
				if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
					add.Add(e.Row.FieldsRow);
				ArrayList remove = new ArrayList();
				if (e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
					remove.Add(e.Row.FieldsRow);
				setRefreshTable(remove, add);
			}
		}

		/// <summary>
		/// Bursts of schema changes are queued and the 250 ms timer is restarted each time.
		/// timerRefresh_Tick then replays every queued pair in arrival order, with each pair's two
		/// lists in the order given here.
		/// </summary>
		private void setRefreshTable(ArrayList toRemove, ArrayList toAdd) {
			timerRefresh.Stop();
			toAll.Add(new Pair(toRemove, toAdd));
			timerRefresh.Start();
		}

		/// <summary>
		/// The timer is stopped first, so one burst is replayed once.
		/// </summary>
		private void timerRefresh_Tick(object sender, EventArgs e) {
			timerRefresh.Stop();
			// Pairs are applied in the order they arrived, each with its removal list before its
			// addition list.
			foreach (Pair p in toAll)
				Util.UpdateEntitiesTableFields(table, (ArrayList)p.First, (ArrayList)p.Second);
			toAll.Clear();
			// The filter is rebuilt because the set of columns it refers to may have changed.
			refreshDataView();
		}

		/// <summary>
		/// Binds the table to the grid on the UI thread, creating the columns first so the grid has
		/// them before data arrives.
		/// </summary>
		private void initTable() {
			if (base.InvokeRequired) {
				base.Invoke(new ThreadStart(initTable));
				return;
			}
			initColumns();
			// setCacheTable copies the table under the same lock, so it never sees the view half
			// bound.
			lock (table) {
				dataView.Table = table;
				refreshDataView();
				// "true" is a DataView expression that every row satisfies.
				dataView.RowFilter = "true";
				gridControl.DataSource = dataView;
				refreshDataView();
			}
		}

		/// <summary>
		/// Called from setCacheTable, which can run on a background thread;
		/// Util.UpdateEntitiesTable receives this control as well.
		/// </summary>
		private void refreshValues() {
			refreshDataView();
			Util.UpdateEntitiesTable(table, Fields, this);
		}

		/// <summary>
		/// Column widths are chosen by localized caption.
		/// </summary>
		private int getColumnWidth(string s) {
			// 30 pixels for these two columns; 0 keeps the grid's default width.
			if (s == FormWorkspace.getString("File Type") || s == FormWorkspace.getString("Version"))
				return 30;
			return 0;
		}
		/// <summary>
		/// Matches fields by their localized names.
		/// </summary>
		private DataSetTorleLio.FieldsRow getField(string s) {
			if (Fields != null)
				foreach (DataSetTorleLio.FieldsRow f in Fields) {
					if (Util.okRow(f) && FormWorkspace.getString(f.Name) == s)
						return f;
				}
			// Falls back to Util.GetField when no local field matches.
			return Util.GetField(EntityType.MinValue, s);
		}
		/// <summary>
		/// Scans the local list first, so a list read from the cache takes precedence over the live
		/// table.
		/// </summary>
		private DataSetTorleLio.FieldTypesRow getFieldType(Guid id) {
			if (FieldTypes != null)
				foreach (DataSetTorleLio.FieldTypesRow ft in FieldTypes) {
					if (ft.ID == id)
						return ft;
				}
			// Falls back to the live FieldTypes table when the type is not in the local list.
			return Util.Data.FieldTypes.FindByID(id);
		}
		/// <summary>
		/// Returns the choice values of the field type of the field named s, or null when the field
		/// is unknown or has no choices. The name is compared as stored here, whereas getField
		/// compares the localized name.
		/// </summary>
		private ArrayList getFieldTypeChoices(string s) {
			if (fields == null)
				return null;
			// The lists are copied before the loop, so a list swapped in meanwhile does not
			// disturb it.
			foreach (DataSetTorleLio.FieldsRow f in new ArrayList(Fields)) {
				if (Util.okRow(f) && f.Name == s) {
					if (FieldTypeChoices == null)
						return null;
					ArrayList chosen = new ArrayList();
					foreach (DataSetTorleLio.FieldTypeChoicesRow ftc in new ArrayList(FieldTypeChoices)) {
						if (Util.okRow(ftc) && ftc.IDFieldType == f.IDFieldType)
							chosen.Add(ftc.Value);
					}
					if (chosen.Count > 0) {
						// A single choice equal to markComputedEnum asks for computed choices. If
						// none come back, the marker list itself is returned.
						if (chosen.Count == 1 && (string)chosen[0] == markComputedEnum) { 
							ArrayList computedChoice = Util.GetComputedFieldTypeChoices(s);
							if (computedChoice != null && computedChoice.Count > 0)
								return computedChoice;
						}
						return chosen;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Rebuilds every grid column from showColumns, choosing an editor for each column: choice
		/// lists first, then an editor by field type. Column order follows showColumns, and only
		/// names in displayColumns get a visible index.
		/// </summary>
		private void initColumns() {
			if (showColumns == null)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new ThreadStart(initColumns));
				return;
			}
			// Hidden first, because its column list is about to be cleared.
			if (gridView.CustomizationForm != null)
				gridView.CustomizationForm.Hide();
			gridView.BeginUpdate();
			gridView.Columns.Clear();
			int i = 0;
			// The Type column shows IdxIcon through the icon combo and is created only with the
			// local cache on.
			if (showColumns.Contains(FormWorkspace.getString("Type")) && useLocalCache) {
				DevExpress.XtraGrid.Columns.GridColumn c = new DevExpress.XtraGrid.Columns.GridColumn();
				c.FieldName = c.Name = "IdxIcon";
				c.Caption = FormWorkspace.getString("Type");
				c.ColumnEdit = this.repositoryItemImageComboBoxType;
				// Fixed at 20 pixels and neither movable nor resizable, but it can be filtered.
				c.Width = 20;
				c.Options |= ColumnOptions.FixedWidth;
				c.Options |= DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered;
				c.Options &= ~DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved;
				c.Options &= ~DevExpress.XtraGrid.Columns.ColumnOptions.CanResized;
				if (displayColumns.Contains(FormWorkspace.getString("Type")))
					c.VisibleIndex = i++;
				gridView.Columns.Add(c);
			}
			// Clears the shared and local lists so the getters reload them for the new columns.
			Util.internalAllFields = null;
			Util.internalAllFieldTypes = null;
			fields = null;
			fieldTypes = null;
			fieldTypeChoices = null;
			foreach (string s in showColumns) {
				if (s != FormWorkspace.getString("Type")) {
					DevExpress.XtraGrid.Columns.GridColumn c = new DevExpress.XtraGrid.Columns.GridColumn();
					// FieldName is the stored field name used as the data column name, while the
					// caption keeps the localized text.
					c.FieldName = c.Name = Util.GetField(s).Name;
					// Names ending in arrayMark are multi-value fields; the caption drops the
					// mark, and they get the checked-list popup below.
					c.Caption = !s.EndsWith(arrayMark) ? s : s.Substring(0, s.Length - arrayMark.Length);
					int w = getColumnWidth(s);
					if (w > 0)
						c.Width = w;
					// For example, with showColumns Type, Name, Owner and displayColumns Type and
					// Owner, Type gets index 0, Owner gets 1, and Name is created hidden.
					if (displayColumns.Contains(s))
						c.VisibleIndex = i++;
					ArrayList fctl = getFieldTypeChoices(s);
					// A choice list takes precedence over the editor that the field's type would
					// otherwise select.
					if (fctl != null && fctl.Count > 0) {
						if (!s.EndsWith(arrayMark)) {
							RepositoryItemComboBox r = new RepositoryItemComboBox();
							r.Items.AddRange(fctl.ToArray());
							// Allow only the prompt values
							r.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
							c.ColumnEdit = r;
						}
						else {
							RepositoryItemPopupContainerEdit r = new RepositoryItemPopupContainerEdit();
							DevExpress.XtraEditors.PopupContainerControl pcc = new PopupContainerControl();
							pcc.Width = 150;
							pcc.Height = 150;
							r.PopupControl = pcc;
							r.ShowPopupCloseButton = false;
							pcc.Name = "p" + s.Replace(" ", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty);
							// The popup container is added to this control so that it has a parent
							// while it is hidden.
							this.Controls.Add(pcc);
							DevExpress.XtraEditors.CheckedListBoxControl clbc = new DevExpress.XtraEditors.CheckedListBoxControl();
							clbc.CheckOnClick = true;
							clbc.Dock = DockStyle.Fill;
							pcc.Controls.Add(clbc);
							clbc.Tag = r;
							// Maps the column to its list, because the popup handlers find the
							// list through the focused column.
							checkedListBoxControls[c] = clbc;
							clbc.Items.BeginUpdate();
							foreach (string fc in fctl)
								clbc.Items.Add(new CheckedListBoxItem(fc));
							clbc.Items.EndUpdate();
							// The popup is filled and read back through the two handlers below.
							r.QueryPopUp += new System.ComponentModel.CancelEventHandler(r_QueryPopUp);
							r.QueryResultValue += new QueryResultValueEventHandler(r_QueryResultValue);
							c.ColumnEdit = r;
						}
					}
					else {
						DataSetTorleLio.FieldsRow fr = getField(s);
						if (fr != null) {
							DataSetTorleLio.FieldTypesRow ftr = getFieldType(fr.IDFieldType);
							if (ftr != null) {
								// A field type not named in any case keeps the grid's default
								// editor.
								switch (ftr.Name) {
									case "Boolean":
										// "On Schedule" gets no check editor because
										// gridView_CustomDrawCell paints it as a dot.
										if (s != FormWorkspace.getString("On Schedule")) {
											DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit r = new RepositoryItemCheckEdit();
											r.AllowGrayed = false;
											// Two states only; a null value shows as unchecked.
											r.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Uncheck;
											c.ColumnEdit = r;
										}
										break;
									case "Text":
										RepositoryItemMemoExEdit rm = new RepositoryItemMemoExEdit();
										rm.ShowIcon = false;
										c.ColumnEdit = rm;
										break;
									case "Percent":
										RepositoryItemTextEdit rpc = new RepositoryItemTextEdit();
										rpc.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										rpc.EditFormat.FormatString = "{0:0}";
										rpc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										// Shows the value rounded with a percent sign, for example
										// 42.6 as "43%".
										rpc.DisplayFormat.FormatString = "{0:0}%";
										c.ColumnEdit = rpc;
										break;
									case "Integer":
										RepositoryItemTextEdit rit = new RepositoryItemTextEdit();
										rit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										rit.EditFormat.FormatString = "{0:0}";
										rit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										rit.DisplayFormat.FormatString = "{0:0}";
										c.ColumnEdit = rit;
										break;
									case "Decimal":
										RepositoryItemTextEdit rdt = new RepositoryItemTextEdit();
										rdt.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										// Two decimals are fixed, for example 3.14159 shows as
										// "3.14".
										rdt.EditFormat.FormatString = "{0:0.00}";
										rdt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										rdt.DisplayFormat.FormatString = "{0:0.00}";
										c.ColumnEdit = rdt;
										break;
									case "Real":
										RepositoryItemTextEdit rrt = new RepositoryItemTextEdit();
										rrt.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										// "f" uses the current culture's default number of
										// decimals.
										rrt.EditFormat.FormatString = "{0:f}";
										rrt.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
										rrt.DisplayFormat.FormatString = "{0:f}";
										c.ColumnEdit = rrt;
										break;
									case "Color":
										RepositoryItemColorEdit rc = new RepositoryItemColorEdit();
										c.ColumnEdit = rc;
										break;
									case "Image":
										RepositoryItemImageEdit rim = new RepositoryItemImageEdit();
										rim.ShowMenu = false;
										c.ColumnEdit = rim;
										break;
								}
							}
						}
					}
					gridView.Columns.Add(c);
				}
			}
			gridView.EndUpdate();
		}
		private delegate void initColumnsStart(DevExpress.XtraEditors.CheckedListBoxControl c, string s);
		/// <summary>
		/// Reloads the choices before each popup so new choices appear.
		/// </summary>
		private void initColumns(DevExpress.XtraEditors.CheckedListBoxControl c, string s) {
			if (base.InvokeRequired) {
				base.Invoke(new initColumnsStart(initColumns), new object[] { c, s });
				return;
			}
			ArrayList fctl = getFieldTypeChoices(s);
			c.Items.BeginUpdate();
			c.Items.Clear();
			foreach (string fc in fctl)
				c.Items.Add(new CheckedListBoxItem(fc));
			c.Items.EndUpdate();
		}

		/// <summary>
		/// Before the popup opens, reloads the list of the focused column and checks the items
		/// found in the cell's current value.
		/// </summary>
		private void r_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e) {
			DevExpress.XtraEditors.BaseEdit be = sender as DevExpress.XtraEditors.BaseEdit;
			DevExpress.XtraEditors.CheckedListBoxControl c = checkedListBoxControls[gridView.FocusedColumn] as DevExpress.XtraEditors.CheckedListBoxControl;
			initColumns(c, gridView.FocusedColumn.FieldName);
			ArrayList vls = new ArrayList();
			// The stored value is split on commas, trimmed, and empty parts dropped.
			// r_QueryResultValue joins the checked items with ", ", so "A, B" round-trips
			// unchanged.
			foreach (string s in be.EditValue.ToString().Split(new char[] { ',' })) {
				string ss = s.Trim();
				if (ss.Length > 0)
					vls.Add(ss);
			}
			c.Items.BeginUpdate();
			foreach (CheckedListBoxItem item in c.Items)
				item.CheckState = vls.Contains(((CheckedListBoxItem)item).Value.ToString()) ? CheckState.Checked : CheckState.Unchecked;
			c.Items.EndUpdate();
		}

		/// <summary>
		/// Joins the checked items in list order. For example, A and C checked give "A, C", and
		/// none checked give an empty string.
		/// </summary>
		private void r_QueryResultValue(object sender, DevExpress.XtraEditors.Controls.QueryResultValueEventArgs e) {
			DevExpress.XtraEditors.CheckedListBoxControl c = checkedListBoxControls[gridView.FocusedColumn] as DevExpress.XtraEditors.CheckedListBoxControl;
			ArrayList vls = new ArrayList();
			foreach (CheckedListBoxItem item in c.Items)
				if (item.CheckState == CheckState.Checked)
					vls.Add(((CheckedListBoxItem)item).Value.ToString());
			e.Value = string.Join(", ", (string[])vls.ToArray(typeof(string)));
		}

		private void getCacheTable() {
			// Runs on a background thread and polls every 100 ms until data and login are ready or
			// login is cancelled.
			while ((Util.Data == null || !FormLogin.isAuthenticated) && !FormLogin.isCanceled)
				Thread.Sleep(100);
			// gridTable is static, so every later instance reuses the first table built instead of
			// reading the file again.
			if (gridTable != null) {
				table = gridTable;
			}
			else {
				try {
					// Constraint checking is off, so loading rows does not check keys or
					// relations.
					System.Data.DataSet ds = new System.Data.DataSet("TableDataSet");
					ds.EnforceConstraints = false;
					// The store is separate for each user, application domain and assembly.
					IsolatedStorageFile iStore = IsolatedStorageFile.GetUserStoreForDomain();
					// Reads the per-user cache file. Table 0 holds entity rows; tables 1 to 3,
					// when present, rebuild the fields, the choices and the field types. A later
					// table is read only when every earlier one exists.
					IsolatedStorageFileStream iStream = new IsolatedStorageFileStream(string.Format(CultureInfo.InvariantCulture, "Table.{0}.cache.xml", FormLogin.currentUser), FileMode.Open, FileAccess.Read, iStore);
					// ReadSchema restores the column types from the schema that setCacheTable
					// wrote inline.
					ds.ReadXml(iStream, XmlReadMode.ReadSchema);
					if (ds.Tables.Count > 1) {
						// Each list is handed over once filled: the UI thread's column rebuild
						// copies these lists meanwhile.
						ArrayList cachedFields = new ArrayList();
						foreach (System.Data.DataRow r in ds.Tables[1].Rows) {
							// NewFieldsRow creates a detached row, so the cached fields do not
							// enter the live Fields table.
							DataSetTorleLio.FieldsRow fieldRow = Util.Data.Fields.NewFieldsRow();
							fieldRow.ID = (Guid)r["ID"];
							fieldRow.IDFieldType = (Guid)r["IDFieldType"];
							fieldRow.Name = (string)r["Name"];
							fieldRow.Description = !r.IsNull("Description") ? (string)r["Description"] : null;
							// A missing or null value here throws, and the whole read ends in the
							// catch below.
							fieldRow.Order = (int)r["Order"];
							fieldRow.System = (bool)r["System"];
							cachedFields.Add(fieldRow);
						}
						fields = cachedFields;
						if (ds.Tables.Count > 2) {
							ArrayList cachedChoices = new ArrayList();
							foreach (System.Data.DataRow r in ds.Tables[2].Rows) {
								DataSetTorleLio.FieldTypeChoicesRow fieldTypeChoiceRow = Util.Data.FieldTypeChoices.NewFieldTypeChoicesRow();
								fieldTypeChoiceRow.IDFieldType = (Guid)r["IDFieldType"];
								fieldTypeChoiceRow.Value = (string)r["Value"];
								fieldTypeChoiceRow.Order = (int)r["Order"];
								fieldTypeChoiceRow.System = (bool)r["System"];
								cachedChoices.Add(fieldTypeChoiceRow);
							}
							fieldTypeChoices = cachedChoices;
							if (ds.Tables.Count > 3) {
								ArrayList cachedTypes = new ArrayList();
								foreach (System.Data.DataRow r in ds.Tables[3].Rows) {
									DataSetTorleLio.FieldTypesRow fieldTypeRow = Util.Data.FieldTypes.NewFieldTypesRow();
									fieldTypeRow.ID = (Guid)r["ID"];
									fieldTypeRow.Name = (string)r["Name"];
									fieldTypeRow.Order = (int)r["Order"];
									fieldTypeRow.Description = !r.IsNull("Description") ? (string)r["Description"] : null;
									fieldTypeRow.ReadOnly = (bool)r["ReadOnly"];
									cachedTypes.Add(fieldTypeRow);
								}
								fieldTypes = cachedTypes;
							}
						}
					}
					table = ds.Tables[0];
					// A DataTable can belong to only one DataSet, so it is detached before it is
					// used on its own.
					ds.Tables.Remove(table);
					Util.SetListenTable(table);
					iStream.Close();
					iStore.Close();
				}
				catch (Exception ex) {
					// A missing or unreadable cache leaves table null. startTable then builds the
					// table from live data.
					ex.ToString();
					// Probably the table doesn't exist or is invalid		
				}
			}
			// Called whether the read succeeded or not, so startTable can build the table from
			// live data.
			setDataSource();
		}

		private void setDataSource() {
			// A table whose window closed while its cache was read starts no more (it would follow the next window's data).
			if (IsDisposed)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new ThreadStart(setDataSource));
				return;
			}
			if (table != null) {
				// Binds the table read from the cache as soon as it exists, before the live load.
				initTable();
				// entityTypes must be set before loading finishes, because Count is read here.
				if (entityTypes.Count > 0)
					RestoreBarManager(entityTypes[0].ToString());
			}
			// Starts at once if the first load is already done; otherwise it waits for the first
			// of the two Core events.
			if (FormWorkspace.FirstLoadComplete) {
				startTable();
			}
			else {
				Util.Core.FirstLoadComplete += new System.EventHandler(this.Core_Load);
				Util.Core.SynchronizationGet += new System.EventHandler(this.Core_Load);
			}
			// InitCompleted is raised even when no table could be read.
			if (InitCompleted != null)
				InitCompleted(this, null);
		}

		/// <summary>
		/// With the local cache on, timerLoad does nothing until a handler is attached here.
		/// </summary>
		public event EventHandler InitCompleted;

		private void startSetCache() {
			timerSetCache.Start();
		}

		/// <summary>
		/// Thread entry point that refreshes values without writing the file.
		/// </summary>
		private void setCacheTable() {
			setCacheTable(false);
		}

		private void setCacheTable(bool doSave) {
			if (!useLocalCache)
				return;
			if (table == null)
				return;
			// Rebuilds values when the cached table has fewer rows than the live entities. Only a
			// call with doSave true writes the file, and in the shown code that call is made only
			// from Dispose.
			if (table.Rows.Count < Util.Data.Entities.Count)
				refreshValues();
			if (!doSave)
				return;
			int cnt = 0;
			// The copy is what gets written, so the bound table is locked only while it is copied.
			System.Data.DataTable tableToSave = null;
			// Retries until a copy of the table succeeds, sleeping 500 ms before each try. Because
			// && binds tighter than ||, the attempt limit applies only once a copy exists: a copy
			// is retried once when a save is already running (inset) or when the table carries
			// extended properties other than a lone "Column" entry. On the first pass cnt stays 0;
			// a busy copy raises it to 1 and the loop tries again; a second busy copy leaves cnt
			// at 2.
			while (tableToSave == null || (inset || (tableToSave.ExtendedProperties.Count > 0 && (tableToSave.ExtendedProperties.Count != 1 || tableToSave.ExtendedProperties["Column"] == null))) && cnt++ < 1) {
				Thread.Sleep(500);
				try {
					// Same lock as the row updates and the binding, so the copy is never taken
					// mid-update.
					lock (table) {
						tableToSave = table.Copy();
					}
				} catch { }
			}
			// A count of 2 means the table stayed busy on both tries, so this save is dropped
			// rather than writing a table in the middle of a change.
			if (cnt > 1)
				return;
			// While inset is set, timerSetCache_Tick skips its run and a concurrent save retries
			// its copy.
			inset = true;
			try {
				System.Data.DataSet ds = new System.Data.DataSet("TableDataSet");
				ds.EnforceConstraints = false;
				// tableToSave is a copy, so attaching it to this DataSet leaves the bound table
				// untouched.
				ds.Tables.Add(tableToSave);
				// The tables are written in the order entities, fields, choices, field types.
				// getCacheTable reads them back by the same indexes, so the order and the nesting
				// must match.
				if (Fields != null) {
					// Each row's values are copied into a fresh typed table, so the live rows stay
					// where they are.
					DataSetTorleLio.FieldsDataTable fdt = new DataSetTorleLio.FieldsDataTable();
					foreach (DataSetTorleLio.FieldsRow f in Fields)
						fdt.Rows.Add(f.ItemArray);
					ds.Tables.Add(fdt);
					if (FieldTypeChoices != null) {
						DataSetTorleLio.FieldTypeChoicesDataTable fctdt = new DataSetTorleLio.FieldTypeChoicesDataTable();
						foreach (DataSetTorleLio.FieldTypeChoicesRow fct in FieldTypeChoices)
							fctdt.Rows.Add(fct.ItemArray);
						ds.Tables.Add(fctdt);
						if (FieldTypes != null) {
							DataSetTorleLio.FieldTypesDataTable ftdt = new DataSetTorleLio.FieldTypesDataTable();
							foreach (DataSetTorleLio.FieldTypesRow ft in FieldTypes)
								ftdt.Rows.Add(ft.ItemArray);
							ds.Tables.Add(ftdt);
						}
					}
				}

				IsolatedStorageFile iStore = IsolatedStorageFile.GetUserStoreForDomain();
				// FileMode.Create replaces any earlier cache file for this user.
				IsolatedStorageFileStream iStream = new IsolatedStorageFileStream(string.Format(CultureInfo.InvariantCulture, "Table.{0}.cache.xml", FormLogin.currentUser), FileMode.Create, FileAccess.Write, iStore);
				// WriteSchema embeds the schema, which getCacheTable's ReadSchema needs to rebuild
				// typed columns.
				ds.WriteXml(iStream, XmlWriteMode.WriteSchema);
				iStream.Close();
				iStore.Close();
			}
			catch { }
			// Cleared even when writing failed, because the catch swallows the error.
			inset = false;
		}

		/// <summary>
		/// Updates the table when an entity's children change, on the UI thread.
		/// </summary>
		private void EntityChildren_EntityChildrenRowChange(object sender, DataSetTorleLio.EntityChildrenRowChangeEvent e) {
			// Commit, Rollback and Nothing leave the values unchanged, so they are ignored.
			if (e.Action == System.Data.DataRowAction.Commit || e.Action == System.Data.DataRowAction.Rollback || e.Action == System.Data.DataRowAction.Nothing)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChange), new object[] { sender, e });
				return;
			}
			// Only children that pass IsValidEntity update the table.
			if (IsValidEntity(e.Row.EntitiesRowByEntitiesEntityChildrenChild)) {
				lock (table) {
					// updatingTable is true only while the shared table is being rewritten here.
					updatingTable = true;
					gridView.BeginUpdate();
					Util.UpdateEntitiesTable(table, IsValidEntity, e, Fields);
					gridView.EndUpdate();
					updatingTable = false;
				}
				// Every change restarts the countdown, so timerSetCache_Tick runs only after an
				// interval with no changes.
				if (useLocalCache) {
					timerSetCache.Stop();           // stop timer so that the method timerSetCache_Tick won't be called 
					timerSetCache.Start();
				}
			}
		}

		/// <summary>
		/// Applies any field value change to the table; unlike the children handler, it checks no
		/// entity.
		/// </summary>
		private void FieldValues_FieldValuesRowChange(object sender, DataSetTorleLio.FieldValuesRowChangeEvent e) {
			if (e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Nothing)
				return;
			if (base.InvokeRequired) {
				base.Invoke(new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChange), new object[] { sender, e });
				return;
			}
			// The table lock keeps the cache copy from seeing a half-written update.
			lock (table) {
				gridView.BeginUpdate();
				Util.UpdateEntitiesTable(table, e);
				gridView.EndUpdate();
			}
			if (useLocalCache) {
				timerSetCache.Stop();           // stop timer so that the method timerSetCache_Tick won't be called 
				timerSetCache.Start();
			}
		}

		/// <summary>
		/// Needs no Invoke of its own: the work goes to a thread and comes back through
		/// setContributors.
		/// </summary>
		private void Permissions_PermissionsRowChange(object sender, DataSetTorleLio.PermissionsRowChangeEvent e) {
			if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
				if (Util.okRowSimple(e.Row))
					if (Util.okRow(e.Row.EntitiesRow)) {
						// Contributors are recomputed on a low-priority thread. Any change is
						// written back on the UI thread through setContributors.
						Thread t = new Thread(new PermissionRefresh(this, e.Row.EntitiesRow).run);
						t.Priority = ThreadPriority.Lowest;
						t.Start();
					}
		}

		private delegate void setContributorsDelegate(System.Data.DataRow r, string ss);
		/// <summary>
		/// Writes the recomputed contributor list into the grid row on the UI thread and restarts
		/// the cache countdown.
		/// </summary>
		private void setContributors(System.Data.DataRow r, string ss) {
			if (base.InvokeRequired) {
				base.Invoke(new setContributorsDelegate(setContributors), new object[] { r, ss });
				return;
			}
			r["AllContributorIds"] = ss;
			if (useLocalCache) {
				timerSetCache.Stop();           // stop timer so that the method timerSetCache_Tick won't be called 
				timerSetCache.Start();
			}
		}

		/// <summary>
		/// Carries the control and the changed entity to a background thread that recomputes that
		/// entity's contributor list.
		/// </summary>
		internal class PermissionRefresh {
			private UserControlTable userControlTable;
			private DataSetTorleLio.EntitiesRow er;

			public PermissionRefresh(UserControlTable userControlTable, DataSetTorleLio.EntitiesRow er) {
				this.userControlTable = userControlTable;
				this.er = er;
			}

			public void run() {
				try {
					// Every row with the entity's ID is checked.
					foreach (System.Data.DataRow r in userControlTable.table.Select(string.Format(CultureInfo.InvariantCulture, "ID = '{0}'", er.ID))) {
						if (Util.okRow(r)) {
							string oldS = (string)r["AllContributorIds"];
							string newS = Util.GetAllContributorIds(er);
							// Only a changed list is written back, so unchanged permissions cause
							// no UI work or timer restart.
							if (newS != oldS)
								userControlTable.setContributors(r, newS);
						}
					}
				}
				catch { }
			}
		}

		/// <summary>
		/// While a save runs, the tick returns and the timer keeps running, so it tries again one
		/// interval later. Otherwise it stops the timer and runs the non-saving refresh on a
		/// low-priority thread, and the next row change restarts it.
		/// </summary>
		private void timerSetCache_Tick(object sender, System.EventArgs e) {
			if (inset)
				return;
			timerSetCache.Stop();
			Thread t = new Thread(new ThreadStart(setCacheTable));
			t.Priority = ThreadPriority.Lowest;
			t.Start();
		}

		/// <summary>
		/// The default predicate: null is rejected, and only standard entity types are accepted.
		/// </summary>
		private static bool isValidEntityNormal(DataSetTorleLio.EntitiesRow er) {
			if (er == null)
				return false;
			EntityType et = (EntityType)er.IDEntityType;
			return Util.StandardEntityTypes.Contains(et);
		}

		/// <summary>
		/// Stays false until timerEnableEdit_Tick runs after the first load.
		/// </summary>
		public bool IsEditable {
			get {
				return isEditable;
			}
		}

		/// <summary>
		/// Raised once, when editing is switched on.
		/// </summary>
		public event EventHandler BecomesEditable;

		private void timerEnableEdit_Tick(object sender, System.EventArgs e) {
			if (base.DesignMode) return;
			if (!FormWorkspace.FirstLoadComplete)
				return;
			timerEnableEdit.Stop();
			// Editing is switched on once, after the first load, and the flag and the grid option
			// are set together.
			isEditable = gridView.OptionsBehavior.Editable = true;
			if (BecomesEditable != null)
				BecomesEditable(this, null);
		}

		private void gridView_ShowingEditor(object sender, CancelEventArgs e) {
			// Prevent from wrongly modifying a value
			int[] sel = gridView.GetSelectedRows();
			// Editing is allowed only with exactly one selected row inside dataView, an existing
			// entity, a field that is not read-only, and Contributor permission.
			if (sel == null || sel.Length != 1 || gridView.FocusedColumn == null) {
				e.Cancel = true;
				return;
			}
			int iSel = sel[0];
			// Guards the index into dataView, which is read below.
			if (iSel >= dataView.Count) {
				e.Cancel = true;
				return;
			}
			System.Data.DataRow r = dataView[iSel].Row;
			Guid id = (Guid)r["ID"];
			// The column's field name is localized again before the read-only check, which looks
			// fields up by localized name.
			string s = FormWorkspace.getString(gridView.FocusedColumn.FieldName);
			DataSetTorleLio.EntitiesRow er = Util.GetEntity(id);
			if (er == null || Util.IsReadOnlyValue(er, s) || !Util.HasPermission(er, PermissionType.Contributor))
				e.Cancel = true;
		}

		private void gridView_HiddenEditor(object sender, EventArgs e) {
			lock (table) {
				// The "Column" entry marks the table while a cell edit is committed. setCacheTable
				// accepts a table whose only extended property is this one, so an edit in progress
				// does not block a save.
				table.ExtendedProperties.Add("Column", gridView.FocusedColumn.FieldName);
				// Writes the edited value to the row while the marker is set.
				gridView.UpdateCurrentRow();
				table.ExtendedProperties.Remove("Column");
				int[] sel = gridView.GetSelectedRows();
				if (sel == null || sel.Length != 1)
					return;
				int iSel = sel[0];
				// Checked against the grid's row count and then used as an index into dataView.
				if (iSel >= gridView.RowCount)
					return;
				System.Data.DataRow r = dataView[iSel].Row;
				Guid id = (Guid)r["ID"];
				DataSetTorleLio.EntitiesRow er = Util.GetEntity(id);
				// For each field shown as a column, the first matching column is compared, then
				// the inner loop breaks.
				foreach (DataSetTorleLio.FieldsRow f in Fields) {
					foreach (DevExpress.XtraGrid.Columns.GridColumn c in gridView.Columns) {
						if (f.Name == c.FieldName) {
							object nv = Util.GetDisplayValue(er, FormWorkspace.getString(c.FieldName));
							// After committing, each shown field is re-read from the entity and
							// only cells whose value differs are written back.
							if (nv.Equals(gridView.GetRowCellValue(gridView.FocusedRowHandle, c)))
								break;
							gridView.SetRowCellValue(gridView.FocusedRowHandle, c, nv);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Raised by user changes as well as by restores, which is why RestoreBarManager clears the
		/// flag afterwards.
		/// </summary>
		private void gridView_Layout(object sender, EventArgs e) {
			layoutChanged = true;
		}

		// Restore Layout of Table
		public void RestoreBarManager(string idLayout) {
			// Restoring fires the Layout event, so the flag is reset afterwards to keep a restore
			// from counting as a user change.
			gridView.RestoreLayoutFromRegistry(string.Format(CultureInfo.InvariantCulture, @"\Software\torleLio\oneStep\{0}", idLayout));
			layoutChanged = false;
		}
		// Save Layout of Table
		public void SaveBarManager(string idLayout) {
			// Writes only when the layout changed since the last restore or save.
			if (layoutChanged) {
				gridView.SaveLayoutToRegistry(string.Format(CultureInfo.InvariantCulture, @"\Software\torleLio\oneStep\{0}", idLayout));
				layoutChanged = false;
			}
		}

		public void SynchronizeMenus() {
		}

		/// <summary>
		/// Returns the first row with this ID that passes Util.okRow, or null for Guid.Empty, a
		/// missing table or no match.
		/// </summary>
		public System.Data.DataRow GetRowByID(Guid id) {
			if (id == Guid.Empty || table == null)
				return null;
			System.Data.DataRow[] items_ = table.Select(string.Format(CultureInfo.InvariantCulture, "ID = '{0}'", id));
			for (int i = 0; i < items_.Length; i++)
				if (Util.okRow(items_[i]))
					return items_[i];
			return null;
		}

		/// <summary>
		/// null when no data row is focused or the focused row's entity is no longer found.
		/// </summary>
		public DataSetTorleLio.EntitiesRow FocusedEntity {
			get {
				System.Data.DataRow r = FocusedGridRow;
				if (r != null)
					return Util.GetEntity((Guid)r["ID"]);
				return null;
			}
		}

		/// <summary>
		/// The focused handle is used as an index into dataView; negative handles and handles past
		/// its end give null.
		/// </summary>
		public System.Data.DataRow FocusedGridRow {
			get {
				if (gridView.FocusedRowHandle >= 0 && gridView.FocusedRowHandle < dataView.Count)
					return dataView[gridView.FocusedRowHandle].Row;
				return null;
			}
		}

		public void ClearFocus() {
			// Setting the handle to its current value raises no event, so the handler is called
			// directly and listeners are still notified.
			if (gridView.FocusedRowHandle != 0)
				gridView.FocusedRowHandle = 0;
			else
				gridView_FocusedRowChanged(this, null);
			// When several types are shown, the caption falls back to "Company".
			barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString(this.EntityType != EntityType.MinValue ? this.EntityType.ToString() : "Company"));
		}

		/// <summary>
		/// Listeners get the focused entity and grid row, either of which can be null.
		/// </summary>
		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			if (FocusedEntityChanged != null)
				FocusedEntityChanged(this, new FocusedEntityChangedEventArgs(FocusedEntity, FocusedGridRow));
			// Makes sure the focused row counts as selected when nothing is selected.
			if (gridView.GetSelectedRows() == null)
				gridView.SelectRow(gridView.FocusedRowHandle);
		}

		public ArrayList SelectedEntities {
			get {
				ArrayList selected = new ArrayList();

				int[] sel;
				lock (dataView) {
					sel = gridView.GetSelectedRows();
					// With no selection, the focused row is used. Handles outside dataView, such
					// as negative handles, are skipped.
					if (sel == null)
						sel = new int[] { gridView.FocusedRowHandle };
					if (sel != null) {
						foreach (int iSel in sel)
							if (iSel >= 0 && iSel < dataView.Count) {
								System.Data.DataRow r = dataView[iSel].Row;
								DataSetTorleLio.EntitiesRow e = Util.GetEntity((Guid)r["ID"]);
								if (e != null)
									selected.Add(e);
							}
					}
				}
				return selected;
			}
		}

		/// <summary>
		/// Every row that passes the current filter, in view order; rows whose entity is no longer
		/// found are skipped.
		/// </summary>
		public ArrayList AllEntities {
			get {
				ArrayList entities = new ArrayList();

				lock (dataView) {
					for (int iSel = 0; iSel < dataView.Count; iSel++) {
						System.Data.DataRow r = dataView[iSel].Row;
						DataSetTorleLio.EntitiesRow e = Util.GetEntity((Guid)r["ID"]);
						if (e != null)
							entities.Add(e);
					}
				}
				return entities;
			}
		}

		public event SelectedEntitiesChangedEventHandler SelectedEntitiesChanged;
		public event FocusedEntityChangedEventHandler FocusedEntityChanged;

		/// <summary>
		/// Each selection change rebuilds the whole selected list for the listeners.
		/// </summary>
		private void gridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (SelectedEntitiesChanged != null)
				SelectedEntitiesChanged(this, new SelectedEntitiesChangedEventArgs(SelectedEntities));
		}

		/// <summary>
		/// Opens the editor on the focused entity, with next, previous and create callbacks bound
		/// to this grid.
		/// </summary>
		private void gridView_DoubleClick(object sender, System.EventArgs e) {
			DataSetTorleLio.EntitiesRow er = FocusedEntity;
			if (er == null)
				return;
			Util.Edit(base.ParentForm, er, new GetEntityIteration(getNextEntity), new GetEntityIteration(getPreviousEntity), new GetEntityIteration(createNewEntity), false, er);
		}

		/// <summary>
		/// Fresh delegates over this grid's row order, for the editor's navigation buttons.
		/// </summary>
		public GetEntityIteration GetNext { get { return new GetEntityIteration(getNextEntity); } }
		public GetEntityIteration GetPrevious { get { return new GetEntityIteration(getPreviousEntity); } }
		public GetEntityIteration CreateNew { get { return new GetEntityIteration(createNewEntity); } }

		/// <summary>
		/// Returns the entity after state in the grid's current row order, or the focused entity
		/// when state is not an entity row.
		/// </summary>
		private DataSetTorleLio.EntitiesRow getNextEntity(object state) {
			DataSetTorleLio.EntitiesRow er = state as DataSetTorleLio.EntitiesRow;
			if (er == null)
				return FocusedEntity;
			int i = 0;
			for (int s = 0; s < gridView.RowCount; s++)
				if ((Guid)gridView.GetDataRow(s)["ID"] == er.ID) {
					i = s;
					break;
				}
			// Wraps around: with 5 rows, next from row 4 is row 0. An entity not found starts from
			// row 0, so next gives row 1 and previous gives the last row.
			if (++i >= gridView.RowCount)
				i = 0;
			return Util.GetEntity((Guid)gridView.GetDataRow(i)["ID"]);
		}

		private DataSetTorleLio.EntitiesRow getPreviousEntity(object state) {
			DataSetTorleLio.EntitiesRow er = state as DataSetTorleLio.EntitiesRow;
			if (er == null)
				return FocusedEntity;
			int i = 0;
			for (int s = 0; s < gridView.RowCount; s++)
				if ((Guid)gridView.GetDataRow(s)["ID"] == er.ID) {
					i = s;
					break;
				}
			// With 5 rows, previous from row 0 wraps to row 4.
			if (--i < 0)
				i = gridView.RowCount - 1;
			return Util.GetEntity((Guid)gridView.GetDataRow(i)["ID"]);
		}

		/// <summary>
		/// Creates an entity of the same type as state under the master. With a null state or no
		/// master, the focused entity is returned instead.
		/// </summary>
		private DataSetTorleLio.EntitiesRow createNewEntity(object state) {
			DataSetTorleLio.EntitiesRow er = state as DataSetTorleLio.EntitiesRow;
			if (er == null)
				return FocusedEntity;
			DataSetTorleLio.EntitiesRow master = Util.GetEntity(masterEntityID);
			if (master == null)
				return FocusedEntity;
			EntityType eType = (EntityType)er.IDEntityType;
			// Documents and versions go through their own creators, with false passed as the last
			// argument.
			if (eType == EntityType.Document) {
				bool b;
				return Util.CreateDocuments(master, out b, false);
			}
			if (eType == EntityType.DocumentVersion) {
				bool b;
				return Util.CreateDocumentVersion(master, out b, false);
			}
			return Util.CreateEntity(master, (EntityType)er.IDEntityType);
		}

		private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
			if (e.Column.FieldName == FormWorkspace.getString("On Schedule")) {
				Guid entityID = (Guid)gridView.GetDataRow(e.RowHandle)["ID"];
				object cellValue = e.CellValue;
				if (cellValue != DBNull.Value) {
					Brush brush = Brushes.Green;
					if (!(bool)cellValue)
						brush = Brushes.Red;
					Rectangle cellRect = e.Bounds;
					int margin = 2;
					// Centres a square inside the cell. For example, bounds of 40x18 with margin 2
					// give a side of 16 and shift X by 11 + 1 = 12. Green means true, red false; a
					// null value draws nothing but still suppresses the default text.
					int totalWidth = cellRect.Width - margin;
					int height = cellRect.Height - margin;
					if (totalWidth > height) {
						cellRect.X += (totalWidth - height) / 2 + margin / 2;
						cellRect.Width = height;
						cellRect.Y += margin;
						cellRect.Height = height;
					}
					else {
						cellRect.Y += (height - totalWidth) / 2 + margin / 2;
						cellRect.Height = totalWidth;
						cellRect.X += margin;
						cellRect.Width = totalWidth;
					}
					e.Graphics.FillEllipse(brush, cellRect);
				}
				e.Handled = true;
			}
		}

		/// <summary>
		/// A right-click makes sure the row under the pointer is part of the selection, then may
		/// show the menu.
		/// </summary>
		private void gridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				Point clientLocation = new Point(e.X, e.Y);
				GridHitInfo hi = gridView.CalcHitInfo(clientLocation);
				int handle = hi.RowHandle;
				// A negative handle means no data row was hit, so the selection is left as it is.
				if (handle >= 0) {
					// If the pressed line is unselected yet,
					int[] rows = gridView.GetSelectedRows();
					// A right-click on a row that is already selected keeps the multi-selection.
					if (rows == null || !new ArrayList(gridView.GetSelectedRows()).Contains(handle)) {
						gridView.FocusedRowHandle = handle;     // substitute
						gridView.ClearSelection();              // old selection
						gridView.SelectRow(handle);             // with a new single selection
					}
				}
				// The menu appears over rows and empty grid space, but not over column headers,
				// the group panel or group columns.
				if (UsePopup)
					if (hi.InRow || !hi.InGroupColumn && !hi.InColumnPanel && !hi.InGroupPanel)
						popupMenu.ShowPopup(gridControl.PointToScreen(clientLocation));
			}
		}

		private void popupMenu_Popup(object sender, System.EventArgs e) {
			// The menu state is computed here. Click handlers and the AllowX methods call this
			// again, so keyboard and API paths see current rights.
			barButtonItemNew.Enabled = Util.AllowNew(MasterEntity, entityTypes.Count > 0 ? (EntityType)entityTypes[0] : EntityType.MinValue);
			// Edit needs exactly one selected row and edit rights on the focused entity.
			barButtonItemEdit.Enabled = SelectedEntities.Count == 1 && Util.AllowEdit(FocusedEntity);
			barButtonItemDownload.Enabled = Util.AllowDownload(SelectedEntities);
			// Download is hidden, not just disabled, when it is not allowed.
			barButtonItemDownload.Visibility = Util.AllowDownload(SelectedEntities) ? BarItemVisibility.Always : BarItemVisibility.Never;
			barButtonItemPrint.Enabled = true;
			barButtonItemDelete.Enabled = Util.AllowRemove(SelectedEntities);
			barButtonItemAssignTo.Enabled = Util.AllowManage(SelectedEntities);
			barButtonItemCopy.Enabled = SelectedEntities.Count > 0;
			barButtonItemPaste.Enabled = Util.AllowPaste(MasterEntity, this.EntityType);
			// The items in the New submenu create children of the focused entity, so each needs
			// exactly one selected row.
			barButtonItemNewFolder.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Folder);
			barButtonItemNewCompany.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Company);
			barButtonItemNewProject.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Project);
			barButtonItemNewTask.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Task);
			barButtonItemNewDocument.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Document);
			barButtonItemNewNote.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Note);
			barButtonItemNewIssue.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Issue);
			barButtonItemNewContact.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Contact);
			barButtonItemNewEvent.Enabled = SelectedEntities.Count == 1 && Util.AllowNew(FocusedEntity, EntityType.Event);
			// Import is offered only while Util.toImport is 0.
			barButtonItemImport.Enabled = Util.toImport == 0 && Util.AllowNew(MasterEntity, selectedEntityType);
		}

		/// <summary>
		/// Type used by Import and its menu state.
		/// </summary>
		public EntityType selectedEntityType {
			set { iSelectedEntityType = value; }
			get {
				// Falls back to the main view's selected type until one is set here.
				if (iSelectedEntityType == EntityType.MinValue) {
					return FormWorkspace.formWorkspace.userControlWorkspace.userControlMainView.SelectedEntityType;
				}
				return iSelectedEntityType;
			}
		}
		/// <summary>
		/// Looked up from masterEntityID on each read; null when no entity has that ID. Setting it
		/// rebuilds the filter.
		/// </summary>
		public DataSetTorleLio.EntitiesRow MasterEntity {
			get {
				return Util.GetEntity(masterEntityID);
			}
			set {
				if (value != null)
					MasterEntityID = value.ID;
				else
					MasterEntityID = Guid.Empty;
			}
		}
		/// <summary>
		/// MinValue when zero or several types are viewed; the setter replaces the list with the
		/// single given type.
		/// </summary>
		public EntityType EntityType {
			get {
				if (entityTypes != null && entityTypes.Count == 1)
					return (EntityType)entityTypes[0];
				return EntityType.MinValue;
			}
			set {
				EntityTypes = new ArrayList(new EntityType[] { value });
			}
		}


		/// <summary>
		/// Creates an entity of the viewed type under the master and opens its editor in new mode.
		/// </summary>
		private void barButtonItemNew_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNew.Enabled)
				return;
			// Documents and document versions go through their own creators, and b decides whether
			// the editor opens.
			if (this.EntityType != EntityType.Document && this.EntityType != EntityType.DocumentVersion) {
				DataSetTorleLio.EntitiesRow er = Util.CreateEntity(MasterEntity, this.EntityType);
				Util.Edit(base.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
			}
			else if (this.EntityType == EntityType.Document) {
				bool b;
				DataSetTorleLio.EntitiesRow er = Util.CreateDocuments(MasterEntity, out b);
				if (b)
					Util.Edit(base.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
			}
			else {
				bool b;
				DataSetTorleLio.EntitiesRow er = Util.CreateDocumentVersion(MasterEntity, out b);
				if (b)
					Util.Edit(base.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, true, er);
			}
		}

		/// <summary>
		/// Opens the editor on the focused entity, once the check above allows it.
		/// </summary>
		private void barButtonItemEdit_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemEdit.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = FocusedEntity;
			Util.Edit(base.ParentForm, er, this.GetNext, this.GetPrevious, this.CreateNew, false, er);
		}

		/// <summary>
		/// Deletes all selected entities in one call, once the check allows it.
		/// </summary>
		private void barButtonItemDelete_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemDelete.Enabled)
				return;
			Util.DeleteEntities(SelectedEntities);
		}

		/// <summary>
		/// Downloads all selected entities, once the check allows it.
		/// </summary>
		private void barButtonItemDownload_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemDownload.Enabled)
				return;
			Util.Download(SelectedEntities);
		}

		/// <summary>
		/// Prints the grid control as shown, with its current filter.
		/// </summary>
		private void barButtonItemPrint_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemPrint.Enabled)
				return;
			Util.Print(gridControl);
		}

		/// <summary>
		/// Copies the selected entities; Paste reads them back under the master.
		/// </summary>
		private void barButtonItemCopy_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemCopy.Enabled)
				return;
			Util.Copy(SelectedEntities);
		}

		/// <summary>
		/// Pastes under the master, with the viewed type passed along.
		/// </summary>
		private void barButtonItemPaste_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemPaste.Enabled)
				return;
			Util.Paste(MasterEntity, this.EntityType);
		}

		/// <summary>
		/// Creates a folder under the focused entity and opens it with no navigation callbacks.
		/// </summary>
		private void barButtonItemNewFolder_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewFolder.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Folder);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewCompany_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewCompany.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Company);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewProject_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewProject.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Project);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewTask_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewTask.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Task);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewDocument_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewDocument.Enabled)
				return;
			bool b;
			DataSetTorleLio.EntitiesRow er = Util.CreateDocuments(FocusedEntity, out b);
			if (b)
				Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewNote_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewNote.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Note);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewIssue_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewIssue.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Issue);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewContact_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewContact.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Contact);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		private void barButtonItemNewEvent_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemNewContact.Enabled)
				return;
			DataSetTorleLio.EntitiesRow er = Util.CreateEntity(FocusedEntity, EntityType.Event);
			Util.Edit(base.ParentForm, er, null, null, null, true, er);
		}

		/// <summary>
		/// Imports under the master, as the selected type.
		/// </summary>
		private void barButtonItemImport_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemImport.Enabled)
				return;
			Util.Import(MasterEntity, selectedEntityType);
		}

		/// <summary>
		/// Public entry points reuse the click handlers, so the same rights check runs as for the
		/// menu.
		/// </summary>
		public void New() {
			barButtonItemNew_ItemClick(this, null);
		}
		public void Edit() {
			barButtonItemEdit_ItemClick(this, null);
		}
		public void Delete() {
			barButtonItemDelete_ItemClick(this, null);
		}
		public void Import() {
			barButtonItemImport_ItemClick(this, null);
		}
		/// <summary>
		/// Export runs with no rights check and passes the grid view itself.
		/// </summary>
		public void Export() {
			Util.Export(gridView);
		}
		public void Print() {
			barButtonItemPrint_ItemClick(this, null);
		}
		/// <summary>
		/// Each Allow method refreshes the whole menu state and reports one item's Enabled flag.
		/// </summary>
		public bool AllowNew() {
			popupMenu_Popup(this, null);
			return barButtonItemNew.Enabled;
		}
		public bool AllowEdit() {
			popupMenu_Popup(this, null);
			return barButtonItemEdit.Enabled;
		}
		public bool AllowDelete() {
			popupMenu_Popup(this, null);
			return barButtonItemDelete.Enabled;
		}
		/// <summary>
		/// The setter does not rebuild the filter; the new value counts only at the next
		/// refreshDataView.
		/// </summary>
		public bool ShowSubItems {
			get {
				return showSubItems;
			}
			set {
				showSubItems = value;
			}
		}

		/// <summary>
		/// Makes the customization form resizable, repaints it on resize and saves the layout when
		/// it closes.
		/// </summary>
		private void gridView_ShowCustomizationForm(object sender, System.EventArgs e) {
			((System.Windows.Forms.Form)this.gridView.CustomizationForm).FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.gridView.CustomizationForm.Resize += new System.EventHandler(this.CustomizationForm_Resize);
			((System.Windows.Forms.Form)this.gridView.CustomizationForm).Closing += new CancelEventHandler(CustomizationForm_Closing);
		}

		private void CustomizationForm_Resize(object sender, System.EventArgs e) {
			gridView.CustomizationForm.Refresh();
		}

		private void timerInitFocus_Tick(object sender, System.EventArgs e) {
			// Ticks every second until rows exist, then focuses the first row once.
			if (gridView.RowCount == 0)
				return;
			timerInitFocus.Stop();
			ClearFocus();
		}

		/// <summary>
		/// Asks for an identity and a permission, then grants them on each selected entity.
		/// </summary>
		private void barButtonItemAssignTo_ItemClick(object sender, ItemClickEventArgs e) {
			// Ensure the right state
			popupMenu_Popup(this, null);
			// Enabled?
			if (!barButtonItemAssignTo.Enabled)
				return;
			GrantPermission f = new GrantPermission();
			if (f.ShowDialog(base.ParentForm) == DialogResult.OK) {
				// The chosen identity is granted the same permission on every selected entity.
				DataSetTorleLio.IdentitiesRow identity = Util.Data.Identities.FindByIDEntity(f.Identity.ID);
				foreach (DataSetTorleLio.EntitiesRow er in this.SelectedEntities) {
					Util.AddPermission(er, identity, f.PermissionType, f.PermissionLevelFlags, null);
				}
			}
		}

		private void CustomizationForm_Closing(object sender, CancelEventArgs e) {
			if (entityTypes.Count > 0 && entityTypes.Count < 8) {
				// Closing the customization form always saves the layout, under the same
				// one-to-seven-types rule as EntityTypes, and then unhooks itself.
				layoutChanged = true;
				SaveBarManager(entityTypes[0].ToString());
			}
			((Form)sender).Closing -= new CancelEventHandler(this.CustomizationForm_Closing);
		}
	}
}
