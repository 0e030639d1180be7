/*
 * A modal dialog with one text box. Phone reads and writes the box's text directly, so the value
 * is the raw, untrimmed input.
 */
using System;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits one phone number; the caller writes Phone back only on OK.
	/// </summary>
	public class PhoneEdit : Form
	{
		private Label labelPhone;
		private TextBox textBoxPhone;
		private Button buttonOK;
		private Button buttonCancel;

		public PhoneEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelPhone = new Label();
			this.textBoxPhone = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.labelPhone.Text = "Phone number:";
			this.labelPhone.SetBounds(12, 15, 90, 20);
			this.textBoxPhone.SetBounds(105, 12, 200, 20);
			this.textBoxPhone.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(149, 48, 75, 25);
			this.buttonOK.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(230, 48, 75, 25);
			this.buttonCancel.TabIndex = 2;
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(317, 85);
			this.Controls.AddRange(new Control[] { this.labelPhone, this.textBoxPhone, this.buttonOK, this.buttonCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Phone";
			this.ResumeLayout(false);
		}

		public string Phone
		{
			get { return textBoxPhone.Text; }
			set { textBoxPhone.Text = value; }
		}
	}
}
