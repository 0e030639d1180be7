/*
 * Base control for editing one field of an entity. It binds to an entity row, or to a grid row
 * until the matching entity row is added. Setting either source calls refresh, which subscribes
 * once to field-value changes, reloads the value and restarts the permission timer. That timer
 * then sets ReadOnly from the field's read-only flag and the user's Contributor permission.
 * Subclasses supply Value, ReadOnlyValue, RefreshValue and Save, set hasChanges on user edits and
 * set internalChanging around their own writes.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Design;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace EvtaTra {
  public class UserControlEdit : UserControl {
    private IContainer components;

    public UserControlEdit() {
      InitializeComponent();
    }

    protected override void Dispose( bool disposing ) {
      // The FieldValues handlers are added only once refresh sets init, so they are removed only
      // in that case.
      if( disposing && init ) {
        Util.Data.FieldValues.FieldValuesRowChanged -= new EvtaTra.DataSetOnProject.FieldValuesRowChangeEventHandler( FieldValues_FieldValuesRowChange );
        Util.Data.FieldValues.FieldValuesRowDeleted -= new EvtaTra.DataSetOnProject.FieldValuesRowChangeEventHandler( FieldValues_FieldValuesRowChange );
      }
      if( disposing && components != null ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private DataSetOnProject.EntitiesRow entity;

    [Browsable( false )]
    [DefaultValue( null )]
    public DataSetOnProject.EntitiesRow Entity {
      get { return entity; }
      set {
        // Assigning the same row again raises no events and triggers no refresh.
        if( value == entity ) {
          return;
        }

        if( EntityChanging != null ) {
          EntityChanging( this, null );
        }

        // True when a grid-bound control receives its first entity. refresh then defers the reload
        // to the two-second timerRefresh instead of reading at once.
        bool firstLoading = entity == null && gridRow != null;
        ReadOnly = initialReadOnly;

        entity = value;
        refresh( firstLoading );

        if( EntityChanged != null ) {
          EntityChanged( this, null );
        }
      }
    }

    public event EventHandler EntityChanging;
    public event EventHandler EntityChanged;

    DataRow gridRow;
    
    [Browsable( false )]
    [DefaultValue( null )]
    public DataRow GridRow {
      get { return gridRow; }
      set {
        // While bound only to a grid row, the editor is locked read-only. The earlier setting is
        // kept in initialReadOnly and restored when the entity arrives.
        bool readOnly = ReadOnly;
        ReadOnly = true;
        initialReadOnly = readOnly;

        gridRow = value;
        refresh( false );

        // Every assignment adds another handler. The handler removes one subscription when the
        // matching entity row is added.
        Util.Data.Entities.EntitiesRowChanged += new DataSetOnProject.EntitiesRowChangeEventHandler( Entities_EntitiesRowChange );
      }
    }

    private void Entities_EntitiesRowChange( object sender, DataSetOnProject.EntitiesRowChangeEvent e ) {
      if( entity != null ) {
        return;
      }
      if( gridRow == null ) {
        return;
      }
      if( InvokeRequired ) {
        Invoke( new DataSetOnProject.EntitiesRowChangeEventHandler( Entities_EntitiesRowChange ), new object[] { sender, e } );
        return;
      }
      // The new entity's ID must equal the grid row's "ID" column. Setting Entity then refreshes
      // with firstLoading true, because entity was null and gridRow is set.
      if( e.Action == DataRowAction.Add && e.Row.ID == ( Guid ) gridRow[ "ID" ] ) {
        Util.Data.Entities.EntitiesRowChanged -= new DataSetOnProject.EntitiesRowChangeEventHandler( Entities_EntitiesRowChange );
        ReadOnly = initialReadOnly;
        Entity = e.Row;
      }
    }

    string fieldName;

    [DefaultValue( null )]
    public string FieldName {
      get { return fieldName; }
      set { fieldName = value; }
    }

    delegate void refreshDelegate( bool firstLoading );

    bool init;

    private void refresh( bool firstLoading ) {
      // A call from another thread reruns refresh on the control's thread through Invoke, because
      // control members must be used there.
      if( InvokeRequired ) {
        Invoke( new refreshDelegate( refresh ), new object[] { firstLoading } );
        return;
      }

      if( !init ) {
        init = true;
        // If Core.inRefresh is set, the subscription is skipped. Because init is already true, it
        // is not tried again for this control.
        if( !Core.inRefresh ) {
          Util.Data.FieldValues.FieldValuesRowChanged += new EvtaTra.DataSetOnProject.FieldValuesRowChangeEventHandler( FieldValues_FieldValuesRowChange );
          Util.Data.FieldValues.FieldValuesRowDeleted += new EvtaTra.DataSetOnProject.FieldValuesRowChangeEventHandler( FieldValues_FieldValuesRowChange );
        }
      }

	  // On first loading the editor stays read-only while timerRefresh waits. Its tick reloads the
	  // value and restores initialReadOnly.
	  if( firstLoading ) {
        timerRefresh.Stop();
        timerRefresh.Start();

		ReadOnly = true;
	  }
	  else {
        RefreshValue();
	  }

      // Restarting makes the permission check run one interval after the last refresh. The
      // interval is not set, so it uses the WinForms Timer default of 100 ms.
      timerSetReadOnly.Stop();
      timerSetReadOnly.Start();
    }

    protected bool internalChanging;

    private void FieldValues_FieldValuesRowChange( object sender, DataSetOnProject.FieldValuesRowChangeEvent e ) {
      if( internalChanging ) {
        return;
      }
      // These actions report no new value for the field, so nothing is reloaded.
      if( e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback || e.Action == DataRowAction.Nothing ) {
        return;
      }
      if( InvokeRequired ) {
        Invoke( new DataSetOnProject.FieldValuesRowChangeEventHandler( FieldValues_FieldValuesRowChange ), 
          new object[] { sender, e } );
        return;
      }
      if( entity == null ) {
        return;
      }
      // Only changes to this entity's row for this field matter. Pending user edits are never
      // overwritten by a reload.
      if( e.Row.EntitiesRow == entity && e.Row.FieldsRow.Name == fieldName ) {
        if( e.Action == DataRowAction.Add || e.Action == DataRowAction.Change || e.Action == DataRowAction.Delete ) {
          if( !hasChanges ) {
            RefreshValue();
          }
        }
      }
    }

    bool internalHasChanges;
 
    [Browsable( false )]
    [DefaultValue( null )]
    public virtual object Value {
      get {
        return null;
      }
      set {
      }
    }
    
    protected bool hasChanges {
      get { return internalHasChanges; }
      // Setting true raises ValueChanged every time, even if it was already true. Setting false
      // raises nothing.
      set { 
        internalHasChanges = value;
        if( internalHasChanges && valueChanged != null ) {
          valueChanged( this, null );
        }
      }
    }

    [Browsable( false )]
    public virtual bool HasChanges {
      get { return hasChanges; }
    }

    public void AcceptChanges() {
      hasChanges = false;
      // mustSave lets a later Save write the value even without new edits.
      mustSave = true;
    }

    protected bool mustSave;

    public virtual void Save() {
      AcceptChanges();
    }

    bool initialReadOnly;

    [DefaultValue( false )]
    public bool ReadOnly {
      get {
        return ReadOnlyValue;
      }
      set {
		  // With only a grid row bound, only the baseline in initialReadOnly is recorded, because
		  // GridRow keeps the editor locked. With nothing bound, the value is applied and
		  // recorded. With an entity, it is applied and the baseline is left unchanged.
		  if( Entity == null && GridRow != null ) {
			  initialReadOnly = value;
			  return;
		  }

        ReadOnlyValue = value;
        if( Entity == null ) {
          initialReadOnly = value;
        }
      }
    }

    [DefaultValue( false )]
    [Browsable( false )]
    public virtual bool ReadOnlyValue {
      get {
        return false;
      }
      set {
      }
    }

    System.Windows.Forms.Timer timerRefresh;
    System.Windows.Forms.Timer timerSetReadOnly;

    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.timerRefresh = new System.Windows.Forms.Timer( this.components );
      this.timerSetReadOnly = new System.Windows.Forms.Timer( this.components );
      // 
      // timerRefresh
      // 
      this.timerRefresh.Interval = 2000;
      this.timerRefresh.Tick += new System.EventHandler( this.timerRefresh_Tick );
      // 
      // timerSetReadOnly
      // 
      this.timerSetReadOnly.Tick += new System.EventHandler( this.timerSetReadOnly_Tick );
      // 
      // UserControlEdit
      // 
      this.Name = "UserControlEdit";
      this.Size = new System.Drawing.Size( 150, 20 );

    }

    private void timerRefresh_Tick( object sender, EventArgs e ) {
      // Waits until the permission timer has finished. timerRefresh stays enabled and tries again
      // two seconds later.
      if( timerSetReadOnly.Enabled ) {
        return;
      }
      timerRefresh.Stop();
      RefreshValue();
      ReadOnly = initialReadOnly;
    }

    public virtual void RefreshValue() {
    }
    
    private void timerSetReadOnly_Tick( object sender, EventArgs e ) {
      // The timer keeps running until a current user exists, and only then stops.
      if( Util.CurrentUserEntity == null ) {
        return;
      }

      timerSetReadOnly.Stop();

      if( Entity != null ) {
        // A deleted or detached entity unbinds the control. Setting Entity to null raises the
        // events and refreshes, which restarts this timer.
        if( Entity.RowState == DataRowState.Detached || Entity.RowState == DataRowState.Deleted ) {
          Entity = null;
          return;
        }
      }
      if( Entity != null ) {
        // Read-only when the field is marked read-only or the user lacks Contributor permission.
        // The result also becomes the baseline that later rebinding restores.
        ReadOnly = initialReadOnly = Util.IsReadOnlyValue( Entity, FieldName ) || !Util.HasPermission( Entity, PermissionType.Contributor );
      }
    }

    event EventHandler valueChanged;

    public event EventHandler ValueChanged {
      // Synchronized locks the instance, so concurrent subscribe and unsubscribe calls do not lose
      // handlers.
      [MethodImpl( MethodImplOptions.Synchronized )]
      add {
        valueChanged += value;
      }

      [MethodImpl( MethodImplOptions.Synchronized )]
      remove {
        valueChanged -= value;
      }
    }

    bool required;

    public bool Required {
      get { return required; }
      set { required = value; }
    }

    public bool IsValid {
      get {
        // A required field is valid only when Value is non-null, not DBNull, and has non-empty
        // text.
        return !required || Value != null && Value != DBNull.Value && Value.ToString().Length > 0;
      }
    }


  }
}
