/*
 * Fills a read-only text box, when the dialog loads, with the column values of every row of every
 * table in the payment data set fetched for the current account. An empty or null result shows a
 * fixed "not paid" line, and an exception shows its message instead.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Shows the account's payment information as the server gives it. Nothing is paid here: a
	/// server without payment information shows "not paid".
	/// </summary>
	public class EditSubscription : Form
	{
		private Label labelInformation;
		private TextBox textBoxInformation;
		private Button buttonClose;

		public EditSubscription()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.labelInformation = new Label();
			this.textBoxInformation = new TextBox();
			this.buttonClose = new Button();
			this.SuspendLayout();
			this.labelInformation.Text = "Payment information:";
			this.labelInformation.SetBounds(12, 12, 300, 20);
			this.textBoxInformation.Multiline = true;
			this.textBoxInformation.ReadOnly = true;
			this.textBoxInformation.ScrollBars = ScrollBars.Vertical;
			this.textBoxInformation.SetBounds(12, 35, 336, 120);
			this.buttonClose.Text = "Close";
			this.buttonClose.DialogResult = DialogResult.Cancel;
			this.buttonClose.SetBounds(273, 165, 75, 25);
			this.AcceptButton = this.buttonClose;
			this.CancelButton = this.buttonClose;
			this.ClientSize = new Size(360, 202);
			this.Controls.AddRange(new Control[] { this.labelInformation, this.textBoxInformation, this.buttonClose });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Subscription";
			this.Load += new EventHandler(this.EditSubscription_Load);
			this.ResumeLayout(false);
		}

		private void EditSubscription_Load(object sender, EventArgs e)
		{
			StringBuilder text = new StringBuilder();
			try
			{
				DataSet ds = FormWorkspace.dataAccess.GetPaymentInformation(Util.Account.ID);
				if (ds != null)
				{
					foreach (DataTable t in ds.Tables)
					{
						foreach (DataRow r in t.Rows)
						{
							foreach (DataColumn c in t.Columns)
							{
								// Each row prints one "column: value" line per column, so rows of
								// several tables follow one another with no separator.
								text.AppendFormat("{0}: {1}\r\n", c.ColumnName, r[c]);
							}
						}
					}
				}
				if (text.Length == 0)
				{
					text.Append("None: the subscription is not paid.");
				}
			}
			catch (Exception ex)
			{
				// Lines appended before the failure stay, and the message follows them.
				text.Append(ex.Message);
			}
			this.textBoxInformation.Text = text.ToString();
		}
	}
}
