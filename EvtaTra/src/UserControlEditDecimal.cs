/*
 * Edits a decimal field in a numeric text box shown with the "n" format. RefreshValue loads the
 * value from the bound entity or the grid row with loadChange set. Save writes the parsed number
 * back through Util only when there are edits or mustSave is set, then reloads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace EvtaTra
{
	/// <summary>
	/// Summary description for UserControlEditDecimal.
	/// </summary>
	public class UserControlEditDecimal : UserControlEdit
	{
		private DevExpress.XtraEditors.TextEdit textEdit;
		private System.ComponentModel.Container components = null;

		public UserControlEditDecimal()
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
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// textEdit
			// 
			this.textEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textEdit.EditValue = new decimal(new int[] {
																0,
																0,
																0,
																0});
			this.textEdit.Location = new System.Drawing.Point(0, 0);
			this.textEdit.Name = "textEdit";
			this.textEdit.Properties.DisplayFormat.FormatString = "n";
			this.textEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit.Properties.EditFormat.FormatString = "n";
			this.textEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.textEdit.Size = new System.Drawing.Size(150, 20);
			this.textEdit.TabIndex = 1;
			this.textEdit.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
			// 
			// UserControlEditDecimal
			// 
			this.Controls.Add(this.textEdit);
			this.Name = "UserControlEditDecimal";
			((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void RefreshValue()
		{
			// loadChange keeps the change event raised by this load from being counted as an edit.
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
			// Returns early when unbound, read-only, or when there is nothing to save and mustSave
			// is clear.
			if(Entity == null || FieldName == null || ReadOnly || (!hasChanges && !mustSave)) return;
			internalChanging = true;
			Util.SetDisplayValue(Entity, FieldName, Value);
			internalChanging = false;
			RefreshValue();
			AcceptChanges();
		}

		bool loadChange;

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
					// The editor's text is parsed with the current culture. A null or non-numeric
					// value makes the parse or ToString throw, and the result falls through to
					// DBNull.
					return decimal.Parse(textEdit.EditValue.ToString());
				}
				catch
				{
				}
				return DBNull.Value;
			}
			set
			{
				// The value is handed to the editor as given, with no conversion.
				textEdit.EditValue = value;
			}
		}

		private void textEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			// Only edits made outside RefreshValue set hasChanges.
			if(loadChange) return;
			hasChanges = true;		
		}
	}
}
