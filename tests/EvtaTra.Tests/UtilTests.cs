using System;
using System.Collections;
using System.Data;
using System.IO;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// Util's core on the seed data: the entity tree, the hierarchy rules, row checks, field values,
// the grid's table and the field-type lookup.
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
		Assert.False(Util.CanContain(subtask, task));
		Assert.False(Util.CanContain(subtask, subtask));
		Assert.False(Util.CanContain(task, subtask));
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
		Assert.False(Util.okRow(data.Entities.NewRow()));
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
		Assert.Equal(DBNull.Value, Util.GetValue(task, "Description"));
		Util.SetDisplayValue(task, "Name", "Build");
		Assert.Equal("Build", Util.GetDisplayValue(task, "Name"));
		Util.SetDisplayValue(task, "Name", "");
		Assert.Equal(FormWorkspace.getString("Unnamed"), Util.GetDisplayValue(task, "Name"));
		// a task without children holds its own percentage, clamped to 0-100
		Util.SetDisplayValue(subtask, "Percent Completed", "120%");
		Assert.Equal(100m, Util.GetDisplayValue(subtask, "Percent Completed"));
		DateTime start = new DateTime(2026, 3, 2, 9, 30, 0);
		Util.SetDisplayValue(task, "Start Date", start.ToString());
		Assert.Equal(start, Util.GetDisplayValue(task, "Start Date"));
		// without the update: no log entry
		int logs = Util.Data.Log.Rows.Count;
		Util.SetDisplayValueNoUpdate(task, Util.GetField(task, "Description"), "quiet");
		Assert.Equal("quiet", Util.GetValue(task, "Description"));
		Assert.Equal(logs, Util.Data.Log.Rows.Count);
		// asking whether the reminder may be edited keeps its last firing; changing it clears that
		Entity meeting = Util.CreateEntity(Util.Account, EntityType.Event);
		Util.SetValue(meeting, "Last Reminder", start);
		Util.IsReadOnlyValue(meeting, "Reminder (Minutes)");
		Assert.Equal(start, Util.GetValue(meeting, "Last Reminder"));
		Util.SetDisplayValue(meeting, "Reminder (Minutes)", "15");
		Assert.Equal(DBNull.Value, Util.GetValue(meeting, "Last Reminder"));
	}

	static DataSetOnProject.FieldsRow price;

	static void Price()
	{
		Tree();
		price = Util.CreateField(EntityType.Note);
		price.Name = "Price";
		price.FieldTypesRow = Util.GetFieldType("Currency");
	}

	[Fact]
	public void CurrencyAmounts()
	{
		Price();
		Util.SetDisplayValue(note, price, "$12.5 USD");
		Assert.Equal("$12.5 USD", Util.GetDisplayValue(note, price).ToString());
		// a bare number takes no currency, and text that is no amount is no zero
		Util.SetDisplayValue(note, price, "7");
		Assert.Equal("7 ", Util.GetDisplayValue(note, price).ToString());
		Util.SetDisplayValue(note, price, "abc");
		Assert.Equal(DBNull.Value, Util.GetDisplayValue(note, price));
		// the editor picks the stored amount's currency, a one-word one too, or none
		Util.Data.FieldTypeChoices.AddFieldTypeChoicesRow(Util.GetFieldType("CurrencyType"), "¥", 3, false);
		UserControlEditCurrency edit = new UserControlEditCurrency();
		edit.FieldName = "Price";
		edit.Entity = note;
		DevExpress.XtraEditors.ComboBoxEdit picker = TestWorkspace.field<DevExpress.XtraEditors.ComboBoxEdit>(edit, "comboBoxEdit");
		DevExpress.XtraEditors.TextEdit amount = TestWorkspace.field<DevExpress.XtraEditors.TextEdit>(edit, "textEdit");
		edit.Value = "($12.5 USD)";
		Assert.Equal("$ USD", picker.SelectedItem);
		Assert.Equal(-12.5m, amount.EditValue);
		edit.Value = "¥3";
		Assert.Equal("¥", picker.SelectedItem);
		edit.Value = "12.5";
		Assert.Equal(string.Empty, picker.SelectedItem);
		edit.Value = "5 CHF";
		Assert.Equal(string.Empty, amount.EditValue);
	}

	[Fact]
	public void GridTableTakesNewLinks()
	{
		Price();
		DataSetOnProject.FieldsRow lower = Util.CreateField(EntityType.Note);
		lower.Name = "price";
		ArrayList fields = new ArrayList { Util.GetField(note, "Name"), price, lower };
		DataTable t = Util.GetEntitiesTable(null, fields);
		// a fill after the first one, which shows no status
		typeof(Util).GetField("secondUpdate", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, true);
		Util.UpdateEntitiesTable(t, fields, new System.Windows.Forms.Control());
		int rows = t.Rows.Count;
		Assert.NotEqual(0, rows);
		// two field names that differ in case only share a column
		Entity added = Util.CreateEntity(other, EntityType.Note);
		Util.UpdateEntitiesTable(Util.Account, t, null, new DataSetOnProject.EntityChildrenRowChangeEvent(added.GetEntityChildrenRowsByEntitiesEntityChildrenChild()[0], DataRowAction.Add), fields);
		Assert.Equal(rows + 1, t.Rows.Count);
		// a link that closes a cycle in the hierarchy
		DataSetOnProject.EntityChildrenRow cycle = Util.Data.EntityChildren.AddEntityChildrenRow(task, project, 1);
		Util.UpdateEntitiesTable(Util.Account, t, null, new DataSetOnProject.EntityChildrenRowChangeEvent(cycle, DataRowAction.Add), fields);
		Assert.Equal(rows + 1, t.Rows.Count);
	}

	[Fact]
	public void AccountManagerIsAskedOfEachUser()
	{
		Tree();
		Entity user = Util.CreateEntity(Util.Everyone, EntityType.User);
		Assert.True(Util.IsAccountManager(Util.GetEntity(TestWorkspace.AdminID)));
		Assert.False(Util.IsAccountManager(user));
	}

	[Fact]
	public void FieldTypeLookup()
	{
		Assert.Equal(typeof(int), Util.GetType("Integer"));
		Assert.Equal(typeof(DateTime), Util.GetType("Date Time"));
		Assert.Equal(typeof(string), Util.GetType("No Such Type"));
		Assert.Equal(typeof(EvtaTra.FieldTypes.Integer), Util.GetOnProjectType("Integer"));
		Assert.Equal(typeof(EvtaTra.FieldTypes.DateTime), Util.GetOnProjectType("Date Time"));
		Assert.Equal(typeof(string), Util.GetOnProjectType("No Such Type"));
		foreach (string name in new[] { "String", "Text", "Decimal", "Real", "Percent", "Boolean", "Date", "Color", "Currency", "File", "Image" })
			Assert.Equal("EvtaTra.FieldTypes." + name, Util.GetOnProjectType(name).FullName);
	}
}
