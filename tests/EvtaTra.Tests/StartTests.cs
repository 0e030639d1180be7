using System;
using System.Linq;
using System.Threading;
using EvtaTra;
using EvtaTra.TorleLioServices;
using Xunit;

/// <summary>
/// The start: the login against the data server replacement.
/// </summary>
public class StartTests : IDisposable
{
	public void Dispose()
	{
		TestWorkspace.StopServer();
	}

	[Fact]
	public void WrongPasswordIsRefusedAndTheSeededUserLogsIn()
	{
		TestWorkspace.NewProxy();
		Assert.False(TestWorkspace.LogIn("admin", "wrong"));
		Assert.False(FormLogin.isAuthenticated);
		Assert.True(TestWorkspace.LogIn("admin", "admin"));
		Assert.True(FormLogin.isAuthenticated);
		Assert.Equal(TestWorkspace.AdminID, FormLogin.currentUser);
		// the session works: the account comes with the data
		Assert.NotNull(FormWorkspace.dataAccess.Get().Tables["Entities"].Select("ID='" + FormWorkspace.getString("AccountEntityID") + "'")[0]);
	}

	[Fact]
	public void TheCacheThreadsRefreshFiltersTheGridOnTheGridsThread()
	{
		TestWorkspace.InMemory();
		FormLogin.isAuthenticated = true;
		using (System.Windows.Forms.Form host = new System.Windows.Forms.Form())
		{
			// a table as the main view shows it once loaded, its filter then refreshed from another thread, as startTable's cache thread does
			UserControlTable table = new UserControlTable();
			table.UseLocalCache = false;
			host.Controls.Add(table);
			host.Show();
			table.SetView(EntityType.Task);
			TestWorkspace.WaitFor(() => table.gridControl.DataSource != null);
			Thread ui = Thread.CurrentThread;
			int onUI = 0, offUI = 0;
			table.dataView.ListChanged += delegate { if (Thread.CurrentThread == ui) onUI++; else offUI++; };
			Thread cache = new Thread(() => table.Search = "Design");
			cache.Start();
			TestWorkspace.WaitFor(() => !cache.IsAlive, 30);
			Assert.Equal(0, offUI);
			Assert.NotEqual(0, onUI);
		}
		FormLogin.isAuthenticated = false;
	}
}

[Collection("live")]
public class WorkspaceStartTests
{
	readonly LiveWorkspace live;

	public WorkspaceStartTests(LiveWorkspace live)
	{
		this.live = live;
	}

	[Fact]
	public void TheFirstLoadWaitsForTheMainWindowAndRunsOnItsThread()
	{
		live.Do(delegate
		{
			DialogTests.Click("barButtonItemClose");
			TestWorkspace.ForgetCaches();
			// Main makes the main window, then runs it: here a while passes in between
			Thread ui = Thread.CurrentThread;
			int offThread = 0;
			FormWorkspace w = new FormWorkspace();
			w.data.Entities.EntitiesRowChanged += delegate { if (Thread.CurrentThread != ui) offThread++; };
			DateTime shown = DateTime.Now.AddSeconds(3);
			TestWorkspace.WaitFor(() => DateTime.Now > shown);
			Assert.Equal(0, w.data.Entities.Count);
			w.Show();
			LiveWorkspace.Started(w);
			Assert.Equal(new Guid(FormWorkspace.getString("AccountEntityID")), Util.Account.ID);
			Assert.Equal(0, offThread);
			w.Close();
			TestWorkspace.ForgetCaches();
			live.Start();
		});
	}

	[Fact]
	public void RefreshFromTheMenuFetchesWhatAnotherSessionStored()
	{
		live.Do(delegate
		{
			// another session of the user stores a folder under the account
			DataAccess other = TestWorkspace.Session();
			other.Login(new byte[0], Util.Account.ID, "admin", "admin");
			DataSetOnProject change = new DataSetOnProject();
			change.EnforceConstraints = false;
			Guid id = Guid.NewGuid();
			change.Entities.AddEntitiesRow(id, (int)EntityType.Folder, TestWorkspace.AdminID, DateTime.Now, TestWorkspace.AdminID, DateTime.Now);
			change.EntityChildren.Rows.Add(Util.Account.ID, id, 0);
			change.FieldValues.Rows.Add(id, Util.FieldName.ID, "Stored elsewhere");
			other.Update(new System.Data.DataSet[] { change });
			Assert.Null(Util.GetEntity(id));
			DialogTests.Click("barButtonItemRefresh");
			TestWorkspace.WaitFor(() => Util.GetEntity(id) != null, 30);
			Assert.Contains(Util.Account, Util.GetParentEntities(Util.GetEntity(id)).Cast<DataSetOnProject.EntitiesRow>());
			// the hierarchy shows it with its name
			System.Data.DataTable tree = TestWorkspace.field<System.Data.DataTable>(FormWorkspace.formWorkspace.userControlWorkspace.userControlTreeAllItems, "tree");
			Assert.Equal("Stored elsewhere", tree.Select("ID='" + id + "'")[0][Util.FieldName.Name]);
		});
	}

	[Fact]
	public void RefreshWithTheServerOutOfReachKeepsTheItems()
	{
		live.Do(delegate
		{
			// a change still waiting for its upload, which fails while the refresh waits for it
			Util.SetValue(Util.CreateEntity(Util.Account, EntityType.Folder), "Description", "offline");
			int items = Util.Data.Entities.Count;
			string url = FormWorkspace.dataAccess.Url;
			bool fetched = false;
			EventHandler done = delegate { fetched = true; };
			Util.Core.SynchronizationGet += done;
			FormWorkspace.dataAccess.Url = string.Format("http://127.0.0.1:{0}/TorleLioServices/DataAccess.asmx", TestWorkspace.FreePort());
			try
			{
				DialogTests.Click("barButtonItemRefresh");
				TestWorkspace.WaitFor(() => fetched, 30);
			}
			finally
			{
				FormWorkspace.dataAccess.Url = url;
				Util.Core.SynchronizationGet -= done;
			}
			// a failed fetch is no answer: nothing is taken for deleted on the server
			Assert.Equal(items, Util.Data.Entities.Count);
		});
	}

	[Fact]
	public void AChangeRefusedAfterItsRowChangingLeavesTheOtherThreadsFreeToChange()
	{
		live.Do(delegate
		{
			DataSetOnProject.EntitiesRow folder = Util.CreateEntity(Util.Account, EntityType.Folder);
			// a change refused once its RowChanging has run, as a broken constraint refuses one
			System.Data.DataRowChangeEventHandler refuse = delegate { throw new System.Data.ConstraintException(); };
			Util.Data.Entities.RowChanging += refuse;
			Assert.Throws<System.Data.ConstraintException>(() => folder.ModifiedDate = DateTime.Now);
			Util.Data.Entities.RowChanging -= refuse;
			Util.SetValue(folder, "Description", "next change");
			// a change from another thread, as the upload thread makes them
			Thread worker = new Thread(() => Util.SetValue(folder, "Description", "elsewhere")) { IsBackground = true };
			worker.Start();
			TestWorkspace.WaitFor(() => !worker.IsAlive, 10);
			Assert.Equal("elsewhere", Util.GetValue(folder, "Description"));
		});
	}

	[Fact]
	public void J27_CloseSendsThePendingChangesAndTheNextStartHasThem()
	{
		live.Do(delegate
		{
			DataSetOnProject.EntitiesRow folder = Util.CreateEntity(Util.Account, EntityType.Folder);
			// the documents grid as the user leaves it, its last column hidden
			JobTests.W.userControlMainView.SelectedEntityType = EntityType.Document;
			Func<DevExpress.XtraGrid.Views.Grid.GridView> grid = () => JobTests.W.userControlMainView.userControlTable.gridView;
			Func<string> columns = () => string.Join(",", grid().VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c => c.FieldName));
			string hidden = grid().VisibleColumns[grid().VisibleColumns.Count - 1].FieldName;
			PaneJobTests.Choose(JobTests.W.userControlMainView.userControlTable, grid().Columns[hidden], false);
			string shown = columns();
			FormWorkspace closed = FormWorkspace.formWorkspace;
			DialogTests.Click("barButtonItemClose");
			Assert.True(closed.IsDisposed);
			// Core's thread sends the change as it ends: the server has it at once
			DataAccess other = TestWorkspace.Session();
			other.Login(new byte[0], Util.Account.ID, "admin", "admin");
			TestWorkspace.WaitFor(() => other.Get().Tables["Entities"].Select("ID='" + folder.ID + "'").Length == 1, 10);
			// the next start, the user still logged in
			TestWorkspace.ForgetCaches();
			live.Start();
			Assert.NotNull(Util.GetEntity(folder.ID));
			// with the local cache present, the grid comes up with its saved layout
			Assert.Equal(shown, columns());
			PaneJobTests.Choose(JobTests.W.userControlMainView.userControlTable, grid().Columns[hidden], true);
		});
	}
}
