/*
 * Reconfigures the main view when the user toggles a category button: it chooses which entity
 * types the table lists, which columns it shows, and which toolbar buttons are visible or enabled.
 * view_DownChanged saves the grid layout, runs the branch for the button that is now down, assigns
 * SelectedEntityTypes, then DisplayColumns, then ShowColumns, and finally restores the layout.
 * Each setter stores its value in a field and forwards it at once to userControlTable or
 * userControlTreeTable. Setting SelectedEntityTypes can change the table's master entity, and in
 * that case MasterEntityChanged is raised. Setting MasterEntityID can also move SelectedEntityType
 * forward to a type the master entity can contain, and the Tree button clears every table filter
 * before switching to the tree view.
 */
using System;
using System.Collections;
using System.Threading;

using DevComponents.DotNetBar;
using DevExpress.XtraBars;
using ObriRex.NicePanel;
namespace EvtaTra {
    /// <summary>
    /// Provides general view for application main window
    /// </summary>
    public partial class UserControlMainView : System.Windows.Forms.UserControl {
        /// <summary>
        /// Selected Entity Types changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void view_DownChanged(object sender, ItemClickEventArgs e) {
            // The layout is saved only after columns have been initialised, and restoreGrid at the
            // end of this handler checks the same flag, so a save is always paired with a restore.
            if (initColumns) {
                saveGrid();
            }
            // Each branch needs both the clicked item and its Down state to be true, so a button
            // being released matches no branch and only the save, restore and ClearFocus run.
            if (e.Item == barLargeButtonItemCompanies && barLargeButtonItemCompanies.Down) {
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Company });
                // DisplayColumns must be assigned before ShowColumns, because the ShowColumns
                // setter pushes both stored lists to userControlTable; in the reverse order the
                // table would receive the previous category's display columns.
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Company);
                this.ShowColumns = Util.GetColumns(EntityType.Company);
                // Every category except Tasks and Calendar forces the grid view and hides and
                // disables the Tree toggle.
                barButtonItemGrid.Down = true;
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;
                // The calendar view buttons and calendar type filters are hidden here; only the
                // Calendar branch makes them visible.
                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled
                    = false;
                // Version and download buttons are shown only for Documents and All Items; every
                // other branch hides them.
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Never;
                // The NewButton resource is used as a format string, and its placeholder receives
                // the localized name of the entity type.
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Company"));
            } else if (e.Item == barLargeButtonItemProjects && barLargeButtonItemProjects.Down) {
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Project });
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Project);
                this.ShowColumns = Util.GetColumns(EntityType.Project);
                barButtonItemGrid.Down = true;
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;
                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = false;
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Never;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Project"));

            } else if (e.Item == barLargeButtonItemTasks && barLargeButtonItemTasks.Down) {
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Task });
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Task);
                this.ShowColumns = Util.GetColumns(EntityType.Task);
                // Tasks is the only branch that leaves the Tree toggle visible and enabled.
                barButtonItemTree.Enabled = true;
                barButtonItemTree.Visibility = BarItemVisibility.Always;
                // The tree view opens only when the table has no project, company or resource
                // filter, no search text (null or empty both count) and MyItems is off; any one
                // active filter makes the grid open instead.
                if (this.userControlTable.Projects == null && this.userControlTable.Companies == null
                    && this.userControlTable.Resources == null && (this.userControlTable.Search == null || this.userControlTable.Search.Length == 0) && !this.userControlTable.MyItems) {
                    barButtonItemTree.Down = true;
                } else {
                    barButtonItemGrid.Down = true;
                }

                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = false;
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Never;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Task"));

            } else if (e.Item == barLargeButtonItemDocuments && barLargeButtonItemDocuments.Down) {
                // Documents set the same toolbar state as the plain categories, except that the
                // version and download buttons are shown further down.
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Document });
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Document);
                this.ShowColumns = Util.GetColumns(EntityType.Document);
                barButtonItemGrid.Down = true;
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;

                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = false;
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Always;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Document"));

            } else if (e.Item == barLargeButtonItemNotes && barLargeButtonItemNotes.Down) {
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Note });
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Note);
                this.ShowColumns = Util.GetColumns(EntityType.Note);
                barButtonItemGrid.Down = true;
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;
                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = false;
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Never;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Note"));

            } else if (e.Item == barLargeButtonItemIssues && barLargeButtonItemIssues.Down) {
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Issue });
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Issue);
                this.ShowColumns = Util.GetColumns(EntityType.Issue);
                barButtonItemGrid.Down = true;
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;
                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = false;
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Never;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Issue"));

            } else if (e.Item == barLargeButtonItemContacts && barLargeButtonItemContacts.Down) {
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Contact });
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Contact);
                this.ShowColumns = Util.GetColumns(EntityType.Contact);
                barButtonItemGrid.Down = true;
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;
                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = false;
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Never;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Contact"));

            } else if (e.Item == barLargeButtonItemCalendar && barLargeButtonItemCalendar.Down) {
                // The calendar's entity types come from getCalendarEntityTypes rather than a fixed
                // one-element list, but its columns are taken from the Event definitions.
                this.SelectedEntityTypes = getCalendarEntityTypes();
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.Event);
                this.ShowColumns = Util.GetColumns(EntityType.Event);
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;

                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Always;

                // Every calendar button except Events is enabled; Events stays visible but is
                // disabled just below.
                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = true;

                barButtonItemEvents.Enabled = false;
                // This is the same no-filter test as in the Tasks branch: an unfiltered table
                // opens the work-week calendar, and any active filter falls back to the grid.
                if (this.userControlTable.Projects == null && this.userControlTable.Companies == null
                    && this.userControlTable.Resources == null && (this.userControlTable.Search == null || this.userControlTable.Search.Length == 0) && !this.userControlTable.MyItems) {
                    barButtonItemWorkWeek.Down = true;
                } else {
                    barButtonItemGrid.Down = true;
                }
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Never;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Event"));

                // The date-change handler is called directly with null event arguments so that the
                // currently selected date is applied as soon as the calendar is chosen.
                barEditItemSelectedDate_EditValueChanged(this, null);

                // inSetCal is reset on this thread before refreshCalendar starts on a new
                // lowest-priority thread, and the handler returns without waiting for that refresh
                // to finish.
                inSetCal = false;
                Thread t = new Thread(new ThreadStart(refreshCalendar));
                t.Priority = ThreadPriority.Lowest;
                t.Start();
            } else if (e.Item == barLargeButtonItemAllItems && barLargeButtonItemAllItems.Down) {
                // All Items selects eight entity types and takes its columns from
                // EntityType.MinValue; its New caption uses the Document name, as in the Documents
                // branch.
                this.SelectedEntityTypes = new ArrayList(new EntityType[] { EntityType.Document, EntityType.Company,
                    EntityType.Project, EntityType.Task,
                    EntityType.Note,EntityType.Issue, EntityType.Contact, EntityType.Event });
                this.DisplayColumns = Util.GetDisplayColumns(EntityType.MinValue);
                this.ShowColumns = Util.GetColumns(EntityType.MinValue);
                barButtonItemGrid.Down = true;
                barButtonItemTree.Enabled = false;
                barButtonItemTree.Visibility = BarItemVisibility.Never;
                barButtonItemDay.Visibility
                    = barButtonItemWorkWeek.Visibility
                    = barButtonItemWeek.Visibility
                    = barButtonItemMonth.Visibility
                    = barEditItemSelectedDate.Visibility
                    = barButtonItemEvents.Visibility
                    = barButtonItemHolidays.Visibility
                    = barButtonItemProjects.Visibility
                    = barButtonItemTasks.Visibility
                    = barButtonItemIssues.Visibility
                    = BarItemVisibility.Never;

                barButtonItemDay.Enabled
                    = barButtonItemWorkWeek.Enabled
                    = barButtonItemWeek.Enabled
                    = barButtonItemMonth.Enabled
                    = barEditItemSelectedDate.Enabled
                    = barButtonItemEvents.Enabled
                    = barButtonItemHolidays.Enabled
                    = barButtonItemProjects.Enabled
                    = barButtonItemTasks.Enabled
                    = barButtonItemIssues.Enabled = false;
                barButtonItemAddVersion.Visibility = barButtonItemDownload.Visibility = BarItemVisibility.Always;
                barButtonItemNew.Caption = string.Format(FormWorkspace.getString("NewButton"), FormWorkspace.getString("Document"));
            }
            // This restores the layout saved at the top of the handler, after the new columns are
            // in place.
            if (initColumns) {
                restoreGrid();
            }
            // Focus in the table is cleared after every toggle, including a release that matched
            // no branch.
            userControlTable.ClearFocus();
        }

        /// <summary>
        /// Sets selected EntityTypes that should be displayed
        /// </summary>
        public ArrayList SelectedEntityTypes {
            // The property has a setter only. The list reference is stored and pushed to the table
            // at once, so callers must assign a new list rather than change one that is already
            // assigned.
            set {
                selectedEntityTypes = value;
                refreshSelectedEntityTypes();
            }
        }

        /// <summary>
        /// Refreshes SelectedEntityTypes
        /// </summary>
        private void refreshSelectedEntityTypes() {
            // The current master row is captured before EntityTypes is assigned, because that
            // assignment may replace userControlTable.MasterEntity; the check below compares row
            // references.
            DataSetOnProject.EntitiesRow me = userControlTable.MasterEntity;
            userControlTable.EntityTypes = selectedEntityTypes;

            // The event fires only when there is a subscriber and the master row reference
            // actually changed, so reselecting types that keep the same master raises nothing.
            if (userControlTable.MasterEntity != me && MasterEntityChanged != null) {
                MasterEntityChanged(userControlTable.MasterEntity);
            }
        }

        /// <summary>
        /// Notifies that Master Entity has been changed
        /// </summary>
        public event EntityDelegate MasterEntityChanged;

        /// <summary>
        /// Sets columns that should be show
        /// </summary>
        public ArrayList ShowColumns {
            set {
                // Before initColumns is true, the assigned value is dropped rather than stored, so
                // column lists set during initialisation are lost rather than applied later.
                if (initColumns) {
                    showColumns = value;
                    refreshShowColumns();
                }
            }
        }

        public ArrayList DisplayColumns {
            set {
                // Display columns are only stored here; they reach the table the next time
                // ShowColumns is assigned while initColumns is true.
                displayColumns = value;
            }
        }

        /// <summary>
        /// Refreshes ShowColumns
        /// </summary>
        private void refreshShowColumns() {
            // Display columns are pushed before show columns, which keeps the same order as in
            // view_DownChanged.
            userControlTable.DisplayColumns = displayColumns;
            userControlTable.ShowColumns = showColumns;
        }

        /// <summary>
        /// Process "Tree" button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemTree_DownChanged(object sender, ItemClickEventArgs e) {
            // Only pressing Tree does anything; releasing it leaves the filters and the current
            // view unchanged.
            if (barButtonItemTree.Down) {

                // The Apply Filter and My Items buttons are released but left enabled, so the user
                // can reapply a filter after the tree view opens.
                barButtonItemApplyFilter.Down = barButtonItemMyItems.Down = false;
                barButtonItemApplyFilter.Enabled = barButtonItemMyItems.Enabled = true;

                // Every filter checked by view_DownChanged is cleared, so a later return to Tasks
                // or Calendar finds an unfiltered table and chooses the tree or work-week view.
                userControlTable.MyItems = false;
                userControlTable.Companies = null;
                userControlTable.Projects = null;
                userControlTable.Resources = null;
                // The resource operator is reset to "or" together with the cleared resource list.
                userControlTable.ResourcesOperator = "or";
                // The view is switched only after the filters are cleared.
                CurrentView = userControlTreeTable;
            }
        }

        /// <summary>
        /// Sets current MasterEntityID
        /// </summary>
        public Guid MasterEntityID {
            set {
                // The ID is stored in a field first, and refreshMasterEntityID reads it from that
                // field.
                masterEntityID = value;
                refreshMasterEntityID();
            }
        }

        /// <summary>
        /// Refreshes MasterEntityID
        /// </summary>
        private void refreshMasterEntityID() {
            // The ID is forwarded to the table before the loop below, which reads
            // this.MasterEntity to decide whether the selected type can be contained.
            userControlTable.MasterEntityID = masterEntityID;
            userControlTable.ClearFocus();

            EntityType et = this.SelectedEntityType;
            // This runs only after the first load has completed and when exactly one type is
            // selected. It moves et to the next enum value until Util.CanContain accepts it or et
            // reaches Event. For example, if the selected type is rejected and the next one is
            // accepted, et moves one step; if nothing before Event is accepted, et stops at Event.
            while (FormWorkspace.FirstLoadComplete && selectedEntityTypes.Count == 1 && et < EntityType.Event && !Util.CanContain(this.MasterEntity, et)) {
                et++;
            }
            // SelectedEntityType is assigned only when the loop actually moved, so an unchanged
            // selection triggers no extra refresh.
            if (et != this.SelectedEntityType) {
                this.SelectedEntityType = et;
            }
        }

        /// <summary>
        /// Sets current MasterEntityIDs
        /// </summary>
        public ArrayList MasterEntityIDs {
            set {
                masterEntityIDs = value;
                refreshMasterEntityIDs();
            }
        }

        /// <summary>
        /// Refreshes MasterEntityIDs
        /// </summary>
        private void refreshMasterEntityIDs() {
            // A set of master IDs goes to the tree table, while a single MasterEntityID goes to
            // the flat table.
            userControlTreeTable.MasterEntityIDs = masterEntityIDs;
            // Focus in the tree is cleared after its master IDs change, in the same way
            // refreshMasterEntityID clears focus in the flat table.
            userControlTreeTable.ClearFocus();
        }
    }
}
