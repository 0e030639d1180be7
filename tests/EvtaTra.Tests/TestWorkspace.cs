using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using EvtaTra;
using EvtaTra.TorleLioServices;
using Xunit;

// Util and FormWorkspace hold the client's state in statics: one test at a time, and the tests
// that run the whole program first, before the others leave their data in the controls' caches.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("LiveFirst", "EvtaTra.Tests")]

public class LiveFirst : ITestCollectionOrderer
{
	public System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> collections)
	{
		return System.Linq.Enumerable.OrderBy(collections, c => c.DisplayName == "live" ? 0 : 1);
	}
}

/// <summary>
/// The client's shared state for the tests: a workspace on the data server's seed data held in
/// memory, or the data server replacement started on a free loopback port and the program's own
/// login against it.
/// </summary>
static class TestWorkspace
{
	public static readonly Guid AdminID = new Guid("0f3c2a10-5b1e-4d7a-9c00-000000000003");

	public static readonly string Root = findRoot();

	static string findRoot()
	{
		// the assembly may run from a shadow copy: its code base is where it was built
		string dir = Path.GetDirectoryName(new Uri(typeof(TestWorkspace).Assembly.CodeBase).LocalPath);
		while (!File.Exists(Path.Combine(dir, "EvtaTra.sln"))) dir = Path.GetDirectoryName(dir);
		return dir;
	}

	static string serverFolder
	{
		get { return Path.Combine(Root, "bin", "DataServer"); }
	}

	/// <summary>
	/// Makes data the workspace's data set, as FormWorkspace holds it, and forgets Util's caches
	/// of the previous one.
	/// </summary>
	public static void Use(DataSetOnProject data, Guid user)
	{
		FormWorkspace workspace = (FormWorkspace)FormatterServices.GetUninitializedObject(typeof(FormWorkspace));
		GC.SuppressFinalize(workspace);
		workspace.data = data;
		FormWorkspace.formWorkspace = workspace;
		FormLogin.currentUser = user;
		ForgetCaches();
		FormWorkspace.FirstLoadComplete = true;
	}

	/// <summary>
	/// Util's caches of rows and the first-load flag, as a fresh start of the program has them.
	/// </summary>
	public static void ForgetCaches()
	{
		foreach (string cache in new[] { "fieldName", "internalDefaultFields", "internalAllFields", "internalAllFieldTypes" })
			typeof(Util).GetField(cache, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).SetValue(null, null);
		Util.ClearFieldCache();
		Util.isAccountManagerComputed = DateTime.MinValue;
		FormWorkspace.FirstLoadComplete = false;
	}

	/// <summary>
	/// A fresh workspace on the server's first-start data (account, Everyone, the administrator,
	/// the field catalogue), logged in as the administrator.
	/// </summary>
	public static DataSetOnProject InMemory()
	{
		// the seed stores the columns as attributes, as the server reads it
		DataSetOnProject seed = new DataSetOnProject();
		seed.EnforceConstraints = false;
		foreach (DataTable table in seed.Tables)
			foreach (DataColumn column in table.Columns)
				column.ColumnMapping = MappingType.Attribute;
		seed.ReadXml(Path.Combine(serverFolder, "seed.xml"), XmlReadMode.IgnoreSchema);
		DataSetOnProject data = new DataSetOnProject();
		data.Merge(seed);
		data.AcceptChanges();
		Use(data, AdminID);
		return data;
	}

	static Process server;
	public static string ServerUrl;

	/// <summary>
	/// The data server replacement, started once for the run with an empty data folder.
	/// </summary>
	public static string StartServer()
	{
		if (server != null) return ServerUrl;
		int port = FreePort();
		string data = Path.Combine(Path.GetTempPath(), "evtatra-server-" + Guid.NewGuid().ToString("N"));
		string exe = Path.Combine(serverFolder, "bin", "DataServer.exe");
		server = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" 127.0.0.1:{1} \"{2}\"", exe, port, data)) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
		// its output is read and dropped: it must hold no pipe of the test run's open
		server.OutputDataReceived += delegate { };
		server.ErrorDataReceived += delegate { };
		server.BeginOutputReadLine();
		server.BeginErrorReadLine();
		ServerUrl = string.Format("http://127.0.0.1:{0}/TorleLioServices/DataAccess.asmx", port);
		for (int i = 0; i < 100; i++)
		{
			try
			{
				using (WebClient client = new WebClient()) client.DownloadString(ServerUrl);
				return ServerUrl;
			}
			catch (WebException)
			{
				Thread.Sleep(300);
			}
		}
		throw new TimeoutException("the data server did not start");
	}

	/// <summary>
	/// A loopback port that nothing listens on.
	/// </summary>
	public static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// <summary>
	/// Ends the data server that StartServer started: the fixtures that use it call this when their
	/// tests are done (ProcessExit does not fire under Mono).
	/// </summary>
	public static void StopServer()
	{
		if (server == null) return;
		server.Kill();
		server.WaitForExit();
		server = null;
	}

	/// <summary>
	/// A proxy as Main makes it, pointed at the test server, with a session of its own.
	/// </summary>
	public static DataAccess Session()
	{
		DataAccess proxy = new DataAccess();
		proxy.Url = StartServer();
		proxy.CookieContainer = new CookieContainer();
		return proxy;
	}

	/// <summary>
	/// The workspace's proxy, as Main makes it.
	/// </summary>
	public static void NewProxy()
	{
		FormWorkspace.dataAccess = Session();
	}

	/// <summary>
	/// The login dialog answered with a user name and password; true when it closed with OK.
	/// </summary>
	public static bool LogIn(string username, string password)
	{
		FormLogin.isAuthenticated = false;
		using (FormLogin form = new FormLogin())
		{
			field<TextBox>(form, "textBoxUsername").Text = username;
			field<TextBox>(form, "textBoxPassword").Text = password;
			form.Show();
			// A refused login says so in a message box: the test closes it.
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
			closer.Tick += delegate
			{
				foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
					if (f != form && f.Modal) f.Close();
			};
			closer.Start();
			field<Button>(form, "buttonOK").PerformClick();
			closer.Stop();
			return form.DialogResult == DialogResult.OK;
		}
	}

	public static T field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}

	/// <summary>
	/// Runs the UI's messages until the condition holds.
	/// </summary>
	public static void WaitFor(Func<bool> condition, int seconds = 60)
	{
		DateTime end = DateTime.Now.AddSeconds(seconds);
		while (!condition())
		{
			if (DateTime.Now > end) throw new TimeoutException();
			Application.DoEvents();
			Thread.Sleep(50);
		}
	}
}

/// <summary>
/// The tests that run the whole program share one: they run one after another, and the other
/// tests before or after them.
/// </summary>
[CollectionDefinition("live")]
public class LiveCollection : ICollectionFixture<LiveWorkspace>
{
}

/// <summary>
/// The workspace as Main starts it: the login dialog against the data server replacement, the
/// main window, its first load; on a UI thread of its own that keeps its messages, closed when the
/// tests that use it are done.
/// </summary>
public class LiveWorkspace : IDisposable
{
	readonly Control ui;
	FormWorkspace workspace;
	Exception startFailure;

	public LiveWorkspace()
	{
		// a fresh start: no local caches of earlier runs (their columns and rows may differ); Mono
		// keeps every store of the user, the program's among them, in one folder
		string stores = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".isolated-storage");
		if (Directory.Exists(stores)) Directory.Delete(stores, true);
		ManualResetEvent ready = new ManualResetEvent(false);
		Control c = null;
		Thread thread = new Thread(delegate ()
		{
			c = new Control();
			IntPtr handle = c.Handle;
			ready.Set();
			Application.Run();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.IsBackground = true;
		thread.Start();
		ready.WaitOne();
		ui = c;
		ui.Invoke((MethodInvoker)delegate
		{
			try
			{
				TestWorkspace.NewProxy();
				Assert.True(TestWorkspace.LogIn("admin", "admin"));
				Start();
			}
			catch (Exception e) { startFailure = e; }
		});
	}

	/// <summary>
	/// The main window as Main shows it after the login, started.
	/// </summary>
	public void Start()
	{
		workspace = new FormWorkspace();
		workspace.Show();
		Started(workspace);
	}

	/// <summary>
	/// Waits until the shown window's first load is done and its main view is set up: its columns,
	/// and its table bound to the loaded rows.
	/// </summary>
	public static void Started(FormWorkspace w)
	{
		UserControlMainView view = w.userControlWorkspace.userControlMainView;
		TestWorkspace.WaitFor(() => FormWorkspace.FirstLoadComplete && Util.Account != null, 90);
		TestWorkspace.WaitFor(() => !TestWorkspace.field<System.Windows.Forms.Timer>(view, "timerInitColumns").Enabled && view.userControlTable.dataView.Table != null, 30);
	}

	/// <summary>
	/// Runs the action on the workspace's thread, the workspace's data in Util.
	/// </summary>
	public void Do(Action action)
	{
		if (startFailure != null) ExceptionDispatchInfo.Capture(startFailure).Throw();
		Exception error = null;
		ui.Invoke((MethodInvoker)delegate
		{
			try
			{
				action();
			}
			catch (Exception e) { error = e; }
		});
		if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
	}

	public void Dispose()
	{
		ui.Invoke((MethodInvoker)delegate
		{
			if (workspace != null) workspace.Close();
			Application.ExitThread();
		});
		TestWorkspace.StopServer();
	}
}
