using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
			cells.CurrentCell = cells.CurrentRow.Cells["Name"];
			cells.BeginEdit(true);
			cells.EditingControl.Text = "Left in edit";
			bool listed = false, cleared = false;
			Entity holiday = null;
			DateTime shown = DateTime.MinValue;
			Answer(EntityType.Account, f =>
			{
				Tab(f, "tabItemWorkSchedule");
				UserControlWorkSchedule schedule = DialogTests.All<UserControlWorkSchedule>(f)[0];
				Editor<CheckEdit>(schedule, "uMonday").Checked = false;
				Editor<TextEdit>(schedule, "uDurationHoursDay").Text = "6";
				Answer(EntityType.Holiday, h =>
				{
					holiday = h.Entity;
					// its start and end dates ticked as shown, with the mouse on the boxes
					UserControlEditHoliday details = DialogTests.All<UserControlEditHoliday>(h)[0];
					DateTimePicker start = Editor<DateTimePicker>(details, "userControlEditDateStartDate"), end = Editor<DateTimePicker>(details, "userControlEditDateEndDate");
					shown = start.Value.Date;
					foreach (DateTimePicker box in new[] { start, end })
						PaneJobTests.Mouse(box, "OnMouseDown", MouseButtons.Left, 8, box.Height / 2);
					JobTests.Save(h);
				});
				((SimpleButton)schedule.Controls.Find("btnNew", true)[0]).PerformClick();
				FilteredDataView holidays = TestWorkspace.field<UserControlTable>(schedule, "userControlTable").dataView;
				for (int i = 0; i < 30 && !holidays.Cast<System.Data.DataRowView>().Any(r => (Guid)r["ID"] == holiday.ID); i++) DialogTests.Settle();
				// listed, its row focused for Properties... and Delete
				listed = holidays.Cast<System.Data.DataRowView>().Any(r => (Guid)r["ID"] == holiday.ID) && schedule.Controls.Find("btnProperties", true)[0].Enabled;
				// Properties...: its stored end date cleared with the mouse, and its cell in the list then empty
				Answer(EntityType.Holiday, h =>
				{
					DateTimePicker end = Editor<DateTimePicker>(DialogTests.All<UserControlEditHoliday>(h)[0], "userControlEditDateEndDate");
					PaneJobTests.Mouse(end, "OnMouseDown", MouseButtons.Left, 8, end.Height / 2);
					JobTests.Save(h);
				});
				((SimpleButton)schedule.Controls.Find("btnProperties", true)[0]).PerformClick();
				System.Data.DataRowView listedRow = holidays.Cast<System.Data.DataRowView>().Single(r => (Guid)r["ID"] == holiday.ID);
				cleared = listedRow["End Date"] == DBNull.Value && (DateTime)listedRow["Start Date"] == shown;
				JobTests.Save(f);
			});
			DialogTests.Click("barButtonItemSettings");
			Assert.False((bool)Util.GetDisplayValue(Util.Account, FormWorkspace.getString("WorkSchedule: Monday")));
			Assert.Equal(6m, Convert.ToDecimal(Util.GetDisplayValue(Util.Account, FormWorkspace.getString("Duration (Hours/Day)"))));
			Assert.True(listed);
			Assert.True(cleared);
			Assert.Contains(Util.Account, Util.GetParentEntities(holiday).Cast<Entity>());
			Assert.Equal(shown, Util.GetDisplayValue(holiday, "Start Date"));
			Assert.False(Util.GetDisplayValue(holiday, "End Date") is DateTime);
			// a later opening of the settings deletes it from its list, which fits in its group
			bool fits = false;
			Guid id = holiday.ID;
			Answer(EntityType.Account, f =>
			{
				Tab(f, "tabItemWorkSchedule");
				UserControlWorkSchedule schedule = DialogTests.All<UserControlWorkSchedule>(f)[0];
				UserControlTable holidays = TestWorkspace.field<UserControlTable>(schedule, "userControlTable");
				GroupBox group = TestWorkspace.field<GroupBox>(schedule, "gbHolidays");
				fits = schedule.ClientRectangle.Contains(group.Bounds) && group.ClientRectangle.Contains(holidays.Bounds);
				int row = -1;
				TestWorkspace.WaitFor(() => (row = JobTests.Row(holidays, id)) >= 0, 30);
				holidays.gridView.FocusedRowHandle = row;
				JobTests.Yes();
				((SimpleButton)schedule.Controls.Find("btnDelete", true)[0]).PerformClick();
				TestWorkspace.WaitFor(() => Util.GetEntity(id) == null && Util.markedEntities.Count == 0, 30);
				JobTests.Save(f);
			});
			DialogTests.Click("barButtonItemSettings");
			Assert.True(fits);
			Assert.Null(Util.GetEntity(id));
		});
	}
}

// The Recurrence tab of a task from File > Import... of a project file, set as a user sets it, on
// the seed data in memory (the import runs on a thread of its own, as in ImportExportTests).
public class RecurrenceJobTests
{
	// A check box or radio button of the Recurrence tab, it and the other options of its field shown whole.
	static T Shown<T>(Control screen, string field, string text = null) where T : ButtonBase
	{
		T[] options = DialogTests.All<T>(TestWorkspace.field<UserControlEdit>(screen, field));
		foreach (T c in options)
			Assert.True(c.Height >= c.Font.Height && c.Parent.ClientRectangle.Contains(c.Bounds), field + " " + c.Text);
		return options.First(b => text == null || b.Text == text);
	}

	static bool On(ButtonBase c)
	{
		return c is CheckBox ? ((CheckBox)c).CheckState == CheckState.Checked : ((RadioButton)c).Checked;
	}

	// Clicked until it shows the state wanted, as a user does.
	static void Set(ButtonBase c, bool on)
	{
		for (int i = 0; i < 3 && On(c) != on; i++)
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
	}

	// The task's edit dialog as Util.Edit (File > Edit...) sets it up, on its Recurrence tab, answered by the action.
	static void Recurrence(Entity task, Action<FormEditEntity, UserControlRecurrence> answer)
	{
		using (FormEditEntity f = ScreenEditorTests.open(task))
		{
			DialogTests.All<DevComponents.DotNetBar.TabControl>(f)[0].SelectedTab = TestWorkspace.field<DevComponents.DotNetBar.TabItem>(f, "tabItemRecurrence");
			DialogTests.Settle();
			answer(f, DialogTests.All<UserControlRecurrence>(f)[0]);
		}
	}

	static readonly string[] Days = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

	[Fact]
	public void J20_WeeklyRecurrenceOfAnImportedTaskIsKeptAndGivesItsNextOccurrence()
	{
		// a task imported under a project from a project file, starting tomorrow
		Entity project = ImportExportTests.Project();
		DateTime start = DateTime.Today.AddDays(1), end = start.AddDays(27);
		string file = ImportExportTests.Temp(".mpp");
		File.WriteAllText(file, @"<Project xmlns=""http://schemas.microsoft.com/project""><Tasks><Task><UID>1</UID><ID>1</ID><Name>Review</Name>
<OutlineLevel>1</OutlineLevel><Start>" + start.ToString("yyyy-MM-dd") + "T08:00:00</Start><Duration>PT8H0M0S</Duration></Task></Tasks></Project>");
		ImportExportTests.Import(project, EntityType.Task, file, 1);
		Entity task = (Entity)Util.GetChildEntities(project)[0];
		// weekly on Tuesday and Thursday, ending by a date, saved
		Recurrence(task, (f, r) =>
		{
			Set(Shown<CheckBox>(r, "uDefineRecurrence"), true);
			Set(Shown<RadioButton>(r, "uPattern", "Weekly"), true);
			foreach (string day in Days)
				Set(Shown<CheckBox>(r, "uWeeklyRec" + day), day == "Tuesday" || day == "Thursday");
			Set(Shown<RadioButton>(r, "uRange", "End By:"), true);
			DateTimePicker until = DialogTests.All<DateTimePicker>(TestWorkspace.field<UserControlEdit>(r, "uRangeEndDate"))[0];
			until.Checked = true;
			until.Value = end;
			JobTests.Save(f);
		});
		// opened again, the tab shows what was set
		bool kept = false;
		Recurrence(task, (f, r) =>
		{
			kept = On(Shown<CheckBox>(r, "uDefineRecurrence")) && On(Shown<RadioButton>(r, "uPattern", "Weekly"))
				&& Days.All(day => On(Shown<CheckBox>(r, "uWeeklyRec" + day)) == (day == "Tuesday" || day == "Thursday"))
				&& On(Shown<RadioButton>(r, "uRange", "End By:"))
				&& DialogTests.All<DateTimePicker>(TestWorkspace.field<UserControlEdit>(r, "uRangeEndDate"))[0].Value.Date == end;
			f.Close();
		});
		Assert.True(kept);
		Assert.Equal("Weekly", Util.GetDisplayValue(task, "Pattern"));
		Assert.Equal(true, Util.GetDisplayValue(task, "Weekly Rec: Thursday"));
		Assert.Equal(end, ((DateTime)Util.GetDisplayValue(task, "Range: End Date")).Date);
		DateTime next = start;
		while (next.DayOfWeek != DayOfWeek.Tuesday && next.DayOfWeek != DayOfWeek.Thursday) next = next.AddDays(1);
		Assert.Equal(next, ((DateTime)Util.GetDisplayValue(task, "Next Occurrence")).Date);
	}
}
