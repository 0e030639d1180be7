/*
 * Shows one entity's field values in an editable grid, limited to the field group picked in a
 * combo and sorted either by field name or by that group's own field order. Assigning Entity
 * refills the group combo when the entity type changes, then builds a fresh DataTable through
 * Util.GetValues and binds it to dataView under a group filter plus the exclusions from addFilter.
 * Load subscribes to the Changed and Deleted events of five dataset tables. Their handlers move
 * onto the UI thread and restart timerRefresh, so a burst of changes ends in one rebuild, while
 * value changes also patch the table in place. CustomRowCellEdit chooses each Value cell's editor
 * from the row's field type, and array fields get a popup checklist kept in checkedListBoxControls
 * by row handle. The buttons open the field, picklist and group dialogs, enabled from the
 * account's permission and the selected rows' System and ReadOnly flags.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.BandedGrid;


namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlFieldValues.
    /// </summary>
    public class UserControlFieldValues : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Keys are grid row handles (boxed ints) and values are the checklist built for that row's
        /// array field. Entries are only ever overwritten here, never removed.
        /// </summary>
        private Hashtable checkedListBoxControls = new Hashtable();
        /// <summary>
        /// Field names ending in this suffix hold multi-select values.
        /// </summary>
        private readonly string arrayMark = string.Format(CultureInfo.InvariantCulture, " {0}", FormWorkspace.getString("ArrayMark"));
        /// <summary>
        /// A field whose only choice is this text takes computed choices.
        /// </summary>
        private const string markComputedEnum = "Computed Enum";

        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFieldGroups;
        private DevExpress.XtraEditors.SimpleButton btnProperties;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnFieldGroups;
        private System.Windows.Forms.GroupBox groupBox1;
        public DevExpress.XtraGrid.GridControl gridControl;
        private System.Data.DataView dataView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnName;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        /// <summary>
        /// Current entity's values from Util.GetValues, with an int Order column added.
        /// refreshTable replaces it, cmbFieldGroups_SelectedValueChanged numbers its Order column,
        /// and the FieldValues handler updates it in place. It stays null until an entity is
        /// assigned.
        /// </summary>
        private System.Data.DataTable t;
        /// <summary>
        /// Set to a 250 ms interval in InitializeComponent. It delays rebuilds so that several
        /// change events lead to a single refreshTable.
        /// </summary>
        private System.Windows.Forms.Timer timerRefresh;
        /// <summary>
        /// Bound to the Order column. It becomes the sort column whenever a group other than the
        /// first is selected.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnOrder;
        /// <summary>
        /// Backing field of Entity. The permission checks read it directly rather than through the
        /// property.
        /// </summary>
        private DataSetOnProject.EntitiesRow entity;

        /// <summary>
        /// Only builds the controls. Data arrives later, from Load and from the Entity setter.
        /// </summary>
        public UserControlFieldValues()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True when called through Dispose(). Only then are the child components disposed and
            // the ten data-event handlers detached.
            if( disposing )
            {
                // components owns timerRefresh, because the timer was created with it, so
                // disposing the container also disposes the timer.
                if (components != null) 
                {
                    components.Dispose();
                }
                // A closed dialog's control no longer follows the data (its handlers would invoke a disposed control).
                Util.Data.FieldValues.FieldValuesRowChanged -= new DataSetOnProject.FieldValuesRowChangeEventHandler(this.FieldValues_FieldValuesRowChange);
                Util.Data.FieldValues.FieldValuesRowDeleted -= new DataSetOnProject.FieldValuesRowChangeEventHandler(this.FieldValues_FieldValuesRowChange);
                Util.Data.EntityTypeFields.EntityTypeFieldsRowChanged -= new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(this.EntityTypeFields_EntityTypeFieldsRowChange);
                Util.Data.EntityTypeFields.EntityTypeFieldsRowDeleted -= new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(this.EntityTypeFields_EntityTypeFieldsRowChange);
                Util.Data.Fields.FieldsRowChanged -= new DataSetOnProject.FieldsRowChangeEventHandler(this.Fields_FieldsRowChange);
                Util.Data.Fields.FieldsRowDeleted -= new DataSetOnProject.FieldsRowChangeEventHandler(this.Fields_FieldsRowChange);
                Util.Data.FieldTypes.FieldTypesRowChanged -= new DataSetOnProject.FieldTypesRowChangeEventHandler(this.FieldTypes_FieldTypesRowChange);
                Util.Data.FieldTypes.FieldTypesRowDeleted -= new DataSetOnProject.FieldTypesRowChangeEventHandler(this.FieldTypes_FieldTypesRowChange);
                Util.Data.FieldTypeChoices.FieldTypeChoicesRowChanged -= new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(this.FieldTypeChoices_FieldTypeChoicesRowChange);
                Util.Data.FieldTypeChoices.FieldTypeChoicesRowDeleted -= new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(this.FieldTypeChoices_FieldTypeChoicesRowChange);
            }
            // The base class disposes the child controls, including any popup containers added by
            // gridView_CustomRowCellEdit.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlFieldValues));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbFieldGroups = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnProperties = new DevExpress.XtraEditors.SimpleButton();
            this.btnNew = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnFieldGroups = new DevExpress.XtraEditors.SimpleButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.dataView = new System.Data.DataView();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldGroups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
            this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
            this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
            this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
            this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
            this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
            this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
            this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
            this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
            this.label1.Name = "label1";
            this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
            this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
            this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
            this.label1.Text = resources.GetString("label1.Text");
            this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
            this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
            // 
            // cmbFieldGroups
            // 
            this.cmbFieldGroups.AccessibleDescription = resources.GetString("cmbFieldGroups.AccessibleDescription");
            this.cmbFieldGroups.AccessibleName = resources.GetString("cmbFieldGroups.AccessibleName");
            this.cmbFieldGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbFieldGroups.Anchor")));
            this.cmbFieldGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbFieldGroups.BackgroundImage")));
            this.cmbFieldGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbFieldGroups.Dock")));
            this.cmbFieldGroups.EditValue = resources.GetString("cmbFieldGroups.EditValue");
            this.cmbFieldGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbFieldGroups.ImeMode")));
            this.cmbFieldGroups.Location = ((System.Drawing.Point)(resources.GetObject("cmbFieldGroups.Location")));
            this.cmbFieldGroups.Name = "cmbFieldGroups";
            this.cmbFieldGroups.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFieldGroups.Properties.MaskData.BeepOnError = ((bool)(resources.GetObject("cmbFieldGroups.Properties.MaskData.BeepOnError")));
            this.cmbFieldGroups.Properties.MaskData.Blank = resources.GetString("cmbFieldGroups.Properties.MaskData.Blank");
            this.cmbFieldGroups.Properties.MaskData.EditMask = resources.GetString("cmbFieldGroups.Properties.MaskData.EditMask");
            this.cmbFieldGroups.Properties.MaskData.IgnoreMaskBlank = ((bool)(resources.GetObject("cmbFieldGroups.Properties.MaskData.IgnoreMaskBlank")));
            this.cmbFieldGroups.Properties.MaskData.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("cmbFieldGroups.Properties.MaskData.MaskType")));
            this.cmbFieldGroups.Properties.MaskData.SaveLiteral = ((bool)(resources.GetObject("cmbFieldGroups.Properties.MaskData.SaveLiteral")));
            this.cmbFieldGroups.Properties.NullText = resources.GetString("cmbFieldGroups.Properties.NullText");
            this.cmbFieldGroups.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbFieldGroups.Properties.SelectedValueChanged += new System.EventHandler(this.cmbFieldGroups_Properties_SelectedValueChanged);
            this.cmbFieldGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbFieldGroups.RightToLeft")));
            this.cmbFieldGroups.Size = ((System.Drawing.Size)(resources.GetObject("cmbFieldGroups.Size")));
            this.cmbFieldGroups.TabIndex = ((int)(resources.GetObject("cmbFieldGroups.TabIndex")));
            this.cmbFieldGroups.Visible = ((bool)(resources.GetObject("cmbFieldGroups.Visible")));
            this.cmbFieldGroups.SelectedValueChanged += new System.EventHandler(this.cmbFieldGroups_SelectedValueChanged);
            // 
            // btnProperties
            // 
            this.btnProperties.AccessibleDescription = resources.GetString("btnProperties.AccessibleDescription");
            this.btnProperties.AccessibleName = resources.GetString("btnProperties.AccessibleName");
            this.btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnProperties.Anchor")));
            this.btnProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnProperties.BackgroundImage")));
            this.btnProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnProperties.Dock")));
            this.btnProperties.Enabled = ((bool)(resources.GetObject("btnProperties.Enabled")));
            this.btnProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnProperties.ImeMode")));
            this.btnProperties.Location = ((System.Drawing.Point)(resources.GetObject("btnProperties.Location")));
            this.btnProperties.Name = "btnProperties";
            this.btnProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnProperties.RightToLeft")));
            this.btnProperties.Size = ((System.Drawing.Size)(resources.GetObject("btnProperties.Size")));
            this.btnProperties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
            this.btnProperties.TabIndex = ((int)(resources.GetObject("btnProperties.TabIndex")));
            this.btnProperties.Text = resources.GetString("btnProperties.Text");
            this.btnProperties.Visible = ((bool)(resources.GetObject("btnProperties.Visible")));
            this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
            // 
            // btnNew
            // 
            this.btnNew.AccessibleDescription = resources.GetString("btnNew.AccessibleDescription");
            this.btnNew.AccessibleName = resources.GetString("btnNew.AccessibleName");
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNew.Anchor")));
            this.btnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNew.BackgroundImage")));
            this.btnNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNew.Dock")));
            this.btnNew.Enabled = ((bool)(resources.GetObject("btnNew.Enabled")));
            this.btnNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNew.ImeMode")));
            this.btnNew.Location = ((System.Drawing.Point)(resources.GetObject("btnNew.Location")));
            this.btnNew.Name = "btnNew";
            this.btnNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNew.RightToLeft")));
            this.btnNew.Size = ((System.Drawing.Size)(resources.GetObject("btnNew.Size")));
            this.btnNew.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
            this.btnNew.TabIndex = ((int)(resources.GetObject("btnNew.TabIndex")));
            this.btnNew.Text = resources.GetString("btnNew.Text");
            this.btnNew.Visible = ((bool)(resources.GetObject("btnNew.Visible")));
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = resources.GetString("btnDelete.AccessibleDescription");
            this.btnDelete.AccessibleName = resources.GetString("btnDelete.AccessibleName");
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDelete.Dock")));
            this.btnDelete.Enabled = ((bool)(resources.GetObject("btnDelete.Enabled")));
            this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDelete.ImeMode")));
            this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnDelete.Location")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDelete.RightToLeft")));
            this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnDelete.Size")));
            this.btnDelete.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
            this.btnDelete.TabIndex = ((int)(resources.GetObject("btnDelete.TabIndex")));
            this.btnDelete.Text = resources.GetString("btnDelete.Text");
            this.btnDelete.Visible = ((bool)(resources.GetObject("btnDelete.Visible")));
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnFieldGroups
            // 
            this.btnFieldGroups.AccessibleDescription = resources.GetString("btnFieldGroups.AccessibleDescription");
            this.btnFieldGroups.AccessibleName = resources.GetString("btnFieldGroups.AccessibleName");
            this.btnFieldGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFieldGroups.Anchor")));
            this.btnFieldGroups.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFieldGroups.BackgroundImage")));
            this.btnFieldGroups.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFieldGroups.Dock")));
            this.btnFieldGroups.Enabled = ((bool)(resources.GetObject("btnFieldGroups.Enabled")));
            this.btnFieldGroups.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFieldGroups.ImeMode")));
            this.btnFieldGroups.Location = ((System.Drawing.Point)(resources.GetObject("btnFieldGroups.Location")));
            this.btnFieldGroups.Name = "btnFieldGroups";
            this.btnFieldGroups.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFieldGroups.RightToLeft")));
            this.btnFieldGroups.Size = ((System.Drawing.Size)(resources.GetObject("btnFieldGroups.Size")));
            this.btnFieldGroups.TabIndex = ((int)(resources.GetObject("btnFieldGroups.TabIndex")));
            this.btnFieldGroups.Text = resources.GetString("btnFieldGroups.Text");
            this.btnFieldGroups.Visible = ((bool)(resources.GetObject("btnFieldGroups.Visible")));
            this.btnFieldGroups.Click += new System.EventHandler(this.btnFieldGroups_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
            this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
            this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
            this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
            this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
            this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
            this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = resources.GetString("groupBox1.Text");
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // gridControl
            // 
            this.gridControl.AccessibleDescription = resources.GetString("gridControl.AccessibleDescription");
            this.gridControl.AccessibleName = resources.GetString("gridControl.AccessibleName");
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl.Anchor")));
            this.gridControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl.BackgroundImage")));
            this.gridControl.DataMember = resources.GetString("gridControl.DataMember");
            this.gridControl.DataSource = this.dataView;
            this.gridControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gridControl.Dock")));
            // 
            // gridControl.EmbeddedNavigator
            // 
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
            this.gridControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gridControl.RightToLeft")));
            this.gridControl.Size = ((System.Drawing.Size)(resources.GetObject("gridControl.Size")));
            this.gridControl.Styles.AddReplace("Style1", new DevExpress.Utils.ViewStyleEx("Style1", "", System.Drawing.SystemColors.Window, System.Drawing.SystemColors.WindowText, System.Drawing.Color.Empty, System.Drawing.Drawing2D.LinearGradientMode.Horizontal));
            this.gridControl.TabIndex = ((int)(resources.GetObject("gridControl.TabIndex")));
            this.gridControl.Text = resources.GetString("gridControl.Text");
            this.gridControl.Visible = ((bool)(resources.GetObject("gridControl.Visible")));
            this.dataView.RowFilter = "FieldGroups like \'|All|\'";
            // 
            // gridView
            // 
            this.gridView.ChildGridLevelName = resources.GetString("gridView.ChildGridLevelName");
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnName,
            this.gridColumnValue,
            this.gridColumnOrder});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupFormat = resources.GetString("gridView.GroupFormat");
            this.gridView.GroupPanelText = resources.GetString("gridView.GroupPanelText");
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gridView.OptionsCustomization.AllowFilter = false;
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.MultiSelect = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.PaintStyleName = "MixedXP";
            this.gridView.PreviewFieldName = resources.GetString("gridView.PreviewFieldName");
            this.gridView.VertScrollTipFieldName = resources.GetString("gridView.VertScrollTipFieldName");
            this.gridView.ViewCaption = resources.GetString("gridView.ViewCaption");
            this.gridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_ShowingEditor);
            this.gridView.SelectionChanged += new DevExpress.XtraGrid.SelectionChangedEventHandler(this.gridView_SelectionChanged);
            this.gridView.HiddenEditor += new System.EventHandler(this.gridView_HiddenEditor);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            // 
            // gridColumnName
            // 
            this.gridColumnName.Caption = resources.GetString("gridColumnName.Caption");
            this.gridColumnName.FieldName = resources.GetString("gridColumnName.FieldName");
            this.gridColumnName.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnName.Fixed")));
            this.gridColumnName.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnName.ImageAlignment"))));
            this.gridColumnName.ImageIndex = ((int)(resources.GetObject("gridColumnName.ImageIndex")));
            this.gridColumnName.Name = "gridColumnName";
            this.gridColumnName.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((((DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm | DevExpress.XtraGrid.Columns.ColumnOptions.CanResized) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanGrouped) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.gridColumnName.SortIndex = 0;
            this.gridColumnName.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            this.gridColumnName.VisibleIndex = 0;
            this.gridColumnName.Width = 230;
            // 
            // gridColumnValue
            // 
            this.gridColumnValue.Caption = resources.GetString("gridColumnValue.Caption");
            this.gridColumnValue.FieldName = resources.GetString("gridColumnValue.FieldName");
            this.gridColumnValue.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnValue.Fixed")));
            this.gridColumnValue.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnValue.ImageAlignment"))));
            this.gridColumnValue.ImageIndex = ((int)(resources.GetObject("gridColumnValue.ImageIndex")));
            this.gridColumnValue.Name = "gridColumnValue";
            this.gridColumnValue.Options = ((DevExpress.XtraGrid.Columns.ColumnOptions)((((DevExpress.XtraGrid.Columns.ColumnOptions.ShowInCustomizationForm | DevExpress.XtraGrid.Columns.ColumnOptions.CanMoved) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanSorted) 
            | DevExpress.XtraGrid.Columns.ColumnOptions.CanFiltered)));
            this.gridColumnValue.VisibleIndex = 1;
            this.gridColumnValue.Width = 275;
            // 
            // gridColumnOrder
            // 
            this.gridColumnOrder.Caption = resources.GetString("gridColumnOrder.Caption");
            this.gridColumnOrder.FieldName = resources.GetString("gridColumnOrder.FieldName");
            this.gridColumnOrder.Fixed = ((DevExpress.XtraGrid.Columns.FixedStyle)(resources.GetObject("gridColumnOrder.Fixed")));
            this.gridColumnOrder.ImageAlignment = ((System.Drawing.StringAlignment)((System.Drawing.StringAlignment)(resources.GetObject("gridColumnOrder.ImageAlignment"))));
            this.gridColumnOrder.ImageIndex = ((int)(resources.GetObject("gridColumnOrder.ImageIndex")));
            this.gridColumnOrder.MinWidth = 10;
            this.gridColumnOrder.Name = "gridColumnOrder";
            this.gridColumnOrder.Width = 10;
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 250;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // UserControlFieldValues
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.btnFieldGroups);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnProperties);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.cmbFieldGroups);
            this.Controls.Add(this.label1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "UserControlFieldValues";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Load += new System.EventHandler(this.UserControlFieldValues_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbFieldGroups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Assigning an entity rebuilds the grid at once and raises EntityChanged afterwards.
        /// Handlers therefore see the new table already bound and filtered.
        /// </summary>
        public DataSetOnProject.EntitiesRow Entity
        {
            get
            {
                return this.entity;
            }
            set
            {
                // The previous entity is kept only to decide whether the group combo must be
                // refilled for a different entity type.
                DataSetOnProject.EntitiesRow entityOld = this.entity;
                this.entity = value;
                // The combo is refilled only on the first assignment or when the entity type
                // changes. value is dereferenced here, so it must not be null once an entity has
                // been set.
                if (entityOld == null || entityOld.IDEntityType != this.entity.IDEntityType)
                {
                    // This has to run before refreshTable, because the row filter built there
                    // reads cmbFieldGroups.SelectedItem and must see the new type's groups.
                    this.refreshCombo();
                }
                this.refreshTable();
                // initCompleted becomes true only after the first table is built.
                initCompleted = true;

                // trigger calling of data changed to get task page
                if (db != null)
                {
                    // Raises EntityChanged with null event arguments.
                    db(this, null);
                }
                
                // Schedules a second rebuild, one timer interval later.
                setRefreshTable();
            }
        }

        /// <summary>
        /// Each call builds a new table. Edits that Util.GetValues does not carry over are not kept
        /// between calls.
        /// </summary>
        private void refreshTable()
        {
            // Util.GetValues produces the table for the entity. The grid binds to it through
            // dataView and never directly.
            t = Entity != null ? Util.GetValues(Entity) : null;

            // add Order column
            t.Columns.Add("Order", typeof(int));

            // Rebinding dataView points the grid at the new table. The filter is then set again,
            // because it was written for the old one.
            this.dataView.Table = t;
            // FieldGroups holds group names wrapped in '|', e.g. "|All|Cost|". Matching '%|Cost|%'
            // therefore selects whole names only, so "Cost" does not match "Costs". With no
            // selection the localized "All" group is used.
            this.dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, @"FieldGroups like '%|{0}|%'", 
                (cmbFieldGroups.SelectedItem != null ? cmbFieldGroups.SelectedItem.ToString() : FormWorkspace.getString("All")).Replace("'", "''"));

            // addFilter appends to RowFilter, so it must run after RowFilter is assigned. Calling
            // it twice without reassigning would repeat its clauses.
            this.addFilter();

            // Called directly, with a null sender, so the current group's sort and Order numbering
            // are applied to the new t. It then sets RowFilter and calls addFilter a second time
            // by itself.
            cmbFieldGroups_SelectedValueChanged(this, null);
        }

        /// <summary>
        /// Backing delegate for EntityChanged. The Entity setter invokes it after each assignment.
        /// </summary>
        private EventHandler db;
        /// <summary>
        /// add and remove are explicit, so subscribers are combined into db, which the setter calls
        /// directly.
        /// </summary>
        public event EventHandler EntityChanged
        {
            add { db += value; }
            remove { db -= value; }
        }

        /// <summary>
        /// Constant false. Save below does nothing, because cell edits are committed to the data
        /// rows when each editor closes, in gridView_HiddenEditor.
        /// </summary>
        public bool HasChanges { get { return false; } }
        public void Save() 
        {
        }

        /// <summary>
        /// Returns null when the field is unknown or has no choices, never an empty list.
        /// </summary>
        private ArrayList getFieldTypeChoices(string s)
        {
            // Looks up the entity's field by its display name s. An unknown name ends the method
            // with null.
            DataSetOnProject.FieldsRow field = Util.GetField(this.Entity, s);
            if (field == null)
            {
                return null;
            }

            // Util.GetFieldTypeChoices returns the stored picklist of the field's type. Only its
            // Count and its single marker entry are checked here.
            ArrayList al = Util.GetFieldTypeChoices(field);
            if (al.Count > 0)
            {
                // support computed enums - createin inline enum-values on pm-client
                if (al.Count == 1 && (string)al[0] == markComputedEnum)
                {
                    // A list holding just the marker is replaced by computed choices. If none are
                    // computed, the marker list itself is returned: with al = {"Computed Enum"}
                    // and no computed values, the caller gets {"Computed Enum"}.
                    ArrayList ar = Util.GetComputedFieldTypeChoices(s);
                    if (ar != null && ar.Count > 0)
                    {
                        return ar;
                    }
                }

                return al; 
            }

            return null;
        }

        /// <summary>
        /// Set to true by the Entity setter after its first refreshTable. Nothing here sets it back
        /// to false.
        /// </summary>
        private bool initCompleted = false;
        /// <summary>
        /// Return true if all fields are loaded
        /// It is tricky to access FormField before init completed. 
        /// This happens when initially doing "Edit | Field..."
        /// </summary>
        public bool InitCompleted { get { return initCompleted; } }
        
        /// <summary>
        /// The grid asks for each cell's editor as it is needed. Only the Value column is handled
        /// here, and every other column keeps its default editor.
        /// </summary>
        private void gridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // A new repository item is created on each call, chosen by the full name of the row's
            // FieldType. Field names ending in arrayMark get a multi-select checklist popup.
            if (e.Column.FieldName == "Value")
            {
                // Turns the grid's row handle into the underlying DataRow of t. FieldName,
                // FieldType and FieldTypeChoices are read from that row.
                DataRow r = gridView.GetDataRow(e.RowHandle);
                if (!((string)r["FieldName"]).EndsWith(arrayMark))
                {
                    // The namespace is trimmed so that, for example, EvtaTra.FieldTypes.Percent
                    // becomes "EvtaTra.Percent". System types such as System.String keep their
                    // full name and fall through to their own case.
                    string s = ((Type)r["FieldType"]).FullName.Replace("EvtaTra.FieldTypes.", "EvtaTra.");
                    switch (s)
                    {
                        case "EvtaTra.Text":
                            RepositoryItemMemoExEdit r0 = new RepositoryItemMemoExEdit();
                            // Hides the memo popup's icon in the cell.
                            r0.ShowIcon = false;
                            e.RepositoryItem = r0;
                            break;
                        case "EvtaTra.Color":
                            e.RepositoryItem = new RepositoryItemColorEdit();
                            break;
                        case "EvtaTra.Boolean":
                            RepositoryItemCheckEdit r2 = new RepositoryItemCheckEdit();
                            // With graying turned off, the check box shows only two states.
                            r2.AllowGrayed = false;
                            // DBNull displays as unchecked, not grayed.
                            r2.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
                            e.RepositoryItem = r2;
                            break;
                        case "EvtaTra.DateTime":
                            RepositoryItemDateEdit r3d = new RepositoryItemDateEdit();
                            // DateTime edits and shows the current culture's full date-time
                            // pattern. Date keeps the editor's default format.
                            r3d.EditFormat.FormatString = r3d.DisplayFormat.FormatString
                                = CultureInfo.CurrentCulture.DateTimeFormat.FullDateTimePattern;
                            e.RepositoryItem = r3d;
                            break;
                        case "EvtaTra.Date":
                            // Date uses the date editor's default formats, unlike DateTime above.
                            e.RepositoryItem = new RepositoryItemDateEdit();
                            break;
                        case "EvtaTra.Image":
                            RepositoryItemImageEdit r4 = new RepositoryItemImageEdit();
                            r4.ShowMenu = false;
                            e.RepositoryItem = r4;
                            break;
                        case "EvtaTra.File":
                            RepositoryItemTextEdit r5 = new RepositoryItemTextEdit();
                            // The format string has no placeholder, so the stored bytes are never
                            // shown, only "(Binary data)".
                            r5.DisplayFormat.FormatString = "(Binary data)";
                            // A disabled editor keeps file values from being typed into the cell.
                            r5.Enabled = false;
                            e.RepositoryItem = r5;
                            break;
                        case "EvtaTra.Percent":
                            RepositoryItemTextEdit r6 = new RepositoryItemTextEdit();
                            r6.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            r6.EditFormat.FormatString = "{0:0}";
                            r6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // One format rounds to a whole number, e.g. 42.6 is edited as "43" and
                            // shown as "43%".
                            r6.DisplayFormat.FormatString = "{0:0}%";
                            e.RepositoryItem = r6;
                            break;
                        case "EvtaTra.Integer":
                            RepositoryItemTextEdit r7d = new RepositoryItemTextEdit();
                            r7d.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // "d" writes integers without separators, so 12345 shows as "12345".
                            r7d.EditFormat.FormatString = "{0:d}";
                            r7d.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            r7d.DisplayFormat.FormatString = "{0:d}";
                            e.RepositoryItem = r7d;
                            break;
                        case "EvtaTra.Decimal":
                            RepositoryItemTextEdit r7e = new RepositoryItemTextEdit();
                            r7e.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // Two fixed decimals, e.g. 3.14159 shows as "3.14".
                            r7e.EditFormat.FormatString = "{0:0.00}";
                            r7e.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            r7e.DisplayFormat.FormatString = "{0:0.00}";
                            e.RepositoryItem = r7e;
                            break;
                        case "EvtaTra.Real":
                            RepositoryItemTextEdit r7f = new RepositoryItemTextEdit();
                            r7f.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            // "f" uses the culture's default number of decimals, which is two in
                            // en-US, so 3.5 shows as "3.50".
                            r7f.EditFormat.FormatString = "{0:f}";
                            r7f.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                            r7f.DisplayFormat.FormatString = "{0:f}";
                            e.RepositoryItem = r7f;
                            break;
                        case "System.String":
                            RepositoryItemComboBox r7 = new RepositoryItemComboBox();
                            // A plain String field is a picklist. FieldTypeChoices holds a
                            // string[], and the disabled text editor limits input to the listed
                            // items.
                            r7.TextEditStyle = TextEditStyles.DisableTextEditor;
                            // The choices of a plain String field are taken as a string[] from the
                            // row, so that column must hold one for these rows.
                            string[] sl = (string[])r["FieldTypeChoices"];
                            foreach (string p in sl)
                                r7.Items.Add(p);
                            e.RepositoryItem = r7;
                            break;
                        default:
                            // Any type not listed gets a plain text editor with no format.
                            e.RepositoryItem = new RepositoryItemTextEdit();
                            break;
                    }
                }
                else
                {
                    // pn identifies the field that a popup container was built for. A cached popup
                    // is reused only while its container still has this name.
                    string pn = ("p" + ((string)r["FieldName"]).Replace(" ", string.Empty).Replace("(", string.Empty).Replace(")", string.Empty));
                    // The checklist created for this row handle earlier, if any. "as" gives null
                    // when none is stored.
                    CheckedListBoxControl old = this.checkedListBoxControls[e.RowHandle] as CheckedListBoxControl;
                    if (old != null && old.Parent != null)
                    {
                        // Same field on the same handle, so the repository item stored in Tag is
                        // reused and the popup keeps its container and handlers.
                        if (old.Parent.Name == pn)
                        {
                            e.RepositoryItem = (RepositoryItem)old.Tag;
                            return;
                        }
                        // The handle now shows another field. Its old popup container is removed
                        // from this control and disposed before a new one is built.
                        Control op = old.Parent;
                        this.Controls.Remove(op);
                        op.Dispose();
                    }
                    RepositoryItemPopupContainerEdit r8 = new RepositoryItemPopupContainerEdit();
                    PopupContainerControl c = new PopupContainerControl();
                    // Fixed popup size of 150 by 150 pixels, with the checklist docked to fill it.
                    c.Width=150;
                    c.Height=150;
                    r8.PopupControl = c;
                    // No close button is shown, so the popup closes the editor's usual way, which
                    // raises QueryResultValue.
                    r8.ShowPopupCloseButton = false;
                    // The name drops spaces and parentheses, e.g. "Skills (x)" becomes "pSkillsx".
                    c.Name = pn;
                    // A new popup container is added to this control for an array row that has
                    // none for its field yet.
                    this.Controls.Add(c);
                    { CheckedListBoxControl x = new CheckedListBoxControl();
                        x.CheckOnClick=true;
                        x.Dock = DockStyle.Fill;
                        c.Controls.Add(x);
                        // Tag links the checklist back to its repository item, so it can be reused
                        // later without rebuilding.
                        x.Tag = r8;
                        // Maps row handle to checklist. The popup handlers look it up by
                        // FocusedRowHandle, so a popup is expected only on the focused row. A new
                        // checklist for the same handle replaces the entry.
                        this.checkedListBoxControls[e.RowHandle] = x;
                        x.Items.BeginUpdate();
                        // The first fill comes from the row's FieldTypeChoices. r_QueryPopUp
                        // refills it from getFieldTypeChoices each time the popup opens.
                        foreach (string fo in (string[])r["FieldTypeChoices"])
                            x.Items.Add(new CheckedListBoxItem(fo));
                        x.Items.EndUpdate();
                        // Both handlers find their checklist through the focused row, not through
                        // the sender's repository item.
                        r8.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.r_QueryPopUp);
                        r8.QueryResultValue += new QueryResultValueEventHandler(this.r_QueryResultValue);
                        e.RepositoryItem = r8;
                    }
                }
            }
        }

        /// <summary>
        /// Signature used to call initColumns back through Invoke with the same arguments.
        /// </summary>
        delegate void initColumnsStart(CheckedListBoxControl c, string s);
        private void initColumns(CheckedListBoxControl c, string s)
        {
            // initColumns may be called off the UI thread. It re-enters through Invoke, because
            // the list control has to be changed on the thread that owns it.
            if (this.InvokeRequired)
            {
                Invoke(new initColumnsStart(initColumns), new object[] { c, s });
                return;
            }
            
            // Choices are looked up by field name. This can return computed values in place of the
            // stored marker.
            ArrayList al = getFieldTypeChoices(s);
            c.Items.BeginUpdate();
            // Cleared first so that reloading does not duplicate items. A null al leaves the list
            // empty.
            c.Items.Clear();
            if (al != null)
            {
                foreach (string fo in al)
                    c.Items.Add(new CheckedListBoxItem(fo));
            }
            c.Items.EndUpdate();
        }

        /// <summary>
        /// Runs just before the checklist popup opens. It matches the checks to the cell's current
        /// comma-separated text.
        /// </summary>
        void r_QueryPopUp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Without Contributor permission, e.Cancel is not set. The popup still opens, but its
            // items are neither reloaded nor checked.
            if (!Util.HasPermission(this.entity, PermissionType.Contributor))
                return;

            // The editor whose popup is opening. Its EditValue holds the text stored for the
            // focused row.
            BaseEdit r = sender as BaseEdit;
            CheckedListBoxControl x = checkedListBoxControls[gridView.FocusedRowHandle] as CheckedListBoxControl;
            // The choices are rebuilt on every popup, so choices edited since the editor was
            // created appear here.
            initColumns(x, (string)gridView.GetDataRow(gridView.FocusedRowHandle)["FieldName"]);

            ArrayList al = new ArrayList();
            // EditValue is comma-separated text, e.g. "Red, Blue" becomes {"Red", "Blue"}. Pieces
            // are trimmed and empty ones skipped. Matching against item values is exact and
            // case-sensitive.
            string s = r.EditValue.ToString();
            foreach (string q in s.Split(','))
            {
                string st = q.Trim();
                if (st.Length > 0)
                    al.Add(st);
            }
            x.Items.BeginUpdate();
            foreach (CheckedListBoxItem qq in x.Items)
            {
                // An item is checked only if its text appears among the pieces, so a value stored
                // as "red" does not check "Red".
                qq.CheckState = al.Contains(qq.Value.ToString()) ? CheckState.Checked : CheckState.Unchecked;
            }
            x.Items.EndUpdate();
        }

        /// <summary>
        /// Runs as the popup closes and turns the checked items into the text written back to the
        /// cell.
        /// </summary>
        private void r_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // Without permission e.Value is left as the editor supplies it.
            if (!Util.HasPermission(this.entity, PermissionType.Contributor))
                return;

            // Looked up by focused row, like r_QueryPopUp, so it reads the same checklist that the
            // popup showed.
            CheckedListBoxControl x = checkedListBoxControls[gridView.FocusedRowHandle] as CheckedListBoxControl;
            ArrayList al = new ArrayList();
            foreach (CheckedListBoxItem qq in x.Items)
            {
                if (qq.CheckState == CheckState.Checked)
                    al.Add(qq.Value.ToString());
            }
            // Checked values are joined in list order, e.g. "Red, Blue". Nothing checked yields an
            // empty string.
            e.Value = string.Join(", ", ((string []) al.ToArray(typeof(string))));
        }

        /// <summary>
        /// Rebuilds the combo's item list from the entity type's groups, then restores that type's
        /// saved selection.
        /// </summary>
        private void refreshCombo()
        {
            // Cleared first, so that groups of a previous entity type do not remain in the list.
            this.cmbFieldGroups.Properties.Items.Clear();
            // Load runs before the entity is set: the groups come with the entity.
            string s = this.Entity == null ? string.Empty : Util.GetFieldGroups((EntityType)this.Entity.IDEntityType);
            // Group names are '|'-separated. Names are trimmed, and blank ones are skipped.
            string[] ss = s.Split('|');
            foreach (string st in ss)
            {
                string t = st.Trim();
                if (t.Length > 0)
                    this.cmbFieldGroups.Properties.Items.Add(new ComboBoxItem(t));
            }
            if (this.Entity != null)
            {
                // The selected group is stored per entity type, e.g. "SelectedFieldGroup" + 3. A
                // stored name missing from the list leaves the selection unchanged. With nothing
                // stored, the first item is selected.
                string q = FormWorkspace.getValue("SelectedFieldGroup" + Entity.IDEntityType);
                if (q != null)
                {
                    // i follows the position in Items, so the matching name's index can be
                    // selected.
                    int i = 0;
                    foreach (object obj in cmbFieldGroups.Properties.Items)
                    {
                        if (obj.ToString() == q)
                        {
                            if(i >= cmbFieldGroups.Properties.Items.Count) break;
                            // Setting SelectedIndex fires the combo's selection events, which save
                            // the choice and re-sort and refilter the grid.
                            cmbFieldGroups.SelectedIndex = i;
                            break;
                        }
                        i ++;
                    }
                }
                else
                {
                    cmbFieldGroups.SelectedIndex = 0;
                }
            }
            // Brings the button states up to date after the list changes.
            gridView_SelectionChanged(this, null);
        }


        /// <summary>
        /// Subscribes ten handlers to the shared data tables. Dispose detaches exactly the same
        /// ten, so the two lists have to be changed together.
        /// </summary>
        private void UserControlFieldValues_Load(object sender, System.EventArgs e)
        {
            // Usually runs while Entity is still null, which leaves the combo empty until an
            // entity is assigned.
            refreshCombo();
            // Both Changed and Deleted events of all five tables feed the same handlers.
            Util.Data.FieldValues.FieldValuesRowChanged += new DataSetOnProject.FieldValuesRowChangeEventHandler(this.FieldValues_FieldValuesRowChange);
            Util.Data.FieldValues.FieldValuesRowDeleted += new DataSetOnProject.FieldValuesRowChangeEventHandler(this.FieldValues_FieldValuesRowChange);
            Util.Data.EntityTypeFields.EntityTypeFieldsRowChanged += new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(this.EntityTypeFields_EntityTypeFieldsRowChange);
            Util.Data.EntityTypeFields.EntityTypeFieldsRowDeleted += new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(this.EntityTypeFields_EntityTypeFieldsRowChange);
            Util.Data.Fields.FieldsRowChanged += new DataSetOnProject.FieldsRowChangeEventHandler(this.Fields_FieldsRowChange);
            Util.Data.Fields.FieldsRowDeleted += new DataSetOnProject.FieldsRowChangeEventHandler(this.Fields_FieldsRowChange);
            Util.Data.FieldTypes.FieldTypesRowChanged += new DataSetOnProject.FieldTypesRowChangeEventHandler(this.FieldTypes_FieldTypesRowChange);
            Util.Data.FieldTypes.FieldTypesRowDeleted += new DataSetOnProject.FieldTypesRowChangeEventHandler(this.FieldTypes_FieldTypesRowChange);
            Util.Data.FieldTypeChoices.FieldTypeChoicesRowChanged += new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(this.FieldTypeChoices_FieldTypeChoicesRowChange);
            Util.Data.FieldTypeChoices.FieldTypeChoicesRowDeleted += new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(this.FieldTypeChoices_FieldTypeChoicesRowChange);
        }

        /// <summary>
        /// Choice rows feed the picklists and checklists, so their changes trigger a table rebuild.
        /// </summary>
        private void FieldTypeChoices_FieldTypeChoicesRowChange(object sender, DataSetOnProject.FieldTypeChoicesRowChangeEvent e)
        {
            // Row events may be raised off the UI thread. Invoke runs the handler on the UI thread
            // and blocks until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke(new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(this.FieldTypeChoices_FieldTypeChoicesRowChange), new object[] { sender, e });
                return;
            }

            // Only Add, Change and Delete schedule a rebuild. Actions such as Commit or Rollback
            // are ignored.
            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
            {
                // Restarting the timer delays the rebuild until 250 ms after the last qualifying
                // change.
                this.setRefreshTable();
            }
        }

        /// <summary>
        /// Same pattern for field type rows: marshal onto the UI thread, then schedule one rebuild.
        /// </summary>
        private void FieldTypes_FieldTypesRowChange(object sender, DataSetOnProject.FieldTypesRowChangeEvent e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DataSetOnProject.FieldTypesRowChangeEventHandler(this.FieldTypes_FieldTypesRowChange), new object[] { sender, e });
                return;
            }

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
            {
                this.setRefreshTable();
            }
        }

        /// <summary>
        /// Same pattern for field definition rows. Adding, renaming or deleting a field changes the
        /// grid's row set.
        /// </summary>
        private void Fields_FieldsRowChange(object sender, DataSetOnProject.FieldsRowChangeEvent e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DataSetOnProject.FieldsRowChangeEventHandler(this.Fields_FieldsRowChange), new object[] { sender, e });
                return;
            }

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
            {
                this.setRefreshTable();
            }
        }

        /// <summary>
        /// Same pattern for the rows that link fields to entity types.
        /// </summary>
        private void EntityTypeFields_EntityTypeFieldsRowChange(object sender, DataSetOnProject.EntityTypeFieldsRowChangeEvent e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(this.EntityTypeFields_EntityTypeFieldsRowChange), new object[] { sender, e });
                return;
            }

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
            {
                this.setRefreshTable();
            }
        }

        /// <summary>
        /// Value changes are handled in three steps: patch t at once, refill the combo when the
        /// groups field is affected, and schedule a rebuild.
        /// </summary>
        private void FieldValues_FieldValuesRowChange(object sender, DataSetOnProject.FieldValuesRowChangeEvent e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DataSetOnProject.FieldValuesRowChangeEventHandler(this.FieldValues_FieldValuesRowChange), new object[] { sender, e });
                return;
            }

            if (e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete)
            {
                // A value change updates t in place at once, instead of waiting for the scheduled
                // rebuild.
                if (t != null)
                {
                    // Util.UpdateValues receives the event so it can apply this one row change to
                    // t without a full rebuild.
                    Util.UpdateValues(t, this.Entity, e);
                }

                // A change to this entity type's field-groups field alters the group list. The
                // combo is refilled and the table rebuilt as well. A deleted row can't be read, so
                // a deletion refills them too.
                if (this.Entity != null && (e.Action == DataRowAction.Delete || e.Row.FieldsRow.Name == FormWorkspace.getString(string.Format(CultureInfo.InvariantCulture, "Field Groups {0}", (EntityType)this.Entity.IDEntityType))))
                {
                    // The combo is refilled before the rebuild is scheduled, so the later
                    // refreshTable filters by the updated group list.
                    this.refreshCombo();
                    this.setRefreshTable();
                }
            }
        }

        /// <summary>
        /// Setting e.Cancel stops the grid from opening an editor for the focused cell.
        /// </summary>
        private void gridView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The editor always opens on the focused row, so that row decides whether editing is
            // allowed.
            DataRow r = this.gridView.GetDataRow(this.gridView.FocusedRowHandle);
            string s = (string)r["FieldName"];

            // Editing is blocked for read-only values, for the localized Contents field and for
            // users without Contributor permission.
            if (Util.IsReadOnlyValue(this.Entity, s) || s == FormWorkspace.getString("Contents") || !Util.HasPermission(this.entity, PermissionType.Contributor))
                e.Cancel = true;
        }

        /// <summary>
        /// Index 0 shows the fields sorted by name. Any other group is sorted by its own field
        /// list. This handler also runs from refreshTable with a null sender argument, so it can't
        /// depend on e.
        /// </summary>
        private void cmbFieldGroups_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // With no table there is nothing to number or filter, and RowFilter is left as it is.
            if (t == null)
                return;

            // Index 0 and -1, meaning no selection, both give the plain alphabetical order.
            if (this.cmbFieldGroups.SelectedIndex <= 0)
            {
                // A SortIndex of -1 removes Order from sorting, so that only Name sorts.
                gridColumnOrder.SortIndex = -1;
                gridColumnName.SortIndex = 0;
                gridColumnName.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            else
            {
                // Name is taken out of the sort, so Order alone decides the row order.
                gridColumnName.SortIndex = -1;
                
                // Clears the numbering from the previously selected group. Otherwise its fields
                // would keep their old positions in the sort.
                foreach (DataRow rr in t.Rows)
                    rr["Order"] = DBNull.Value;

                int i = 0;
                // The group's fields come as a ';'-separated list, e.g. "Cost;Owner;Due", which
                // gives Order 0, 1 and 2. Fields not in the list keep DBNull. Empty entries and
                // names not found in t are skipped without using up a number.
                string s = Util.GetFieldsOfGroup((EntityType)entity.IDEntityType, cmbFieldGroups.SelectedItem.ToString());
                foreach (string ss in s.Split(';'))
                {
                    // Skips the empty pieces made by leading, trailing or doubled ';'.
                    if (ss == null || ss.Length == 0)
                        continue;

                    // An exact name match against t. A quote in a name is doubled for the filter
                    // syntax, so O'Neil becomes 'O''Neil'.
                    DataRow[] rl =
                        this.t.Select(
                        string.Format(CultureInfo.InvariantCulture, "FieldName='{0}'", ss.Replace("'", "''")));
                    if (rl.Length < 1)
                        continue;

                    // Only the first matching row is numbered, if several rows share a name.
                    DataRow r = rl[0];
                    if (r != null)
                        r["Order"] = i ++;
                }

                // Rows left with DBNull in Order sort before the numbered ones in ascending order.
                gridColumnOrder.SortIndex = 0;
                gridColumnOrder.SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }

            // Written in full here, because the sorting above does not change the filter but
            // addFilter has to be appended to a fresh string.
            this.dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, @"FieldGroups like '%|{0}|%'", 
                (this.cmbFieldGroups.SelectedItem != null ? this.cmbFieldGroups.SelectedItem.ToString() : FormWorkspace.getString("All")).Replace("'", "''"));
            this.addFilter();
        }

        /// <summary>
        /// The appended clauses are joined with "and", so they narrow the group filter. "like
        /// 'Contents'" has no wildcard and matches that name exactly.
        /// </summary>
        private void addFilter()
        {
            // Hides fields whose names start with '|', the field named Contents and the per-type
            // "Field Groups ..." fields. Any change to RowFilter has to be followed by this call
            // again.
            this.dataView.RowFilter += " and (not FieldName like '|%') and (not FieldName like 'Contents') and (not FieldName like 'Field Groups %')";
        }

        /// <summary>
        /// Also called from refreshCombo with null arguments, so neither sender nor e may be used
        /// here.
        /// </summary>
        private void gridView_SelectionChanged(object sender, DevExpress.XtraGrid.SelectionChangedEventArgs e)
        {
            // Buttons follow the account's permission, not the entity's.
            bool b = Util.HasPermission(Util.Account, PermissionType.Contributor);

            // Creating a field and editing groups need only the permission, not a selection.
            this.btnNew.Enabled = b;
            // Properties needs exactly one row that is not both System and ReadOnly.
            this.btnProperties.Enabled = b && this.gridView.SelectedRowsCount == 1 && !this.anySystemRowSelectedReadOnly();
            // Delete is disabled if any selected row is a System field.
            this.btnDelete.Enabled = b && this.gridView.SelectedRowsCount > 0 && !this.anySystemRowSelected();
            // Group editing depends on the account permission alone, like btnNew.
            this.btnFieldGroups.Enabled = b;
        }

        /// <summary>
        /// Returns true at the first selected row whose System flag is set. An empty selection
        /// returns false.
        /// </summary>
        private bool anySystemRowSelected()
        {
            // The grid's selected row handles are passed to GetDataRow one at a time.
            int[] ia = this.gridView.GetSelectedRows();
            if (ia == null)
                return false;

            foreach (int i in ia)
            {
                // System (and ReadOnly below) are cast straight to bool, so these columns must not
                // hold DBNull.
                if ((bool)this.gridView.GetDataRow(i)["System"])
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True only when a single row has both System and ReadOnly set. A System row that is not
        /// ReadOnly still allows Properties.
        /// </summary>
        private bool anySystemRowSelectedReadOnly()
        {
            int[] ia = this.gridView.GetSelectedRows();
            if (ia == null)
                return false;

            foreach (int i in ia)
            {
                if ((bool)this.gridView.GetDataRow(i)["System"] && (bool) this.gridView.GetDataRow(i)["ReadOnly"])
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Runs whenever a cell editor closes. Without permission, the edited value stays out of
        /// the data row.
        /// </summary>
        private void gridView_HiddenEditor(object sender, System.EventArgs e)
        {
            if (!Util.HasPermission(this.entity, PermissionType.Contributor))
                return;

            // Commits the closed editor's value to the data row. This is skipped without
            // permission.
            this.gridView.UpdateCurrentRow();
        }

        /// <summary>
        /// Asks before deleting. No is the default button, so pressing Enter cancels.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(this.ParentForm, FormWorkspace.getString("ConfirmDeleteFields"), this.ParentForm.Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                return;

            // Selection is read after the dialog, so it reflects what was selected when Yes was
            // chosen.
            int[] ia = this.gridView.GetSelectedRows();
            if (ia == null)
                return;

            ArrayList al = new ArrayList();
            // All selected rows are resolved to FieldsRow objects before any field is deleted.
            // Deleting changes the data behind the grid's row handles.
            foreach (int i in ia)
                al.Add(Util.Data.Fields.FindByID((Guid)this.gridView.GetDataRow(i)["IDField"]));

            // Util.DeleteField is called once for each collected field, in selection order.
            foreach(DataSetOnProject.FieldsRow r in al)
                Util.DeleteField(r);
        }

        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            int[] ia = this.gridView.GetSelectedRows();
            // Works only with exactly one selected row, matching the rule that enables the button.
            if (ia == null || ia.Length != 1)
                return;

            int i = ia[0];

            DataRow row = this.gridView.GetDataRow(i);
            // The FieldsRow found by IDField serves both branches: the full dialog edits it, and
            // the picklist branch reaches its field type's choices.
            DataSetOnProject.FieldsRow r = Util.Data.Fields.FindByID((Guid)row["IDField"]);

            // Non-system fields open the full field dialog. System fields only allow their
            // picklist choices to be edited.
            if (!(bool)row["System"])
            {
                // The field dialog gets the entity type and an existing field. IsNew false tells
                // it to edit, not create.
                FormField f = new FormField();
                f.EntityType = (EntityType)this.Entity.IDEntityType;
                f.IsNew = false;
                f.Field = r;
                f.ShowDialog(this);
            }
            else
            {
                FieldTypeChoices f = new FieldTypeChoices();
                f.Values = new ArrayList();

                int j = 0; // number of read only items
                // Example: choices A (system), B and C give Values {"A\t", "B", "C"} and j = 1.
                foreach (DataSetOnProject.FieldTypeChoicesRow fr in r.FieldTypesRow.GetFieldTypeChoicesRows())
                {
                    if (!fr.System)
                        f.Values.Add(fr.Value);
                    else // support read only items
                    {
                        // A trailing tab marks a system choice for the dialog. j counts these
                        // choices.
                        f.Values.Add(fr.Value + '\t');
                        j ++;
                    }
                }
                // Modal. The dialog edits f.Values in place, and its contents are read back after
                // it closes.
                f.ShowDialog(this);

                // error alert
                if (j + f.Values.Count < 1)
                {
                    System.Windows.Forms.MessageBox.Show(this, FormWorkspace.getString("InvalidPicklistReadOnly"), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The dialog result isn't checked. Non-system choices are replaced from f.Values
                // either way, and system choices stay as they are.
                foreach (DataSetOnProject.FieldTypeChoicesRow d in r.FieldTypesRow.GetFieldTypeChoicesRows())
                    if (!d.System) // support read only items
                        d.Delete();
                {
                // New choices are numbered after the system ones. With 2 system choices, they get
                // 2, 3, and so on.
                int k = j;
                // Example: with j = 2 and Values {"A\t", "B\t", "X", "Y"}, X is added with number
                // 2 and Y with 3, both with System set to false.
                foreach (string s in f.Values)
                    if (!s.EndsWith("\t")) // onProject+ insert read only items, windows sends readonly items, which have to be removed)
                        Util.Data.FieldTypeChoices.AddFieldTypeChoicesRow(r.FieldTypesRow, s, k ++, false);
                }
            }
        }

        /// <summary>
        /// Util.CreateField makes the field for the current entity type, and the dialog opens it as
        /// new.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            // IDEntityType is cast to the EntityType enum that the dialogs and Util expect.
            EntityType type = (EntityType)this.Entity.IDEntityType;
            FormField f = new FormField();
            f.EntityType = type;
            f.IsNew = true;
            f.Field = Util.CreateField(type);
            f.ShowDialog(this);
        }

        /// <summary>
        /// The group dialog edits groups for the entity type only. The combo picks up changes
        /// through the FieldValues handler.
        /// </summary>
        private void btnFieldGroups_Click(object sender, System.EventArgs e)
        {
            FieldGroups f = new FieldGroups();
            f.EntityType = (EntityType)this.Entity.IDEntityType;
            f.ShowDialog(this);
        }

        /// <summary>
        /// Restarting the timer collapses a burst of change events into one rebuild, fired 250 ms
        /// after the last event.
        /// </summary>
        private void setRefreshTable()
        {
            // Stop resets the countdown, so Start begins a full 250 ms interval again.
            timerRefresh.Stop();
            timerRefresh.Start();
        }

        private void timerRefresh_Tick(object sender, System.EventArgs e)
        {
            // The timer is stopped first so each burst refreshes only once.
            timerRefresh.Stop();
            // Rebuilds t and reapplies filter and sort, picking up every change gathered since the
            // timer was last restarted.
            refreshTable();
        }

        /// <summary>
        /// Saves the selected group per entity type, so refreshCombo can restore it.
        /// </summary>
        private void cmbFieldGroups_Properties_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // With no entity there is no entity type to store the selection under.
            if (this.Entity != null)
            {
                FormWorkspace.setValue("SelectedFieldGroup" + Entity.IDEntityType, cmbFieldGroups.SelectedItem.ToString());
            }
        }
    }
}
