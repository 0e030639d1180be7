using System;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EvtaTra;
using EvtaTra.TorleLioServices;
using Xunit;

// The dialog jobs as the program runs them, each dialog answered (its values and result set) when
// it opens: "Users" from the menus of the workspace (LiveWorkspace); the field editors on the seed
// data in memory (DialogEditorTests).
[Collection("live")]
public class DialogTests
{
	readonly LiveWorkspace fixture;

	public DialogTests(LiveWorkspace fixture)
	{
		this.fixture = fixture;
	}

	internal static T[] All<T>(Control parent) where T : Control
	{
		System.Collections.Generic.List<T> found = new System.Collections.Generic.List<T>();
		foreach (Control c in parent.Controls)
		{
			if (c is T) found.Add((T)c);
			found.AddRange(All<T>(c));
		}
		return found.ToArray();
	}

	// Lets a window that was just shown finish loading, as the user sees it before clicking.
	internal static void Settle()
	{
		for (int i = 0; i < 20; i++)
		{
			Application.DoEvents();
			Thread.Sleep(50);
		}
	}

	// Answers the next dialog of type T (that the condition picks) once it shows.
	internal static void Answer<T>(Action<T> answer, Func<T, bool> which = null) where T : Form
	{
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 100;
		timer.Tick += delegate
		{
			foreach (Form f in Application.OpenForms)
			{
				if (f is T && f.Visible && (which == null || which((T)f)))
				{
					timer.Stop();
					answer((T)f);
					return;
				}
			}
		};
		timer.Start();
	}

	// Clicks a menu item of the workspace (or of a dialog) as the user does.
	internal static void Click(string barItemName, Control window = null)
	{
		foreach (ToolStrip strip in All<ToolStrip>(window ?? FormWorkspace.formWorkspace))
		{
			foreach (ToolStripItem item in strip.Items)
			{
				if (click(item, barItemName)) return;
			}
		}
		Assert.Fail(barItemName + " is in no menu");
	}

	// Only the menus on the way to the item open (each enables its items), as the user opens them.
	static bool click(ToolStripItem item, string barItemName)
	{
		DevExpress.XtraBars.LinkPersistInfo link = item.Tag as DevExpress.XtraBars.LinkPersistInfo;
		if (link != null && link.Item.Name == barItemName)
		{
			item.PerformClick();
			return true;
		}
		ToolStripDropDownItem menu = item as ToolStripDropDownItem;
		if (menu == null || !holds(menu, barItemName)) return false;
		menu.ShowDropDown();
		menu.HideDropDown();
		foreach (ToolStripItem sub in menu.DropDownItems)
		{
			if (click(sub, barItemName)) return true;
		}
		return false;
	}

	static bool holds(ToolStripDropDownItem menu, string barItemName)
	{
		foreach (ToolStripItem sub in menu.DropDownItems)
		{
			DevExpress.XtraBars.LinkPersistInfo link = sub.Tag as DevExpress.XtraBars.LinkPersistInfo;
			if (link != null && link.Item.Name == barItemName) return true;
			if (sub is ToolStripDropDownItem && holds((ToolStripDropDownItem)sub, barItemName)) return true;
		}
		return false;
	}

	[Fact]
	public void UserAddedAndGroupMembersTickedThroughUsersReachTheServer()
	{
		fixture.Do(delegate
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			DataSetOnProject.EntitiesRow group = Util.CreateEntity(Util.Account, EntityType.UserGroup);
			DataSetOnProject.EntitiesRow ann = Util.CreateEntity(Util.Everyone, EntityType.User), cy = Util.CreateEntity(Util.Everyone, EntityType.User);
			Util.SetDisplayValue(group, Util.FieldName, "Group" + tag);
			Util.SetDisplayValue(ann, Util.FieldName, "Ann" + tag);
			Util.SetDisplayValue(cy, Util.FieldName, "Cy" + tag);
			Answer<Users>(f =>
			{
				f.Controls.Find("textBoxName", true)[0].Text = "Bob";
				f.Controls.Find("textBoxUsername", true)[0].Text = "bob";
				f.Controls.Find("textBoxPassword", true)[0].Text = "secret";
				((Button)f.Controls.Find("buttonAddUser", true)[0]).PerformClick();
				// the group selected, Edit: the edit dialog's Members tab, both users ticked, Save
				Answer<FormEditEntity>(e =>
				{
					TestWorkspace.field<DevComponents.DotNetBar.TabControl>(e, "tabControl").SelectedTab = TestWorkspace.field<DevComponents.DotNetBar.TabItem>(e, "tabItemMembers");
					Settle();
					CheckedListBox members = All<CheckedListBox>(e)[0];
					members.SetItemChecked(members.Items.IndexOf("Ann" + tag), true);
					members.SetItemChecked(members.Items.IndexOf("Cy" + tag), true);
					JobTests.Save(e);
				});
				foreach (ListViewItem line in All<ListView>(f)[0].Items)
					line.Selected = line.Text == "Group" + tag;
				((Button)f.Controls.Find("buttonEdit", true)[0]).PerformClick();
				f.DialogResult = DialogResult.OK;
			});
			Click("barButtonItemUsers");
			Guid account = new Guid(FormWorkspace.getString("AccountEntityID"));
			byte[] client = Encoding.UTF8.GetBytes(Environment.MachineName);
			DataAccess other = TestWorkspace.Session();
			// the workspace's synchronisation sends the new user and the links on its interval
			TestWorkspace.WaitFor(() => { Thread.Sleep(500); return other.Login(client, account, "bob", "secret") != Guid.Empty; }, 90);
			Assert.Equal(Guid.Empty, other.Login(client, account, "bob", "wrong"));
			other.Login(client, account, "admin", "admin");
			string links = string.Format("IDEntityParent = '{0}' AND (IDEntityChild = '{1}' OR IDEntityChild = '{2}')", group.ID, ann.ID, cy.ID);
			TestWorkspace.WaitFor(() => { Thread.Sleep(500); return other.Get().Tables["EntityChildren"].Select(links).Length == 2; }, 90);
		});
	}
}

public class DialogEditorTests
{
	// The field values control of the entity, as the edit dialog's All Fields tab shows it.
	static UserControlFieldValues Values(Form host, DataSetOnProject.EntitiesRow entity)
	{
		UserControlFieldValues values = new UserControlFieldValues();
		values.Dock = DockStyle.Fill;
		host.Controls.Add(values);
		host.Show();
		values.Entity = entity;
		DialogTests.Settle();
		return values;
	}

	[Fact]
	public void CustomFieldCreatedThroughFormFieldHasItsChoices()
	{
		TestWorkspace.InMemory();
		DataSetOnProject.EntitiesRow task = Util.CreateEntity(Util.Account, EntityType.Task);
		using (Form host = new Form())
		{
			// the grid of the items beside the field values, as the main window shows them after the login
			FormLogin.isAuthenticated = true;
			UserControlTable items = new UserControlTable();
			items.UseLocalCache = false;
			items.SetView(EntityType.Task);
			host.Controls.Add(items);
			UserControlFieldValues values = Values(host, task);
			TestWorkspace.WaitFor(() => TestWorkspace.field<System.Data.DataTable>(items, "table") != null);
			DialogTests.Answer<FormField>(f =>
			{
				f.Controls["textBoxName"].Text = "Colour";
				ComboBox type = (ComboBox)f.Controls["comboBoxType"];
				type.SelectedIndex = type.Items.Count - 1;
				DialogTests.Answer<FieldTypeChoices>(c =>
				{
					c.Values.Clear();
					c.Values.Add("Red");
					c.Values.Add("Green");
					c.DialogResult = DialogResult.OK;
				});
				((Button)f.Controls["buttonChoices"]).PerformClick();
				f.DialogResult = DialogResult.OK;
			});
			((Button)values.Controls.Find("btnNew", true)[0]).PerformClick();
			Util.SetValue(task, "Colour", "Green");
			DialogTests.Settle();
			// the field in use loses a choice no task holds and gets another through its Properties
			DevExpress.XtraGrid.Views.Grid.GridView grid = TestWorkspace.field<DevExpress.XtraGrid.Views.Grid.GridView>(values, "gridView");
			for (int i = 0; i < grid.RowCount; i++)
				if ((string)grid.GetDataRow(i)["FieldName"] == "Colour") grid.FocusedRowHandle = i;
			DialogTests.Answer<FormField>(f =>
			{
				DialogTests.Answer<FieldTypeChoices>(c =>
				{
					c.Values.Remove("Red");
					c.Values.Add("Blue");
					c.DialogResult = DialogResult.OK;
				});
				((Button)f.Controls["buttonChoices"]).PerformClick();
				f.DialogResult = DialogResult.OK;
			});
			((Button)values.Controls.Find("btnProperties", true)[0]).PerformClick();
		}
		DataSetOnProject.FieldsRow colour = Util.GetField(EntityType.Task, "Colour");
		Assert.NotNull(colour);
		Assert.Equal(new string[] { "Green", "Blue" }, (string[])Util.GetFieldTypeChoices(colour).ToArray(typeof(string)));
		Assert.Equal("Green", Util.GetDisplayValue(task, "Colour"));
	}

	[Fact]
	public void FieldGroupMadeInFieldGroupsNarrowsTheFieldList()
	{
		TestWorkspace.InMemory();
		// the group chosen last (kept in the registry) is All
		FormWorkspace.setValue("SelectedFieldGroup" + (int)EntityType.Note, FormWorkspace.getString("All"));
		DataSetOnProject.EntitiesRow note = Util.CreateEntity(Util.Account, EntityType.Note);
		using (Form host = new Form())
		{
			UserControlFieldValues values = Values(host, note);
			DevExpress.XtraGrid.Views.Grid.GridView grid = TestWorkspace.field<DevExpress.XtraGrid.Views.Grid.GridView>(values, "gridView");
			int all = grid.RowCount;
			DialogTests.Answer<FieldGroups>(f =>
			{
				TestWorkspace.field<TextBox>(f, "textBoxGroup").Text = "Short";
				TestWorkspace.field<Button>(f, "buttonAdd").PerformClick();
				CheckedListBox fields = TestWorkspace.field<CheckedListBox>(f, "checkedListBoxFields");
				fields.SetItemChecked(fields.Items.IndexOf("Name"), true);
				fields.SetItemChecked(fields.Items.IndexOf("Description"), true);
				f.DialogResult = DialogResult.OK;
			});
			((Button)values.Controls.Find("btnFieldGroups", true)[0]).PerformClick();
			DialogTests.Settle();
			TestWorkspace.field<DevExpress.XtraEditors.ComboBoxEdit>(values, "cmbFieldGroups").SelectedItem = "Short";
			DialogTests.Settle();
			Assert.True(all > 2);
			Assert.Equal(2, grid.RowCount);
		}
	}
}
