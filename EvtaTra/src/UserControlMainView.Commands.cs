using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using ComponentGo.Calendars;
using DevComponents.DotNetBar;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra
{
	public partial class UserControlMainView : UserControl
	{
		private void barButtonItemGrid_DownChanged(object sender, ItemClickEventArgs e)
		{
			// The date picker is shown only for events outside the grid. The next line still hides
			// it, along with the calendar range buttons, whatever this line decided.
			barEditItemSelectedDate.Visibility = (SelectedEntityType == EntityType.Event && (! barButtonItemGrid.Down))  ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			barButtonItemDay.Visibility = barButtonItemWeek.Visibility = barButtonItemMonth.Visibility = barEditItemSelectedDate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			if (barButtonItemGrid.Down)
			{
				barButtonItemApplyFilter.Enabled = barButtonItemMyItems.Enabled = true;
				CurrentView = userControlTable;
			}
		}

		private void barButtonItemDay_DownChanged(object sender, ItemClickEventArgs e)
		{
			barEditItemSelectedDate.Visibility = (SelectedEntityType == EntityType.Event && (! barButtonItemGrid.Down))  ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			if (barButtonItemDay.Down)
			{
				// Entering a calendar view drops "my items" and every company, project and
				// resource filter, and resets the resources operator to "or". Each of the calendar
				// handlers does this.
				barButtonItemApplyFilter.Down = barButtonItemMyItems.Down = false;
				barButtonItemApplyFilter.Enabled = barButtonItemMyItems.Enabled = true;
				userControlTable.MyItems = false;
				userControlTable.Companies = null;
				userControlTable.Projects = null;
				userControlTable.Resources = null;
				userControlTable.ResourcesOperator = "or";
				comboCalendar.CurrentView = ComponentGo.Calendars.CalendarView.Day;
				CurrentView = comboCalendar;
			}
		}

		private void barButtonItemWorkWeek_DownChanged(object sender, ItemClickEventArgs e)
		{
			displayCalendarView();
		}

		/// <summary>
		/// Public entry point: pressing the work-week button raises its DownChanged handler, and
		/// displayCalendarView() is then called again directly.
		/// </summary>
		public void DisplayCalendarView()
		{
			barButtonItemWorkWeek.Down = true;
			displayCalendarView();
		}

		private void displayCalendarView()
		{
			barEditItemSelectedDate.Visibility = (SelectedEntityType == EntityType.Event && (! barButtonItemGrid.Down))  ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			if (barButtonItemWorkWeek.Down)
			{
				barButtonItemApplyFilter.Down = barButtonItemMyItems.Down = false;
				barButtonItemApplyFilter.Enabled = barButtonItemMyItems.Enabled = true;
				// Only the work-week path makes the day, week and month buttons and the date
				// picker visible again after the grid handler hid them.
				barButtonItemDay.Visibility = barButtonItemWorkWeek.Visibility = barButtonItemWeek.Visibility = barButtonItemMonth.Visibility = barEditItemSelectedDate.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
				userControlTable.MyItems = false;
				userControlTable.Companies = null;
				userControlTable.Projects = null;
				userControlTable.Resources = null;
				userControlTable.ResourcesOperator = "or";
				comboCalendar.CurrentView = ComponentGo.Calendars.CalendarView.WorkWeek;
				CurrentView = comboCalendar;
			}
		}

		private void barButtonItemWeek_DownChanged(object sender, ItemClickEventArgs e)
		{
			barEditItemSelectedDate.Visibility = (SelectedEntityType == EntityType.Event && (! barButtonItemGrid.Down))  ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			if (barButtonItemWeek.Down)
			{
				barButtonItemApplyFilter.Down = barButtonItemMyItems.Down = false;
				barButtonItemApplyFilter.Enabled = barButtonItemMyItems.Enabled = true;
				userControlTable.MyItems = false;
				userControlTable.Companies = null;
				userControlTable.Projects = null;
				userControlTable.Resources = null;
				userControlTable.ResourcesOperator = "or";
				comboCalendar.CurrentView = ComponentGo.Calendars.CalendarView.Week;
				CurrentView = comboCalendar;
			}
		}

		private void barButtonItemMonth_DownChanged(object sender, ItemClickEventArgs e)
		{
			barEditItemSelectedDate.Visibility = (SelectedEntityType == EntityType.Event && (! barButtonItemGrid.Down))  ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
			if (barButtonItemMonth.Down)
			{
				barButtonItemApplyFilter.Down = barButtonItemMyItems.Down = false;
				barButtonItemApplyFilter.Enabled = barButtonItemMyItems.Enabled = true;
				userControlTable.MyItems = false;
				userControlTable.Companies = null;
				userControlTable.Projects = null;
				userControlTable.Resources = null;
				userControlTable.ResourcesOperator = "or";
				comboCalendar.CurrentView = ComponentGo.Calendars.CalendarView.Month;
				CurrentView = comboCalendar;
			}
		}

		public bool MyItems 
		{
			get 
			{
				return barButtonItemMyItems.Down;
			}
			set
			{
				userControlTable.MyItems = value;
				barButtonItemMyItems.Down = value;
			}
		}


		public Control CurrentView
		{
			get
			{
				if (userControlTreeTable.Visible)
					return userControlTreeTable;
				else if (comboCalendar.Visible)
					return comboCalendar;
				else
					return userControlTable;
			}
			// Exactly one of the three views stays visible: the one that equals the assigned
			// value. A value that is none of them hides all three, and the getter then reports
			// userControlTable.
			set
			{
				Control c = CurrentView;				
				userControlTable.Visible = value == userControlTable;
                userControlTreeTable.Visible = value == userControlTreeTable;
                comboCalendar.Visible = value == comboCalendar;
				if (userControlTable.Visible)
				{
					barButtonItemGrid.Down = true;
					userControlTable.ClearFocus();
				}
				if (userControlTreeTable.Visible)
				{
					barButtonItemTree.Down = true;
					userControlTreeTable.ClearFocus();
				}
				// The calendar has no detail tabs, so the tab control and its splitter are hidden
				// whenever the calendar is shown.
				if (comboCalendar.Visible)
					tabControl.Visible = splitter.Visible = false;
				if (CurrentViewChanged != null)
					CurrentViewChanged(this, null);
			}
		}
		public event EventHandler CurrentViewChanged;

		private void repositoryItemDateEditSelectDate_FormatEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
		{
			if (e.Value == null)
				e.Value = DateTime.Today;
		}
		private void userControlTreeTable_SelectedEntityChanged(object sender, EventArgs e)
		{
			if (CurrentView == userControlTreeTable && ! userControlTreeTable.IsDragging)
			{
				refreshTabControl(
					userControlTreeTable.SelectedEntity, 
					userControlTable.GetRowByID(userControlTreeTable.SelectedEntityID),
					true);
			}
			refreshToolbar();
		}

		private void userControlTreeTable_BecomesEditable(object sender, System.EventArgs e)
		{
			if (CurrentView == userControlTreeTable)
			{
				refreshTabControl(null, null, false);
			}
		}

		private void userControlTable_SelectedEntitiesChanged(object sender, SelectedEntitiesChangedEventArgs e)
		{
				refreshToolbar();
		}

		private void refreshToolbar()
		{
			barButtonItemNew.Enabled = (! inCalendarEdit) && Util.AllowNew(MasterEntity, SelectedEntityType);
			barButtonItemEdit.Enabled = (! inCalendarEdit) && SelectedEntities != null && SelectedEntities.Count == 1 && Util.AllowEdit(SelectedEntity);
			barButtonItemAddVersion.Enabled = Util.AllowAddVersion(SelectedEntity);
			barButtonItemAddVersion.Visibility = Util.AllowAddVersion(SelectedEntity) ? BarItemVisibility.Always : BarItemVisibility.Never;
			barButtonItemDownload.Enabled = Util.AllowDownload(SelectedEntities);
			barButtonItemDownload.Visibility = Util.AllowDownload(SelectedEntities) ? BarItemVisibility.Always : BarItemVisibility.Never;
			barButtonItemDelete.Enabled = (! inCalendarEdit) && Util.AllowRemove(SelectedEntities);
			if (CurrentView == comboCalendar)
				tabControl.Visible = splitter.Visible = false;
		}

		private void userControlTable_FocusedEntityChanged(object sender, FocusedEntityChangedEventArgs e)
		{
			if (CurrentView == userControlTable)
			{
				refreshTabControl(e.Entity, e.GridRow, true);
			}
		}

		private void userControlTable_BecomesEditable(object sender, EventArgs e)
		{
			if (CurrentView == userControlTable)
			{
				refreshTabControl(null, null, false);
			}
		}
		private ArrayList entityTabs
		{
			get
			{
				if (internalEntityTabs == null)
					internalEntityTabs = new ArrayList( new TabItem[]{ tabItemCompanies, tabItemProjects, tabItemTasks, tabItemDocuments, tabItemNotes, tabItemIssues, tabItemContacts, tabItemEvents} );
				return internalEntityTabs;
			}
		}
		/// <summary>
		/// A null entity and a null row, on a real selection change, hide the tabs only once
		/// timerClearTabs fires. A selection that lands right after on another record stops the
		/// timer at the first line, so the tabs do not flicker.
		/// </summary>
		private void refreshTabControl(DataSetTorleLio.EntitiesRow entity, DataRow r, bool entityChange)
		{
			timerClearTabs.Stop();
			if (entity == null && r == null && entityChange)
			{
				timerClearTabs.Start();
				return;
			}
			// Holidays show no detail tabs at all.
			if (entity != null && entity.IDEntityType == (int)EntityType.Holiday)
      {
        tabControl.Visible = splitter.Visible = false;
        return;
			}
			loadControls();
      tabControl.Visible = splitter.Visible = true;
		}

		private void timerClearTabs_Tick(object sender, EventArgs e)
		{
			timerClearTabs.Stop();
			tabControl.Visible = splitter.Visible = false;
		}

		/// <summary>
		/// The new tab is loaded before the old one is emptied. Only the visible tab keeps live
		/// child controls, so hidden tabs hold no controls.
		/// </summary>
		private void tabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
		{
			loadControls(e.NewTab);
			unloadControls(e.OldTab);
		}

		private DataSetTorleLio.EntitiesRow getFocusedEntity()
		{			
			if (CurrentView == userControlTable)
				return userControlTable.FocusedEntity;
			else if (CurrentView == userControlTreeTable)
				return userControlTreeTable.SelectedEntity;
			else
				return null;
		}

		private DataRow getFocusedGridRow()
		{			
			if (CurrentView == userControlTable)
				return userControlTable.FocusedGridRow;
			else if (CurrentView == userControlTreeTable)
          return userControlTable.GetRowByID(userControlTreeTable.SelectedEntityID);
			else
				return null;
		}

		private void loadControls()
		{
			DataSetTorleLio.EntitiesRow e = getFocusedEntity();
			DataRow r = getFocusedGridRow();
			tabItemDetails.Visible = true;
			tabItemStatistics.Visible =
				userControlTable.IsEditable &&
				e != null &&
				Util.StatisticsEntityTypes.Contains((EntityType)e.IDEntityType);
			tabItemResources.Visible =
				userControlTable.IsEditable &&
				e != null &&
				Util.ResourcesEntityTypes.Contains((EntityType)e.IDEntityType);
			tabItemFieldValues.Visible =
				userControlTable.IsEditable &&
				e != null;

			// Sub-item counts are computed on a lowest-priority thread so that showing the
			// selected tab below does not wait for them. The thread is started and never joined,
			// so the counts can appear after the tab content does.
			Thread thread = new Thread(new ThreadStart(this.computeSubItems));
      thread.Priority = ThreadPriority.Lowest;
      thread.Start();
      loadControls(tabControl.SelectedTab);
		}

		/// <summary>
		/// Started on a background thread by loadControls(), it moves to the UI thread before it
		/// reads the current view and sets Visible and Text on tab items. It returns early when
		/// nothing is focused or the focused record (entity or grid row) is an account.
		/// </summary>
		private void computeSubItems()
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(this.computeSubItems));
				return;
			}
			DataSetTorleLio.EntitiesRow e = getFocusedEntity();
			DataRow r = getFocusedGridRow();
			if (e == null && r == null)
				return;
			if (e != null && e.IDEntityType == (int)EntityType.Account)
				return;
			if (r != null && (EntityType) r["IDEntityType"] == EntityType.Account)
				return;
			foreach (TabItem item in entityTabs)
			{
				if (item.Tag != null)
				{
					EntityType entityType = (EntityType)item.Tag;
					bool b = Util.CanContain(e, r, entityType);
					item.Visible = b;
					// A tab's caption carries a count, for example "Tasks (3)". The old " (n)"
					// suffix is cut at its last " (" before the new count is added, so repeated
					// refreshes leave one suffix, never "Tasks (3) (4)".
					if (b)
					{
						// Remove subitems count, and then add it again!
						string text = item.Text;
						int index = text.LastIndexOf(" (");
						if (index >= 0)
						{
							text = text.Substring(0, index);
						}
						// The count is formatted with the invariant culture, so the digits in the
						// suffix do not depend on the user's regional settings.
						item.Text = text + String.Format(CultureInfo.InvariantCulture, " ({0})", Util.CountEntities(e, r, entityType));
					}
				}
			}
		}

#if false // the same delegate stands in UserControlMainView.Calendar.cs
		private delegate void loadControlsDelegate(TabItem tabItem);
#endif
		/// <summary>
		/// Rebuilds the content of one tab for the focused record. A panel's child is reused only
		/// when its type already matches what the record needs. Otherwise the panel is cleared and
		/// a new control is created, so a record of another type never keeps a stale editor.
		/// </summary>
		private void loadControls(TabItem tabItem)
		{
			// The call can come from a worker thread, so it is marshalled to the UI thread through
			// Invoke and waits there until the load is done.
			if (this.InvokeRequired)
			{
				loadControlsDelegate d = new loadControlsDelegate(this.loadControls);
				this.Invoke(d, new object[] {tabItem});
				return;
			}
			DataSetTorleLio.EntitiesRow entity = getFocusedEntity();
			DataRow r = getFocusedGridRow();
			if (entity == null && r == null)
				return;
			if (entity != null && entity.IDEntityType == (int)EntityType.Account)
				return;
			if (r != null && (EntityType) r["IDEntityType"] == EntityType.Account)
				return;
			if (tabItem == tabItemDetails)
			{
				Control details = null;
				if (
					tabControlPanelDetails.Controls.Count == 0 || 
					tabControlPanelDetails.Controls[0].GetType() != Util.GetCreateDetailsType(entity, r))
				{
					tabControlPanelDetails.Controls.Clear();
					details = Util.CreateDetails(entity, r);
					if (details != null)
						tabControlPanelDetails.Controls.Add(details);
				}
				else
					details = tabControlPanelDetails.Controls[0];
				if (details != null)
					Util.SetEntity(details, entity, r);
				else
					tabItemDetails.Visible = false;
			}
			else if (tabItem == tabItemStatistics)
			{
				Control statistics = null;
				if (
					tabControlPanelStatistics.Controls.Count == 0 || 
					tabControlPanelStatistics.Controls[0].GetType() != Util.GetCreateStatisticsType(entity, r))
				{
					tabControlPanelStatistics.Controls.Clear();
					statistics = Util.CreateStatistics(entity, r);
					if (statistics != null)
						tabControlPanelStatistics.Controls.Add(statistics);
				}
				else
					statistics = tabControlPanelStatistics.Controls[0];
				if (statistics != null)
					Util.SetEntity(statistics, entity, r);
				else
					tabItemStatistics.Visible = false;
			}
			else if (tabItem == tabItemResources)
			{
				Control resources = null;
				if (
					tabControlPanelResources.Controls.Count == 0 || 
					tabControlPanelResources.Controls[0].GetType() != typeof(UserControlResources))
				{
					tabControlPanelResources.Controls.Clear();
					resources = new UserControlResources();
					if (resources != null)
					{
						resources.Dock = DockStyle.Fill;
						resources.BackColor = SystemColors.ControlLightLight;
						try
						{
							tabControlPanelResources.Controls.Add(resources);
						}
						catch
						{}
					}
				}
				else
					resources = tabControlPanelResources.Controls[0];
				if (resources != null)
					Util.SetEntity(resources, entity);
				else
					tabItemResources.Visible = false;
			}
			else if (tabItem == tabItemFieldValues)
			{
				Control fieldValues = null;
				if (
					tabControlPanelFieldValues.Controls.Count == 0 || 
					tabControlPanelFieldValues.Controls[0].GetType() != typeof(UserControlFieldValues))
				{
					tabControlPanelFieldValues.Controls.Clear();
					fieldValues = new UserControlFieldValues();
					if (fieldValues != null)
					{
						fieldValues.Dock = DockStyle.Fill;
						fieldValues.BackColor = SystemColors.ControlLightLight;
						tabControlPanelFieldValues.Controls.Add(fieldValues);
					}
				}
				else
					fieldValues = tabControlPanelFieldValues.Controls[0];
				if (fieldValues != null)
					Util.SetEntity(fieldValues, entity);
				else
					tabItemFieldValues.Visible = false;
			}
			else if (tabItem.Tag != null)
			{
				UserControlTable table = null;
				if (
					tabItem.AttachedControl.Controls.Count == 0 ||
					tabItem.AttachedControl.Controls[0].GetType() != typeof(UserControlTable))
				{
					tabItem.AttachedControl.Controls.Clear();
					table = new UserControlTable();
					// Sub-tables under a tab are created with UseLocalCache off, unlike the main
					// table, which leaves that setting alone.
					table.UseLocalCache = false;
					table.Dock = DockStyle.Fill;
					tabItem.AttachedControl.Controls.Add(table);
				}
				else
					table = (UserControlTable)tabItem.AttachedControl.Controls[0];
				if (table != null)
				{	
					table.SetView((EntityType)tabItem.Tag);
					// The tree view may leave the entity null while still giving a grid row. In
					// that case the master ID comes from the row's "ID" column, which has to unbox
					// as a Guid.
					table.MasterEntityID = (entity != null) ? entity.ID : (Guid) r["ID"];
					// The layout of the embedded grid is restored under the entity type's name, so
					// every sub-table of one type shares a single saved layout.
					table.RestoreBarManager(((EntityType)tabItem.Tag).ToString());
				}
			}
		}

		/// <summary>
		/// Mirrors loadControls(TabItem). The fixed panels are cleared. Any other tab loses the
		/// sub-table attached to it, so it is built again the next time that tab is selected.
		/// </summary>
		private void unloadControls(TabItem tabItem)
		{
			if (this.InvokeRequired)
			{
				loadControlsDelegate d = new loadControlsDelegate(this.unloadControls);
				this.Invoke(d, new object[] {tabItem});
				return;
			}
			if (tabItem == tabItemDetails)
			{
				tabControlPanelDetails.Controls.Clear();
				return;
			}
			else if (tabItem == tabItemStatistics)
			{
				tabControlPanelStatistics.Controls.Clear();
				return;
			}
			else if (tabItem == tabItemResources)
			{
				tabControlPanelResources.Controls.Clear();
				return;
			}
			else if (tabItem == tabItemFieldValues)
			{
				tabControlPanelFieldValues.Controls.Clear();
				return;
			}
			tabItem.AttachedControl.Controls.Clear();
		}

		private void barButtonItemNew_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Each toolbar action first recomputes the enabled states, and it does nothing when
			// its button is disabled. A stale button state therefore cannot run an action on a
			// selection that no longer allows it.
			refreshToolbar();
			if (! barButtonItemNew.Enabled)
				return;
			if (SelectedEntityType != EntityType.Document)
			{
				DataSetTorleLio.EntitiesRow entity = Util.CreateEntity(MasterEntity, SelectedEntityType);
				Util.Edit(ParentForm, entity, GetNext, GetPrevious, CreateNew, true, entity);
			}
			else
			{
				// For documents, CreateDocuments reports through b whether a document was created.
				// The editor opens only when b is true.
				bool b;
				DataSetTorleLio.EntitiesRow entity = Util.CreateDocuments(MasterEntity, out b);
				if (b)
					Util.Edit(ParentForm, entity, GetNext, GetPrevious, CreateNew, true, entity);
			}
		}

		private void barButtonItemEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			refreshToolbar();
			if (! barButtonItemEdit.Enabled)
				return;
			DataSetTorleLio.EntitiesRow entity = SelectedEntity;
			Util.Edit(ParentForm, entity, GetNext, GetPrevious, CreateNew, false, entity);
		}

		private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			refreshToolbar();
			if (! barButtonItemDelete.Enabled)
				return;
			Util.DeleteEntities(SelectedEntities);
		}

		private void barButtonItemMyItems_DownChanged(object sender, ItemClickEventArgs e)
		{
			// Turning "my items" on forces the grid view by pressing the grid button and releasing
			// the tree and calendar buttons.
			userControlTable.MyItems = barButtonItemMyItems.Down;
			if (userControlTable.MyItems)
			{
				barButtonItemTree.Down = false;
				barButtonItemDay.Down = false;
				barButtonItemWorkWeek.Down = false;
				barButtonItemWeek.Down = false;
				barButtonItemMonth.Down = false;
				barButtonItemGrid.Down = true;
			}
		}
		public void ApplyFilter()
		{
			ApplyFilter f = new ApplyFilter();
			f.Projects = userControlTable.Projects;
			f.Companies = userControlTable.Companies;
			f.Resources = userControlTable.Resources;
			f.ResourcesOperator = userControlTable.ResourcesOperator;
			bool b = false;
			if (f.ShowDialog(ParentForm) == DialogResult.OK)
			{
				userControlTable.Projects = f.Projects;
				userControlTable.Companies = f.Companies;
				userControlTable.Resources = f.Resources;
				userControlTable.ResourcesOperator = f.ResourcesOperator;
				b = true;
			}
			// The filter button's pressed state follows whether any filter list is set, even after
			// the dialog is cancelled. The grid view is forced only when the dialog returns OK.
			barButtonItemApplyFilter.Down = (
				userControlTable.Projects != null ||
				userControlTable.Companies != null ||
				userControlTable.Resources != null);
			if (b)
			{
				barButtonItemGrid.Down = true;
			}
		}

		private void barButtonItemApplyFilter_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			ApplyFilter();
		}

		private void barButtonItemDownload_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			refreshToolbar();
			if (! barButtonItemDownload.Enabled)
				return;
			Util.Download(SelectedEntities);
		}

		private void barButtonItemAddVersion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			refreshToolbar();
			if (! barButtonItemAddVersion.Enabled)
				return;
			bool b;
			DataSetTorleLio.EntitiesRow entity = Util.CreateDocumentVersion(SelectedEntity, out b);
			if (b)
				Util.Edit(ParentForm, entity, GetNext, GetPrevious, CreateNew, true, entity);
		}

		private void barButtonItemPrintExport_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			refreshToolbar();
			if (! barButtonItemPrintExport.Enabled)
				return;
			UserControlTable userControlTable = CurrentView as UserControlTable;
			UserControlTreeTable userControlTreeTable = CurrentView as UserControlTreeTable;
			ComponentGo.Calendars.ComboCalendar comboCal = CurrentView as ComponentGo.Calendars.ComboCalendar;
			if (userControlTable != null)
			{
				Util.Print(userControlTable.gridControl);
			}
			else if (userControlTreeTable != null)
			{
				Util.Print(userControlTreeTable.treeList);
			}
			else if (comboCal != null)
			{
				printPreviewDialog.ShowDialog(ParentForm);
			}
		}

		private void barEditItemSelectedDate_EditValueChanged(object sender, EventArgs e)
		{
			// A null or DBNull date falls back to today. The range is then derived from the chosen
			// view. For Wednesday 2024-03-13, work week is Mon 03-11 to Sat 03-16 (exclusive end)
			// and week is 03-11 to 03-18.
			DateTime b = (barEditItemSelectedDate.EditValue != null && barEditItemSelectedDate.EditValue != DBNull.Value) ? (DateTime) barEditItemSelectedDate.EditValue : DateTime.Today;
			if (barButtonItemDay.Down)
			{
				DateTime d = b.Date;
				comboCalendar.SelectedDateBegin = d;
				comboCalendar.SelectedDateEnd = d.AddDays(1);
			}
			else if (barButtonItemWorkWeek.Down)
			{
				DateTime d = b.Date;
				while (d.DayOfWeek != DayOfWeek.Monday)
				{
					d = d.AddDays(-1);
				}
				comboCalendar.SelectedDateBegin = d;
				comboCalendar.SelectedDateEnd = d.AddDays(5);
			}
			else if (barButtonItemWeek.Down)
			{
				DateTime d = b.Date;
				while (d.DayOfWeek != DayOfWeek.Monday)
				{
					d = d.AddDays(-1);
				}
				comboCalendar.SelectedDateBegin = d;
				comboCalendar.SelectedDateEnd = d.AddDays(7);
			}
			else if (barButtonItemMonth.Down)
			{
				DateTime d = b.Date;
				DateTime e2 = b.Date;
				while (d.Day != 1)
				{
					d = d.AddDays(-1);
				}
				comboCalendar.SelectedDateBegin = d;
				// The end moves forward to the next 1st, which is an exclusive month end, for
				// example 03-13 gives 03-01 to 04-01. On the 1st itself the loop does not run, so
				// the end equals the begin.
				while (e2.Day != 1)
				{
					e2 = e2.AddDays(1);
				}
				comboCalendar.SelectedDateEnd = e2;
			}
			// The calendar is scrolled to show the whole range, and then the selection is
			// collapsed to the picked day. Any error from the scroll is discarded.
			try
			{
				comboCalendar.EnsureSelectionVisible();
			}
			catch
			{}
			comboCalendar.SelectedDateBegin = comboCalendar.SelectedDateEnd = b.Date;
		}

		private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			using (Font font = new Font("Times New Roman", 24))
			{
				e.Graphics.DrawString(FormWorkspace.getString("PrintTitle"), font, SystemBrushes.WindowText, e.PageBounds.X + 98, 100);
			}
			// The frame is drawn 2 units outside the 600-high calendar area, which starts 100 from
			// the page's left edge and at y 300, so the border does not overlap the printed
			// calendar.
			e.Graphics.DrawRectangle(SystemPens.ControlText, e.PageBounds.X + 98, 298, e.PageBounds.Width - 196, 604);
			comboCalendar.CurrentCalendar.Print(e.Graphics, new Rectangle(e.PageBounds.X + 100, 300, e.PageBounds.Width - 200, 600));
		}

		public DataSetTorleLio.EntitiesRow SelectedEntity
		{
			get
			{
				// In the calendar view the selection comes from selectedCalendarEntity, not from
				// the grid or the tree.
				if (CurrentView == comboCalendar)
					return selectedCalendarEntity;
				else
					return getFocusedEntity();
			}
		}
		public DataSetTorleLio.EntitiesRow MasterEntity
		{
			get
			{
				return Util.GetEntity(masterEntityID);
			}
		}
		public ArrayList AllEntities
		{
			get
			{
				return userControlTable.AllEntities;
			}
		}
	}
}
