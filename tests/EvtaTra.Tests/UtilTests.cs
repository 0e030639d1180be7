/*
 * Checks Util's entity tree helpers, hierarchy rules, row validity checks, value accessors and
 * field type lookup against the seed workspace. Tree rebuilds a fresh in-memory workspace and a
 * small fixed tree in the shared static fields, so every test that reads those fields must call it
 * first; FieldTypeLookup needs no data. The expected arrays also pin down ordering: a parent chain
 * runs from the entity itself up to the account, and children appear in the order they were
 * created.
 */
using System;
using System.Data;
using System.IO;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// Util's core on the seed data: the entity tree, the hierarchy rules, row checks, field values
// and the field-type lookup.
public class UtilTests
{
	// account > project > task > (subtask, note); a second project beside the first
	static Entity project, task, subtask, note, other;

	static DataSetOnProject Tree()
	{
		DataSetOnProject data = TestWorkspace.InMemory();
		project = Util.CreateEntity(Util.Account, EntityType.Project);
		task = Util.CreateEntity(project, EntityType.Task);
		subtask = Util.CreateEntity(task, EntityType.Task);
		note = Util.CreateEntity(task, EntityType.Note);
		other = Util.CreateEntity(Util.Account, EntityType.Project);
		return data;
	}

	[Fact]
	public void TreeHelpers()
	{
		Tree();
		Assert.Equal(new object[] { task }, Util.GetChildEntities(project).ToArray());
		Assert.Equal(new object[] { subtask, note }, Util.GetChildEntities(task, true).ToArray());
		Assert.Equal(new object[] { note }, Util.GetChildEntities(task, EntityType.Note, false).ToArray());
		// The chain begins with the entity itself, so for subtask it holds four items and ends at
		// the account.
		Assert.Equal(new object[] { subtask, task, project, Util.Account }, Util.GetAllParentEntities(subtask).ToArray());
		Assert.Equal(new object[] { task, subtask }, Util.GetAllChildEntities(project, EntityType.Task).ToArray());
		// a link counted in, a link left out
		Assert.True(Util.GetAllParentEntitiesIncluding(subtask, other).Contains(other));
		Assert.True(Util.GetAllParentEntitiesIncluding(subtask, task, other).Contains(other));
		Assert.False(Util.GetAllParentEntities(subtask).Contains(other));
		Assert.Equal(new object[] { subtask }, Util.GetAllParentEntitiesExcluding(subtask, task).ToArray());
		Assert.Equal(new object[] { subtask, task }, Util.GetAllParentEntitiesExcluding(subtask, task, project).ToArray());
	}

	[Fact]
	public void CanContainRules()
	{
		Tree();
		// by type
		Assert.True(Util.CanContain(project, EntityType.Task));
		Assert.False(Util.CanContain(task, EntityType.Project));
		Assert.False(Util.CanContain(note, EntityType.Task));
		// moving or linking: type, no cycle, no second link to the same parent
		Assert.True(Util.CanContain(other, subtask));
		// Subtask already lies below task, so placing task under it would form a cycle.
		Assert.False(Util.CanContain(subtask, task));
		Assert.False(Util.CanContain(subtask, subtask));
		// Subtask is already a child of task, so a second link to the same parent is refused.
		Assert.False(Util.CanContain(task, subtask));
		// A project can never sit under a task.
		Assert.False(Util.CanContain(task, project));
		// a copy may go under its own parent, never below itself
		Assert.True(Util.CanContainCopy(task, subtask));
		Assert.False(Util.CanContainCopy(subtask, task));
	}

	[Fact]
	public void RowChecks()
	{
		DataSetOnProject data = Tree();
		Assert.True(Util.okRow(task));
		Assert.False(Util.okRow(null));
		// A new row that was never added to the table fails the check.
		Assert.False(Util.okRow(data.Entities.NewRow()));
		// Accepting changes first makes Delete mark the row Deleted; a row still in the Added
		// state would be removed outright instead.
		data.AcceptChanges();
		Guid id = note.ID;
		note.Delete();
		Assert.Equal(DataRowState.Deleted, note.RowState);
		Assert.False(Util.okRow(note));
		Assert.Null(Util.GetEntity(id));
		Assert.False(Util.GetChildEntities(task).Contains(note));
	}

	[Fact]
	public void FieldValues()
	{
		Tree();
		Util.SetValue(task, "Description", "first line");
		Assert.Equal("first line", Util.GetValue(task, "Description"));
		Util.SetValue(project, "Duration (Hours/Day)", 7.5m);
		Assert.Equal(7.5m, Util.GetValue(project, "Duration (Hours/Day)"));
		Util.SetValue(task, "Description", null);
		// Setting null stores DBNull.Value, and GetValue returns it unchanged.
		Assert.Equal(DBNull.Value, Util.GetValue(task, "Description"));
		Util.SetDisplayValue(task, "Name", "Build");
		Assert.Equal("Build", Util.GetDisplayValue(task, "Name"));
		Util.SetDisplayValue(task, "Name", "");
		// An empty name reads back as FormWorkspace.getString("Unnamed").
		Assert.Equal(FormWorkspace.getString("Unnamed"), Util.GetDisplayValue(task, "Name"));
		// a task without children holds its own percentage, clamped to 0-100
		Util.SetDisplayValue(subtask, "Percent Completed", "120%");
		// The text "120%" is parsed to 120, then clamped down to 100.
		Assert.Equal(100m, Util.GetDisplayValue(subtask, "Percent Completed"));
		DateTime start = new DateTime(2026, 3, 2, 9, 30, 0);
		// The date is written as its current-culture string and must read back as the same
		// DateTime, minutes included.
		Util.SetDisplayValue(task, "Start Date", start.ToString());
		Assert.Equal(start, Util.GetDisplayValue(task, "Start Date"));
	}

	[Fact]
	public void AccountManagerIsAskedOfEachUser()
	{
		Tree();
		Entity user = Util.CreateEntity(Util.Everyone, EntityType.User);
		// The seeded admin is an account manager, while a user newly created under Everyone is
		// not.
		Assert.True(Util.IsAccountManager(Util.GetEntity(TestWorkspace.AdminID)));
		Assert.False(Util.IsAccountManager(user));
	}

	[Fact]
	public void FieldTypeLookup()
	{
		Assert.Equal(typeof(int), Util.GetType("Integer"));
		Assert.Equal(typeof(DateTime), Util.GetType("Date Time"));
		// An unknown type name falls back to string in both lookups.
		Assert.Equal(typeof(string), Util.GetType("No Such Type"));
		Assert.Equal(typeof(EvtaTra.FieldTypes.Integer), Util.GetOnProjectType("Integer"));
		Assert.Equal(typeof(EvtaTra.FieldTypes.DateTime), Util.GetOnProjectType("Date Time"));
		Assert.Equal(typeof(string), Util.GetOnProjectType("No Such Type"));
		// Each of the remaining names maps to a class of the same name under EvtaTra.FieldTypes.
		foreach (string name in new[] { "String", "Text", "Decimal", "Real", "Percent", "Boolean", "Date", "Color", "Currency", "File", "Image" })
			Assert.Equal("EvtaTra.FieldTypes." + name, Util.GetOnProjectType(name).FullName);
	}
}
