using System;
using System.Collections;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.IO.IsolatedStorage;
using System.Net;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using EvtaTra.TorleLioServices;

namespace EvtaTra
{
	/// <summary>
	/// The main window. It hosts the workspace and holds what the whole client shares: the data
	/// set, the web service proxy, the synchronisation engine, the texts and the user's options.
	/// </summary>
	public class FormWorkspace : Form
	{
		public static FormWorkspace formWorkspace;
		public static DataAccess dataAccess;
		public static FormNotifications formNotifications;
		public static bool FirstLoadComplete;
		public static bool isClosing;

		private static readonly ResourceManager strings = new ResourceManager("EvtaTra.Strings", typeof(FormWorkspace).Assembly);
		private const string optionsKey = @"Software\torleLio\oneStep";

		public UserControlWorkspace userControlWorkspace;
		public DataSetOnProject data = new DataSetOnProject();
		private System.Windows.Forms.Timer timerKeepAlive = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer timerRefreshValues = new System.Windows.Forms.Timer();

		/// <summary>
		/// The workspace whose data and current user Util reads.
		/// </summary>
		public static FormWorkspace workspace
		{
			get { return formWorkspace; }
		}

		/// <summary>
		/// The logged-in user's row, once the data holds it.
		/// </summary>
		public DataSetOnProject.UsersRow CurrentUser
		{
			get { return data.Users.FindByIDIdentity(FormLogin.currentUser); }
		}

		public FormWorkspace()
		{
			formWorkspace = this;
			Text = getString("ApplicationName");
			Size = new System.Drawing.Size(1024, 720);
			StartPosition = FormStartPosition.CenterScreen;

			// Core is off until the window shows (OnShown): its loads then run on this thread.
			Util.Core = new Core();
			Util.Core.Enabled = false;
			Util.Core.DataSet = data;
			Util.Core.WebService = dataAccess;
			Util.Core.SynchronizeInvoke = this;
			Util.Core.SynchronizationUpdateInterval = setting("IntervalUpdateServer", 20) * 1000;
			Util.Core.SynchronizationGetInterval = setting("IntervalGetFromServer", 300) * 1000;
			Util.Core.MaxRequestCount = setting("MaxRequestCount", 50);
			Util.Core.UpdateException += new UpdateExceptionEventHandler(core_UpdateException);

			userControlWorkspace = new UserControlWorkspace();
			userControlWorkspace.Dock = DockStyle.Fill;
			userControlWorkspace.barManager.RegistryPath = @"HKEY_CURRENT_USER\" + optionsKey + @"\Workspace";
			Controls.Add(userControlWorkspace);
			userControlWorkspace.RestoreBarManager();

			timerKeepAlive.Interval = setting("IntervalKeepAlive", 600) * 1000;
			timerKeepAlive.Tick += new EventHandler(timerKeepAlive_Tick);
			timerKeepAlive.Start();
			timerRefreshValues.Interval = setting("IntervalRefreshValues", 60) * 1000;
			timerRefreshValues.Tick += new EventHandler(timerRefreshValues_Tick);
			timerRefreshValues.Start();
		}

		/// <summary>
		/// The main entry point: culture, proxy, login, then the main window (or the notifications
		/// window when the notifications agent option is set).
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			string culture = ConfigurationManager.AppSettings["Culture"];
			if (culture != null && culture != "Default")
			{
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
			}
			dataAccess = new DataAccess();
			dataAccess.CookieContainer = new CookieContainer();
			if (!FormLogin.LogIn())
			{
				return;
			}
			if (getOption("Notifications Agent", false, false))
			{
				formNotifications = new FormNotifications();
				Application.Run(formNotifications);
			}
			else
			{
				Application.Run(new FormWorkspace());
			}
		}

		private static int setting(string key, int defaultValue)
		{
			int value;
			return int.TryParse(ConfigurationManager.AppSettings[key], out value) && value > 0 ? value : defaultValue;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Core starts on a timer's tick once the main view has run its start-up load, so the first
			// load never ends before the view sets up its columns (Mono may tick this timer first).
			System.Windows.Forms.Timer start = new System.Windows.Forms.Timer();
			start.Tick += delegate
			{
				if (!userControlWorkspace.userControlMainView.Loaded)
					return;
				start.Dispose();
				Util.Core.Enabled = true;
			};
			start.Start();
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			base.OnClosing(e);
			if (e.Cancel) return;
			isClosing = true;
			timerKeepAlive.Stop();
			timerRefreshValues.Stop();
			userControlWorkspace.SaveBarManager();
			// Stopping Core ends its thread, which sends the pending changes and saves the cache.
			Util.Core.Enabled = false;
		}

		public void SynchronizeMenus()
		{
			userControlWorkspace.SynchronizeMenus();
		}

		private void core_UpdateException(object sender, UpdateExceptionEventArgs e)
		{
			Util.ShowStatus(getString("OperationError"));
		}

		/// <summary>
		/// The server session may have expired: log in again.
		/// </summary>
		private void timerKeepAlive_Tick(object sender, EventArgs e)
		{
			FormLogin.LogInAgain();
		}

		/// <summary>
		/// Time-dependent values (such as "On Schedule") are computed anew.
		/// </summary>
		private void timerRefreshValues_Tick(object sender, EventArgs e)
		{
			if (!FirstLoadComplete || Util.CurrentUser == null) return;
			foreach (DataSetOnProject.FieldValuesRow fvr in new ArrayList(data.FieldValues.Rows))
			{
				if (Util.okRow(fvr) && Util.IsTimeDependentField(fvr.FieldsRow.Name))
				{
					Util.RefreshValue(fvr.EntitiesRow, fvr.FieldsRow.Name, null, false);
				}
			}
		}

		#region Texts and options

		/// <summary>
		/// The text of a key; a key without text (such as a field name) stands for itself.
		/// </summary>
		public static string getString(string key)
		{
			string s = key == null ? null : strings.GetString(key);
			return s ?? key;
		}

		private static RegistryKey optionsRegistryKey(string sub)
		{
			return Registry.CurrentUser.CreateSubKey(optionsKey + @"\" + sub);
		}

		public static bool getOption(string name, bool defaultValue)
		{
			return getOption(name, defaultValue, false);
		}

		/// <param name="perUser">true: the option of the logged-in user</param>
		public static bool getOption(string name, bool defaultValue, bool perUser)
		{
			using (RegistryKey key = optionsRegistryKey(perUser ? "Options\\" + FormLogin.currentUser : "Options"))
			{
				object value = key.GetValue(name);
				return value == null ? defaultValue : bool.Parse(value.ToString());
			}
		}

		public static void setOption(string name, bool value)
		{
			using (RegistryKey key = optionsRegistryKey("Options"))
			{
				key.SetValue(name, value.ToString());
			}
		}

		/// <summary>
		/// A setting of the logged-in user.
		/// </summary>
		public static string getValue(string name)
		{
			using (RegistryKey key = optionsRegistryKey("Values\\" + FormLogin.currentUser))
			{
				return key.GetValue(name) as string;
			}
		}

		public static void setValue(string name, string value)
		{
			using (RegistryKey key = optionsRegistryKey("Values\\" + FormLogin.currentUser))
			{
				key.SetValue(name, value);
			}
		}

		/// <summary>
		/// The local cache of file contents; null when the key is not cached.
		/// </summary>
		public static byte[] getBinaryValue(string name)
		{
			IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();
			string file = binaryFile(name);
			if (!store.FileExists(file)) return null;
			using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(file, FileMode.Open, FileAccess.Read, store))
			{
				byte[] value = new byte[stream.Length];
				stream.Read(value, 0, value.Length);
				return value;
			}
		}

		public static void setBinaryValue(string name, byte[] value)
		{
			IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForDomain();
			using (IsolatedStorageFileStream stream = new IsolatedStorageFileStream(binaryFile(name), FileMode.Create, FileAccess.Write, store))
			{
				stream.Write(value, 0, value.Length);
			}
		}

		private static string binaryFile(string name)
		{
			return string.Format(CultureInfo.InvariantCulture, "Binary.{0}.cache", name);
		}

		#endregion
	}
}
