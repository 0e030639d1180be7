/*
 * Connects the main view's toolbar to whichever of its views is current (flat table, tree table or
 * calendar), forwarding selection and navigation to it and deriving the calendar's entity-type
 * filter from toggle buttons. The calendar is rebuilt from the flat table's data view. List
 * changes restart timerCalendar, whose tick starts a lowest-priority thread that marshals
 * refreshCalendar back onto the UI thread. refreshCalendar reuses appointments whose Tag is the
 * same entity row, builds the rest, and addRemoveItems then adds new appointments and drops stale
 * ones. Calendar edits are written back into the entity rows, and the calendar's default action
 * either creates an Event entity or opens the editor.
 */
using System.Threading;
using System.Data;
using ComponentGo.Calendars;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System;
using DevExpress.XtraBars;
using System.ComponentModel;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra
{

    /// <summary>
    /// Summary description for UserControlMainView.
    /// </summary>
    public partial class UserControlMainView : UserControl
    {
        public delegate void EntityDelegate(DataSetTorleLio.EntitiesRow e);

        /// <summary>
        /// Returns the selection of the current view. The calendar yields a new list holding zero
        /// or one row taken from selectedCalendarEntity, and any other view yields null, so callers
        /// must handle null.
        /// </summary>
        public System.Collections.ArrayList SelectedEntities
        {
            get
            {
                if (CurrentView == userControlTable)
                {
                    return userControlTable.SelectedEntities;
                }

                if (CurrentView == userControlTreeTable)
                {
                    return userControlTreeTable.SelectedEntities;
                }

                if (CurrentView == comboCalendar)
                {
                    return new System.Collections.ArrayList(selectedCalendarEntity == null ? new DataSetTorleLio.EntitiesRow[0] : new DataSetTorleLio.EntitiesRow[] { selectedCalendarEntity });
                }

                return null;
            }
        }

        public EntityType SelectedEntityType
        {
            get
            {
                // An empty or null selectedEntityTypes reads as MinValue, which the setter maps to
                // the All Items button.
                if (selectedEntityTypes == null || selectedEntityTypes.Count <= 0)
                {
                    return EntityType.MinValue;
                }

                return (EntityType)selectedEntityTypes[0];
            }
            // The setter only presses the matching large toolbar button. It does not write
            // selectedEntityTypes itself.
            set
            {
                switch (value)
                {
                    case EntityType.Company:
                        {
                            this.barLargeButtonItemCompanies.Down = true;
                            break;
                        }

                    case EntityType.Project:
                        {
                            this.barLargeButtonItemProjects.Down = true;
                            break;
                        }

                    case EntityType.Task:
                        {
                            this.barLargeButtonItemTasks.Down = true;
                            break;
                        }

                    case EntityType.Document:
                        {
                            this.barLargeButtonItemDocuments.Down = true;
                            break;
                        }

                    case EntityType.Note:
                        {
                            this.barLargeButtonItemNotes.Down = true;
                            break;
                        }

                    case EntityType.Issue:
                        {
                            this.barLargeButtonItemIssues.Down = true;
                            break;
                        }

                    case EntityType.Contact:
                        {
                            this.barLargeButtonItemContacts.Down = true;
                            break;
                        }

                    case EntityType.Event:
                        {
                            this.barLargeButtonItemCalendar.Down = true;
                            break;
                        }

                    case EntityType.MinValue:
                        {
                            this.barLargeButtonItemAllItems.Down = true;
                            break;
                        }

                    // These types, and any value not listed, leave the toolbar unchanged.
                    case EntityType.Account:
                    case EntityType.UserGroup:
                    case EntityType.User:
                    case EntityType.TaskVersion:
                    case EntityType.DocumentVersion:
                    case EntityType.IssueVersion:
                    default:
                        {
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Backing delegate for InitCompleted. setInitCompleted polls it until a handler is
        /// attached.
        /// </summary>
        private System.EventHandler l;

        public event System.EventHandler InitCompleted
        {
            // Synchronized on an instance accessor locks on this instance, so concurrent subscribe
            // and unsubscribe calls are serialized.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                l += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                l -= value;
            }
        }

        /// <summary>
        /// Forwarded from the flat or tree table. For the calendar or any other view there is no
        /// navigation delegate, and callers get null.
        /// </summary>
        public GetEntityIteration GetNext
        {
            get
            {
                if (CurrentView == userControlTable)
                {
                    return userControlTable.GetNext;
                }

                if (CurrentView == userControlTreeTable)
                {
                    return userControlTreeTable.GetNext;
                }

                return null;
            }
        }

        public GetEntityIteration GetPrevious
        {
            get
            {
                if (CurrentView == userControlTable)
                {
                    return userControlTable.GetPrevious;
                }

                if (CurrentView == userControlTreeTable)
                {
                    return userControlTreeTable.GetPrevious;
                }

                return null;
            }
        }

        /// <summary>
        /// Same forwarding as GetNext. When the calendar is current this returns null.
        /// </summary>
        public GetEntityIteration CreateNew
        {
            get
            {
                if (CurrentView == userControlTable)
                {
                    return userControlTable.CreateNew;
                }

                if (CurrentView == userControlTreeTable)
                {
                    return userControlTreeTable.CreateNew;
                }

                return null;
            }
        }

        /// <summary>
        /// Raises InitCompleted from a background thread so the caller returns at once. The
        /// thread's priority is Lowest so it yields to the UI.
        /// </summary>
        public void control_initCompleted(object sender, EventArgs e)
        {
            var t = new Thread(new ThreadStart(setInitCompleted));

            t.Priority = ThreadPriority.Lowest;
            t.Start();
        }

        /// <summary>
        /// Polls every 100 ms until at least one handler subscribes, then raises the event once
        /// with null EventArgs. It does this on the worker thread, so any handler that touches
        /// controls must marshal to the UI thread itself.
        /// </summary>
        void setInitCompleted()
        {
            while (l == null)
            {
                Thread.Sleep(100);
            }

            l(this, null);
        }

        /// <summary>
        /// Ticks until FirstLoadComplete is true, then stops itself, so refreshToolbar runs only
        /// once from here.
        /// </summary>
        private void timerRefreshToolbar_Tick(object sender, EventArgs e)
        {
            if (FormWorkspace.FirstLoadComplete)
            {
                timerRefreshToolbar.Stop();
                refreshToolbar();
            }
        }

        /// <summary>
        /// Builds the calendar filter from the five toggle buttons in the fixed order Event,
        /// Holiday, Project, Task, Issue. For example, with only Tasks and Issues pressed it
        /// returns [Task, Issue]. With none pressed it falls back to [Event], so the list is never
        /// empty.
        /// </summary>
        private System.Collections.ArrayList getCalendarEntityTypes()
        {
            var v = new System.Collections.ArrayList();

            if (barButtonItemEvents.Down)
            {
                v.Add(EntityType.Event);
            }

            if (barButtonItemHolidays.Down)
            {
                v.Add(EntityType.Holiday);
            }

            if (barButtonItemProjects.Down)
            {
                v.Add(EntityType.Project);
            }

            if (barButtonItemTasks.Down)
            {
                v.Add(EntityType.Task);
            }

            if (barButtonItemIssues.Down)
            {
                v.Add(EntityType.Issue);
            }

            if (v.Count <= 0)
            {
                v.Add(EntityType.Event);
            }

            return v;
        }

        /// <summary>
        /// Each toggle handler recomputes the whole list from every button rather than toggling one
        /// type, so SelectedEntityTypes always matches the button states.
        /// </summary>
        private void barButtonItemProjects_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedEntityTypes = getCalendarEntityTypes();
        }

        private void barButtonItemTasks_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedEntityTypes = getCalendarEntityTypes();
        }

        private void barButtonItemEvents_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedEntityTypes = getCalendarEntityTypes();
        }

        private void barButtonItemIssues_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedEntityTypes = getCalendarEntityTypes();
        }

        private void barButtonItemHolidays_DownChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectedEntityTypes = getCalendarEntityTypes();
        }

        private void dataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Changes are ignored unless the calendar view is chosen.
            if (!barLargeButtonItemCalendar.Down)
            {
                return;
            }

            // Stopping and restarting resets the interval, so a burst of list changes produces a
            // single refresh one interval after the last change.
            timerCalendar.Stop();
            timerCalendar.Start();
        }

        private void timerCalendar_Tick(object sender, EventArgs e)
        {
            // Second phase after a new event was created. This finds the appointment whose Tag is
            // that row, selects it, and records it in lastEditedApp so comboCalendar_Editing does
            // not cancel the edit. It then opens in-place editing. The timer is not stopped here,
            // so the next tick goes on to the refresh path.
            if (lastCreatedNeedsRefresh != null)
            {
                foreach (Appointment item in comboCalendar.Appointments)
                {
                    if ((DataSetTorleLio.EntitiesRow)item.Tag == lastCreatedNeedsRefresh)
                    {
                        lastEditedApp = item;
                        item.Selected = true;
                        item.Edit();
                        break;
                    }
                }

                lastCreatedNeedsRefresh = null;
                return;
            }

            // While a refresh is still applying, return without stopping the timer so the tick
            // retries after the next interval.
            if (inSetCal)
            {
                return;
            }

            timerCalendar.Stop();

            // The thread does no calendar work itself. refreshCalendar immediately invokes itself
            // back on the UI thread.
            Thread t = new Thread(new ThreadStart(refreshCalendar));
            t.Priority = ThreadPriority.Lowest;
            t.Start();

            // First phase for a newly created event. The row moves to lastCreatedNeedsRefresh and
            // the timer keeps running, so a later tick can open the new appointment once the
            // refresh has added it.
            if (lastCreatedEr != null)
            {
                lastCreatedNeedsRefresh = lastCreatedEr;
                lastCreatedEr = null;
                timerCalendar.Start();
            }
        }

        /// <summary>
        /// Started from a worker thread, it marshals itself onto the UI thread. It builds the desired
        /// appointment set in app and collects stale appointments in clapp, then applies both.
        /// inSetCal guards against overlapping runs, but it is not reset if an exception escapes.
        /// </summary>
        private void refreshCalendar()
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(refreshCalendar));
                return;
            }

            inSetCal = true;
            // app collects every appointment to show in this pass, whether it is reused or new.
            app.Clear();

            // Always reads the flat table's dataView, whatever view is current. Each row is
            // reloaded by ID, and entities rejected by Util.okRow are skipped.
            foreach (System.Data.DataRowView item in userControlTable.dataView)
            {
                var id = (System.Guid)item.Row["ID"];
                var e = Util.GetEntity(id);
                if (Util.okRow(e))
                {
                    var text = Util.GetDisplayValue(e, Util.FieldName).ToString();
                    var duration = Util.GetDisplayValue(e, FormWorkspace.getString("Duration"));
                    if (duration == System.DBNull.Value)
                    {
                        // The default duration is in days: 0.0208333 × 1440 minutes = 30 minutes.
                        duration = 0.0208333333333333333333333333m;
                    }

                    // Each occurrence date becomes one appointment with the same text, duration
                    // and color.
                    addItems(e, text, Util.GetAllOccurrences(e), (decimal)duration, getColor(e));
                }
            }
            // Any appointment currently shown that was neither reused nor built in this pass is
            // stale and is queued for removal.
            clapp.Clear();

            foreach (Appointment item in comboCalendar.Appointments)
            {
                if (!app.Contains(item))
                {
                    clapp.Add(item);
                }
            }

            // This runs on the UI thread, so addRemoveItems applies the changes directly without a
            // further Invoke.
            addRemoveItems();
            inSetCal = false;
        }

        /// <summary>
        /// Projects use their own Display Color, and tasks use the Display Color of the first
        /// project returned by GetAllParentEntities. Issues are Bisque and holidays PaleGreen.
        /// Every other type, and a missing color, gives White. A stored color must unbox as Color.
        /// </summary>
        private static System.Drawing.Color getColor(DataSetTorleLio.EntitiesRow e)
        {
            var et = (EntityType)e.IDEntityType;
            switch (et)
            {
                case EntityType.Project:
                    var projectColor = Util.GetDisplayValue(e, FormWorkspace.getString("Display Color"));
                    return projectColor == System.DBNull.Value ? System.Drawing.Color.White : (Color)projectColor;
                case EntityType.Task:
                    var tcol = Util.GetAllParentEntities(e, EntityType.Project);
                    var taskColor = tcol.Count > 0 ? Util.GetDisplayValue((DataSetTorleLio.EntitiesRow)tcol[0], FormWorkspace.getString("Display Color")) : System.DBNull.Value;
                    return taskColor == System.DBNull.Value ? System.Drawing.Color.White : (Color)taskColor;
                case EntityType.Issue:
                    return System.Drawing.Color.Bisque;
                case EntityType.Holiday:
                    return System.Drawing.Color.PaleGreen;
            }

            return System.Drawing.Color.White;
        }

        private void addItems(DataSetTorleLio.EntitiesRow e, string text, System.DateTime[] dates, decimal duration, System.Drawing.Color color)
        {
            var et = (EntityType)e.IDEntityType;
            var allDayEvent = et == EntityType.Event ? Util.GetDisplayValue(e, FormWorkspace.getString("All Day Event")) : null;
            // Only Event entities read All Day Event. Other types are always shown as all-day.
            var isAllDay = allDayEvent != null && allDayEvent != System.DBNull.Value && (bool)allDayEvent;

            foreach (var startdate in dates)
            {
                // For each start date, the method looks for an existing appointment at that date
                // whose Tag is this same row, compared by reference. It updates only the
                // properties that differ, so unchanged appointments are not touched.
                var found = comboCalendar.Appointments.Find(startdate);
                var exists = false;

                foreach (Appointment item in found)
                {
                    if ((DataSetTorleLio.EntitiesRow)item.Tag == e)
                    {
                        if (text != item.Text)
                        {
                            item.Text = text;
                        }

                        if (startdate != item.DateBegin)
                        {
                            item.DateBegin = startdate;
                        }

                        // Durations within 0.01 day (14.4 minutes) count as equal. For example, a
                        // stored span of 0.5 days with a duration of 0.52 differs by 0.02, so
                        // DateEnd is reset to DateBegin plus 0.52 days.
                        if (Math.Abs((double)duration - (item.DateEnd - item.DateBegin).TotalDays) >= 0.01)
                        {
                            item.DateEnd = item.DateBegin.AddDays((double)duration);
                        }

                        var c = getColor(e);
                        if (c != item.BackColor)
                        {
                            item.BackColor = c;
                        }

                        item.AllDay = et != EntityType.Event || isAllDay;
                        item.Tag = e;

                        // A reused appointment goes into app, so refreshCalendar does not treat it
                        // as stale.
                        app.Add(item);
                        exists = true;
                        break;
                    }
                }

                if (!exists)
                {
                    // New appointments are only staged in app. addRemoveItems adds them to the
                    // calendar. The color argument is used here, while reused items recompute it
                    // with getColor.
                    var v = new Appointment(startdate, startdate.AddDays((double)duration), false); v.Text = text; v.BackColor = color; v.BusyColor = Color.Blue;
                    v.AllDay = et != EntityType.Event || isAllDay;

                    v.Tag = e;

                    app.Add(v);
                }
            }
        }

        private void addRemoveItems()
        {
            if (InvokeRequired)
            {
                Invoke(new ThreadStart(addRemoveItems), null);
                return;
            }

            // Additions and removals are batched between SuspendLayout and ResumeLayout. Items
            // already in the calendar are not added twice.
            comboCalendar.SuspendLayout();

            foreach (Appointment v in app)
            {
                if (!comboCalendar.Appointments.Contains(v))
                {
                    comboCalendar.Appointments.Add(v);
                }
            }

            foreach (Appointment v in clapp)
            {
                comboCalendar.Appointments.Remove(v);
            }

            comboCalendar.ResumeLayout();
        }

        private void comboCalendar_SelectionChanged(object sender, AppointmentEventArgs e)
        {
            // Only real selection changes are handled; other change reasons are ignored.
            if (e.Reason == AppointmentChangeReason.SelectionChanged)
            {
                selectedCalendarEntity = e.Appointment != null ? (DataSetTorleLio.EntitiesRow)e.Appointment.Tag : null;

                refreshToolbar();

                // Moving to a different entity turns in-place editing off and starts
                // timerSetEditable, so a click that selects does not also start an edit. Clearing
                // the selection leaves lastSelectedCalendarEntity unchanged and starts no timer.
                if (selectedCalendarEntity != lastSelectedCalendarEntity)
                {
                    comboCalendar.EnableEditInPlace = false;
                    if (selectedCalendarEntity != null)
                    {
                        lastSelectedCalendarEntity = selectedCalendarEntity;
                        timerSetEditable.Stop();
                        timerSetEditable.Start();
                    }
                }
            }
        }

        private void timerSetEditable_Tick(object sender, EventArgs e)
        {
            timerSetEditable.Stop();
            // Editing is re-enabled only if something is still selected when the delay ends.
            comboCalendar.EnableEditInPlace = (selectedCalendarEntity != null);
        }

        private void comboCalendar_Default(object sender, EventArgs e)
        {
            // With nothing selected, this creates an Event under MasterEntity if allowed and sets
            // its Start Date and End Date to the calendar's selected range. lastCreatedEr lets
            // timerCalendar_Tick open the new appointment for editing after the refresh. Exactly
            // one selection opens the editor. Two or more does nothing.
            if (comboCalendar.Appointments.SelectedCount <= 0)
            {
                if (Util.AllowNew(MasterEntity, EntityType.Event))
                {
                    var er = Util.CreateEntity(MasterEntity, EntityType.Event);
                    lastCreatedEr = er;
                    Util.SetDisplayValue(er, FormWorkspace.getString("Start Date"), comboCalendar.SelectedDateBegin);
                    Util.SetDisplayValue(er, FormWorkspace.getString("End Date"), comboCalendar.SelectedDateEnd);
                }
            }
            else if (comboCalendar.Appointments.SelectedCount == 1)
            {
                barButtonItemEdit_ItemClick(this, null);
            }
        }

        private void comboCalendar_AppointmentChanged(object sender, AppointmentEventArgs e)
        {
            // The local app shadows the field of the same name. The Tag must hold the entity row
            // that addItems stored.
            var app = e.Appointment;
            var er = (DataSetTorleLio.EntitiesRow)app.Tag;
            Util.SetDisplayValue(er, Util.FieldName, app.Text);
            Util.SetDisplayValue(er, FormWorkspace.getString("Start Date"), app.DateBegin);
            // Duration is stored as fractional days. For example, 9:00 to 10:30 is 1.5 / 24 =
            // 0.0625.
            Util.SetDisplayValue(er, FormWorkspace.getString("Duration"), (decimal)(app.DateEnd - app.DateBegin).TotalDays);
        }

        public void RefreshData()
        {
            // Resets isAccountManagerComputed to DateTime.MinValue before the refresh request.
            Util.isAccountManagerComputed = DateTime.MinValue;
            // Under the shared mutex, a refresh already in progress makes this return without
            // showing status. Otherwise it only raises Core.triggerRefresh and does not refresh
            // anything itself.
            lock (Core.triggerRefreshMutex)
            {
                if (Core.inRefresh)
                {
                    return;
                }
                Core.triggerRefresh = true;
            }

            Util.ShowStatus(FormWorkspace.getString("Refreshing"), false);
        }

        private void barButtonItemRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RefreshData();
        }

        private void comboCalendar_Editing(object sender, EditAppointmentEventArgs args)
        {
            // The first edit attempt on an appointment other than lastEditedApp is cancelled and
            // recorded, so an edit starts only on a second attempt on the same appointment. The
            // one exception is an appointment preset in lastEditedApp by timerCalendar_Tick.
            if (args.Appointment != lastEditedApp)
            {
                lastEditedApp = args.Appointment;
                args.Cancel = true;
                return;
            }

            inCalendarEdit = true;
            refreshToolbar();
        }

        private void comboCalendar_Edited(object sender, EditAppointmentEventArgs args)
        {
            // Clearing lastSelectedCalendarEntity means selecting the same entity again goes back
            // through the timerSetEditable delay.
            comboCalendar.EnableEditInPlace = false;
            inCalendarEdit = false;
            lastSelectedCalendarEntity = null;
            refreshToolbar();
        }

        public string Search
        {
            set
            {
                // Only a non-empty search switches to the flat table. The value, even null or
                // empty, is always passed to the table, and the Grid button is always pressed.
                if (value != null && value.Length > 0)
                {
                    CurrentView = userControlTable;
                }

                userControlTable.Search = value;
                this.barButtonItemGrid.Down = true;
            }
        }

        private delegate void loadControlsDelegate(DevComponents.DotNetBar.TabItem tabItem);
    }
}
