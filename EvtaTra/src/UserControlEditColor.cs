/*
 * Edits a colour field with a DevExpress ColorEdit, following the same load and save cycle as the
 * other UserControlEdit subclasses. RefreshValue loads from the entity or the grid row with
 * loadChange set, user edits mark hasChanges, and Save writes through Util.SetDisplayValue, then
 * reloads and accepts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.Drawing;

namespace EvtaTra {
  public class UserControlEditColor : UserControlEdit {
    private ColorEdit colorEdit;

    /// <summary>
    /// Set during RefreshValue, so EditValueChanged raised by loading is not taken as a user edit.
    /// </summary>
    bool loadChange;

    private System.ComponentModel.Container components = null;

    public UserControlEditColor() {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing ) {
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.colorEdit = new DevExpress.XtraEditors.ColorEdit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.colorEdit.Properties ) ).BeginInit();
      this.SuspendLayout();
      // 
      // colorEdit
      // 
      this.colorEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.colorEdit.EditValue = System.Drawing.Color.Empty;
      this.colorEdit.Location = new System.Drawing.Point( 0, 0 );
      this.colorEdit.Name = "colorEdit";
      this.colorEdit.Properties.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton( DevExpress.XtraEditors.Controls.ButtonPredefines.Combo ) } );
      this.colorEdit.Size = new System.Drawing.Size( 150, 20 );
      this.colorEdit.TabIndex = 0;
      this.colorEdit.EditValueChanged += new System.EventHandler( this.colorEdit_EditValueChanged );
      // 
      // UserControlEditColor
      // 
      this.Controls.Add( this.colorEdit );
      this.Name = "UserControlEditColor";
      ( ( System.ComponentModel.ISupportInitialize ) ( this.colorEdit.Properties ) ).EndInit();
      this.ResumeLayout( false );
    }

    public override void RefreshValue() {
      loadChange = true;
      if( Entity != null ) {
        Value = Util.GetDisplayValue( Entity, FieldName );
      }
      else if( GridRow != null ) {
        Value = GridRow[ FieldName ];
      }
      loadChange = false;
    }

    public override void Save() {
      // Skips the write without an entity and field name, while read-only, or when nothing is
      // pending and mustSave is clear.
      if( Entity == null || FieldName == null || ReadOnly || !hasChanges && !mustSave ) {
        return;
      }

      // Suppresses the base class's reload on FieldValues events raised by this write.
      internalChanging = true;

      Util.SetDisplayValue( Entity, FieldName, Value );

      internalChanging = false;

      RefreshValue();

      AcceptChanges();
    }

    public override bool ReadOnlyValue {
      get {
        return colorEdit.Properties.ReadOnly;
      }
      set {
        colorEdit.Properties.ReadOnly = value;
      }
    }

    public override object Value {
      get {
        if( DesignMode ) {
          return null;
        }
        try {
          // The initial Color.Empty passes the cast. Any EditValue that is not a Color, such as
          // null, fails it and gives DBNull.Value.
          return ( System.Drawing.Color ) colorEdit.EditValue;
        }
        catch {
        }
        return DBNull.Value;
      }
      set { 
        colorEdit.EditValue = value;
      }
    }
    
    private void colorEdit_EditValueChanged( object sender, EventArgs e ) {
      if( loadChange ) {
        return;
      }
      hasChanges = true;
    }
  }
}
