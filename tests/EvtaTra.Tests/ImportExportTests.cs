using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using EvtaTra;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// The import and export jobs as the menu runs them: the file dialog is answered as the user does
// (the path typed in, Open or Save clicked), message boxes are closed and counted.
public class ImportExportTests
{
	static int messages;

	internal static Entity Project()
	{
		TestWorkspace.InMemory();
		return Util.CreateEntity(Util.Account, EntityType.Project);
	}

	internal static string Temp(string extension)
	{
		return Path.Combine(Path.GetTempPath(), "ImportExportTests." + Guid.NewGuid() + extension);
	}

	// Answers the file dialog with the path and closes every message box until stopped.
	internal static System.Windows.Forms.Timer Answer(string file)
	{
		messages = 0;
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
		timer.Tick += delegate
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (!f.Visible) continue;
				if (f.GetType().Name == "MessageBoxForm")
				{
					messages++;
					if (f.InvokeRequired) f.BeginInvoke((MethodInvoker)f.Close); else f.Close();
				}
				else if (f.GetType().Name == "DialogForm")
				{
					foreach (Control c in f.Controls)
					{
						if (c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = file;
					}
					foreach (Control c in f.Controls)
					{
						if (c is Button && (c.Text == "Open" || c.Text == "Save")) ((Button)c).PerformClick();
					}
				}
			}
		};
		timer.Start();
		return timer;
	}

	// Imports the file under parent and waits for the import thread to create count tasks.
	internal static void Import(Entity parent, EntityType type, string file, int count)
	{
		// the status bar item the import reports its progress in, without the rest of the workspace
		UserControlWorkspace workspace = (UserControlWorkspace)FormatterServices.GetUninitializedObject(typeof(UserControlWorkspace));
		GC.SuppressFinalize(workspace);
		workspace.barStaticItemImport = new DevExpress.XtraBars.BarStaticItem();
		FormWorkspace.formWorkspace.userControlWorkspace = workspace;
		System.Windows.Forms.Timer timer = Answer(file);
		Util.Import(parent, type);
		TestWorkspace.WaitFor(() => !Util.importStarted && Util.GetAllChildEntities(parent, EntityType.Task).Count == count && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
		timer.Stop();
	}

	static string Xls(params string[][] rows)
	{
		HSSFWorkbook book = new HSSFWorkbook();
		ISheet sheet = book.CreateSheet("Sheet1");
		for (int r = 0; r < rows.Length; r++)
		{
			IRow row = sheet.CreateRow(r);
			for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
		}
		string file = Temp(".xls");
		using (FileStream s = File.Create(file)) book.Write(s);
		return file;
	}

	[Fact]
	public void XlsRowsBecomeEntities()
	{
		Entity project = Project();
		Import(project, EntityType.Task, Xls(new[] { "Name", "Description" }, new[] { "Design", "first" }, new[] { "Build", "second" }), 2);
		ArrayList tasks = Util.GetChildEntities(project, EntityType.Task, true);
		Assert.Equal(2, tasks.Count);
		Assert.Equal("Design", Util.GetValue((Entity)tasks[0], "Name"));
		Assert.Equal("first", Util.GetValue((Entity)tasks[0], "Description"));
		Assert.Equal("Build", Util.GetValue((Entity)tasks[1], "Name"));
		Assert.Equal("second", Util.GetValue((Entity)tasks[1], "Description"));
		Assert.Equal(0, messages);
	}

	[Fact]
	public void RejectedHeaderStopsTheImport()
	{
		Entity project = Project();
		Import(project, EntityType.Task, Xls(new[] { "Name", "Name" }, new[] { "Design", "x" }), 0);
		// no import thread follows
		Thread.Sleep(500);
		Assert.False(Util.importStarted);
		Assert.Equal(1, messages);
		Assert.Empty(Util.GetChildEntities(project));
	}

	[Fact]
	public void ProjectXmlTasksKeepTheirOutline()
	{
		Entity project = Project();
		string file = Temp(".mpp");
		File.WriteAllText(file, @"<Project xmlns=""http://schemas.microsoft.com/project""><Tasks>
<Task><UID>1</UID><ID>1</ID><Name>Phase</Name><OutlineLevel>1</OutlineLevel><Start>2026-03-02T08:00:00</Start><Duration>PT16H0M0S</Duration></Task>
<Task><UID>2</UID><ID>2</ID><Name>Step</Name><OutlineLevel>2</OutlineLevel><Start>2026-03-03T08:00:00</Start><Duration>PT8H0M0S</Duration><Notes>by hand</Notes></Task>
</Tasks></Project>");
		Import(project, EntityType.Task, file, 2);
		ArrayList top = Util.GetChildEntities(project);
		Assert.Single(top);
		Entity phase = (Entity)top[0];
		Assert.Equal((int)EntityType.Task, phase.IDEntityType);
		Assert.Equal("Phase", Util.GetValue(phase, "Name"));
		ArrayList below = Util.GetChildEntities(phase);
		Assert.Single(below);
		Entity step = (Entity)below[0];
		Assert.Equal((int)EntityType.Task, step.IDEntityType);
		Assert.Equal("Step", Util.GetValue(step, "Name"));
		Assert.Equal("by hand", Util.GetValue(step, "Description"));
		Assert.Equal(new DateTime(2026, 3, 3), ((DateTime)Util.GetDisplayValue(step, "Start Date")).Date);
	}

	[Fact]
	public void ExportedCellsReadBack()
	{
		Entity project = Project();
		string file = Temp(".xls");
		// the table loads once the user is logged in
		FormLogin.isAuthenticated = true;
		using (Form host = new Form())
		{
			// a task tab under the project, as the main view makes it
			UserControlTable table = new UserControlTable();
			table.UseLocalCache = false;
			table.Dock = DockStyle.Fill;
			host.Controls.Add(table);
			host.Show();
			table.SetView(EntityType.Task);
			table.MasterEntity = project;
			// the view loads, then shows the tasks created under the project
			TestWorkspace.WaitFor(() => table.gridControl.DataSource != null);
			Util.SetValue(Util.CreateEntity(project, EntityType.Task), "Name", "Design");
			Util.SetValue(Util.CreateEntity(project, EntityType.Task), "Name", "Build");
			TestWorkspace.WaitFor(() => table.gridView.RowCount == 2);
			System.Windows.Forms.Timer timer = Answer(file);
			table.Export();
			timer.Stop();
		}
		FormLogin.isAuthenticated = false;
		Assert.Equal(1, messages);
		ISheet sheet;
		using (FileStream s = File.OpenRead(file)) sheet = new HSSFWorkbook(s).GetSheetAt(0);
		// the captions, then one row a task, as the grid shows them
		Assert.Equal(FormWorkspace.getString("Export"), sheet.SheetName);
		Assert.Equal(3, sheet.PhysicalNumberOfRows);
		Assert.Equal(new[] { "Name", "Design", "Build" }, new[] { 0, 1, 2 }.Select(r => sheet.GetRow(r).GetCell(0).StringCellValue));
		Assert.Equal("Start Date", sheet.GetRow(0).GetCell(1).StringCellValue);
	}
}
