/*
 * Handles the main view's one-time setup, its grid layout save and restore, and a delayed column
 * refresh. The load timer's first tick tags each tab with its entity type and subscribes to the
 * change and delete events of four schema tables in Util.Data. Those handlers move onto the UI
 * thread and restart timerRefresh, so a burst of edits leads to one refresh. On that tick, once
 * columns are set up and the workspace has finished its first load, the grid layout is saved, the
 * columns are rebuilt for the selected entity type, and the layout is restored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevComponents.DotNetBar;
using DevExpress.Data;

namespace EvtaTra
{
    public partial class UserControlMainView : System.Windows.Forms.UserControl
    {
        public void SynchronizeMenus()
        {
        }

        /// <summary>
        /// Inital setting
        /// </summary>
        public void RestoreBarManager()
        {
            // Windows toolbars/menus
            barManager.RestoreFromRegistry();
        }

        private void restoreGrid()
        {
            // The layout is keyed by the first selected entity type's string, and only when one to
            // seven types are selected; with eight or more, nothing is restored.
            if (selectedEntityTypes != null && selectedEntityTypes.Count > 0 && selectedEntityTypes.Count < 8)
                userControlTable.RestoreBarManager(selectedEntityTypes[0].ToString());
        }

        /// <summary>
        /// Save the current setting
        /// </summary>
        public void SaveBarManager()
        {
            // Toolbar state is always saved, but the grid layout is written only once initColumns
            // is set.
            barManager.SaveToRegistry();
            if (initColumns)
                saveGrid();
        }

        private void saveGrid()
        {
            // Uses the same guard and key as restoreGrid, so a saved layout is read back under the
            // same name.
            if (selectedEntityTypes != null && selectedEntityTypes.Count > 0 && selectedEntityTypes.Count < 8)
                userControlTable.SaveBarManager(selectedEntityTypes[0].ToString());
        }

        /// <summary>
        /// True once the one-time setup below has run; the workspace starts Core only then.
        /// </summary>
        internal bool Loaded
        {
            // True once timerLoad_Tick has stopped the timer, and also if the timer was never
            // started.
            get { return !timerLoad.Enabled; }
        }

        private void timerLoad_Tick(object sender, System.EventArgs e)
        {
            // Stopped before anything else, so the setup runs on the first tick only, even in
            // design mode.
            timerLoad.Stop();

            if (DesignMode)
                return;

            // 配置調整
            tabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FitContainer;

            // Each tab carries its EntityType in Tag.
            tabItemCompanies.Tag = EntityType.Company;
            tabItemProjects.Tag = EntityType.Project;
            tabItemTasks.Tag = EntityType.Task;
            tabItemDocuments.Tag = EntityType.Document;
            tabItemNotes.Tag = EntityType.Note;
            tabItemIssues.Tag = EntityType.Issue;
            tabItemContacts.Tag = EntityType.Contact;
            tabItemEvents.Tag = EntityType.Event;

            // When the workspace has already finished its first load, columns count as set up
            // here, and timerInitColumns then skips its first-time column setup.
            if (FormWorkspace.FirstLoadComplete)
                initColumns = true;

            userControlTable.dataView.ListChanged += new ListChangedEventHandler(dataView_ListChanged);

            // Add event handler
            Util.Data.EntityTypeFields.EntityTypeFieldsRowChanged += new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange);
            // Deletes go to the same handler, but their Delete action fails its action filter, so
            // deleting a row does not by itself start a refresh.
            Util.Data.EntityTypeFields.EntityTypeFieldsRowDeleted += new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange);
            Util.Data.Fields.FieldsRowChanged += new DataSetOnProject.FieldsRowChangeEventHandler(Fields_FieldsRowChange);
            Util.Data.Fields.FieldsRowDeleted += new DataSetOnProject.FieldsRowChangeEventHandler(Fields_FieldsRowChange);
            Util.Data.FieldTypes.FieldTypesRowChanged += new DataSetOnProject.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange);
            Util.Data.FieldTypes.FieldTypesRowDeleted += new DataSetOnProject.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange);
            Util.Data.FieldTypeChoices.FieldTypeChoicesRowChanged += new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange);
            Util.Data.FieldTypeChoices.FieldTypeChoicesRowDeleted += new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange);
        }

        private void FieldTypeChoices_FieldTypeChoicesRowChange(object sender, DataSetOnProject.FieldTypeChoicesRowChangeEvent e)
        {


            // Row events may be raised off the UI thread; Invoke reruns this handler on the UI
            // thread and blocks the caller until it returns.
            if (InvokeRequired)
            {
                DataSetOnProject.FieldTypeChoicesRowChangeEventHandler d = new DataSetOnProject.FieldTypeChoicesRowChangeEventHandler(FieldTypeChoices_FieldTypeChoicesRowChange);
                Invoke(d, new object[] { sender, e });
                return;
            }

            // Only Rollback, Change and Add restart the refresh; Delete and Commit are ignored.
            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                setRefreshTable();
        }

        private void FieldTypes_FieldTypesRowChange(object sender, DataSetOnProject.FieldTypesRowChangeEvent e)
        {

            if (InvokeRequired)
            {
                DataSetOnProject.FieldTypesRowChangeEventHandler d = new DataSetOnProject.FieldTypesRowChangeEventHandler(FieldTypes_FieldTypesRowChange);
                Invoke(d, new object[] { sender, e });
                return;
            }

            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                setRefreshTable();
        }

        private void Fields_FieldsRowChange(object sender, DataSetOnProject.FieldsRowChangeEvent e)
        {

            if (InvokeRequired)
            {
                DataSetOnProject.FieldsRowChangeEventHandler d = new DataSetOnProject.FieldsRowChangeEventHandler(Fields_FieldsRowChange);
                Invoke(d, new object[] { sender, e });
                return;
            }

            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                setRefreshTable();
        }

        private void EntityTypeFields_EntityTypeFieldsRowChange(object sender, DataSetOnProject.EntityTypeFieldsRowChangeEvent e)
        {

            if (InvokeRequired)
            {
                DataSetOnProject.EntityTypeFieldsRowChangeEventHandler d = new DataSetOnProject.EntityTypeFieldsRowChangeEventHandler(EntityTypeFields_EntityTypeFieldsRowChange);
                Invoke(d, new object[] { sender, e });
                return;
            }

            if (e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Change || e.Action == DataRowAction.Add)
                setRefreshTable();
        }

        private void setRefreshTable()
        {
            // Stopping and then starting resets the interval. Three quick edits therefore give a
            // single tick, one interval after the last edit.
            timerRefresh.Stop();
            timerRefresh.Start();
        }

        private void timerRefresh_Tick(object sender, System.EventArgs e)
        {
            // Until both conditions hold, the timer keeps running and this check repeats on every
            // tick.
            if (initColumns && FormWorkspace.FirstLoadComplete)
            {
                timerRefresh.Stop();
                // The current layout is saved before ShowColumns is replaced, so restoreGrid can
                // reapply it to the rebuilt columns.
                saveGrid();
                ShowColumns = Util.GetColumns(SelectedEntityType, false);
                restoreGrid();
            }
        }

        private void Core_SynchronizationGet(object sender, EventArgs e)
        {
            // Removes itself from both events, so each subscription fires it at most once.
            Util.Core.FirstLoadComplete -= new EventHandler(Core_SynchronizationGet);
            Util.Core.SynchronizationGet -= new EventHandler(Core_SynchronizationGet);
        }

        private void timerInitColumns_Tick(object sender, System.EventArgs e)
        {
            // Polls on each tick until the workspace's first load is complete.
            if (!FormWorkspace.FirstLoadComplete)
                return;

            timerInitColumns.Stop();

            // Skipped when timerLoad_Tick has already set initColumns.
            if (!initColumns)
            {
                initColumns = true;
                // Show previous setting
                ShowColumns = Util.GetColumns(SelectedEntityType);
                restoreGrid();
            }

            // The toolbar refresh timer starts whether or not columns were set up on this tick.
            timerRefreshToolbar.Start();
        }
    }
}
