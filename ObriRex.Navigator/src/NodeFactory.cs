using System;
using System.Threading;
using System.Windows.Forms;

namespace ObriRex.Navigator
{
	/// <summary>
	/// Source of the hidden strings of the licence check. No decoder is part of this build:
	/// Generate2 gives its argument back unchanged, so no licence resource name or licence data is
	/// ever recognised and the Navigator stays unlicensed.
	/// </summary>
	internal class NodeFactory
	{
		private static NodeFactory m_oInstance = null;

		private NodeFactory()
		{
		}

		internal static NodeFactory GetInstance()
		{
			if (m_oInstance == null)
				m_oInstance = new NodeFactory();
			return m_oInstance;
		}

		internal string Generate2(string sData)
		{
			return sData;
		}
	}

	/// <summary>
	/// Runs when no licence is found: tells the user once, on a background thread that hands a
	/// modeless notice to the application's UI thread, that the component is not licensed. The
	/// program goes on running.
	/// </summary>
	internal class LF
	{
		internal const string Notice = "ObriRex Navigator: this component is not licensed.";
		private static bool m_bTold = false;

		internal void StartThread()
		{
			if (m_bTold)
				return;
			m_bTold = true;

			Thread oThread = new Thread(new ThreadStart(Run));
			oThread.IsBackground = true;
			oThread.Start();
		}

		private void Run()
		{
			Console.Error.WriteLine(Notice);
			try
			{
				if (Application.OpenForms.Count > 0)
					Application.OpenForms[0].BeginInvoke(new MethodInvoker(ShowNotice));
			}
			catch
			{
				// no window to show the notice in; it went to the console
			}
		}

		private static void ShowNotice()
		{
			Form oForm = new Form();
			oForm.Text = "ObriRex Navigator";
			oForm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			oForm.StartPosition = FormStartPosition.CenterScreen;
			oForm.ShowInTaskbar = false;
			oForm.ClientSize = new System.Drawing.Size(300, 70);

			Label oLabel = new Label();
			oLabel.Text = Notice;
			oLabel.SetBounds(10, 10, 280, 20);
			Button oButton = new Button();
			oButton.Text = "OK";
			oButton.SetBounds(215, 38, 75, 24);
			oButton.Click += delegate { oForm.Close(); };
			oForm.Controls.Add(oLabel);
			oForm.Controls.Add(oButton);
			oForm.Show();
		}
	}
}
