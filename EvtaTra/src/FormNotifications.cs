using System;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// The notifications window: it hosts the notifications control and keeps its bar layout.
	/// </summary>
	public class FormNotifications : Form
	{
		private UserControlNotifications userControlNotifications = new UserControlNotifications();

		public FormNotifications()
		{
			Text = FormWorkspace.getString("ApplicationName");
			Size = new System.Drawing.Size(640, 560);
			userControlNotifications.Dock = DockStyle.Fill;
			Controls.Add(userControlNotifications);
			userControlNotifications.RestoreBarManager();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// Opened from the main window, the window is kept and shown again: the user's close hides it.
			if (this != FormWorkspace.formNotifications && e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				userControlNotifications.SaveBarManager();
				Hide();
			}
		}

		protected override void OnClosed(EventArgs e)
		{
			userControlNotifications.SaveBarManager();
			base.OnClosed(e);
		}
	}
}
