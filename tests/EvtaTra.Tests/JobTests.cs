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

	// The entity's row in the table's grid, or -1 while it is not listed.
	internal static int Row(UserControlTable table, Guid id)
	{
		int row = table.dataView.Count - 1;
		while (row >= 0 && (Guid)table.dataView[row]["ID"] != id)
			row--;
		return row;
	}

	// Clicks the entity's row in the grid of the parent's items of the type.
	internal static void Focus(Guid id, Guid parent, EntityType type = EntityType.Note)
	{
		Select(parent);
		W.userControlMainView.SelectedEntityType = type;
		int row = -1;
		TestWorkspace.WaitFor(() => (row = Row(W.userControlMainView.userControlTable, id)) >= 0, 30);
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
	public void J13_FavouriteRemovedFromTheTreeIsBroughtBackByUndo()
	{
		live.Do(delegate
		{
			Entity folder = NewFolder();
			Select(folder.ID);
			DialogTests.Click("barButtonItemFavorite");
			DialogTests.Click("barButtonItemRemoveFavorite");
			Assert.DoesNotContain(folder, Util.GetFavorites().Cast<Entity>());
			DialogTests.Click("barButtonItemUndo");
			Assert.Contains(folder, Util.GetFavorites().Cast<Entity>());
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
			Guid other = New("barButtonItemNewNote", parent).ID;
			Focus(other, parent);
			DialogTests.Settle();
			// the user clicks the indicator of the row not focused, then ctrl+clicks the other row's cell, through the X server
			UserControlTable table = W.userControlMainView.userControlTable;
			DataGridView grid = DialogTests.All<DataGridView>(table)[0];
			Func<Guid, int> row = g => Row(table, g);
			Guid[] clicked = table.gridView.FocusedRowHandle == row(id) ? new[] { other, id } : new[] { id, other };
			foreach (Guid g in clicked)
			{
				System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row(g), false);
				System.Drawing.Point p = grid.PointToScreen(new System.Drawing.Point(g == clicked[0] ? grid.RowHeadersWidth / 2 : cell.X + cell.Width / 2, cell.Y + cell.Height / 2));
				string click = g == clicked[0] ? "click 1" : "keydown ctrl click 1 keyup ctrl";
				using (System.Diagnostics.Process mouse = System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} sleep 0.3 {2} sleep 0.3 mousemove 0 0", p.X, p.Y, click)))
					TestWorkspace.WaitFor(() => mouse.HasExited, 30);
				DialogTests.Settle();
				Assert.Equal(row(g), table.gridView.FocusedRowHandle);
			}
			Assert.Equal(new[] { row(id), row(other) }.OrderBy(r => r), table.gridView.GetSelectedRows());
			Yes();
			DialogTests.Click("barButtonItemDelete");
			// the delete thread ends by unmarking the account (the menus stay disabled until then)
			TestWorkspace.WaitFor(() => Util.GetEntity(id) == null && Util.GetEntity(other) == null && Util.markedEntities.Count == 0, 30);
			// their links and field values go with them
			Assert.Empty(Util.Data.EntityChildren.Select("IDEntityChild = '" + id + "'"));
			Assert.Empty(Util.Data.FieldValues.Select("IDEntity = '" + id + "'"));
		});
	}
}
