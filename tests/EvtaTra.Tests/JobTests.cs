using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// The main window's jobs as a user gives them: the command from its menu (opened first, as the
// user does) on the workspace of LiveWorkspace; the result read in Util.Data or on the screen.
[Collection("live")]
public class JobTests
{
	readonly LiveWorkspace live;

	public JobTests(LiveWorkspace live)
	{
		this.live = live;
	}

	internal static UserControlWorkspace W
	{
		get { return FormWorkspace.formWorkspace.userControlWorkspace; }
	}

	// Selects the entity in the hierarchy tree as a click on its node does, the tree focused.
	internal static void Select(Guid id)
	{
		UserControlTree tree = W.userControlTreeAllItems;
		TestWorkspace.WaitFor(() => tree.treeList.Nodes.Count > 0, 30);
		tree.SelectedEntityID = id;
		tree.treeList.Focus();
		DialogTests.Settle();
	}

	// Clicks the entity's row in the grid of the parent's items of the type.
	internal static void Focus(Guid id, Guid parent, EntityType type = EntityType.Note)
	{
		Select(parent);
		W.userControlMainView.SelectedEntityType = type;
		FilteredDataView view = W.userControlMainView.userControlTable.dataView;
		int row = -1;
		TestWorkspace.WaitFor(() => { for (row = view.Count - 1; row >= 0 && (Guid)view[row]["ID"] != id; row--) ; return row >= 0; }, 30);
		W.userControlMainView.userControlTable.gridView.FocusedRowHandle = row;
		W.userControlMainView.userControlTable.gridControl.Focus();
	}

	internal static void Save(FormEditEntity f)
	{
		((Button)f.Controls.Find("buttonSave", true)[0]).PerformClick();
	}

	// A new folder under the account, through File > New > Folder, its edit dialog saved.
	internal static Entity NewFolder()
	{
		return New("barButtonItemNewFolder");
	}

	internal static Entity New(string menuItem)
	{
		return New(menuItem, Util.Account.ID);
	}

	internal static Entity New(string menuItem, Guid parent)
	{
		Select(parent);
		int before = Util.Data.Entities.Count;
		DialogTests.Answer<FormEditEntity>(Save);
		DialogTests.Click(menuItem);
		TestWorkspace.WaitFor(() => Util.Data.Entities.Count > before, 30);
		return Util.Data.Entities.Rows.Cast<Entity>().Last();
	}

	[Fact]
	public void J4_SelectingTheAccountInTheTreeFillsTheMainView()
	{
		live.Do(delegate
		{
			Select(Util.Account.ID);
			Assert.Equal(Util.Account.ID, (Guid)W.userControlTreeAllItems.treeList.Nodes[0].GetValue("ID"));
			Assert.Equal(Util.Account.ID, W.userControlMainView.MasterEntity.ID);
		});
	}

	[Fact]
	public void J7_NewFolderFromTheMenuIsAChildOfTheSelection()
	{
		live.Do(delegate
		{
			Entity folder = NewFolder();
			Assert.Equal((int)EntityType.Folder, folder.IDEntityType);
			Assert.Contains(Util.Data.EntityChildren.Rows.Cast<DataSetOnProject.EntityChildrenRow>(), r => r.IDEntityParent == Util.Account.ID && (Guid)r["IDEntityChild"] == folder.ID);
		});
	}

	// The View menu's handlers as its items call them.
	internal static void Handler(string name)
	{
		typeof(UserControlWorkspace).GetMethod(name + "_ItemClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(W, new object[] { null, null });
	}

	[Fact]
	public void J5_ContentTypeSwitchFromTheViewHandlers()
	{
		live.Do(delegate
		{
			Select(Util.Account.ID);
			Handler("barButtonItemNotes");
			Assert.Equal(EntityType.Note, W.userControlMainView.SelectedEntityType);
			Handler("barButtonItemDocuments");
			Assert.Equal(EntityType.Document, W.userControlMainView.SelectedEntityType);
			Handler("barButtonItemGrid");
			Assert.Same(W.userControlMainView.userControlTable, W.userControlMainView.CurrentView);
		});
	}

	[Fact]
	public void J12_J13_FavouriteAddedFromTheGridSelectionIsTakenBackByUndo()
	{
		live.Do(delegate
		{
			Guid parent = NewFolder().ID;
			Entity note = New("barButtonItemNewNote", parent);
			Focus(note.ID, parent);
			DialogTests.Click("barButtonItemFavorite");
			Assert.Contains(note, Util.GetFavorites().Cast<Entity>());
			DialogTests.Click("barButtonItemUndo");
			Assert.DoesNotContain(note, Util.GetFavorites().Cast<Entity>());
		});
	}

	[Fact]
	public void J6_SearchByNameFiltersTheGrid()
	{
		live.Do(delegate
		{
			W.userControlMainView.SelectedEntityType = EntityType.Note;
			Entity folder = New("barButtonItemNewNote");
			string name = "Searched" + Guid.NewGuid().ToString("N").Substring(0, 6);
			Util.SetDisplayValue(folder, FormWorkspace.getString("Name"), name);
			TestWorkspace.field<DevExpress.XtraEditors.TextEdit>(W, "textEditSearch").EditValue = name;
			FilteredDataView view = W.userControlMainView.userControlTable.dataView;
			TestWorkspace.WaitFor(() => view.Count == 1, 30);
			Assert.Equal(folder.ID, (Guid)view[0]["ID"]);
			TestWorkspace.field<DevExpress.XtraEditors.TextEdit>(W, "textEditSearch").EditValue = string.Empty;
		});
	}

	// Answers the next message box with Yes.
	internal static void Yes()
	{
		System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 100 };
		yes.Tick += delegate
		{
			foreach (Form f in new ArrayList(Application.OpenForms))
			{
				if (f.Visible && f.GetType().Name == "MessageBoxForm")
				{
					yes.Stop();
					foreach (Button b in DialogTests.All<Button>(f)) if (b.Text.Replace("&", "") == "Yes") b.PerformClick();
				}
			}
		};
		yes.Start();
	}

	[Fact]
	public void J10_DeleteAfterConfirmingRemovesTheItem()
	{
		live.Do(delegate
		{
			Guid parent = NewFolder().ID;
			Guid id = New("barButtonItemNewNote", parent).ID;
			Focus(id, parent);
			Yes();
			DialogTests.Click("barButtonItemDelete");
			// the delete thread ends by unmarking the account (the menus stay disabled until then)
			TestWorkspace.WaitFor(() => Util.GetEntity(id) == null && Util.markedEntities.Count == 0, 30);
			// its links and field values go with it
			Assert.Empty(Util.Data.EntityChildren.Select("IDEntityChild = '" + id + "'"));
			Assert.Empty(Util.Data.FieldValues.Select("IDEntity = '" + id + "'"));
		});
	}
}
