/*
 * Lays out five labelled text boxes in code and exposes each box's text as a property. A caller
 * sets the properties, shows the dialog, and reads them back after OK. Cancel or Esc returns
 * Cancel.
 */
using System;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edits one address (street, city, province, ZIP, country); the caller writes the parts back
	/// only on OK.
	/// </summary>
	public class AddressEdit : Form
	{
		private TextBox textBoxStreet;
		private TextBox textBoxCity;
		private TextBox textBoxProvince;
		private TextBox textBoxZIP;
		private TextBox textBoxCountry;
		private Button buttonOK;
		private Button buttonCancel;

		public AddressEdit()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.textBoxStreet = new TextBox();
			this.textBoxCity = new TextBox();
			this.textBoxProvince = new TextBox();
			this.textBoxZIP = new TextBox();
			this.textBoxCountry = new TextBox();
			this.buttonOK = new Button();
			this.buttonCancel = new Button();
			this.SuspendLayout();
			this.textBoxStreet.Multiline = true;
			this.textBoxStreet.AcceptsReturn = true;
			this.textBoxStreet.ScrollBars = ScrollBars.Vertical;
			addRow("Street:", this.textBoxStreet, 12, 50);
			addRow("City:", this.textBoxCity, 70, 20);
			addRow("State/Province:", this.textBoxProvince, 98, 20);
			addRow("ZIP/Postal code:", this.textBoxZIP, 126, 20);
			addRow("Country/Region:", this.textBoxCountry, 154, 20);
			this.buttonOK.Text = "OK";
			this.buttonOK.DialogResult = DialogResult.OK;
			this.buttonOK.SetBounds(189, 190, 75, 25);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.SetBounds(270, 190, 75, 25);
			this.Controls.AddRange(new Control[] { this.buttonOK, this.buttonCancel });
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(357, 227);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Address";
			this.ResumeLayout(false);
		}

		private void addRow(string text, TextBox textBox, int top, int height)
		{
			Label label = new Label();
			label.Text = text;
			label.SetBounds(12, top + 3, 110, 20);
			textBox.SetBounds(125, top, 220, height);
			// Each box takes the control count from before its label and itself are added, so
			// Street gets 0, City 2 and Province 4; tab order follows the order of the addRow
			// calls.
			textBox.TabIndex = this.Controls.Count;
			this.Controls.Add(label);
			this.Controls.Add(textBox);
		}

		public string Street
		{
			get { return textBoxStreet.Text; }
			set { textBoxStreet.Text = value; }
		}

		public string City
		{
			get { return textBoxCity.Text; }
			set { textBoxCity.Text = value; }
		}

		public string Province
		{
			get { return textBoxProvince.Text; }
			set { textBoxProvince.Text = value; }
		}

		public string ZIP
		{
			get { return textBoxZIP.Text; }
			set { textBoxZIP.Text = value; }
		}

		public string Country
		{
			get { return textBoxCountry.Text; }
			set { textBoxCountry.Text = value; }
		}
	}
}
