using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace EvtaTra.Tests
{
	public class ConfigurationInitTests
	{
		// Runs the built ConfigurationInit.exe in its own folder, as a user does.
		static string RunInFreshFolder(Action<string> prepare = null)
		{
			string dir = Path.Combine(Path.GetTempPath(), "cfginit-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string exe = Path.Combine(dir, "ConfigurationInit.exe");
			File.Copy(typeof(ConfigurationInit.Form1).Assembly.Location, exe);
			prepare?.Invoke(dir);
			bool mono = Type.GetType("Mono.Runtime") != null;
			var psi = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\"" : "") { UseShellExecute = false, WorkingDirectory = dir };
			using (var p = Process.Start(psi))
			{
				Assert.True(p.WaitForExit(60000));
				Assert.Equal(0, p.ExitCode);
			}
			return Path.Combine(dir, "EvtaTra.exe.config");
		}

		[Fact]
		public void WritesDefaultSettingsWhenAbsent()
		{
			string file = RunInFreshFolder();
			var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
			var settings = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
			Assert.Equal(8, settings.Count);
			Assert.Equal("Default", settings["Culture"].Value);
			Assert.Equal("50", settings["MaxRequestCount"].Value);
			Assert.EndsWith("/TorleLioServices/DataAccess.asmx", settings["EvtaTra.TorleLioServices.DataAccess"].Value);
			foreach (string key in new[] { "IntervalRefreshValues", "IntervalUpdateCache", "IntervalUpdateServer", "IntervalGetFromServer", "IntervalKeepAlive" })
				Assert.True(int.Parse(settings[key].Value) > 0, key);
		}

		[Fact]
		public void LeavesExistingFileAlone()
		{
			const string mine = "<configuration><appSettings><add key=\"Culture\" value=\"en-US\"/></appSettings></configuration>";
			string file = RunInFreshFolder(dir => File.WriteAllText(Path.Combine(dir, "EvtaTra.exe.config"), mine));
			Assert.Equal(mine, File.ReadAllText(file));
		}
	}
}
