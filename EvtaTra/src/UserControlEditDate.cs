/*
 * Edits a single date field through a drop-down date editor with no typed input. RefreshValue
 * loads the value from the bound entity or, failing that, the grid row, with loadChange set so the
 * load is not counted as an edit. Save writes Value back through Util and then reloads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Summary description for UserControlEditDate.
	/// </summary>
	public class UserControlEditDate : UserControlEdit
	{
		private DevExpress.XtraEditors.DateEdit dateEdit;
		private System.ComponentModel.Container components = null;

		public UserControlEditDate()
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
			this.dateEdit = new DevExpress.XtraEditors.DateEdit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// dateEdit
			// 
			this.dateEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dateEdit.EditValue = null;
			this.dateEdit.Location = new System.Drawing.Point(0, 0);
			this.dateEdit.Name = "dateEdit";
			this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.dateEdit.Size = new System.Drawing.Size(150, 20);
			this.dateEdit.TabIndex = 0;
			this.dateEdit.EditValueChanged += new System.EventHandler(this.dateEdit_EditValueChanged);
			// 
			// UserControlEditDate
			// 
			this.Controls.Add(this.dateEdit);
			this.Name = "UserControlEditDate";
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void RefreshValue()
		{
			// Setting loadChange first keeps the EditValueChanged raised by this assignment from
			// setting hasChanges.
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
			// Returns without writing when nothing is bound, the control is read-only, or there
			// are no edits and mustSave is clear.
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
				return dateEdit.Properties.ReadOnly;
			}
			set
			{
				dateEdit.Properties.ReadOnly = value;
			}
		}
		public override Object Value
		{
			get
			{
				if(DesignMode) return null;
				try
				{
					// An empty editor holds no DateTime, so the cast throws and the getter returns
					// DBNull.
					return (DateTime)dateEdit.EditValue;
				}
				catch
				{
				}
				return DBNull.Value;
			}
			set
			{
				// The value is passed to the editor as given, with no conversion.
				dateEdit.EditValue = value;
			}
		}

		private void dateEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			// Only changes outside RefreshValue count as user edits.
			if(loadChange) return;
			hasChanges = true;		
		}
	}
}
