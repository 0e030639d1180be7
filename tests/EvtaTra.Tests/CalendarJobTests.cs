using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentGo.Calendars;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// Printing, the work schedule and recurrence as a user gives them, on the
// workspace of LiveWorkspace; the result read in Util.Data or on the screen.
[Collection("live")]
public class CalendarJobTests
{
	readonly LiveWorkspace live;

	public CalendarJobTests(LiveWorkspace live)
	{
		this.live = live;
	}

	static UserControlMainView M
	{
		get { return JobTests.W.userControlMainView; }
	}

	// Answers the edit dialog of the next item of the type (a parent's dialog may stay open under it).
	static void Answer(EntityType type, Action<FormEditEntity> answer)
	{
		DialogTests.Answer(answer, f => f.Entity != null && f.Entity.IDEntityType == (int)type);
	}

	static void Tab(FormEditEntity f, string tabItem)
	{
		DialogTests.All<DevComponents.DotNetBar.TabControl>(f)[0].SelectedTab = TestWorkspace.field<DevComponents.DotNetBar.TabItem>(f, tabItem);
		DialogTests.Settle();
	}

	static T Editor<T>(Control screen, string field) where T : Control
	{
		return DialogTests.All<T>(TestWorkspace.field<UserControlEdit>(screen, field))[0];
	}

	[Fact]
	public void J17_PrintPreviewOfTheGridShowsItsPagesWithoutTheCommandsTheProgramHides()
	{
		live.Do(delegate
		{
			JobTests.Select(Util.Account.ID);
			JobTests.Handler("barButtonItemNotes");
			DialogTests.Click("barButtonItemGrid");
			Assert.Same(M.userControlTable, M.CurrentView);
			DialogTests.Click("barButtonItemPrint");
			PrintPreviewForm preview = Application.OpenForms.OfType<PrintPreviewForm>().Single();
			Assert.NotEmpty(DialogTests.All<PictureBox>(preview));
			Assert.False(preview.Menu.MenuItems[2].Visible);
			Assert.False(preview.Menu.MenuItems[0].MenuItems[3].Visible);
			Assert.False(preview.PrintPreviewBar.ButtonExportDocument.Visible);
			preview.Close();
		});
	}

	[Fact]
	public void J20_WorkScheduleAndAHolidaySavedFromTheAccountSettings()
	{
		live.Do(delegate
		{
			// a note's name left in edit in the main grid's cell (the new holiday rebuilds its columns)
			JobTests.Focus(JobTests.New("barButtonItemNewNote").ID, Util.Account.ID);
			DataGridView cells = DialogTests.All<DataGridView>(M.userControlTable)[0];
			cells.BeginEdit(true);
			cells.EditingControl.Text = "Left in edit";
			bool listed = false;
			Entity holiday = null;
			Answer(EntityType.Account, f =>
			{
				Tab(f, "tabItemWorkSchedule");
				UserControlWorkSchedule schedule = DialogTests.All<UserControlWorkSchedule>(f)[0];
				Editor<CheckEdit>(schedule, "uMonday").Checked = false;
				Editor<TextEdit>(schedule, "uDurationHoursDay").Text = "6";
				Answer(EntityType.Holiday, h =>
				{
					holiday = h.Entity;
					JobTests.Save(h);
				});
				((SimpleButton)schedule.Controls.Find("btnNew", true)[0]).PerformClick();
				FilteredDataView holidays = TestWorkspace.field<UserControlTable>(schedule, "userControlTable").dataView;
				for (int i = 0; i < 30 && !holidays.Cast<System.Data.DataRowView>().Any(r => (Guid)r["ID"] == holiday.ID); i++) DialogTests.Settle();
				listed = holidays.Cast<System.Data.DataRowView>().Any(r => (Guid)r["ID"] == holiday.ID);
				JobTests.Save(f);
			});
			DialogTests.Click("barButtonItemSettings");
			Assert.False((bool)Util.GetDisplayValue(Util.Account, FormWorkspace.getString("WorkSchedule: Monday")));
			Assert.Equal(6m, Convert.ToDecimal(Util.GetDisplayValue(Util.Account, FormWorkspace.getString("Duration (Hours/Day)"))));
			Assert.True(listed);
			Assert.Contains(Util.Account, Util.GetParentEntities(holiday).Cast<Entity>());
		});
	}

	[Fact]
	public void J20_RecurrenceOfANewEventGivesItsOccurrencesInTheCalendar()
	{
		live.Do(delegate
		{
			JobTests.Select(Util.Account.ID);
			JobTests.Handler("barButtonItemCalendar");
			DateTime start = DateTime.Today;
			Entity ev = null;
			Answer(EntityType.Event, f =>
			{
				ev = f.Entity;
				DateTimePicker startDate = DialogTests.All<DateTimePicker>(DialogTests.All<UserControlEdit>(f).First(u => u.FieldName == "Start Date"))[0];
				startDate.Checked = true;
				startDate.Value = start;
				Tab(f, "tabItemRecurrence");
				UserControlRecurrence recurrence = DialogTests.All<UserControlRecurrence>(f)[0];
				// every 2 days, 3 times
				Editor<CheckEdit>(recurrence, "uDefineRecurrence").Checked = true;
				Editor<TextEdit>(recurrence, "uDailyNumberofDays").Text = "2";
				RadioGroup range = Editor<RadioGroup>(recurrence, "uRange");
				for (int i = 0; i < range.Properties.Items.Count; i++)
					if ((string)range.Properties.Items[i].Value == "End After:") range.SelectedIndex = i;
				Editor<TextEdit>(recurrence, "uRangeOcurrencesNumber").Text = "3";
				JobTests.Save(f);
			});
			DialogTests.Click("barButtonItemNew");
			ComboCalendar combo = TestWorkspace.field<ComboCalendar>(M, "comboCalendar");
			DateTime[] expected = { start, start.AddDays(2), start.AddDays(4) };
			TestWorkspace.WaitFor(() => combo.Appointments.Cast<Appointment>().Count(x => x.Tag == ev) == 3, 30);
			Assert.Equal(expected, combo.Appointments.Cast<Appointment>().Where(x => x.Tag == ev).Select(x => x.DateBegin).OrderBy(x => x));
			JobTests.Handler("barButtonItemNotes");
		});
	}
}
