/*
 * Shows a Navigator docked on the left of a window, with a label filling the rest. Two groups are
 * made, and nodes are added by backslash paths whose first segment names the group. The first
 * group is expanded and one node is preselected; every selection is then shown as its full path in
 * the label and on the console.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObriRex.Navigator;

namespace NavigatorExample
{
	// A Navigator with two groups, nodes and sub nodes; the selected node is printed.
	public class ExampleForm : Form
	{
		private Navigator m_oNavigator = new Navigator();
		private Label m_oLabel = new Label();

		public ExampleForm()
		{
			Text = "Navigator example";
			ClientSize = new Size(420, 300);

			m_oNavigator.Dock = DockStyle.Left;
			m_oNavigator.Width = 220;
			m_oNavigator.Groups.Add("Mail");
			m_oNavigator.Groups.Add("Contacts");
			m_oNavigator.AddNodeByPath("\\Mail\\Inbox\\From the office");
			m_oNavigator.AddNodeByPath("\\Mail\\Inbox\\Newsletters and other long folder names");
			m_oNavigator.AddNodeByPath("\\Mail\\Sent items");
			m_oNavigator.AddNodeByPath("\\Contacts\\Customers\\North");
			m_oNavigator.AddNodeByPath("\\Contacts\\Suppliers");
			m_oNavigator.Groups[0].ExpandAll();
			m_oNavigator.AfterNodeSelect += new Navigator.AfterNodeSelectEventHandler(OnAfterNodeSelect);

			m_oLabel.Dock = DockStyle.Fill;
			m_oLabel.TextAlign = ContentAlignment.MiddleCenter;
			m_oLabel.Text = "Select a node";
			Controls.Add(m_oLabel);
			// The fill label is added before the left-docked navigator because WinForms docks the
			// last-added control first, so the navigator takes its strip and the label fills what
			// remains.
			Controls.Add(m_oNavigator);

			m_oNavigator.SelectedNode = m_oNavigator.GetNodeByPath("\\Mail\\Inbox\\From the office");
		}

		/// <summary>
		/// Walks Parent links up to a top-level node, then prefixes the group name, giving for
		/// example \Mail\Inbox\From the office.
		/// </summary>
		private void OnAfterNodeSelect(Node oNode)
		{
			string sPath = oNode.Text;
			for (Node n = oNode.Parent; n != null; n = n.Parent)
				sPath = n.Text + "\\" + sPath;
			sPath = "\\" + oNode.Group.Text + "\\" + sPath;
			m_oLabel.Text = "Selected: " + sPath;
			Console.WriteLine("Selected node: " + sPath);
		}

		[STAThread]
		static void Main()
		{
			Application.Run(new ExampleForm());
		}
	}
}
