/*
 * Edits a currency amount as a drop-down of currency choices beside a numeric box, and exchanges
 * it with an entity field or grid row as one string of the form "prefix amount suffix", wrapped in
 * parentheses when negative. RefreshValue fills the list and loads the value through the Value
 * setter while loadChange is set, so the editors' change events, which both go to
 * textEdit_EditValueChanged, do not mark an edit. Any user edit sets hasChanges, and Save then
 * writes the built string through Util and reloads. Text that cannot be read falls back to DBNull
 * or to empty editors.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace EvtaTra
{
	/// <summary>
	/// Summary description for UserControlEditCurrency.
	/// </summary>
	public class UserControlEditCurrency : UserControlEdit
	{
		private DevExpress.XtraEditors.TextEdit textEdit;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit;
		private System.ComponentModel.Container components = null;

		public UserControlEditCurrency()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.textEdit = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textEdit
			// 
			this.textEdit.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.textEdit.EditValue = new decimal(new int[] {
																0,
																0,
																0,
																0});
			this.textEdit.Location = new System.Drawing.Point(80, 0);
			this.textEdit.Name = "textEdit";
			this.textEdit.Properties.DisplayFormat.FormatString = "n";
			this.textEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit.Properties.EditFormat.FormatString = "n";
			this.textEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit.Size = new System.Drawing.Size(56, 20);
			this.textEdit.TabIndex = 1;
			this.textEdit.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
			// 
			// comboBoxEdit
			// 
			this.comboBoxEdit.EditValue = "";
			this.comboBoxEdit.Location = new System.Drawing.Point(0, 0);
			this.comboBoxEdit.Name = "comboBoxEdit";
			this.comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit.Size = new System.Drawing.Size(72, 20);
			this.comboBoxEdit.TabIndex = 0;
			this.comboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.textEdit_EditValueChanged);
			// 
			// UserControlEditCurrency
			// 
			this.Controls.Add(this.comboBoxEdit);
			this.Controls.Add(this.textEdit);
			this.Name = "UserControlEditCurrency";
			this.Size = new System.Drawing.Size(136, 20);
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void RefreshValue()
		{
			// The list is filled once, and only when an entity is bound; the leading blank item
			// stands for no currency.
			if(comboBoxEdit.Properties.Items.Count == 0 && Entity != null)
			{
				comboBoxEdit.Properties.Items.Add(string.Empty);
				foreach(DataSetOnProject.FieldTypeChoicesRow row in FieldTypes.Currency.GetCurrencyTypes())
					comboBoxEdit.Properties.Items.Add(row.Value);				
			}
			loadChange = true;
			if(Entity != null)
			{
				Value = Util.GetDisplayValue(this.Entity, this.FieldName);
			}
			else if(GridRow != null)
			{
				Value = GridRow[FieldName];
			}
			loadChange = false;
		}

		public override void Save()
		{
			// Nothing is written without an entity and field, when read-only, or when there are no
			// edits, unless mustSave forces the write.
			if(Entity == null || FieldName == null || ReadOnly || (!hasChanges && !mustSave)) return;
			// internalChanging is held true only for the duration of the write.
			internalChanging = true;
			Util.SetDisplayValue(Entity, FieldName, Value);
			internalChanging = false;
			// Reloading shows the stored form of the value before the changes are accepted.
			RefreshValue();
			AcceptChanges();
		}

		bool loadChange;

		/// <summary>
		/// Only the amount box follows this; the currency list stays selectable.
		/// </summary>
		public override bool ReadOnlyValue
		{
			get
			{
				return textEdit.Properties.ReadOnly;
			}
			set
			{
				textEdit.Properties.ReadOnly = value;
			}
		}
		public override Object Value
		{
			get
			{
				if(DesignMode) return null;
				try
				{
					// An empty amount means no value, whatever currency is selected.
					if(textEdit.EditValue.ToString().Length == 0)
						return DBNull.Value;
					
					// With no selected item this cast yields null and IndexOf throws, so the catch
					// returns DBNull.
					string currency = (string)comboBoxEdit.SelectedItem;
					int spaceLoc = currency.IndexOf(' ');
					if(spaceLoc < 0)
						spaceLoc = currency.Length;
					// For an item "A B" the prefix is "A" and the suffix is "B"; for "A" the
					// prefix is "A" and the suffix is empty.
					string prefix = currency.Substring(0, spaceLoc);
					string suffix = currency.Substring((spaceLoc < currency.Length) ? (spaceLoc + 1) : spaceLoc);

					string amount = textEdit.EditValue.ToString().Trim();
					bool negative = false;
					if(amount.StartsWith("(") && amount.EndsWith(")"))
					{
						amount = amount.Substring(1, amount.Length - 2);
						negative = true;
					}
					// The amount is parsed in the current culture but written invariantly, so an
					// amount of -12.5 with item "A B" gives "(A12.5 B)".
					decimal val = decimal.Parse(amount);
					if(val < 0)
					{
						negative = true;
						val = -val;
					}					
					if(!negative)
						return string.Format(CultureInfo.InvariantCulture, "{0}{1} {2}", prefix, val.ToString(CultureInfo.InvariantCulture), suffix);
					else
						return string.Format(CultureInfo.InvariantCulture, "({0}{1} {2})", prefix, val.ToString(CultureInfo.InvariantCulture), suffix);
				}
				catch
				{
				}
				return DBNull.Value;
			}
			set
			{
				// Null, DBNull and empty text all clear both editors.
				if(value == null || value == DBNull.Value || value.ToString().Length == 0)
				{
					comboBoxEdit.SelectedItem = string.Empty;
					textEdit.EditValue = string.Empty;
					return;
				}
				try
				{
					string stringValue = value.ToString();

					stringValue = stringValue.Trim();
					bool negative = false;
					// Outer parentheses mark a negative amount; they are stripped before currency
					// words are removed.
					if(stringValue.StartsWith("(") && stringValue.EndsWith(")"))
					{
						stringValue = stringValue.Substring(1, stringValue.Length - 2);
						negative = true;
					}

					string prefix = null;
					string sufix = null;
					decimal theValue = 0;
					bool parsed = false;
					// Tries each currency type in turn, stripping its words (as given, lower and
					// upper case) from the text. The first remainder that parses as an invariant
					// decimal gives the amount, and picks the currency if the text held its words.
					// Removals carry over to later types.
					foreach(DataSetOnProject.FieldTypeChoicesRow row in FieldTypes.Currency.GetCurrencyTypes())
					{
						string before = stringValue;
						string[] arr = row.Value.Split(' ');
						ArrayList currencyValues = new ArrayList();
						foreach(string s in arr)
						{
							if(s.Trim().Length > 0)
								currencyValues.Add(s);
						}

						foreach(string s in currencyValues)
						{
							string currencyAlias = s.Trim();
							stringValue = stringValue.Replace(currencyAlias, string.Empty);
							stringValue = stringValue.Replace(currencyAlias.ToLower(), string.Empty);
							stringValue = stringValue.Replace(currencyAlias.ToUpper(), string.Empty);
						}
						stringValue = stringValue.Trim();
						try
						{
							theValue = decimal.Parse(stringValue, CultureInfo.InvariantCulture);
						}
						catch
						{
							continue;
						}
						parsed = true;
						if(prefix == null && currencyValues.Count > 0 && stringValue != before)
							prefix = (string)currencyValues[0];
						if(sufix == null && currencyValues.Count > 1 && stringValue != before)
							sufix = (string)currencyValues[1];
						break;
					}
					// A text that no type reads is no amount: it goes to the catch below.
					if(!parsed)
						throw new FormatException();
					// The sign from the parentheses is applied here; a minus sign inside the text
					// is kept by the parse itself.
					textEdit.EditValue = (negative ? -theValue : theValue);
					// The item is rebuilt as "prefix suffix", trimmed, so it selects a list entry
					// only if that entry has exactly this spacing; no currency selects the blank one.
					comboBoxEdit.SelectedItem = string.Format(CultureInfo.InvariantCulture, "{0} {1}", prefix, sufix).Trim();
				}
				catch
				{
					// Any failure leaves both editors empty rather than showing a partial value.
					textEdit.EditValue = string.Empty;
					comboBoxEdit.EditValue = string.Empty;
				}
			}
		}

		private void textEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			// Events raised while RefreshValue loads the editors are not user edits.
			if(loadChange) return;
			hasChanges = true;		
		}
	}
}
