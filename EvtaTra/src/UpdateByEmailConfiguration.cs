/*
 * Shows the server's receiving address for e-mail updates and edits two fields of the user entity:
 * the sender address and the subject password. Entity must be set before the dialog is shown,
 * because it fills both text boxes and makes each one read-only when its field is. Load asks the
 * server for the receiving address. On OK only, FormClosing writes back each editable field whose
 * text differs from the stored display value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits the user's "Update by Email" fields: the address updates are accepted from and the
	/// password the subject must hold. It shows the address the server receives updates at.
	/// </summary>
	public class UpdateByEmailConfiguration : Form
	{
		private TextBox textBoxToAddress;
		private TextBox textBoxFromAddress;
		private TextBox textBoxSubjectPassword;
		private Button buttonOK;
		private Button buttonCancel;

		private DataSetOnProject.EntitiesRow entity;
		/// <summary>
		/// The field names come from FormWorkspace.getString with these keys and are looked up once
		/// per dialog.
		/// </summary>
		private string fromAddressField = FormWorkspace.getString("Update by Email From Address");
		private string subjectPasswordField = FormWorkspace.getString("Update by Email Subject Password");

		public UpdateByEmailConfiguration()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBoxToAddress = new TextBox();
			this.textBoxFromAddress = new TextBox();
			this.textBoxSubjectPassword = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.textBoxToAddress.ReadOnly = true;
			addRow("Send updates to:", this.textBoxToAddress, 12);
			addRow("From address:", this.textBoxFromAddress, 40);
			addRow("Subject password:", this.textBoxSubjectPassword, 68);
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(209, 104, 75, 25);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(290, 104, 75, 25);
			this.Controls.AddRange(new Control[] { this.buttonOK, this.buttonCancel });
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(377, 141);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Update by E-mail";
			this.Load += new EventHandler(this.UpdateByEmailConfiguration_Load);
			this.FormClosing += new FormClosingEventHandler(this.UpdateByEmailConfiguration_FormClosing);
			this.ResumeLayout(false);
		}

		private void addRow(string text, TextBox textBox, int top)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(12, top + 3, 110, 20);
			textBox.SetBounds(125, top, 240, 20);
			// The tab index is the control count before adding, so rows added in order get 0, 2
			// and 4 and are tabbed in that order.
			textBox.TabIndex = this.Controls.Count;
			this.Controls.Add(label);
			this.Controls.Add(textBox);
		}

		/// <summary>
		/// The user whose settings are edited (the current user).
		/// </summary>
		public DataSetOnProject.EntitiesRow Entity
		{
			get { return entity; }
			set
			{
				entity = value;
				textBoxFromAddress.Text = Util.GetDisplayValue(entity, fromAddressField).ToString();
				textBoxSubjectPassword.Text = Util.GetDisplayValue(entity, subjectPasswordField).ToString();
				textBoxFromAddress.ReadOnly = Util.IsReadOnlyValue(entity, fromAddressField);
				textBoxSubjectPassword.ReadOnly = Util.IsReadOnlyValue(entity, subjectPasswordField);
			}
		}

		private void UpdateByEmailConfiguration_Load(object sender, EventArgs e)
		{
			try
			{
				string to = FormWorkspace.dataAccess.GetUpdateByEmailToAddress();
				// A null or empty address is replaced by a note instead of a blank box.
				textBoxToAddress.Text = to != null && to.Length > 0 ? to : "(the server receives no e-mail)";
			}
			catch (Exception ex)
			{
				// Any failure is shown in the read-only box rather than stopping the dialog from
				// opening.
				textBoxToAddress.Text = ex.Message;
			}
		}

		/// <summary>
		/// OK writes the changed fields; Cancel writes nothing.
		/// </summary>
		private void UpdateByEmailConfiguration_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK) return;
			// The text is compared with the stored display value, so an unchanged field is not
			// written.
			if (!textBoxFromAddress.ReadOnly && textBoxFromAddress.Text != Util.GetDisplayValue(entity, fromAddressField).ToString())
			{
				Util.SetDisplayValue(entity, fromAddressField, textBoxFromAddress.Text);
			}
			if (!textBoxSubjectPassword.ReadOnly && textBoxSubjectPassword.Text != Util.GetDisplayValue(entity, subjectPasswordField).ToString())
			{
				Util.SetDisplayValue(entity, subjectPasswordField, textBoxSubjectPassword.Text);
			}
		}
	}
}
