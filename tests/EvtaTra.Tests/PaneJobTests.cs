using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// The details pane, the edit dialog's tabs and log, the e-mail options and the grid layout, on
// the workspace of LiveWorkspace as the user reaches them.
[Collection("live")]
public class PaneJobTests
{
	readonly LiveWorkspace live;

	public PaneJobTests(LiveWorkspace live)
	{
		this.live = live;
	}

	static UserControlWorkspace W
	{
		get { return JobTests.W; }
	}

	// The edit dialog opened by the workspace's File > Edit (the tree's selection), or by a double
	// click on the focused row of the grid, its tab selected, answered by the action.
	static void EditTab(bool tree, string tabItem, Action<FormEditEntity> answer)
	{
		DialogTests.Answer<FormEditEntity>(f =>
		{
			TestWorkspace.field<DevComponents.DotNetBar.TabControl>(f, "tabControl").SelectedTab = TestWorkspace.field<TabItem>(f, tabItem);
			DialogTests.Settle();
			answer(f);
		});
		if (tree)
			JobTests.Handler("barButtonItemEdit");
		else
			typeof(UserControlTable).GetMethod("gridView_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(W.userControlMainView.userControlTable, new object[] { null, EventArgs.Empty });
	}

	[Fact]
	public void J19_DetailsPaneShowsTheFocusedItem()
	{
		live.Do(delegate
		{
			Guid parent = JobTests.NewFolder().ID;
			Entity other = JobTests.New("barButtonItemNewNote", parent);
			Entity note = JobTests.New("barButtonItemNewNote", parent);
			string name = "Detailed" + Guid.NewGuid().ToString("N").Substring(0, 6);
			Util.SetDisplayValue(note, FormWorkspace.getString("Name"), name);
			// the user clicks one row, then the other
			JobTests.Focus(other.ID, parent);
			JobTests.Focus(note.ID, parent);
			Control panel = TestWorkspace.field<Control>(W.userControlMainView, "tabControlPanelDetails");
			Func<string> shown = () => panel.Controls.Count == 1 && panel.Controls[0] is UserControlDetailsNote
				? TestWorkspace.field<DevExpress.XtraEditors.TextEdit>(panel.Controls[0].Controls.Find("userControlEditLabelName", true)[0], "textEdit").Text : null;
			TestWorkspace.WaitFor(() => shown() == name, 30);
		});
	}

	[Fact]
	public void J19_MemberTickedInTheAccountsMembersTabIsSaved()
	{
		live.Do(delegate
		{
			// a group inside a group of the account: the account may hold it directly too
			Entity outer = Util.CreateEntity(Util.Account, EntityType.UserGroup);
			Entity inner = Util.CreateEntity(outer, EntityType.UserGroup);
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			Util.SetDisplayValue(outer, FormWorkspace.getString("Name"), "Outer" + tag);
			Util.SetDisplayValue(inner, FormWorkspace.getString("Name"), "Inner" + tag);
			JobTests.Select(Util.Account.ID);
			// inner ticked, outer (held by the account only) unticked
			EditTab(true, "tabItemMembers", f =>
			{
				CheckedListBox members = DialogTests.All<CheckedListBox>(f)[0];
				members.SetItemChecked(members.Items.IndexOf("Inner" + tag), true);
				members.SetItemChecked(members.Items.IndexOf("Outer" + tag), false);
				JobTests.Save(f);
			});
			Assert.Contains(inner, Util.GetChildEntities(Util.Account).Cast<Entity>());
			Assert.Contains(Util.Account, Util.GetParentEntities(outer).Cast<Entity>());
			// inner unticked again: it leaves the account and stays in outer
			EditTab(true, "tabItemMembers", f =>
			{
				CheckedListBox members = DialogTests.All<CheckedListBox>(f)[0];
				members.SetItemChecked(members.Items.IndexOf("Inner" + tag), false);
				JobTests.Save(f);
			});
			Assert.Equal(new Entity[] { outer }, Util.GetParentEntities(inner).Cast<Entity>());
		});
	}

	[Fact]
	public void J21_LogOfAnItemShowsItsChanges()
	{
		live.Do(delegate
		{
			Guid parent = JobTests.NewFolder().ID;
			Entity note = JobTests.New("barButtonItemNewNote", parent);
			string name = "Logged" + Guid.NewGuid().ToString("N").Substring(0, 6);
			Util.SetDisplayValue(note, FormWorkspace.getString("Name"), name);
			// the log is read from the server: the synchronisation sends it on its interval
			TestWorkspace.WaitFor(() => FormWorkspace.dataAccess.GetLogTop(note.ID).Tables[0].Rows.Count >= 2, 60);
			JobTests.Focus(note.ID, parent);
			DataTable shown = null;
			EditTab(false, "tabItemLog", f =>
			{
				DevExpress.XtraGrid.GridControl grid = DialogTests.All<UserControlLog>(f)[0].gridControl;
				TestWorkspace.WaitFor(() => grid.DataSource is DataTable && ((DataTable)grid.DataSource).Rows.Count >= 2, 30);
				shown = (DataTable)grid.DataSource;
				f.Close();
			});
			Assert.Contains(shown.Rows.Cast<DataRow>(), r => ((string)r["Description"]).Contains(name));
		});
	}

	[Fact]
	public void J22_EmailNotificationsOptionTurnsOnAndOff()
	{
		live.Do(delegate
		{
			string field = FormWorkspace.getString("Email Notification");
			Assert.Equal(DBNull.Value, Util.GetDisplayValue(Util.CurrentUserEntity, field));
			DialogTests.Click("barCheckItemEmailNotifications");
			Assert.Equal("E-mail", Util.GetDisplayValue(Util.CurrentUserEntity, field).ToString());
			DialogTests.Click("barCheckItemEmailNotifications");
			Assert.NotEqual("E-mail", Util.GetDisplayValue(Util.CurrentUserEntity, field).ToString());
		});
	}

	// The column chooser of the grid (a right click on a column header) shows or hides the column;
	// closing it saves the grid's layout.
	internal static void Choose(UserControlTable table, DevExpress.XtraGrid.Columns.GridColumn column, bool visible)
	{
		DataGridView grid = DialogTests.All<DataGridView>(table)[0];
		// with every column hidden, on the header band that stays
		DataGridViewColumn shown = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
		System.Drawing.Rectangle header = shown != null ? grid.GetCellDisplayRectangle(shown.Index, -1, false) : new System.Drawing.Rectangle(grid.RowHeadersWidth, 0, 60, grid.ColumnHeadersHeight);
		// the right button clicked on it through the X server, as the user clicks
		System.Drawing.Point p = grid.PointToScreen(new System.Drawing.Point(header.X + header.Width / 2, header.Y + header.Height / 2));
		using (System.Diagnostics.Process mouse = System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} click 3 sleep 0.3 mousemove 0 0", p.X, p.Y)))
			TestWorkspace.WaitFor(() => mouse.HasExited && table.gridView.CustomizationForm != null, 30);
		Form chooser = table.gridView.CustomizationForm;
		CheckedListBox list = DialogTests.All<CheckedListBox>(chooser)[0];
		list.SetItemChecked(list.Items.Cast<object>().ToList().FindIndex(item => item.ToString() == column.Caption), visible);
		DialogTests.Settle();
		chooser.Close();
		DialogTests.Settle();
	}

	internal static void Mouse(Control c, string on, MouseButtons button, int x, int y)
	{
		typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
	}

	[Fact]
	public void J27_ColumnHiddenIsKeptForTheNextGrid()
	{
		live.Do(delegate
		{
			// a note in the grid of the account's notes
			JobTests.New("barButtonItemNewNote");
			W.userControlMainView.SelectedEntityType = EntityType.Note;
			UserControlTable table = W.userControlMainView.userControlTable;
			string sort = table.dataView.Sort;
			DevExpress.XtraGrid.Columns.GridColumn column = table.gridView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>()
				.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).First();
			// the right edge of the first column's header dragged 30 pixels further
			DataGridView grid = DialogTests.All<DataGridView>(table)[0];
			DataGridViewColumn first = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).First();
			System.Drawing.Rectangle header = grid.GetCellDisplayRectangle(first.Index, -1, false);
			int width = first.Width + 30, y = header.Y + header.Height / 2;
			string dragged = first.Name;
			Mouse(grid, "OnMouseDown", MouseButtons.Left, header.Right - 1, y);
			Mouse(grid, "OnMouseMove", MouseButtons.Left, header.Right + 29, y);
			Mouse(grid, "OnMouseUp", MouseButtons.Left, header.Right + 29, y);
			Choose(table, column, false);
			try
			{
				using (UserControlTable next = new UserControlTable())
				{
					// as the details pane restores its tables (UserControlMainView.loadControls)
					next.SetView(EntityType.Note);
					next.RestoreBarManager(EntityType.Note.ToString());
					Assert.False(next.gridView.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().First(c => c.FieldName == column.FieldName).Visible);
					Assert.Equal(width, next.gridView.Columns[dragged].Width);
				}
			}
			finally
			{
				table.gridView.Columns[dragged].Width = width - 30;
				Choose(table, column, true);
			}
			// shown again, the column has a place of its own; the right clicks sorted nothing
			Assert.Equal(table.gridView.VisibleColumns.Count, table.gridView.VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Select(c => c.VisibleIndex).Distinct().Count());
			Assert.Equal(sort, table.dataView.Sort);
			// every column hidden, the chooser on the header band shows them again
			var all = table.gridView.VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().ToList();
			foreach (var c in all)
				Choose(table, c, false);
			foreach (var c in all)
				Choose(table, c, true);
			Assert.Equal(all, table.gridView.VisibleColumns.Cast<DevExpress.XtraGrid.Columns.GridColumn>());
		});
	}
}

// The notifications window on the data of two users in memory: what one user changes is
// announced to the other, who sees it in the window and dismisses it.
public class PaneNotificationTests
{
	[Fact]
	public void J22_NotificationShownInTheWindowIsDismissed()
	{
		DataSetOnProject data = TestWorkspace.InMemory();
		Entity bob = Util.CreateEntity(Util.Everyone, EntityType.User);
		TestWorkspace.Use(data, bob.ID);
		Util.CreateEntity(Util.Account, EntityType.Task);
		TestWorkspace.WaitFor(() => data.Notifications.Rows.Count == 1, 30);
		TestWorkspace.Use(data, TestWorkspace.AdminID);
		using (FormNotifications window = new FormNotifications())
		{
			window.Show();
			Func<DevExpress.XtraEditors.HyperLinkEdit> dismiss = () => DialogTests.All<DevExpress.XtraEditors.HyperLinkEdit>(window)
				.FirstOrDefault(l => l.Text == FormWorkspace.getString("Dismiss"));
			// the window has loaded once its load timer has stopped (it then follows the changes)
			TestWorkspace.WaitFor(() => dismiss() != null && !TestWorkspace.field<Timer>(window.Controls[0], "timerLoad").Enabled, 30);
			// the Documents group leaves the task's notification out, All Items shows it again; the
			// filter panel leaves every group's header free to be clicked
			TestWorkspace.field<ObriRex.Navigator.Group>(window.Controls[0], "groupDocuments").Select();
			TestWorkspace.WaitFor(() => dismiss() == null, 30);
			ObriRex.Navigator.Navigator navigator = TestWorkspace.field<ObriRex.Navigator.Navigator>(window.Controls[0], "navigatorNotifications");
			navigator.Refresh();
			foreach (ObriRex.Navigator.Group group in navigator.Groups)
			{
				System.Drawing.Rectangle header = (System.Drawing.Rectangle)typeof(ObriRex.Navigator.Navigator).GetMethod("GetGroupRect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(navigator, new object[] { group });
				Assert.Null(navigator.GetChildAtPoint(new System.Drawing.Point(header.X + header.Width / 2, header.Y + header.Height / 2), GetChildAtPointSkip.Invisible));
			}
			TestWorkspace.field<ObriRex.Navigator.Group>(window.Controls[0], "groupAllItems").Select();
			// File > Close, then the window again as View > Notifications shows it
			DialogTests.Click("barButtonItemClose", window);
			window.Show();
			TestWorkspace.WaitFor(() => dismiss() != null, 30);
			TextBox link = DialogTests.All<TextBox>(dismiss())[0];
			PaneJobTests.Mouse(link, "OnMouseDown", MouseButtons.Left, 2, 2);
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(link, new object[] { EventArgs.Empty });
			TestWorkspace.WaitFor(() => data.Notifications.Rows.Cast<DataRow>().All(r => r.RowState == DataRowState.Deleted), 30);
			TestWorkspace.WaitFor(() => dismiss() == null, 30);
		}
	}
}
