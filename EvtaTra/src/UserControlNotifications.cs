/*
 * Shows the signed-in user's notifications as cards and filters them by the selected navigator
 * group, an identity combo and an entity combo. getNotifications copies the user's Notifications
 * rows, joined with their Log entries, into the snapshot t and binds dataView to it.
 * refreshDataView then applies getRowFilter and copies the visible rows into table, which
 * setDataSource binds to the grid on the UI thread. Every reload runs on a background thread that
 * first polls until Util.Account and FormWorkspace.FirstLoadComplete are ready, and refreshLock
 * lets only one worker rebuild t, table and dataView at a time. Once loading is complete,
 * timerLoad attaches the dataset handlers; notification changes reload at once, while name and
 * hierarchy changes go through the timerRefresh delay.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using System.Collections;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting; 
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraEditors.Repository;
using System.Diagnostics;
using ObriRex.Navigator; 
using DevExpress.XtraBars;
using System.Threading;
using System.Text;


using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlNotifications.
    /// </summary>
    public class UserControlNotifications : System.Windows.Forms.UserControl
    {
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar barMainMenu;
        private DevExpress.XtraBars.BarSubItem barSubItemFile;
        private DevExpress.XtraBars.BarSubItem barSubItemHelp;
        private DevExpress.XtraBars.BarButtonItem barButtonItemWorkspace;
        private DevExpress.XtraBars.BarButtonItem barButtonItemClose;
        private DevExpress.XtraBars.BarButtonItem barButtonItemContents;
        private DevExpress.XtraBars.BarButtonItem barButtonItemAbout;
        /// <summary>
        /// Hosts the navigator, which in turn holds the panel with the combos and the card grid.
        /// </summary>
        private System.Windows.Forms.Panel panelNotifications;
        private ObriRex.Navigator.Navigator navigatorNotifications;
        private ObriRex.Navigator.Group groupAllItems;
        private ObriRex.Navigator.Group groupCompanies;
        private ObriRex.Navigator.Group groupProjects;
        private ObriRex.Navigator.Group groupTasks;
        private ObriRex.Navigator.Group groupDocuments;
        private ObriRex.Navigator.Group groupNotes;
        private ObriRex.Navigator.Group groupIssues;
        private ObriRex.Navigator.Group groupContacts;
        private ObriRex.Navigator.Group groupEvents;
        private ObriRex.Navigator.GroupPanel panel;
        /// <summary>
        /// Items are "name (localized type)" strings; getRowFilter finds the entity again by
        /// rebuilding the same text.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbEntities;
        /// <summary>
        /// Holds user group names with groupMark appended and plain user names; getRowFilter
        /// matches a selection back to an entity by text.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cmbIdentities;
        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Card.CardView cardView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDateTime;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnUser;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnEntity;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnActionType;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDetails;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnDismiss;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditOptions;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEditEntity;
        /// <summary>
        /// Filtered and sorted view over t. Its Table stays null until getNotifications has run
        /// once.
        /// </summary>
        private DataView dataView;
        /// <summary>
        /// Full, unfiltered snapshot of the current user's notifications, rebuilt only by
        /// getNotifications. Every refilter starts from it.
        /// </summary>
        private DataTable t = null;
        /// <summary>
        /// Filtered copy that the grid is bound to. Setting it to null makes the next refreshData
        /// re-read the dataset.
        /// </summary>
        private DataTable table = null;
        /// <summary>
        /// Held while t, dataView and table are rebuilt and rebound, so concurrent worker threads
        /// take turns.
        /// </summary>
        private readonly object refreshLock = new object();
        /// <summary>
        /// Enabled in InitializeComponent and ticks every 500 ms until the data is ready.
        /// </summary>
        private System.Windows.Forms.Timer timerLoad;
        private DevExpress.XtraBars.BarStaticItem barStaticItemStatus;
        /// <summary>
        /// Delay timer: each relevant change restarts it, and its tick starts one full refresh.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh=null;
        private DevExpress.XtraBars.Bar statusBar;
        /// <summary>
        /// Shared across instances so that only one notification popup is open at a time.
        /// </summary>
        public static ShowNotification CurrentShowNotification = null;

        /// <summary>
        /// Suffix appended to user group names in cmbIdentities. getRowFilter must add the same
        /// suffix to match a selection.
        /// </summary>
        private readonly string groupMark = string.Format(
            CultureInfo.InvariantCulture,
            " {0}",
            FormWorkspace.getString("UserGroup"));

        
        /// <summary>
        /// Owns timerLoad and timerRefresh, which are created with it, so disposing it stops both
        /// timers.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Sets up all controls and handlers and leaves only three navigator groups.
        /// </summary>
        public UserControlNotifications()
        {
            // timerLoad is enabled in here, so polling for loaded data begins as soon as the
            // control exists.
            InitializeComponent();
           
            // After these removals only the All Items, Documents and Notes groups remain in the
            // navigator.
            groupCompanies.Remove();
            groupContacts.Remove();
            groupEvents.Remove();
            groupIssues.Remove();
            groupProjects.Remove();
            groupTasks.Remove();
                        
        }

       

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The container, and with it both timers, is released only on an explicit Dispose, not
            // from a finalizer.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }

            
           
            // Disposes the child controls and the bar manager through the base class.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlNotifications));
            ObriRex.Navigator.NavigatorStyle navigatorStyle1 = new ObriRex.Navigator.NavigatorStyle();
            ObriRex.Navigator.GroupStyle groupStyle1 = new ObriRex.Navigator.GroupStyle();
            ObriRex.Navigator.TreeStyle treeStyle1 = new ObriRex.Navigator.TreeStyle();
            ObriRex.Navigator.NodeStyle nodeStyle1 = new ObriRex.Navigator.NodeStyle();
            ObriRex.Navigator.GroupStyle groupStyle5 = new ObriRex.Navigator.GroupStyle();
            ObriRex.Navigator.TreeStyle treeStyle2 = new ObriRex.Navigator.TreeStyle();
            ObriRex.Navigator.NodeStyle nodeStyle2 = new ObriRex.Navigator.NodeStyle();
            this.navigatorNotifications = new ObriRex.Navigator.Navigator();
            this.panel = new ObriRex.Navigator.GroupPanel();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.cardView = new DevExpress.XtraGrid.Views.Card.CardView();
            this.gridColumnEntity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEditEntity = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.gridColumnActionType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnDismiss = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEditOptions = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.cmbEntities = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbIdentities = new DevExpress.XtraEditors.ComboBoxEdit();
            this.groupAllItems = new ObriRex.Navigator.Group();
            this.groupCompanies = new ObriRex.Navigator.Group();
            this.groupProjects = new ObriRex.Navigator.Group();
            this.groupTasks = new ObriRex.Navigator.Group();
            this.groupDocuments = new ObriRex.Navigator.Group();
            this.groupNotes = new ObriRex.Navigator.Group();
            this.groupIssues = new ObriRex.Navigator.Group();
            this.groupContacts = new ObriRex.Navigator.Group();
            this.groupEvents = new ObriRex.Navigator.Group();
            this.dataView = new System.Data.DataView();
            this.barManager = new DevExpress.XtraBars.BarManager();
            this.barMainMenu = new DevExpress.XtraBars.Bar();
            this.barSubItemFile = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemWorkspace = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemClose = new DevExpress.XtraBars.BarButtonItem();
            this.barSubItemHelp = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItemContents = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemAbout = new DevExpress.XtraBars.BarButtonItem();
            this.statusBar = new DevExpress.XtraBars.Bar();
            this.barStaticItemStatus = new DevExpress.XtraBars.BarStaticItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.panelNotifications = new System.Windows.Forms.Panel();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.navigatorNotifications.SuspendLayout();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditEntity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdentities.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            this.panelNotifications.SuspendLayout();
            this.SuspendLayout();
            // 
            // navigatorNotifications
            // 
            this.navigatorNotifications._Theme = ObriRex.Navigator.NavigatorTheme.Hotmail;
            this.navigatorNotifications.AccessibleDescription = ((string)(resources.GetObject("navigatorNotifications.AccessibleDescription")));
            this.navigatorNotifications.AccessibleName = ((string)(resources.GetObject("navigatorNotifications.AccessibleName")));
            this.navigatorNotifications.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("navigatorNotifications.Anchor")));
            this.navigatorNotifications.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.navigatorNotifications.Controls.Add(this.panel);
            this.navigatorNotifications.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("navigatorNotifications.Dock")));
            this.navigatorNotifications.Enabled = ((bool)(resources.GetObject("navigatorNotifications.Enabled")));
            this.navigatorNotifications.GroupImageList = null;
            this.navigatorNotifications.Groups.AddRange(new ObriRex.Navigator.Group[] {
            this.groupAllItems,
            this.groupCompanies,
            this.groupProjects,
            this.groupTasks,
            this.groupDocuments,
            this.groupNotes,
            this.groupIssues,
            this.groupContacts,
            this.groupEvents});
            this.navigatorNotifications.Location = ((System.Drawing.Point)(resources.GetObject("navigatorNotifications.Location")));
            this.navigatorNotifications.Name = "navigatorNotifications";
            this.navigatorNotifications.PathSeparator = "\\";
            this.navigatorNotifications.Size = ((System.Drawing.Size)(resources.GetObject("navigatorNotifications.Size")));
            this.navigatorNotifications.Sorted = false;
            navigatorStyle1.BorderColor = System.Drawing.Color.Navy;
            navigatorStyle1.BorderStyle = ObriRex.Navigator.BorderStyle.Solid;
            groupStyle1.BackColor = System.Drawing.Color.CornflowerBlue;
            groupStyle1.BackFadeColor = System.Drawing.Color.LightSteelBlue;
            groupStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold);
            groupStyle1.ForeColor = System.Drawing.Color.Black;
            groupStyle1.HoverBackColor = System.Drawing.Color.White;
            groupStyle1.HoverBackFadeColor = System.Drawing.Color.SkyBlue;
            groupStyle1.HoverForeColor = System.Drawing.Color.DarkOrange;
            groupStyle1.IconBackColor = System.Drawing.Color.Blue;
            groupStyle1.IconBackFadeColor = System.Drawing.Color.CornflowerBlue;
            groupStyle1.IconHoverBackColor = System.Drawing.Color.Orange;
            groupStyle1.IconHoverBackFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            groupStyle1.IconSelectedBackColor = System.Drawing.Color.DarkOrange;
            groupStyle1.IconSelectedBackFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            groupStyle1.Parent = null;
            groupStyle1.SelectedBackColor = System.Drawing.Color.White;
            groupStyle1.SelectedBackFadeColor = System.Drawing.Color.LightBlue;
            groupStyle1.SelectedForeColor = System.Drawing.Color.DarkOrange;
            treeStyle1.AutoCollapse = false;
            treeStyle1.BackColor = System.Drawing.Color.White;
            treeStyle1.FlashColor = System.Drawing.Color.Red;
            treeStyle1.HighlightSelectedPath = false;
            treeStyle1.LineColor = System.Drawing.Color.DarkGray;
            treeStyle1.LineStyle = ObriRex.Navigator.LineStyle.Dot;
            treeStyle1.NodeSpace = 0;
            nodeStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            nodeStyle1.ForeColor = System.Drawing.Color.Black;
            nodeStyle1.HoverBackColor = System.Drawing.Color.PowderBlue;
            nodeStyle1.Parent = null;
            nodeStyle1.SelectedBackColor = System.Drawing.Color.CornflowerBlue;
            nodeStyle1.SelectedBackFadeColor = System.Drawing.Color.Lavender;
            nodeStyle1.SelectedBorderColor = System.Drawing.Color.RoyalBlue;
            nodeStyle1.SelectedFillStyle = ObriRex.Navigator.SelectedFillStyle.Gradient;
            nodeStyle1.SelectedForeColor = System.Drawing.Color.Black;
            nodeStyle1.UnderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            nodeStyle1.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Dot;
            treeStyle1.NodeStyle = nodeStyle1;
            treeStyle1.Parent = null;
            treeStyle1.ShowLines = true;
            treeStyle1.ShowPlusMinus = true;
            treeStyle1.ShowSubitemsIndicator = false;
            groupStyle1.TreeStyle = treeStyle1;
            groupStyle1.UnderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            groupStyle1.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Dot;
            navigatorStyle1.DefaultGroupStyle = groupStyle1;
            navigatorStyle1.FillStyle = ObriRex.Navigator.FillStyle.Gradient;
            navigatorStyle1.GroupSize = ((ObriRex.Navigator.GroupSize)(26));
            navigatorStyle1.Parent = this.navigatorNotifications;
            navigatorStyle1.TrackNodeHover = true;
            this.navigatorNotifications.Style = navigatorStyle1;
            this.navigatorNotifications.TabIndex = ((int)(resources.GetObject("navigatorNotifications.TabIndex")));
            this.navigatorNotifications.Theme = ObriRex.Navigator.NavigatorTheme.Hotmail;
            this.navigatorNotifications.TooltipPopDelay = 1000;
            this.navigatorNotifications.Visible = ((bool)(resources.GetObject("navigatorNotifications.Visible")));
            this.navigatorNotifications.AfterGroupExpand += new ObriRex.Navigator.Navigator.AfterGroupExpandEventHandler(this.navigatorNotifications_AfterGroupExpand);
            // 
            // panel
            // 
            this.panel.AccessibleDescription = ((string)(resources.GetObject("panel.AccessibleDescription")));
            this.panel.AccessibleName = ((string)(resources.GetObject("panel.AccessibleName")));
            this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel.Anchor")));
            this.panel.AutoScroll = ((bool)(resources.GetObject("panel.AutoScroll")));
            this.panel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMargin")));
            this.panel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel.AutoScrollMinSize")));
            this.panel.BackColor = System.Drawing.SystemColors.Window;
            this.panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel.BackgroundImage")));
            this.panel.Controls.Add(this.gridControl);
            this.panel.Controls.Add(this.cmbEntities);
            this.panel.Controls.Add(this.cmbIdentities);
            this.panel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel.Dock")));
            this.panel.Enabled = ((bool)(resources.GetObject("panel.Enabled")));
            this.panel.Font = ((System.Drawing.Font)(resources.GetObject("panel.Font")));
            this.panel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel.ImeMode")));
            this.panel.Location = ((System.Drawing.Point)(resources.GetObject("panel.Location")));
            this.panel.Name = "panel";
            this.panel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel.RightToLeft")));
            this.panel.Size = ((System.Drawing.Size)(resources.GetObject("panel.Size")));
            this.panel.TabIndex = ((int)(resources.GetObject("panel.TabIndex")));
            this.panel.Text = resources.GetString("panel.Text");
            this.panel.Visible = ((bool)(resources.GetObject("panel.Visible")));
            // 
            // gridControl
            // 
            this.gridControl.AccessibleDescription = ((string)(resources.GetObject("gridControl.AccessibleDescription")));
            this.gridControl.AccessibleName = ((string)(resources.GetObject("gridControl.AccessibleName")));
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
            this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
            this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
            this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
            // 
            // gridControl.EmbeddedNavigator
            // 
            this.gridControl.EmbeddedNavigator.AccessibleDescription = ((string)(resources.GetObject("gridControl.EmbeddedNavigator.AccessibleDescription")));
            this.gridControl.EmbeddedNavigator.AccessibleName = ((string)(resources.GetObject("gridControl.EmbeddedNavigator.AccessibleName")));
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
            this.gridControl.MainView = this.cardView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEditOptions,
            this.repositoryItemHyperLinkEditEntity});
            this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
            this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
            this.gridControl.Styles.AddReplace("CardBorder", new DevExpress.Utils.ViewStyleEx("CardBorder", "CardView", "", true, false, false, DevExpress.Utils.HorzAlignment.Near, DevExpress.Utils.VertAlignment.Center, ((System.Drawing.Image)(null)), System.Drawing.SystemColors.InactiveBorder, System.Drawing.SystemColors.InactiveBorder, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl.Styles.AddReplace("CardCaption", new DevExpress.Utils.ViewStyleEx("CardCaption", "CardView", System.Drawing.SystemColors.InactiveCaption, System.Drawing.SystemColors.InactiveCaptionText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
            this.gridControl.Text = resources.GetString("gridControl.Text");
            this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
            // 
            // cardView
            // 
            this.cardView.CardCaptionFormat = resources.GetString("cardView.CardCaptionFormat");
            this.cardView.CardInterval = 8;
            this.cardView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnEntity,
            this.gridColumnActionType,
            this.gridColumnDateTime,
            this.gridColumnDetails,
            this.gridColumnUser,
            this.gridColumnDismiss});
            this.cardView.FocusedCardTopFieldIndex = 0;
            this.cardView.GridControl = this.gridControl;
            this.cardView.Name = "cardView";
            this.cardView.OptionsBehavior.AutoFocusNewCard = true;
            this.cardView.OptionsBehavior.AutoHorzWidth = true;
            this.cardView.OptionsView.ShowCardCaption = false;
            this.cardView.OptionsView.ShowEmptyFields = false;
            this.cardView.OptionsView.ShowLines = false;
            this.cardView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Auto;
            this.cardView.ViewCaption = resources.GetString("cardView.ViewCaption");
            // 
            // gridColumnEntity
            // 
            this.gridColumnEntity.Caption = resources.GetString("gridColumnEntity.Caption");
            this.gridColumnEntity.ColumnEdit = this.repositoryItemHyperLinkEditEntity;
            this.gridColumnEntity.FieldName = resources.GetString("gridColumnEntity.FieldName");
            this.gridColumnEntity.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnEntity.Fixed")));
            this.gridColumnEntity.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnEntity.ImageAlignment"))));
            this.gridColumnEntity.ImageIndex = ((int)(resources.GetObject("gridColumnEntity.ImageIndex")));
            this.gridColumnEntity.Name = "gridColumnEntity";
            this.gridColumnEntity.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(446));
            this.gridColumnEntity.VisibleIndex = 0;
            // 
            // repositoryItemHyperLinkEditEntity
            // 
            this.repositoryItemHyperLinkEditEntity.AutoHeight = false;
            this.repositoryItemHyperLinkEditEntity.MaskData.BeepOnError = ((bool)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.BeepOnError")));
            this.repositoryItemHyperLinkEditEntity.MaskData.Blank = resources.GetString("repositoryItemHyperLinkEditEntity.MaskData.Blank");
            this.repositoryItemHyperLinkEditEntity.MaskData.EditMask = resources.GetString("repositoryItemHyperLinkEditEntity.MaskData.EditMask");
            this.repositoryItemHyperLinkEditEntity.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEditEntity.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.MaskType")));
            this.repositoryItemHyperLinkEditEntity.MaskData.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEditEntity.MaskData.SaveLiteral")));
            this.repositoryItemHyperLinkEditEntity.Name = "repositoryItemHyperLinkEditEntity";
            this.repositoryItemHyperLinkEditEntity.NullText = resources.GetString("repositoryItemHyperLinkEditEntity.NullText");
            this.repositoryItemHyperLinkEditEntity.Click += new System.EventHandler(this.repositoryItemHyperLinkEditEntity_Click);
            // 
            // gridColumnActionType
            // 
            this.gridColumnActionType.Caption = resources.GetString("gridColumnActionType.Caption");
            this.gridColumnActionType.FieldName = resources.GetString("gridColumnActionType.FieldName");
            this.gridColumnActionType.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnActionType.Fixed")));
            this.gridColumnActionType.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnActionType.ImageAlignment"))));
            this.gridColumnActionType.ImageIndex = ((int)(resources.GetObject("gridColumnActionType.ImageIndex")));
            this.gridColumnActionType.Name = "gridColumnActionType";
            this.gridColumnActionType.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            this.gridColumnActionType.VisibleIndex = 1;
            // 
            // gridColumnDateTime
            // 
            this.gridColumnDateTime.Caption = resources.GetString("gridColumnDateTime.Caption");
            this.gridColumnDateTime.DisplayFormat.FormatString = "g";
            this.gridColumnDateTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumnDateTime.FieldName = resources.GetString("gridColumnDateTime.FieldName");
            this.gridColumnDateTime.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDateTime.Fixed")));
            this.gridColumnDateTime.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDateTime.ImageAlignment"))));
            this.gridColumnDateTime.ImageIndex = ((int)(resources.GetObject("gridColumnDateTime.ImageIndex")));
            this.gridColumnDateTime.Name = "gridColumnDateTime";
            this.gridColumnDateTime.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            this.gridColumnDateTime.VisibleIndex = 2;
            // 
            // gridColumnDetails
            // 
            this.gridColumnDetails.Caption = resources.GetString("gridColumnDetails.Caption");
            this.gridColumnDetails.FieldName = resources.GetString("gridColumnDetails.FieldName");
            this.gridColumnDetails.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDetails.Fixed")));
            this.gridColumnDetails.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDetails.ImageAlignment"))));
            this.gridColumnDetails.ImageIndex = ((int)(resources.GetObject("gridColumnDetails.ImageIndex")));
            this.gridColumnDetails.Name = "gridColumnDetails";
            this.gridColumnDetails.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            this.gridColumnDetails.VisibleIndex = 3;
            // 
            // gridColumnUser
            // 
            this.gridColumnUser.Caption = resources.GetString("gridColumnUser.Caption");
            this.gridColumnUser.FieldName = resources.GetString("gridColumnUser.FieldName");
            this.gridColumnUser.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnUser.Fixed")));
            this.gridColumnUser.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnUser.ImageAlignment"))));
            this.gridColumnUser.ImageIndex = ((int)(resources.GetObject("gridColumnUser.ImageIndex")));
            this.gridColumnUser.Name = "gridColumnUser";
            this.gridColumnUser.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(926));
            this.gridColumnUser.VisibleIndex = 4;
            // 
            // gridColumnDismiss
            // 
            this.gridColumnDismiss.Caption = resources.GetString("gridColumnDismiss.Caption");
            this.gridColumnDismiss.ColumnEdit = this.repositoryItemHyperLinkEditOptions;
            this.gridColumnDismiss.FieldName = resources.GetString("gridColumnDismiss.FieldName");
            this.gridColumnDismiss.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnDismiss.Fixed")));
            this.gridColumnDismiss.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnDismiss.ImageAlignment"))));
            this.gridColumnDismiss.ImageIndex = ((int)(resources.GetObject("gridColumnDismiss.ImageIndex")));
            this.gridColumnDismiss.Name = "gridColumnDismiss";
            this.gridColumnDismiss.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)(424));
            this.gridColumnDismiss.VisibleIndex = 5;
            // 
            // repositoryItemHyperLinkEditOptions
            // 
            this.repositoryItemHyperLinkEditOptions.AutoHeight = false;
            this.repositoryItemHyperLinkEditOptions.MaskData.BeepOnError = ((bool)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.BeepOnError")));
            this.repositoryItemHyperLinkEditOptions.MaskData.Blank = resources.GetString("repositoryItemHyperLinkEditOptions.MaskData.Blank");
            this.repositoryItemHyperLinkEditOptions.MaskData.EditMask = resources.GetString("repositoryItemHyperLinkEditOptions.MaskData.EditMask");
            this.repositoryItemHyperLinkEditOptions.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.IgnoreMaskBlank")));
            this.repositoryItemHyperLinkEditOptions.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.MaskType")));
            this.repositoryItemHyperLinkEditOptions.MaskData.SaveLiteral = ((bool)(resources.GetObject("repositoryItemHyperLinkEditOptions.MaskData.SaveLiteral")));
            this.repositoryItemHyperLinkEditOptions.Name = "repositoryItemHyperLinkEditOptions";
            this.repositoryItemHyperLinkEditOptions.NullText = resources.GetString("repositoryItemHyperLinkEditOptions.NullText");
            this.repositoryItemHyperLinkEditOptions.Click += new System.EventHandler(this.repositoryItemHyperLinkEditOptions_Click);
            // 
            // cmbEntities
            // 
            this.cmbEntities.AccessibleDescription = ((string)(resources.GetObject("cmbEntities.AccessibleDescription")));
            this.cmbEntities.AccessibleName = ((string)(resources.GetObject("cmbEntities.AccessibleName")));
            this.cmbEntities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbEntities.Anchor")));
            this.cmbEntities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbEntities.BackgroundImage")));
            this.cmbEntities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbEntities.Dock")));
            this.cmbEntities.EditValue = resources.GetString("cmbEntities.EditValue");
            this.cmbEntities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbEntities.ImeMode")));
            this.cmbEntities.Location = ((System.Drawing.Point)(resources.GetObject("cmbEntities.Location")));
            this.cmbEntities.Name = "cmbEntities";
            this.cmbEntities.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbEntities.Properties.MaskData.BeepOnError = ((bool)(resources.GetObject("cmbEntities.Properties.MaskData.BeepOnError")));
            this.cmbEntities.Properties.MaskData.Blank = resources.GetString("cmbEntities.Properties.MaskData.Blank");
            this.cmbEntities.Properties.MaskData.EditMask = resources.GetString("cmbEntities.Properties.MaskData.EditMask");
            this.cmbEntities.Properties.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("cmbEntities.Properties.MaskData.IgnoreMaskBlank")));
            this.cmbEntities.Properties.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cmbEntities.Properties.MaskData.MaskType")));
            this.cmbEntities.Properties.MaskData.SaveLiteral = ((bool)(resources.GetObject("cmbEntities.Properties.MaskData.SaveLiteral")));
            this.cmbEntities.Properties.NullText = resources.GetString("cmbEntities.Properties.NullText");
            this.cmbEntities.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbEntities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbEntities.RightToLeft")));
            this.cmbEntities.Size = ((System.Drawing.Size)(resources.GetObject("cmbEntities.Size")));
            this.cmbEntities.TabIndex = ((int)(resources.GetObject("cmbEntities.TabIndex")));
            this.cmbEntities.Visible = ((bool)(resources.GetObject("cmbEntities.Visible")));
            this.cmbEntities.SelectedIndexChanged += new System.EventHandler(this.cmbEntities_SelectedIndexChanged);
            // 
            // cmbIdentities
            // 
            this.cmbIdentities.AccessibleDescription = ((string)(resources.GetObject("cmbIdentities.AccessibleDescription")));
            this.cmbIdentities.AccessibleName = ((string)(resources.GetObject("cmbIdentities.AccessibleName")));
            this.cmbIdentities.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbIdentities.Anchor")));
            this.cmbIdentities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbIdentities.BackgroundImage")));
            this.cmbIdentities.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbIdentities.Dock")));
            this.cmbIdentities.EditValue = resources.GetString("cmbIdentities.EditValue");
            this.cmbIdentities.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbIdentities.ImeMode")));
            this.cmbIdentities.Location = ((System.Drawing.Point)(resources.GetObject("cmbIdentities.Location")));
            this.cmbIdentities.Name = "cmbIdentities";
            this.cmbIdentities.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbIdentities.Properties.MaskData.BeepOnError = ((bool)(resources.GetObject("cmbIdentities.Properties.MaskData.BeepOnError")));
            this.cmbIdentities.Properties.MaskData.Blank = resources.GetString("cmbIdentities.Properties.MaskData.Blank");
            this.cmbIdentities.Properties.MaskData.EditMask = resources.GetString("cmbIdentities.Properties.MaskData.EditMask");
            this.cmbIdentities.Properties.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("cmbIdentities.Properties.MaskData.IgnoreMaskBlank")));
            this.cmbIdentities.Properties.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cmbIdentities.Properties.MaskData.MaskType")));
            this.cmbIdentities.Properties.MaskData.SaveLiteral = ((bool)(resources.GetObject("cmbIdentities.Properties.MaskData.SaveLiteral")));
            this.cmbIdentities.Properties.NullText = resources.GetString("cmbIdentities.Properties.NullText");
            this.cmbIdentities.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbIdentities.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbIdentities.RightToLeft")));
            this.cmbIdentities.Size = ((System.Drawing.Size)(resources.GetObject("cmbIdentities.Size")));
            this.cmbIdentities.TabIndex = ((int)(resources.GetObject("cmbIdentities.TabIndex")));
            this.cmbIdentities.Visible = ((bool)(resources.GetObject("cmbIdentities.Visible")));
            this.cmbIdentities.SelectedIndexChanged += new System.EventHandler(this.cmbIdentities_SelectedIndexChanged);
            // 
            // groupAllItems
            // 
            this.groupAllItems.ContextMenu = null;
            this.groupAllItems.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            groupStyle5.BackColor = System.Drawing.Color.CornflowerBlue;
            groupStyle5.BackFadeColor = System.Drawing.Color.LightSteelBlue;
            groupStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold);
            groupStyle5.ForeColor = System.Drawing.Color.Black;
            groupStyle5.HoverBackColor = System.Drawing.Color.White;
            groupStyle5.HoverBackFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            groupStyle5.HoverForeColor = System.Drawing.Color.Black;
            groupStyle5.IconBackColor = System.Drawing.Color.Blue;
            groupStyle5.IconBackFadeColor = System.Drawing.Color.CornflowerBlue;
            groupStyle5.IconHoverBackColor = System.Drawing.Color.Orange;
            groupStyle5.IconHoverBackFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            groupStyle5.IconSelectedBackColor = System.Drawing.Color.DarkOrange;
            groupStyle5.IconSelectedBackFadeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            groupStyle5.Parent = this.groupAllItems;
            groupStyle5.SelectedBackColor = System.Drawing.Color.White;
            groupStyle5.SelectedBackFadeColor = System.Drawing.Color.LightBlue;
            groupStyle5.SelectedForeColor = System.Drawing.Color.DarkOrange;
            treeStyle2.AutoCollapse = false;
            treeStyle2.BackColor = System.Drawing.Color.White;
            treeStyle2.FlashColor = System.Drawing.Color.Red;
            treeStyle2.HighlightSelectedPath = false;
            treeStyle2.LineColor = System.Drawing.Color.DarkGray;
            treeStyle2.LineStyle = ObriRex.Navigator.LineStyle.Dot;
            treeStyle2.NodeSpace = 0;
            nodeStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            nodeStyle2.ForeColor = System.Drawing.Color.Black;
            nodeStyle2.HoverBackColor = System.Drawing.Color.PowderBlue;
            nodeStyle2.Parent = null;
            nodeStyle2.SelectedBackColor = System.Drawing.Color.CornflowerBlue;
            nodeStyle2.SelectedBackFadeColor = System.Drawing.Color.Lavender;
            nodeStyle2.SelectedBorderColor = System.Drawing.Color.RoyalBlue;
            nodeStyle2.SelectedFillStyle = ObriRex.Navigator.SelectedFillStyle.Gradient;
            nodeStyle2.SelectedForeColor = System.Drawing.Color.Black;
            nodeStyle2.UnderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            nodeStyle2.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Dot;
            treeStyle2.NodeStyle = nodeStyle2;
            treeStyle2.Parent = this.groupAllItems;
            treeStyle2.ShowLines = true;
            treeStyle2.ShowPlusMinus = true;
            treeStyle2.ShowSubitemsIndicator = false;
            groupStyle5.TreeStyle = treeStyle2;
            groupStyle5.UnderlineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            groupStyle5.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Dot;
            this.groupAllItems.GroupStyle = groupStyle5;
            this.groupAllItems.Image = ((System.Drawing.Image)(resources.GetObject("groupAllItems.Image")));
            this.groupAllItems.Navigator = this.navigatorNotifications;
            this.groupAllItems.NodeImageList = null;
            this.groupAllItems.Panel = this.panel;
            this.groupAllItems.Tag = null;
            this.groupAllItems.Text = "All Items";
            this.groupAllItems.Underline = false;
            this.groupAllItems.UseDefaultStyle = true;
            // 
            // groupCompanies
            // 
            this.groupCompanies.ContextMenu = null;
            this.groupCompanies.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupCompanies.GroupStyle = null;
            this.groupCompanies.Image = ((System.Drawing.Image)(resources.GetObject("groupCompanies.Image")));
            this.groupCompanies.Navigator = this.navigatorNotifications;
            this.groupCompanies.NodeImageList = null;
            this.groupCompanies.Panel = null;
            this.groupCompanies.Tag = null;
            this.groupCompanies.Text = "Companies";
            this.groupCompanies.Underline = false;
            this.groupCompanies.UseDefaultStyle = true;
            // 
            // groupProjects
            // 
            this.groupProjects.ContextMenu = null;
            this.groupProjects.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupProjects.GroupStyle = null;
            this.groupProjects.Image = ((System.Drawing.Image)(resources.GetObject("groupProjects.Image")));
            this.groupProjects.Navigator = this.navigatorNotifications;
            this.groupProjects.NodeImageList = null;
            this.groupProjects.Panel = null;
            this.groupProjects.Tag = null;
            this.groupProjects.Text = "Projects";
            this.groupProjects.Underline = false;
            this.groupProjects.UseDefaultStyle = true;
            // 
            // groupTasks
            // 
            this.groupTasks.ContextMenu = null;
            this.groupTasks.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupTasks.GroupStyle = null;
            this.groupTasks.Image = ((System.Drawing.Image)(resources.GetObject("groupTasks.Image")));
            this.groupTasks.Navigator = this.navigatorNotifications;
            this.groupTasks.NodeImageList = null;
            this.groupTasks.Panel = null;
            this.groupTasks.Tag = null;
            this.groupTasks.Text = "Tasks";
            this.groupTasks.Underline = false;
            this.groupTasks.UseDefaultStyle = true;
            // 
            // groupDocuments
            // 
            this.groupDocuments.ContextMenu = null;
            this.groupDocuments.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupDocuments.GroupStyle = null;
            this.groupDocuments.Image = ((System.Drawing.Image)(resources.GetObject("groupDocuments.Image")));
            this.groupDocuments.Navigator = this.navigatorNotifications;
            this.groupDocuments.NodeImageList = null;
            this.groupDocuments.Panel = this.panel;
            this.groupDocuments.Tag = null;
            this.groupDocuments.Text = "Documents";
            this.groupDocuments.Underline = false;
            this.groupDocuments.UseDefaultStyle = true;
            // 
            // groupNotes
            // 
            this.groupNotes.ContextMenu = null;
            this.groupNotes.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupNotes.GroupStyle = null;
            this.groupNotes.Image = ((System.Drawing.Image)(resources.GetObject("groupNotes.Image")));
            this.groupNotes.Navigator = this.navigatorNotifications;
            this.groupNotes.NodeImageList = null;
            this.groupNotes.Panel = this.panel;
            this.groupNotes.Tag = null;
            this.groupNotes.Text = "Notes";
            this.groupNotes.Underline = false;
            this.groupNotes.UseDefaultStyle = true;
            // 
            // groupIssues
            // 
            this.groupIssues.ContextMenu = null;
            this.groupIssues.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupIssues.GroupStyle = null;
            this.groupIssues.Image = ((System.Drawing.Image)(resources.GetObject("groupIssues.Image")));
            this.groupIssues.Navigator = this.navigatorNotifications;
            this.groupIssues.NodeImageList = null;
            this.groupIssues.Panel = null;
            this.groupIssues.Tag = null;
            this.groupIssues.Text = "Issues";
            this.groupIssues.Underline = false;
            this.groupIssues.UseDefaultStyle = true;
            // 
            // groupContacts
            // 
            this.groupContacts.ContextMenu = null;
            this.groupContacts.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupContacts.GroupStyle = null;
            this.groupContacts.Image = ((System.Drawing.Image)(resources.GetObject("groupContacts.Image")));
            this.groupContacts.Navigator = this.navigatorNotifications;
            this.groupContacts.NodeImageList = null;
            this.groupContacts.Panel = null;
            this.groupContacts.Tag = null;
            this.groupContacts.Text = "Contacts";
            this.groupContacts.Underline = false;
            this.groupContacts.UseDefaultStyle = true;
            // 
            // groupEvents
            // 
            this.groupEvents.ContextMenu = null;
            this.groupEvents.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.Parent;
            this.groupEvents.GroupStyle = null;
            this.groupEvents.Image = ((System.Drawing.Image)(resources.GetObject("groupEvents.Image")));
            this.groupEvents.Navigator = this.navigatorNotifications;
            this.groupEvents.NodeImageList = null;
            this.groupEvents.Panel = null;
            this.groupEvents.Tag = null;
            this.groupEvents.Text = "Events";
            this.groupEvents.Underline = false;
            this.groupEvents.UseDefaultStyle = true;
            // 
            // barManager
            // 
            this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barMainMenu,
            this.statusBar});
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
            this.barButtonItemWorkspace,
            this.barButtonItemClose,
            this.barButtonItemContents,
            this.barButtonItemAbout,
            this.barStaticItemStatus});
            this.barManager.MainMenu = this.barMainMenu;
            this.barManager.MaxItemId = 7;
            this.barManager.RegistryPath = "HKEY_CURRENT_USER\\Software\\torleLio\\oneStep\\Notifications";
            this.barManager.StatusBar = this.statusBar;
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
            // 
            // barSubItemFile
            // 
            this.barSubItemFile.Caption = resources.GetString("barSubItemFile.Caption");
            this.barSubItemFile.CategoryGuid = new System.Guid("07797989-76b8-48f2-b8f6-f3fd9b96275e");
            this.barSubItemFile.Description = resources.GetString("barSubItemFile.Description");
            this.barSubItemFile.Hint = resources.GetString("barSubItemFile.Hint");
            this.barSubItemFile.Id = 0;
            this.barSubItemFile.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemWorkspace, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemClose, true)});
            this.barSubItemFile.Name = "barSubItemFile";
            this.barSubItemFile.Popup += new System.EventHandler(this.barSubItemFile_Popup);
            // 
            // barButtonItemWorkspace
            // 
            this.barButtonItemWorkspace.Caption = resources.GetString("barButtonItemWorkspace.Caption");
            this.barButtonItemWorkspace.CategoryGuid = new System.Guid("c289a7e0-2360-4ea9-8800-a690fb3dab04");
            this.barButtonItemWorkspace.Description = resources.GetString("barButtonItemWorkspace.Description");
            this.barButtonItemWorkspace.Enabled = false;
            this.barButtonItemWorkspace.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemWorkspace.Glyph")));
            this.barButtonItemWorkspace.Hint = resources.GetString("barButtonItemWorkspace.Hint");
            this.barButtonItemWorkspace.Id = 2;
            this.barButtonItemWorkspace.Name = "barButtonItemWorkspace";
            this.barButtonItemWorkspace.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemWorkspace_ItemClick);
            // 
            // barButtonItemClose
            // 
            this.barButtonItemClose.Caption = resources.GetString("barButtonItemClose.Caption");
            this.barButtonItemClose.CategoryGuid = new System.Guid("c289a7e0-2360-4ea9-8800-a690fb3dab04");
            this.barButtonItemClose.Description = resources.GetString("barButtonItemClose.Description");
            this.barButtonItemClose.Hint = resources.GetString("barButtonItemClose.Hint");
            this.barButtonItemClose.Id = 3;
            this.barButtonItemClose.Name = "barButtonItemClose";
            this.barButtonItemClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemClose_ItemClick);
            // 
            // barSubItemHelp
            // 
            this.barSubItemHelp.Caption = resources.GetString("barSubItemHelp.Caption");
            this.barSubItemHelp.CategoryGuid = new System.Guid("07797989-76b8-48f2-b8f6-f3fd9b96275e");
            this.barSubItemHelp.Description = resources.GetString("barSubItemHelp.Description");
            this.barSubItemHelp.Hint = resources.GetString("barSubItemHelp.Hint");
            this.barSubItemHelp.Id = 1;
            this.barSubItemHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemContents, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemAbout)});
            this.barSubItemHelp.Name = "barSubItemHelp";
            // 
            // barButtonItemContents
            // 
            this.barButtonItemContents.Caption = resources.GetString("barButtonItemContents.Caption");
            this.barButtonItemContents.CategoryGuid = new System.Guid("039beb2b-9ecc-4360-b221-94d54b1e6f17");
            this.barButtonItemContents.Description = resources.GetString("barButtonItemContents.Description");
            this.barButtonItemContents.Glyph = ((System.Drawing.Image)(resources.GetObject("barButtonItemContents.Glyph")));
            this.barButtonItemContents.Hint = resources.GetString("barButtonItemContents.Hint");
            this.barButtonItemContents.Id = 4;
            this.barButtonItemContents.ItemShortcut = new DevExpress.XtraBars.BarShortcut(((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1)));
            this.barButtonItemContents.Name = "barButtonItemContents";
            this.barButtonItemContents.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemContents_ItemClick);
            // 
            // barButtonItemAbout
            // 
            this.barButtonItemAbout.Caption = resources.GetString("barButtonItemAbout.Caption");
            this.barButtonItemAbout.CategoryGuid = new System.Guid("039beb2b-9ecc-4360-b221-94d54b1e6f17");
            this.barButtonItemAbout.Description = resources.GetString("barButtonItemAbout.Description");
            this.barButtonItemAbout.Hint = resources.GetString("barButtonItemAbout.Hint");
            this.barButtonItemAbout.Id = 5;
            this.barButtonItemAbout.Name = "barButtonItemAbout";
            this.barButtonItemAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemAbout_ItemClick);
            // 
            // statusBar
            // 
            this.statusBar.BarName = "Status Bar";
            this.statusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar.DockCol = 0;
            this.statusBar.DockRow = 0;
            this.statusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemStatus)});
            this.statusBar.OptionsBar.AllowQuickCustomization = false;
            this.statusBar.OptionsBar.DrawDragBorder = false;
            this.statusBar.OptionsBar.UseWholeRow = true;
            this.statusBar.Text = resources.GetString("statusBar.Text");
            // 
            // barStaticItemStatus
            // 
            this.barStaticItemStatus.AutoSize = DevExpress.XtraBars.BarStaticItemSize.Spring;
            this.barStaticItemStatus.Caption = resources.GetString("barStaticItemStatus.Caption");
            this.barStaticItemStatus.Description = resources.GetString("barStaticItemStatus.Description");
            this.barStaticItemStatus.Hint = resources.GetString("barStaticItemStatus.Hint");
            this.barStaticItemStatus.Id = 6;
            this.barStaticItemStatus.Name = "barStaticItemStatus";
            this.barStaticItemStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            this.barStaticItemStatus.Width = 32;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.AccessibleDescription = ((string)(resources.GetObject("barDockControlTop.AccessibleDescription")));
            this.barDockControlTop.AccessibleName = ((string)(resources.GetObject("barDockControlTop.AccessibleName")));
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
            this.barDockControlBottom.AccessibleDescription = ((string)(resources.GetObject("barDockControlBottom.AccessibleDescription")));
            this.barDockControlBottom.AccessibleName = ((string)(resources.GetObject("barDockControlBottom.AccessibleName")));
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
            this.barDockControlLeft.AccessibleDescription = ((string)(resources.GetObject("barDockControlLeft.AccessibleDescription")));
            this.barDockControlLeft.AccessibleName = ((string)(resources.GetObject("barDockControlLeft.AccessibleName")));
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
            this.barDockControlRight.AccessibleDescription = ((string)(resources.GetObject("barDockControlRight.AccessibleDescription")));
            this.barDockControlRight.AccessibleName = ((string)(resources.GetObject("barDockControlRight.AccessibleName")));
            this.barDockControlRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("barDockControlRight.Anchor")));
            this.barDockControlRight.Enabled = ((bool)(resources.GetObject("barDockControlRight.Enabled")));
            this.barDockControlRight.Font = ((System.Drawing.Font)(resources.GetObject("barDockControlRight.Font")));
            this.barDockControlRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("barDockControlRight.ImeMode")));
            this.barDockControlRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("barDockControlRight.RightToLeft")));
            this.barDockControlRight.Text = resources.GetString("barDockControlRight.Text");
            this.barDockControlRight.Visible = ((bool)(resources.GetObject("barDockControlRight.Visible")));
            // 
            // panelNotifications
            // 
            this.panelNotifications.AccessibleDescription = ((string)(resources.GetObject("panelNotifications.AccessibleDescription")));
            this.panelNotifications.AccessibleName = ((string)(resources.GetObject("panelNotifications.AccessibleName")));
            this.panelNotifications.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelNotifications.Anchor")));
            this.panelNotifications.AutoScroll = ((bool)(resources.GetObject("panelNotifications.AutoScroll")));
            this.panelNotifications.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelNotifications.AutoScrollMargin")));
            this.panelNotifications.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelNotifications.AutoScrollMinSize")));
            this.panelNotifications.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelNotifications.BackgroundImage")));
            this.panelNotifications.Controls.Add(this.navigatorNotifications);
            this.panelNotifications.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelNotifications.Dock")));
            this.panelNotifications.DockPadding.All = 4;
            this.panelNotifications.Enabled = ((bool)(resources.GetObject("panelNotifications.Enabled")));
            this.panelNotifications.Font = ((System.Drawing.Font)(resources.GetObject("panelNotifications.Font")));
            this.panelNotifications.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelNotifications.ImeMode")));
            this.panelNotifications.Location = ((System.Drawing.Point)(resources.GetObject("panelNotifications.Location")));
            this.panelNotifications.Name = "panelNotifications";
            this.panelNotifications.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelNotifications.RightToLeft")));
            this.panelNotifications.Size = ((System.Drawing.Size)(resources.GetObject("panelNotifications.Size")));
            this.panelNotifications.TabIndex = ((int)(resources.GetObject("panelNotifications.TabIndex")));
            this.panelNotifications.Text = resources.GetString("panelNotifications.Text");
            this.panelNotifications.Visible = ((bool)(resources.GetObject("panelNotifications.Visible")));
            // 
            // timerLoad
            // 
            this.timerLoad.Enabled = true;
            this.timerLoad.Interval = 500;
            this.timerLoad.Tick += new System.EventHandler(this.timerLoad_Tick);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 1000;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // UserControlNotifications
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.panelNotifications);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "UserControlNotifications";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.UserControlNotifications_Load);
            this.navigatorNotifications.ResumeLayout(false);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditEntity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEditOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEntities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIdentities.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            this.panelNotifications.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Needs a hosting form, because ParentForm is dereferenced without a check.
        /// </summary>
        private void barButtonItemClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the hosting form, not only this control.
            this.ParentForm.Close();
        }

        /// <summary>
        /// Counterpart of SaveBarManager and reads back the layout that method wrote.
        /// </summary>
        public void RestoreBarManager()
        {
            // Restores the menu and status bar layout from the registry path set on barManager.
            barManager.RestoreFromRegistry();
        }

        /// <summary>
        /// Writes the menu and status bar layout to barManager's registry path, where
        /// RestoreBarManager reads it.
        /// </summary>
        public void SaveBarManager()
        {
            barManager.SaveToRegistry();
        }

        /// <summary>
        /// The form is a shared static, so all instances reuse the one workspace form created here.
        /// </summary>
        private void UserControlNotifications_Load(object sender, System.EventArgs e)
        {
            // Creates the workspace form on first use. The menu and entity-link handlers
            // dereference FormWorkspace.formWorkspace.
            if (FormWorkspace.formWorkspace == null)
            {
                FormWorkspace.formWorkspace = new FormWorkspace();
            }
        }

        /// <summary>
        /// Reachable only after barSubItemFile_Popup has enabled the item, which requires
        /// FirstLoadComplete.
        /// </summary>
        private void barButtonItemWorkspace_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Show, restore and then focus, so a hidden or minimized workspace comes to the front
            // in a normal state.
            FormWorkspace.formWorkspace.Show();
            FormWorkspace.formWorkspace.WindowState = FormWindowState.Normal;
            FormWorkspace.formWorkspace.Focus();
        }


        /// <summary>
        /// The oGroup argument is not used; getRowFilter and refreshCombos read
        /// navigatorNotifications.SelectedGroup instead.
        /// </summary>
        private void navigatorNotifications_AfterGroupExpand(ObriRex.Navigator.Group oGroup)
        {
            // The entity type filter depends on the expanded group, so the combos and cards are
            // rebuilt.
            refresh();
        }

        /// <summary>
        /// Full refresh: rebuild the combos, read the dataset if no snapshot exists, refilter and
        /// rebind.
        /// </summary>
        private void refresh()
        {
            // Loading waits on login in a loop, so it runs on a lowest-priority background thread.
            Thread thread = new Thread(new ThreadStart(refreshData));
            // Each call starts a new thread. Overlapping refreshes wait on refreshLock, and their
            // combo work is queued on the UI thread.
            thread.Priority = ThreadPriority.Lowest;
            thread.Start();
        }

        /// <summary>
        /// Worker for refresh. Unlike refreshDataInternal it checks for cancel or closing, rebuilds
        /// the combos, and reads the dataset when table is null.
        /// </summary>
        private void refreshData()
        {
            // Polls every 500 ms until the account and the first load are ready. A cancelled login
            // or a closing workspace ends the wait, but only a cancelled login skips the load.
            while (Util.Account == null || FormWorkspace.FirstLoadComplete == false)
            {
                if (FormLogin.isCanceled || FormWorkspace.isClosing)
                {
                    break;
                }

                Thread.Sleep(500);
            }

            if (FormLogin.isCanceled)
            {
                return;
            }

            // Combos are filled before the filter is built, because getRowFilter reads their
            // selections.
            refreshCombos();

            // The snapshot check, the refilter and the rebind happen under one lock, so another
            // worker cannot swap t or table in between.
            lock (refreshLock)
            {
                // A null table means no snapshot yet, or one invalidated by timerRefresh_Tick.
                if (table == null)
                {
                    getNotifications();
                }

                // Runs even when table already existed, because the combos just rebuilt may have
                // changed the selection.
                refreshDataView();

                // Binding inside the lock makes the grid show exactly the table that this worker
                // built.
                setDataSource();
            }
        }

        /// <summary>
        /// Worker for refreshInternal, used by combo changes. It waits on the same readiness
        /// conditions, then refilters the existing t and rebinds without touching the combos.
        /// </summary>
        private void refreshDataInternal()
        {
            while (Util.Account == null || FormWorkspace.FirstLoadComplete == false)
            {
                Thread.Sleep(500);
            }

            lock (refreshLock)
            {
                refreshDataView();

                setDataSource();
            }
        }

        /// <summary>
        /// Worker for refreshCompInternal, used after notification rows change. It always rebuilds
        /// t from the dataset, then refilters and rebinds, and leaves the combos as they are.
        /// </summary>
        private void refreshDataCompInternal()
        {
            while (Util.Account == null || FormWorkspace.FirstLoadComplete == false)
            {
                Thread.Sleep(500);
            }

            lock (refreshLock)
            {
                // Locks are taken as refreshLock first and then the Notifications table inside
                // getNotifications; both callers of getNotifications use this order.
                getNotifications();

                refreshDataView();

                setDataSource();
            }
        }

        /// <summary>
        /// Applies the current filter and the newest-first sort to dataView, then copies the
        /// visible rows into a new table for setDataSource to bind.
        /// </summary>
        private void refreshDataView()
        {
            // There is nothing to filter until getNotifications has bound t to the view.
            if (dataView.Table == null)
            {
                return;
            }

            // An empty string from getRowFilter clears the RowFilter, so every row of t stays
            // visible.
            dataView.RowFilter = getRowFilter();
            // Newest notifications first.
            dataView.Sort = "DateTime desc";

            // Clone copies the schema only. The grid is bound to this separate snapshot, while t
            // keeps every notification for later refilters.
            DataTable table = this.table = t.Clone();

            // The order of rows in the copy is the sorted view order, so the cards appear newest
            // first.
            if (dataView.Count > 0)
            {
                foreach (DataRowView rv in dataView)
                {
                    DataRow row = table.NewRow();

                    foreach (DataColumn column in t.Columns)
                    {
                        // Copies by column name; the clone has t's schema, so every name exists on
                        // both sides.
                        row[column.ColumnName] = rv[column.ColumnName];
                    }

                    table.Rows.Add(row);
                }
            }
            else
            {
                DataRow row = table.NewRow();

                // Placeholder card shown when the filter leaves nothing. Only Description is set
                // and every other column stays DBNull.
                row["Description"] = FormWorkspace.getString("NoNotificationsAvailable");

                table.Rows.Add(row);
            }
        }

        /// <summary>
        /// Rebuilds t with one row per Notifications row of the current user that has a Log entry,
        /// then points dataView at it.
        /// </summary>
        private void getNotifications()
        {
            // The lock is held while reading the Notifications rows and rebinding the view.
            lock (Util.Data.Notifications)
            {
                // A new table is made each time, so the old snapshot is replaced rather than
                // cleared.
                t = new DataTable("Notifications");

                // ID, IDEntity, IDEntityType, AllParentIds, UserAllParentIds, DateTime and
                // Description are used elsewhere in this class by name, in the filter, the sort,
                // the placeholder and the click handlers.
                t.Columns.Add("ID", typeof(Guid));
                t.Columns.Add("IDEntity", typeof(Guid));
                t.Columns.Add("Entity");
                t.Columns.Add("User");
                t.Columns.Add("ActionType");
                t.Columns.Add("DateTime", typeof(DateTime));
                // Typed int so that the IDEntityType={n} comparison in getRowFilter is numeric.
                t.Columns.Add("IDEntityType", typeof(int));
                // AllParentIds and UserAllParentIds are plain strings searched with like patterns
                // in getRowFilter.
                t.Columns.Add("AllParentIds");
                t.Columns.Add("UserAllParentIds");
                t.Columns.Add("Description");
                t.Columns.Add("Options");

                foreach (DataSetTorleLio.NotificationsRow rn in Util.Data.Notifications.Rows)
                {
                    // Only notifications addressed to the signed-in user are listed.
                    if (Util.CurrentUser == rn.UsersRow)
                    {
                        // Notifications whose log entry is missing are skipped.
                        DataSetTorleLio.LogRow r = Util.Data.Log.FindByID(rn.IDLog);

                        if (r != null)
                        {
                            string userName = null;

                            string uap = null;

                            // Without a user on the log entry, the user ancestors come from
                            // Everyone and userName stays null.
                            if (r.UsersRow != null)
                            {
                                // The display name and the ancestor ids both come from the user's
                                // identity entity, not from the Users row.
                                DataSetTorleLio.EntitiesRow eu = Util.GetEntity(r.UsersRow.IDIdentity);

                                userName = Util.GetDisplayValue(eu, Util.FieldName).ToString();

                                // An empty display name is shown as the localized "Unknown".
                                if (userName == null || userName.Length <= 0)
                                {
                                    userName = FormWorkspace.getString("Unknown");
                                }

                                // uap is what the identity filter searches, so choosing a group
                                // keeps notifications from every user below it.
                                uap = Util.GetAllParentIds(eu);
                            }
                            else
                            {
                                uap = Util.GetAllParentIds(Util.Everyone);
                            }

                            // Values must follow the column order added above. ID holds the log
                            // id, which the Dismiss handler later pairs with the current user to
                            // find the notification row.
                            t.Rows.Add(new object[] {
                                rn.IDLog,
                                r.IDEntity,
                                Util.GetDisplayValue(r.EntitiesRow, Util.FieldName),
                                userName,
                                getActionType((ActionType)r.IDActionType),
                                r.DateTime,
                                r.EntitiesRow.IDEntityType,
                                Util.GetAllParentIds(r.EntitiesRow),
                                uap,
                                r.Description,
                                FormWorkspace.getString("Dismiss")});
                        }
                    }
                }

                // Binding the view to the new table replaces the old rows; refreshDataView sets
                // the filter and sort again afterwards.
                dataView.Table = t;
            }
        }

        /// <summary>
        /// Turns the log's numeric action id, cast to ActionType, into the text shown in the
        /// ActionType column.
        /// </summary>
        private string getActionType(ActionType at)
        {
            // The enum member name doubles as the resource key.
            return FormWorkspace.getString(at.ToString());
        }

        private void setDataSource()
        {
            // Called from worker threads. Invoke blocks the worker until the grid is rebound on
            // the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(setDataSource));
                return;
            }

            // Any exception while binding is swallowed and only reported in the status bar.
            try
            {
                // Only the filtered table is bound here; the grid is never given t directly.
                gridControl.DataSource = table;
                barStaticItemStatus.Caption = FormWorkspace.getString("NotificationsLoadComplete");
            }
            catch
            {
                barStaticItemStatus.Caption = FormWorkspace.getString("NotificationsLoadError");
            }
        }

        /// <summary>
        /// Joins with "and", the only operator that getRowFilter uses.
        /// </summary>
        private static void addCondition(ref string cond, string c)
        {
            addCondition(ref cond, c, "and");
        }

        /// <summary>
        /// An empty condition is ignored. Each condition is wrapped in parentheses, so "" plus
        /// "A=1" gives "(A=1)", and adding "B=2" then gives "(A=1) and (B=2)".
        /// </summary>
        private static void addCondition(ref string cond, string c, string op)
        {
            if (c.Length > 0)
            {
                if (cond.Length > 0)
                {
                    // op is inserted as given, so it must be a valid DataView filter operator.
                    cond += string.Format(CultureInfo.InvariantCulture,
                        " {0} ",
                        op);
                }

                cond += string.Format(CultureInfo.InvariantCulture,
                    "({0})",
                    c);
            }
        }

        /// <summary>
        /// Builds the DataView RowFilter from the selected navigator group, the identity combo and
        /// the entity combo, joined with "and".
        /// </summary>
        private string getRowFilter()
        {
            // With no group, identity or entity match, cond stays empty and the view shows all
            // rows. With Documents selected and a group chosen, cond becomes "(IDEntityType=…) and
            // (UserAllParentIds like …)".
            string cond = string.Empty;

            try
            {
                // entity type

                if (navigatorNotifications.SelectedGroup == groupCompanies)
                {
                    // Among the groups still in the navigator, only Documents and Notes add a type
                    // condition here; All Items adds none.
                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Company));
                }
                else if (navigatorNotifications.SelectedGroup == groupProjects)
                {

                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Project));
                }
                else if (navigatorNotifications.SelectedGroup == groupTasks)
                {

                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Task));
                }
                else if (navigatorNotifications.SelectedGroup == groupDocuments)
                {

                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Document));
                }
                else if (navigatorNotifications.SelectedGroup == groupNotes)
                {

                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Note));
                }
                else if (navigatorNotifications.SelectedGroup == groupIssues)
                {

                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Issue));
                }
                else if (navigatorNotifications.SelectedGroup == groupContacts)
                {

                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Contact));
                }
                else if (navigatorNotifications.SelectedGroup == groupEvents)
                {

                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "IDEntityType={0}",
                        (int)EntityType.Event));
                }

                // user

                DataSetTorleLio.EntitiesRow eu = null;

                // The combos hold display strings, so the entity is found again by comparing text.
                // If two entries share a name, the first match wins.
                string user = (string)cmbIdentities.SelectedItem;

                // Users are searched first among the account's child users, and a match there
                // skips the group search.
                foreach (DataSetTorleLio.EntitiesRow e in (Util.GetAllChildEntities(Util.Account, EntityType.User)))
                {
                    // The current user is skipped here, as it is in the identity combo.
                    if (e != Util.CurrentUserEntity)
                    {
                        object n = Util.GetDisplayValue(e, Util.FieldName);

                        // A null selection equals no name, so no identity condition is added.
                        if (user == n.ToString())
                        {
                            eu = e;
                            break;
                        }
                    }
                }

                if (eu == null)
                {
                    foreach (DataSetTorleLio.EntitiesRow e in (Util.GetAllChildEntities(Util.Account, EntityType.UserGroup)))
                    {
                        object n = Util.GetDisplayValue(e, Util.FieldName);

                        // Group entries carry the groupMark suffix, so a group and a user with the
                        // same name stay distinct.
                        if (user == n.ToString() + groupMark)
                        {
                            eu = e;
                            break;
                        }
                    }
                }

                // eu is null when the text matches neither list, and then the identity condition
                // is dropped.
                if (eu != null)
                {
                    // Keeps only notifications whose acting user has eu among its ancestors. The
                    // surrounding commas stop one id from matching inside a longer id.
                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "UserAllParentIds like '%,{0},%'",
                        eu.ID));
                }

                // entity

                DataSetTorleLio.EntitiesRow ee = null;

                string entity = (string)cmbEntities.SelectedItem;

                // The list is rebuilt here in the same steps as in refreshCombos, so each combo
                // string has an entity to match.
                ArrayList selectableEntities = Util.GetAllChildEntities(Util.Account, EntityType.Company);

                // When the Companies group is selected, projects are left out, matching the list
                // refreshCombos builds.
                if (navigatorNotifications.SelectedGroup != groupCompanies)
                {
                    selectableEntities.InsertRange(0, Util.GetAllChildEntities(Util.Account, EntityType.Project));
                }

                // The account is placed first, so its ancestor chain is merged into es before any
                // project or company.
                selectableEntities.Insert(0, Util.Account);

                ArrayList es = new ArrayList();

                foreach (DataSetTorleLio.EntitiesRow e in selectableEntities)
                {
                    ArrayList tmp = Util.GetAllParentEntities(e);

                    // Each entity's ancestor chain is reversed and merged without duplicates. The
                    // combo order therefore follows the order of these chains.
                    tmp.Reverse();

                    foreach (DataSetTorleLio.EntitiesRow p in tmp)
                    {
                        if (!es.Contains(p))
                        {
                            es.Add(p);
                        }
                    }
                }

                foreach (DataSetTorleLio.EntitiesRow e in es)
                {
                    object o = Util.GetDisplayValue(e, Util.FieldName);

                    // The text must be built exactly as in refreshCombos, for example a name
                    // followed by the localized entity type name in parentheses.
                    if (entity == string.Format(CultureInfo.InvariantCulture,
                        "{0} ({1})",
                        o,
                        FormWorkspace.getString(((EntityType)e.IDEntityType).ToString(CultureInfo.InvariantCulture))))
                    {
                        ee = e;
                        break;
                    }
                }

                if (ee != null)
                {
                    // Same comma-bounded match against the item's ancestor ids. An entity is found
                    // only when its id sits between commas in AllParentIds.
                    addCondition(ref cond, string.Format(CultureInfo.InvariantCulture,
                        "AllParentIds like '%,{0},%'",
                        ee.ID));
                }
            }
            catch
            {
                // Conditions gathered before the exception are dropped too, so the view falls back
                // to all rows.
                return string.Empty;
            }

            return cond;
        }

        /// <summary>
        /// Must run on the UI thread because it edits the combos. A worker thread is marshalled
        /// over with a blocking Invoke.
        /// </summary>
        private void refreshCombos()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new ThreadStart(refreshCombos));
                return;
            }

            // After the inserts below, the order is the account, then projects (unless Companies
            // is selected), then companies.
            ArrayList eList = Util.GetAllChildEntities(Util.Account, EntityType.Company);

            if (navigatorNotifications.SelectedGroup != groupCompanies)
            {
                eList.InsertRange(0, Util.GetAllChildEntities(Util.Account, EntityType.Project));
            }

            eList.Insert(0, Util.Account);

            ArrayList es = new ArrayList();

            foreach (DataSetTorleLio.EntitiesRow e in eList)
            {
                ArrayList tmp = Util.GetAllParentEntities(e);

                tmp.Reverse();

                foreach (DataSetTorleLio.EntitiesRow p in tmp)
                {
                    if (!es.Contains(p))
                    {
                        es.Add(p);
                    }
                }
            }

            // The old text is read before the items are cleared, so it can be selected again
            // afterwards.
            string entityOld = (string)cmbEntities.SelectedItem;

            // BeginUpdate and EndUpdate batch the clear and the adds into one update of the list.
            cmbEntities.Properties.Items.BeginUpdate();
            cmbEntities.Properties.Items.Clear();

            foreach (DataSetTorleLio.EntitiesRow e in es)
            {
                cmbEntities.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(string.Format(CultureInfo.InvariantCulture,
                    "{0} ({1})",
                    Util.GetDisplayValue(e, Util.FieldName).ToString(),
                    FormWorkspace.getString(((EntityType)e.IDEntityType).ToString(CultureInfo.InvariantCulture)))));
            }

            cmbEntities.Properties.Items.EndUpdate();

            // Keeps the previous choice if it still exists. Setting the selection raises
            // SelectedIndexChanged, which starts another refreshInternal thread.
            if (entityOld != null && entityOld.Length > 0 && cmbEntities.Properties.Items.Contains(entityOld))
            {
                cmbEntities.SelectedItem = entityOld;
            }
            else
            {
                // Falls back to the first entry of es when the old choice is gone or none was
                // made.
                cmbEntities.SelectedIndex = 0;
            }

            // Unlike the entity list, this list is never cleared. Names are only appended when not
            // yet present.
            string eIdOld = (string)cmbIdentities.SelectedItem;

            // Records the first group name even if it was already in the list, so it can serve as
            // the default.
            string eIdFirst = null;

            cmbIdentities.Properties.Items.BeginUpdate();

            foreach (DataSetTorleLio.EntitiesRow e in Util.GetAllChildEntities(Util.Account, EntityType.UserGroup))
            {
                object o = Util.GetDisplayValue(e, Util.FieldName);

                string n = o.ToString() + groupMark;

                if (!cmbIdentities.Properties.Items.Contains(n))
                {
                    cmbIdentities.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(n));
                }

                if (eIdFirst == null)
                {
                    eIdFirst = n;
                }
            }

            // Users here are the children of Util.Everyone and are added under their plain display
            // names with no suffix.
            foreach (DataSetTorleLio.EntitiesRow e in Util.GetAllChildEntities(Util.Everyone, EntityType.User))
            {
                if (e != Util.CurrentUserEntity)
                {
                    object o = Util.GetDisplayValue(e, Util.FieldName);

                    string n = o.ToString();

                    if (!cmbIdentities.Properties.Items.Contains(n))
                    {
                        cmbIdentities.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ComboBoxItem(n));
                    }
                }
            }

            cmbIdentities.Properties.Items.EndUpdate();

            // Setting the selection raises SelectedIndexChanged here as well, starting another
            // refilter thread.
            if (eIdOld != null && eIdOld.Length > 0 && cmbIdentities.Properties.Items.Contains(eIdOld))
            {
                cmbIdentities.SelectedItem = eIdOld;
            }
            else
            {
                // Falls back to the first group. This is null when the account has no user groups.
                cmbIdentities.SelectedItem = eIdFirst;
            }
        }

        /// <summary>
        /// Every selection change, including those made by refreshCombos, starts a refilter that
        /// reuses t.
        /// </summary>
        private void cmbEntities_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            refreshInternal();
        }

        private void cmbIdentities_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            refreshInternal();
        }
        /// <summary>
        /// Refilters the existing snapshot t without re-reading the dataset.
        /// </summary>
        private void refreshInternal()
        {
            // A new thread is started for each call; several threads may wait on refreshLock and
            // rebind one after another.
            Thread thread = new Thread(new ThreadStart(refreshDataInternal));
            thread.Priority = ThreadPriority.Lowest;
            thread.Start();
        }
        /// <summary>
        /// Re-reads notifications from the dataset before refiltering.
        /// </summary>
        private void refreshCompInternal()
        {
            Thread thread = new Thread(new ThreadStart(refreshDataCompInternal));
            thread.Priority = ThreadPriority.Lowest;
            thread.Start();
        }

        /// <summary>
        /// Polls every 500 ms until the data is loaded, then attaches the dataset handlers.
        /// </summary>
        private void timerLoad_Tick(object sender, System.EventArgs e)
        {
            // In the designer there is no data to wait for, so polling stops.
            if (this.DesignMode)
            {
                timerLoad.Stop();
                return;
            }

            // Returning leaves the timer running, so the check repeats on the next tick.
            if (Util.Account == null || FormWorkspace.FirstLoadComplete == false)
            {
                return;
            }

            // Stopping before subscribing ensures the handlers are attached only once.
            timerLoad.Stop();

            // Additions arrive through RowChanged with action Add, so one handler covers adds,
            // changes and deletes.
            Util.Data.Notifications.NotificationsRowChanged += new DataSetTorleLio.NotificationsRowChangeEventHandler(Notifications_NotificationsRowChange);
            Util.Data.Notifications.NotificationsRowDeleted += new DataSetTorleLio.NotificationsRowChangeEventHandler(Notifications_NotificationsRowChange);

            // Hierarchy links and names change the combo contents and the ancestor-id strings, so
            // they lead to the delayed full refresh.
            Util.Data.EntityChildren.EntityChildrenRowChanged += new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChanged);
            Util.Data.EntityChildren.EntityChildrenRowDeleted += new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChanged);

            Util.Data.FieldValues.FieldValuesRowChanged += new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChanged);
            Util.Data.FieldValues.FieldValuesRowDeleted += new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChanged);

       }

        private void Notifications_NotificationsRowChange(object sender, DataSetTorleLio.NotificationsRowChangeEvent e)
        {
            if (this.InvokeRequired)
            {
                // Dataset events may arrive on another thread. They are replayed synchronously on
                // the UI thread.
                this.Invoke(
                    new DataSetTorleLio.NotificationsRowChangeEventHandler(Notifications_NotificationsRowChange),
                    new object[] {sender, e});
                return;
            }

            // Other actions, such as Commit or Rollback, cause no reload.
            if (e.Action != DataRowAction.Add &&
                e.Action != DataRowAction.Change &&
                e.Action != DataRowAction.Delete)
            {
                return;
            }

            // New notifications for other users are ignored. Changes and deletes of any row still
            // trigger a reload.
            if (e.Action == DataRowAction.Add && e.Row.UsersRow != Util.CurrentUser)
            {
                return;
            }

            if (e.Action == DataRowAction.Add)
            {
                // Only one popup is kept open; the previous one is closed first.
                if (CurrentShowNotification != null)
                {
                    CurrentShowNotification.Close();
                }

                ShowNotification sn = CurrentShowNotification = new ShowNotification();

                // The popup is given the new NotificationsRow itself.
                sn.Notification = e.Row;

                // Show is non-modal, so the reload below starts without waiting for the popup.
                sn.Show();
            }

            // Re-reads all notifications on a background thread, keeping the current filter.
            refreshCompInternal();
        }

        private void EntityChildren_EntityChildrenRowChanged(object sender, DataSetTorleLio.EntityChildrenRowChangeEvent e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new DataSetTorleLio.EntityChildrenRowChangeEventHandler(EntityChildren_EntityChildrenRowChanged),
                    new object[] {sender, e});
                return;
            }

            if (e.Action != DataRowAction.Add &&
                e.Action != DataRowAction.Change &&
                e.Action != DataRowAction.Delete)
            {
                return;
            }

            // Stop then Start restarts the 1000 ms interval, so a burst of changes produces one
            // reload about a second after the last change rather than one reload per change.
            timerRefresh.Stop();
            timerRefresh.Start();
        }

        private void FieldValues_FieldValuesRowChanged(object sender, DataSetTorleLio.FieldValuesRowChangeEvent e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(
                    new DataSetTorleLio.FieldValuesRowChangeEventHandler(FieldValues_FieldValuesRowChanged),
                    new object[] {sender, e});
                return;
            }

            if (e.Action != DataRowAction.Add &&
                e.Action != DataRowAction.Change &&
                e.Action != DataRowAction.Delete)
            {
                return;
            }

            if (e.Row.EntitiesRow == null)
            {
                return;
            }

            // The entity type decides below whether a name change is relevant.
            EntityType le = (EntityType)e.Row.EntitiesRow.IDEntityType;

            // Only name changes on entity types that appear in the combos or card text trigger a
            // reload.
            if (e.Row.FieldsRow == Util.FieldName)
            {
                // Other entity types, such as documents or notes, do not restart the timer, even
                // for name changes.
                switch (le)
                {
                    case EntityType.Account:
                    case EntityType.Company:
                    case EntityType.Project:
                    case EntityType.User:
                    case EntityType.UserGroup:

                        timerRefresh.Stop();
                        timerRefresh.Start();

                        break;
                }
            }
        }

        /// <summary>
        /// The timer stops itself, so it fires once for each burst of changes.
        /// </summary>
        private void timerRefresh_Tick(object sender, System.EventArgs e)
        {
            timerRefresh.Stop();

            // Clearing the table makes refreshData call getNotifications again, so renamed or
            // moved entities are read fresh instead of reusing the last snapshot.
            table = null;

            // refresh also rebuilds the combos, so renamed or moved entities appear there as well.
            refresh();
        }

        /// <summary>
        /// Dismisses the notification of the focused card for the current user only.
        /// </summary>
        private void repositoryItemHyperLinkEditOptions_Click(object sender, System.EventArgs e)
        {
            // The ID column holds the log id of the focused card.
            Guid id = (Guid)cardView.GetDataRow(cardView.FocusedRowHandle)["ID"];

            // The key is the log id together with the current user's identity id.
            DataSetTorleLio.NotificationsRow rnDel = Util.Data.Notifications.FindByIDLogIDUser(id, Util.CurrentUser.IDIdentity);

            if (rnDel != null)
            {
                // Deleting raises NotificationsRowDeleted, whose handler reloads the list.
                rnDel.Delete();
            }
        }

        /// <summary>
        /// Opens the entity of the focused card in the workspace.
        /// </summary>
        private void repositoryItemHyperLinkEditEntity_Click(object sender, System.EventArgs e)
        {
            Guid eID = (Guid)cardView.GetDataRow(cardView.FocusedRowHandle)["IDEntity"];

            // Brings the workspace forward, restoring it if minimized, then selects the item in
            // the All Items tree.
            FormWorkspace.formWorkspace.Show();

            if (FormWorkspace.formWorkspace.WindowState == FormWindowState.Minimized)
            {
                FormWorkspace.formWorkspace.WindowState = FormWindowState.Normal;
            }

            FormWorkspace.formWorkspace.Activate();

            // Switches to the All Items tab first, then selects the entity in its tree.
            FormWorkspace.formWorkspace.userControlWorkspace.tabControlHierarchy.SelectedTab = FormWorkspace.formWorkspace.userControlWorkspace.tabItemAllItems;

            FormWorkspace.formWorkspace.userControlWorkspace.userControlTreeAllItems.SelectedEntityID = eID;
        }

        /// <summary>
        /// Evaluated each time the File menu opens, so the item becomes enabled as soon as loading
        /// completes.
        /// </summary>
        private void barSubItemFile_Popup(object sender, System.EventArgs e)
        {
            // The workspace cannot be opened until its first load has completed.
            barButtonItemWorkspace.Enabled = FormWorkspace.FirstLoadComplete;
        }

        private void barButtonItemContents_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The help file is looked up as Help/<culture>/oneStep.chm, for example
            // Help/de-DE/oneStep.chm. An empty culture name maps to en-US.
            string language = CultureInfo.CurrentCulture.Name;

            bool retry = false;

            while (true)
            {
                if (language == null || language.Length == 0)
                {
                    language = "en-US";
                }

                try
                {
                    ProcessStartInfo psi = new ProcessStartInfo(string.Format(CultureInfo.InvariantCulture,
                            Path.GetDirectoryName(Application.ExecutablePath) + "/Help/{0}/oneStep.chm",
                            language));

                    // With UseShellExecute the shell opens the help file in its registered viewer
                    // instead of running it as a program.
                    psi.UseShellExecute = true;

                    Process p = new Process();

                    p.StartInfo = psi;

                    p.Start();
                }
                catch
                {
                    // The first failure retries once with en-US. A second failure shows a warning
                    // instead.
                    if (!retry)
                    {
                        retry = true;

                        // A null language is turned into en-US at the top of the loop, so the
                        // retry uses the fallback path.
                        language = null;

                        continue;
                    }

                    MessageBox.Show(
                        this,
                        FormWorkspace.getString("HelpUnavailable"),
                        ParentForm.Text,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                // Leaves the loop after a successful start or after the warning.
                break;
            }
        }

        /// <summary>
        /// A new About form is made on each click and shown modally.
        /// </summary>
        private void barButtonItemAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            About formAbout = new About();
            // Modal over the hosting form.
            formAbout.ShowDialog(this.ParentForm);
        }
    }
}
