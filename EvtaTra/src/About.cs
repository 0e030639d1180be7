/*
 * Builds a fixed, centred dialog in code, then fills it: the product text comes from
 * FormWorkspace.getString and the version from the assembly's metadata, and Enter and Esc both
 * close it with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Shows the product name and the version of the program.
	/// </summary>
	public class About : Form
	{
		private Label labelProduct;
		private Label labelVersion;
		private Button buttonOK;

		public About()
		{
			InitializeComponent();
			this.labelProduct.Text = FormWorkspace.getString("ApplicationName");
			this.labelVersion.Text = "Version " + typeof(About).Assembly.GetName().Version;
			this.Text = "About " + this.labelProduct.Text;
		}

		private void InitializeComponent()
		{
			this.labelProduct = new Label();
			this.labelVersion = new Label();
			this.buttonOK = new Button();
			this.SuspendLayout();
			this.labelProduct.Font = new Font(this.Font.FontFamily, 12F, FontStyle.Bold);
			this.labelProduct.SetBounds(12, 12, 276, 25);
			this.labelVersion.SetBounds(12, 42, 276, 20);
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(213, 72, 75, 25);
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new Size(300, 109);
			this.Controls.AddRange(new Control[] { this.labelProduct, this.labelVersion, this.buttonOK });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
