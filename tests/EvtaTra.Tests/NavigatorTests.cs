using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.Navigator;
using Xunit;

namespace EvtaTra.Tests
{
	[Collection("WinForms")]
	public class NavigatorTests
	{
		// A Navigator whose drag and drop can be driven from code, as the system does for a real drag.
		class DragNavigator : Navigator
		{
			public void DragOverAt(IDataObject data, Point client) { OnDragOver(Args(data, client)); }
			public void DropAt(IDataObject data, Point client) { OnDragDrop(Args(data, client)); }
			DragEventArgs Args(IDataObject data, Point client)
			{
				Point screen = PointToScreen(client);
				return new DragEventArgs(data, 0, screen.X, screen.Y, DragDropEffects.Move, DragDropEffects.Move);
			}
		}

		// Runs the job on a shown form holding the Navigator, with two groups.
		static void OnForm(Action<DragNavigator> job)
		{
			using (Form form = new Form())
			{
				form.ClientSize = new Size(300, 320);
				DragNavigator nav = new DragNavigator();
				nav.Dock = DockStyle.Fill;
				nav.Groups.Add("Mail");
				nav.Groups.Add("Contacts");
				form.Controls.Add(nav);
				form.Show();
				Paint(nav);
				job(nav);
			}
		}

		static void Paint(Control control)
		{
			control.Refresh();
			Application.DoEvents();
		}

		[Fact]
		public void ExpandingAGroupRaisesAfterGroupExpandAndSelectsIt()
		{
			OnForm(nav =>
			{
				Assert.Same(nav.Groups[0], nav.SelectedGroup);
				Group expanded = null;
				nav.AfterGroupExpand += g => expanded = g;

				nav.Groups[1].Select();

				Assert.Same(nav.Groups[1], expanded);
				Assert.Same(nav.Groups[1], nav.SelectedGroup);
				Assert.True(nav.Groups[1].IsSelected);
				Assert.False(nav.Groups[0].IsSelected);
			});
		}

		[Fact]
		public void NodesAddedByPathAreFoundAndSelectedWithEvents()
		{
			OnForm(nav =>
			{
				Assert.True(nav.AddNodeByPath("\\Mail\\Inbox\\Today"));
				Assert.True(nav.AddNodeByPath("\\Contacts\\Customers", "cust"));

				Node today = nav.GetNodeByPath("\\Mail\\Inbox\\Today");
				Assert.Equal("Today", today.Text);
				Assert.Equal("Inbox", today.Parent.Text);
				Assert.Same(nav.Groups[0], today.Group);
				Assert.Same(nav.GetNodeByPath("\\Contacts\\Customers"), nav.GetNodeByKey("cust"));

				string events = "";
				nav.BeforeNodeSelect += (n, e) => events += "before " + n.Text + ";";
				nav.AfterNodeSelect += n => events += "after " + n.Text + ";";
				nav.SelectedNode = today;

				Assert.Equal("before Today;after Today;", events);
				Assert.Same(today, nav.SelectedNode);
				Assert.True(today.IsSelected);
			});
		}

		[Fact]
		public void ADragOverANodeAndTheDropRaiseTheNodeDragEventsWithThatNode()
		{
			OnForm(nav =>
			{
				nav.AllowDrop = true;
				nav.AddNodeByPath("\\Mail\\Inbox");
				nav.AddNodeByPath("\\Mail\\Archive");
				Node inbox = nav.GetNodeByPath("\\Mail\\Inbox");
				Node archive = nav.GetNodeByPath("\\Mail\\Archive");
				Paint(nav);

				// the node under the pointer comes with the Navigator's drag events
				Node over = null, target = null;
				nav.NodeDragEnter += (e, n) => over = n;
				nav.NodeDragDrop += (e, n) => target = n;

				DataObject data = new DataObject(archive);
				Point point = Point.Empty;
				for (int y = 0; y < nav.Height && over != inbox; y += 2)
				{
					point = new Point(nav.Width / 2, y);
					nav.DragOverAt(data, point);
				}
				Assert.Same(inbox, over);
				nav.DropAt(data, point);

				Assert.Same(inbox, target);
			});
		}

		[Fact]
		public void AThemeAndAColourSchemeChangeTheStyles()
		{
			OnForm(nav =>
			{
				NavigatorStyleFactory factory = NavigatorStyleFactory.GetInstance();
				Color defaultFore = factory.GetDefaultGroupStyle().ForeColor;

				nav.Theme = NavigatorTheme.WindowsXP;
				Assert.Equal(Color.Gainsboro, nav.Style.DefaultGroupStyle.ForeColor);
				nav.Theme = NavigatorTheme.Classic;
				Assert.Equal(defaultFore, nav.Style.DefaultGroupStyle.ForeColor);

				nav.ApplyStyle(factory.GetSkyStyle(), factory.GetSkyGroupStyle());
				Paint(nav);

				Assert.Equal(factory.GetSkyStyle().BorderColor, nav.Style.BorderColor);
				GroupStyle used = nav.Groups[0].GetGroupStyle();
				Assert.Equal(factory.GetSkyGroupStyle().BackColor, used.BackColor);
				Assert.Equal(factory.GetSkyGroupStyle().TreeStyle.NodeStyle.SelectedBackColor, used.TreeStyle.NodeStyle.SelectedBackColor);
			});
		}
	}
}
