/*
 * Edits one date-and-time value with two editors: a date picker and a short-format time editor.
 * The Value getter joins the date part of one and the time part of the other into a single
 * DateTime, and the setter gives the same DateTime to both. Change events are ignored while
 * loadChange is set by RefreshValue, and while valueCh is set around the time assignment. Save
 * writes Value back through Util and reloads.
 */
using System;
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;

namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlEditDateTime.
    /// </summary>
    public class UserControlEditDateTime : EvtaTra.UserControlEdit
    {
        private DevExpress.XtraEditors.DateEdit dateEdit;
        private DevExpress.XtraEditors.TimeEdit timeEdit;
        private System.ComponentModel.Container components = null;

        public UserControlEditDateTime()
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
			this.timeEdit = new DevExpress.XtraEditors.TimeEdit();
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// dateEdit
			// 
			this.dateEdit.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right);
			this.dateEdit.EditValue = null;
			this.dateEdit.Location = new System.Drawing.Point(0, 0);
			this.dateEdit.Name = "dateEdit";
			this.dateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.dateEdit.Size = new System.Drawing.Size(72, 20);
			this.dateEdit.TabIndex = 0;
			this.dateEdit.EditValueChanged += new System.EventHandler(this.dateEdit_EditValueChanged);
			// 
			// timeEdit
			// 
			this.timeEdit.Dock = System.Windows.Forms.DockStyle.Right;
			this.timeEdit.EditValue = null;
			this.timeEdit.Location = new System.Drawing.Point(80, 0);
			this.timeEdit.Name = "timeEdit";
			this.timeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																											  new DevExpress.XtraEditors.Controls.EditorButton()});
			this.timeEdit.Properties.DisplayFormat.FormatString = "t";
			this.timeEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.timeEdit.Properties.EditFormat.FormatString = "t";
			this.timeEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.timeEdit.Properties.TimeFormat = DevExpress.XtraEditors.Controls.TimeFormat.Short;
			this.timeEdit.Properties.UseCtrlIncrement = false;
			this.timeEdit.Size = new System.Drawing.Size(80, 20);
			this.timeEdit.TabIndex = 1;
			this.timeEdit.EditValueChanged += new System.EventHandler(this.timeEdit_EditValueChanged);
			// 
			// UserControlEditDateTime
			// 
			this.Controls.Add(this.timeEdit);
			this.Controls.Add(this.dateEdit);
			this.Name = "UserControlEditDateTime";
			this.Size = new System.Drawing.Size(160, 20);
			((System.ComponentModel.ISupportInitialize)(this.dateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void RefreshValue()
		{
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
			// Nothing is written unless an entity and field are bound, the control is editable,
			// and there are edits or mustSave is set.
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
				// Only the date editor's state is read back, while the setter changes both
				// editors.
				return dateEdit.Properties.ReadOnly;
			}
			set
			{
				dateEdit.Properties.ReadOnly = value;
				timeEdit.Properties.ReadOnly = value;
			}
		}
		public override Object Value
		{
			get
			{
				if(DesignMode) return null;
				try
				{
					// The date comes from dateEdit and the time from timeEdit, each as invariant
					// text. Invariant "t" keeps hours and minutes only, so a time of 14:30:45
					// comes back as 14:30.
					string date =  ((DateTime)dateEdit.EditValue).ToString("d", CultureInfo.InvariantCulture);
					string time =  ((DateTime)timeEdit.EditValue).ToString("t", CultureInfo.InvariantCulture);
					return DateTime.Parse(string.Format(CultureInfo.InvariantCulture, "{0} {1}", date, time), CultureInfo.InvariantCulture);
				}
				catch(Exception)
				{
				}
				// If either editor is empty, its cast throws and the combined value becomes
				// DBNull.
				return DBNull.Value;
			}
			set
			{
				if(value != null && value != DBNull.Value)
				{				
					DateTime theval = (DateTime)value;
					// Only the time assignment is guarded by valueCh; the date assignment's event
					// is ignored only when loadChange is set, as during RefreshValue.
					valueCh = true;
					timeEdit.EditValue = theval;
					valueCh = false;
					dateEdit.EditValue = theval;					
				}
				else
				{
					valueCh = true;
					// Null and DBNull both clear the two editors.
					timeEdit.EditValue = DBNull.Value;
					valueCh = false;
					dateEdit.EditValue = DBNull.Value;
				}
			}
		}
		/// <summary>
		/// While true, both change handlers return without marking the control changed.
		/// </summary>
		public bool valueCh = false;
		private void dateEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			if(valueCh) return;
			if(loadChange) return;
			hasChanges = true;
		}

		private void timeEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			if(valueCh) return;
			if(loadChange) return;
			hasChanges = true;		
		}
	}
}
