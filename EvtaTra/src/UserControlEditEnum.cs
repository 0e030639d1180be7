/*
 * Edits a field that takes one of a fixed set of text choices, through a drop-down that accepts no
 * typed input. RefreshValue loads the field's choices once from Util, with a leading empty entry,
 * and then loads the current value with loadChange set. Save writes the selected text back through
 * Util and reloads. Making the control read-only also hides the drop-down button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace EvtaTra
{
	/// <summary>
	/// Summary description for UserControlEditEnum.
	/// </summary>
	public class UserControlEditEnum : UserControlEdit
	{
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit;
		private System.ComponentModel.Container components = null;

		public UserControlEditEnum()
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
			this.comboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// comboBoxEdit
			// 
			this.comboBoxEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.comboBoxEdit.EditValue = "";
			this.comboBoxEdit.Location = new System.Drawing.Point(0, 0);
			this.comboBoxEdit.Name = "comboBoxEdit";
			this.comboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
																												  new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit.Size = new System.Drawing.Size(150, 20);
			this.comboBoxEdit.TabIndex = 0;
			this.comboBoxEdit.EditValueChanged += new System.EventHandler(this.comboBoxEdit_EditValueChanged);
			// 
			// UserControlEditEnum
			// 
			this.Controls.Add(this.comboBoxEdit);
			this.Name = "UserControlEditEnum";
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		public override void RefreshValue()
		{
			// The choices are loaded only while the list is empty and an entity is bound. If
			// Util.GetField finds no field row, the list stays empty and loading is tried again on
			// the next refresh.
			if(comboBoxEdit.Properties.Items.Count == 0 && Entity != null)
			{
				DataSetOnProject.FieldsRow row = Util.GetField(Entity, FieldName);
				if(row != null)
				{
					comboBoxEdit.Properties.Items.Add(string.Empty);
					comboBoxEdit.Properties.Items.AddRange(Util.GetFieldTypeChoices(row).ToArray());
				}
			}

			// Held true while Value is set, so the resulting EditValueChanged does not mark an
			// edit.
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
			// Nothing is written when unbound, read-only, or with no edits and mustSave clear.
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
				return comboBoxEdit.Properties.ReadOnly;
			}
			set
			{
				comboBoxEdit.Properties.ReadOnly = value;
				// Hiding the drop-down button makes the read-only state visible as well as
				// blocking edits.
				comboBoxEdit.Properties.Buttons[0].Visible = !value;
			}
		}
		public override Object Value
		{
			get
			{
				if(DesignMode) return null;
				try
				{					
					// A null EditValue casts to null rather than DBNull, and only a non-string
					// value makes the cast throw and give DBNull.
					return (string)comboBoxEdit.EditValue;
				}
				catch
				{
				}
				return DBNull.Value;
			}
			set
			{
				comboBoxEdit.EditValue = value;
			}
		}

		private void comboBoxEdit_EditValueChanged(object sender, System.EventArgs e)
		{
			// Changes raised while RefreshValue loads are ignored, and any other change sets
			// hasChanges.
			if(loadChange) return;
			hasChanges = true;		
		}

		

	}
}
