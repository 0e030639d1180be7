/*
 * Logs the user in to the server account through FormWorkspace.dataAccess.Login, either silently
 * from stored credentials or through this dialog. The outcome is recorded in static fields that
 * the rest of the program reads. LogIn is the entry point: when Remember and AutomaticLogin are
 * both set it first tries the stored name and password, and otherwise it shows the form. The
 * dialog stays open after a failed OK. On success it saves the options and credentials under the
 * current user's registry and closes. Only logIn sets currentUser and isAuthenticated.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EvtaTra
{
	/// <summary>
	/// Logs the user in to the account on the server, and tells the background loaders when the
	/// login is done or cancelled.
	/// </summary>
	public class FormLogin : Form
	{
		/// <summary>The login succeeded; the loaders wait for it</summary>
		public static bool isAuthenticated;
		/// <summary>The user cancelled the login</summary>
		public static bool isCanceled;
		/// <summary>The logged-in user's identity; it names the user's cache files</summary>
		public static Guid currentUser;

		/// <summary>
		/// Name and password from the stored credentials or the last successful login. LogInAgain
		/// reuses them.
		/// </summary>
		private static string username;
		private static string password;
		/// <summary>
		/// Registry path under HKEY_CURRENT_USER that holds the remembered name and the protected
		/// password.
		/// </summary>
		private const string credentialsKey = @"Software\torleLio\oneStep\Login";

		private TextBox textBoxUsername = new TextBox();
		private TextBox textBoxPassword = new TextBox();
		private CheckBox checkBoxRemember = new CheckBox();
		private CheckBox checkBoxAutomaticLogin = new CheckBox();
		private Button buttonOK = new Button();
		private Button buttonCancel = new Button();

		public FormLogin()
		{
			Text = FormWorkspace.getString("ApplicationName");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(320, 160);
			addRow(FormWorkspace.getString("Username"), textBoxUsername, 12);
			addRow(FormWorkspace.getString("Password"), textBoxPassword, 40);
			textBoxPassword.UseSystemPasswordChar = true;
			checkBoxRemember.Text = "Remember me";
			checkBoxRemember.SetBounds(110, 68, 200, 20);
			checkBoxAutomaticLogin.Text = "Log in automatically";
			checkBoxAutomaticLogin.SetBounds(110, 90, 200, 20);
			checkBoxRemember.CheckedChanged += new EventHandler(checkBoxRemember_CheckedChanged);
			buttonOK.Text = "OK";
			buttonOK.SetBounds(150, 124, 75, 25);
			buttonOK.Click += new EventHandler(buttonOK_Click);
			buttonCancel.Text = "Cancel";
			buttonCancel.SetBounds(235, 124, 75, 25);
			buttonCancel.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { checkBoxRemember, checkBoxAutomaticLogin, buttonOK, buttonCancel });
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			checkBoxRemember.Checked = FormWorkspace.getOption("Remember", false);
			// Automatic login is offered only together with Remember, matching
			// checkBoxRemember_CheckedChanged.
			checkBoxAutomaticLogin.Checked = checkBoxRemember.Checked && FormWorkspace.getOption("AutomaticLogin", false);
			checkBoxAutomaticLogin.Enabled = checkBoxRemember.Checked;
			if (checkBoxRemember.Checked)
			{
				// Also fills the static fields, so the stored values are what LogInAgain would use
				// before any login.
				readCredentials(out username, out password);
				textBoxUsername.Text = username;
				textBoxPassword.Text = password;
			}
		}

		private void addRow(string label, TextBox textBox, int top)
		{
			Label l = new Label();
			l.Text = label;
			l.SetBounds(12, top + 3, 95, 20);
			textBox.SetBounds(110, top, 200, 20);
			Controls.Add(l);
			Controls.Add(textBox);
		}

		private void checkBoxRemember_CheckedChanged(object sender, EventArgs e)
		{
			checkBoxAutomaticLogin.Enabled = checkBoxRemember.Checked;
			// Clearing Remember also clears automatic login, which needs the stored password.
			if (!checkBoxRemember.Checked) checkBoxAutomaticLogin.Checked = false;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			bool ok;
			try
			{
				ok = logIn(textBoxUsername.Text, textBoxPassword.Text);
			}
			catch (System.Net.WebException ex)
			{
				// A network failure shows its message and keeps the dialog open for another try.
				MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (!ok)
			{
				MessageBox.Show(this, FormWorkspace.getString("WrongLogin"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				textBoxPassword.Focus();
				textBoxPassword.SelectAll();
				return;
			}
			// Reached only after a successful login, so options and credentials are never saved
			// for a rejected one.
			FormWorkspace.setOption("Remember", checkBoxRemember.Checked);
			FormWorkspace.setOption("AutomaticLogin", checkBoxAutomaticLogin.Checked);
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(credentialsKey))
			{
				// With Remember off, empty values overwrite any stored credentials.
				key.SetValue("Username", checkBoxRemember.Checked ? username : string.Empty);
				// The password is encrypted with DPAPI for the current Windows user and stored as
				// Base64; readCredentials reverses both steps.
				key.SetValue("Password", checkBoxRemember.Checked ? Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password), null, DataProtectionScope.CurrentUser)) : string.Empty);
			}
			// The OK button has no DialogResult of its own, so the dialog closes only here, after
			// a successful login.
			DialogResult = DialogResult.OK;
		}

		private static void readCredentials(out string name, out string pass)
		{
			// Both outputs start empty, so missing values yield empty strings.
			name = pass = string.Empty;
			// CreateSubKey opens the key or creates an empty one, so a first run finds no values
			// rather than a null key.
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(credentialsKey))
			{
				name = key.GetValue("Username") as string ?? string.Empty;
				string protectedPassword = key.GetValue("Password") as string;
				if (!string.IsNullOrEmpty(protectedPassword))
				{
					try
					{
						// If the data cannot be decrypted, for example because it was stored under
						// another Windows user, the exception is swallowed and the password stays
						// empty.
						pass = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(protectedPassword), null, DataProtectionScope.CurrentUser));
					}
					catch (CryptographicException) { }
				}
			}
		}

		/// <summary>
		/// Logs in to the account on the server; a wrong user name or password gives false.
		/// </summary>
		private static bool logIn(string name, string pass)
		{
			Guid id;
			try
			{
				// The machine name is sent as UTF-8 bytes, and the account is the Guid parsed from
				// the AccountEntityID string.
				id = FormWorkspace.dataAccess.Login(Encoding.UTF8.GetBytes(Environment.MachineName), new Guid(FormWorkspace.getString("AccountEntityID")), name, pass);
			}
			catch (System.Web.Services.Protocols.SoapException)
			{
				// A SOAP fault counts as a rejected login. Network errors are not caught here and
				// reach the caller.
				return false;
			}
			// An empty Guid also means rejection. The static state changes only after a non-empty
			// identity.
			if (id == Guid.Empty) return false;
			username = name;
			password = pass;
			currentUser = id;
			isAuthenticated = true;
			return true;
		}

		/// <summary>
		/// Logs in silently when the user chose automatic login, else asks; false when the user
		/// cancels.
		/// </summary>
		public static bool LogIn()
		{
			if (FormWorkspace.getOption("Remember", false) && FormWorkspace.getOption("AutomaticLogin", false))
			{
				string name, pass;
				readCredentials(out name, out pass);
				// A failed silent login falls through to the dialog, whose fields are prefilled
				// from the stored credentials.
				if (name.Length > 0 && logIn(name, pass)) return true;
			}
			using (FormLogin form = new FormLogin())
			{
				if (form.ShowDialog() == DialogResult.OK) return true;
			}
			// Reached only when the dialog closed without OK.
			isCanceled = true;
			return false;
		}

		/// <summary>
		/// Logs in again with the same credentials, as the server session may have expired.
		/// </summary>
		public static void LogInAgain()
		{
			try
			{
				// The result is ignored, so after a failure the earlier state stays as it was.
				// Network errors are swallowed.
				logIn(username, password);
			}
			catch (System.Net.WebException) { }
		}
	}
}
