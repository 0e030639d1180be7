/*
 * Creates a default XML settings file beside the executable when none exists, leaving any existing
 * file untouched. Main builds the path, checks for the file, writes fixed appSettings text and
 * then returns without opening a window. Form1 is a plain 300 by 300 designer form whose only
 * owned resource is its component container.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;

namespace ConfigurationInit
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on the explicit Dispose path, not during
			// finalization.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form is always disposed, whichever path was taken.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			// 
			// Form1
			// 
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "Form1";

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{			
			// StartupPath carries no trailing separator, so one is inserted. The .NET runtime
			// reads an executable's settings from its name plus ".config", so this file configures
			// EvtaTra.exe in the same folder.
			string ConfigurationFileName = Application.StartupPath + Path.DirectorySeparatorChar + @"EvtaTra.exe.config";
			// Only a missing file is written, so edited settings survive later runs.
			if (!File.Exists(ConfigurationFileName))
			{
				StreamWriter sw = new StreamWriter(ConfigurationFileName);
				// Interval values are seconds according to the embedded comments. The default
				// StreamWriter encoding is UTF-8, matching the declared encoding.
				sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
					"<configuration>\r\n" +
					"\t<appSettings>\r\n" +
					"\t\t<add key=\"EvtaTra.TorleLioServices.DataAccess\" value=\"http://services.example/TorleLioServices/DataAccess.asmx\"/> <!-- http://services.example/TorleLioServices/DataAccess.asmx -->\r\n" +
					"\t\t<add key=\"Culture\" value=\"Default\"/> <!-- Use \"Default\" to get the user culture from the Control Panel, or a specific culture string, such as \"en-US\" to set up a culture of choice. Note that the culture must be the same as that of the account which you are linked to, through AccountID. -->\r\n" +
					"\t\t<add key=\"IntervalRefreshValues\" value=\"60\"/> <!-- Interval (s) to refresh OnSchedule, generate event notifications and consider new folder monitors -->\r\n" +
					"\t\t<add key=\"IntervalUpdateCache\" value=\"10\"/> <!-- Interval (s) to update local cache after chaning values in the user interface -->\r\n" +
					"\t\t<add key=\"IntervalUpdateServer\" value=\"20\"/> <!-- Interval (s) to update the local changes to the server -->\r\n" +
					"\t\t<add key=\"IntervalGetFromServer\" value=\"300\"/> <!-- Interval (s) to get data changes from the server -->\r\n" +
					"\t\t<add key=\"IntervalKeepAlive\" value=\"600\"/> <!-- Updated meaning: Interval (s) after which the client will re-login the user to the server (as the session may have expired) -->\r\n" +
					"\t\t<add key=\"MaxRequestCount\" value=\"50\"/> <!-- Maximum number of update requests sent at once to the server for optimization purposes (must be lower enough not to produce \"Request limit exceeded\" errors) -->\r\n" +
					"\t</appSettings>\r\n" +
					"</configuration>");
                // Close releases the file handle so the runtime can open the file afterwards.
                sw.Flush();
				sw.Close();				
			}
		}
	}
}
