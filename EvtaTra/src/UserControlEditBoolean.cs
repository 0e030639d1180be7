/*
 * Edits a boolean field with a DevExpress CheckEdit on top of UserControlEdit. RefreshValue fills
 * the check box from the entity's display value or from the grid row's column, with loadChange set
 * so loading does not count as an edit. User toggles set hasChanges, and Save writes the value
 * through Util.SetDisplayValue, reloads it and clears the pending state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace EvtaTra {
  public class UserControlEditBoolean : UserControlEdit {
    protected CheckEdit checkEdit;

    /// <summary>
    /// True only while RefreshValue writes into the check box, so the EditValueChanged that loading
    /// raises is ignored.
    /// </summary>
    bool loadChange;

    private System.ComponentModel.Container components = null;

    public UserControlEditBoolean() {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing ) {
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
      ( ( System.ComponentModel.ISupportInitialize ) ( this.checkEdit.Properties ) ).BeginInit();
      this.SuspendLayout();
      // 
      // checkEdit
      // 
      this.checkEdit.Dock = System.Windows.Forms.DockStyle.Fill;
      this.checkEdit.Location = new System.Drawing.Point( 0, 0 );
      this.checkEdit.Name = "checkEdit";
      this.checkEdit.Properties.Caption = "";
      this.checkEdit.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Inactive;
      this.checkEdit.Properties.StyleDisabled = new DevExpress.Utils.ViewStyle( "ControlStyleDisabled", null,
        new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 238 ) ) ),
        "", ( ( DevExpress.Utils.StyleOptions ) ( ( ( DevExpress.Utils.StyleOptions.StyleEnabled | DevExpress.Utils.StyleOptions.UseBackColor ) | DevExpress.Utils.StyleOptions.UseForeColor ) ) ),
        true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center,
        ( ( System.Drawing.Image ) ( null ) ), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark );
      this.checkEdit.Size = new System.Drawing.Size( 150, 17 );
      this.checkEdit.TabIndex = 0;
      this.checkEdit.EditValueChanged += new System.EventHandler( this.checkEdit_EditValueChanged );
      // 
      // UserControlEditBoolean
      // 
      this.Controls.Add( this.checkEdit );
      this.Name = "UserControlEditBoolean";
      ( ( System.ComponentModel.ISupportInitialize ) ( this.checkEdit.Properties ) ).EndInit();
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
      // Nothing is written without an entity and field name, while read-only, or when there is
      // neither a pending edit nor mustSave.
      if( Entity == null || FieldName == null || ReadOnly || !hasChanges && !mustSave ) {
        return;
      }

      // The base class's FieldValues handler skips change events while internalChanging is set.
      // The write below therefore does not trigger a reload in the middle of saving.
      internalChanging = true;

      Util.SetDisplayValue( Entity, FieldName, Value );

      internalChanging = false;

      // Reloads so the check box shows the value as it was stored.
      RefreshValue();

      AcceptChanges();
    }

    public override bool ReadOnlyValue {
      get {
        return checkEdit.Properties.ReadOnly;
      }
      set {
        checkEdit.Properties.ReadOnly = value;
      }
    }

    public override object Value {
      get {
        if( DesignMode ) {
          return null;
        }
        try {
          // A null or DBNull EditValue, the indeterminate state, fails the unboxing and yields
          // DBNull.Value.
          return ( bool ) checkEdit.EditValue;
        }
        catch {
        }
        return DBNull.Value;
      }
      set {
        checkEdit.EditValue = value;
      }
    }

    [BrowsableAttribute( true )]
    [DefaultValue( null )]
    public string Label {
      get {
        return checkEdit.Text;
      }
      set {
        checkEdit.Text = value;
      }
    }

    [BrowsableAttribute( true )]
    [DefaultValue( "Right" )]
    public string LabelAlign {
      set {
        // Only "left", in any letter case, puts the glyph at the near side. Every other value puts
        // it at the far side.
        if( value.ToLower() == "left" ) {
          checkEdit.Properties.GlyphAlignment = HorzAlignment.Near;
        }
        else {
          checkEdit.Properties.GlyphAlignment = HorzAlignment.Far;
        }
      }
    }

    private void checkEdit_EditValueChanged( object sender, EventArgs e ) {
      if( loadChange ) {
        return;
      }
      hasChanges = true;
    }
  }
}
