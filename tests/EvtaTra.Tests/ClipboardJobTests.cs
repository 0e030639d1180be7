using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using EvtaTra;
using Xunit;
using Entity = EvtaTra.DataSetOnProject.EntitiesRow;

// Cut, paste, paste link, remove link, Assign To and the drag of a node in the hierarchy tree, as
// the user gives them on the workspace of LiveWorkspace: the item selected in the tree (the tree
// focused), the command from the Edit or File menu, the drag with the mouse (xdotool); the result
// read in Util.Data.
[Collection("live")]
public class ClipboardJobTests
{
	readonly LiveWorkspace live;

	public ClipboardJobTests(LiveWorkspace live)
	{
		this.live = live;
	}

	static bool Linked(Entity parent, Entity child)
	{
		return Util.GetParentEntities(child).Contains(parent);
	}

	[Fact]
	public void J11_CutAndPasteInTheTreeMovesTheFolder()
	{
		live.Do(delegate
		{
			Entity from = JobTests.NewFolder(), to = JobTests.NewFolder();
			Entity moved = JobTests.New("barButtonItemNewFolder", from.ID);
			JobTests.Select(moved.ID);
			DialogTests.Click("barButtonItemCut");
			JobTests.Select(to.ID);
			DialogTests.Click("barButtonItemPaste");
			// the paste thread ends by unmarking the account
			TestWorkspace.WaitFor(() => Linked(to, moved) && !Linked(from, moved) && Util.markedEntities.Count == 0, 30);
		});
	}

	[Fact]
	public void J11_J10_PasteLinkAddsAParentThatRemoveLinkTakesAway()
	{
		live.Do(delegate
		{
			Entity first = JobTests.NewFolder(), second = JobTests.NewFolder();
			Entity linked = JobTests.New("barButtonItemNewFolder", first.ID);
			JobTests.Select(linked.ID);
			DialogTests.Click("barButtonItemCopy");
			JobTests.Select(second.ID);
			DialogTests.Click("barButtonItemPasteLink");
			Assert.True(Linked(first, linked) && Linked(second, linked));
			// the node under the second parent now, the link to that parent goes
			JobTests.Select(linked.ID);
			Entity parent = JobTests.W.userControlTreeAllItems.SelectedEntityParent;
			DialogTests.Click("barButtonItemRemoveLink");
			Assert.False(Linked(parent, linked));
			Assert.Single(Util.GetParentEntities(linked));
			Assert.NotNull(Util.GetEntity(linked.ID));
		});
	}
	// The centre of the node's row on the screen.
	static System.Drawing.Point Row(DevExpress.XtraTreeList.TreeList tree, Guid id)
	{
		for (int y = 0; y < tree.Height; y += 2)
		{
			DevExpress.XtraTreeList.Nodes.TreeListNode n = tree.GetHitInfo(new System.Drawing.Point(tree.Width / 2, y)).Node;
			if (n != null && (Guid)n.GetValue("ID") == id) return tree.PointToScreen(new System.Drawing.Point(tree.Width / 2, y + 4));
		}
		throw new InvalidOperationException("no row shown for " + id);
	}

	[Fact]
	public void J11_FolderDraggedOntoAnotherInTheTreeMovesUnderIt()
	{
		live.Do(delegate
		{
			Entity to = JobTests.NewFolder(), moved = JobTests.NewFolder();
			JobTests.Select(moved.ID);
			DevExpress.XtraTreeList.TreeList tree = JobTests.W.userControlTreeAllItems.treeList;
			System.Drawing.Point a = Row(tree, moved.ID), b = Row(tree, to.ID);
			// the mouse as the user moves it, through the X server; then out of the way
			using (System.Diagnostics.Process mouse = System.Diagnostics.Process.Start("xdotool", string.Format("mousemove {0} {1} mousedown 1 sleep 0.3 mousemove {0} {2} sleep 0.3 mousemove {3} {4} sleep 0.3 mousemove {3} {5} sleep 0.3 mouseup 1 sleep 0.3 mousemove 0 0",
				a.X, a.Y, a.Y - 6, b.X, b.Y + 1, b.Y)))
			{
				// the drop thread moves the folder
				TestWorkspace.WaitFor(() => Linked(to, moved) && !Linked(Util.Account, moved) && TestWorkspace.field<object>(JobTests.W.userControlTreeAllItems, "draggedNode") == null, 30);
				mouse.WaitForExit();
			}
		});
	}

	[Fact]
	public void J14_AssignToFromTheMenuGrantsThePermissionOnTheTreeSelection()
	{
		live.Do(delegate
		{
			Entity folder = JobTests.NewFolder();
			JobTests.Select(folder.ID);
			DialogTests.Answer<GrantPermission>(f =>
			{
				f.Identity = Util.Everyone;
				f.PermissionType = PermissionType.Contributor;
				f.PermissionLevelFlags = PermissionLevelFlags.CurrentItem;
				f.DialogResult = DialogResult.OK;
			});
			DialogTests.Click("barButtonItemAssignTo");
			Assert.Single(Util.Data.Permissions.Select(string.Format("IDEntity = '{0}' AND IDIdentity = '{1}' AND IDPermissionType = {2} AND Level = {3}",
				folder.ID, Util.Everyone.ID, (int)PermissionType.Contributor, (int)PermissionLevelFlags.CurrentItem)));
		});
	}
}
