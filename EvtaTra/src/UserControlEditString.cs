/*
 * Edits a text field in a single-line DevExpress TextEdit, optionally masked as a password.
 * RefreshValue loads the value from Entity via Util.GetDisplayValue, or else from
 * GridRow[FieldName], while loadChange is true, so the change handler ignores that load; later
 * edits set hasChanges. Save writes Value back with Util.SetDisplayValue, reloads and calls
 * AcceptChanges. It does nothing when the control is unbound, read-only, or unchanged without
 * mustSave.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlEditString.
    /// </summary>
    public class UserControlEditString : UserControlEdit
    {
        private DevExpress.XtraEditors.TextEdit textEdit;
        private bool loadChange = false;
        /// <summary>
        /// Backing flag for PasswordValue; it is false by default, so text is shown in the clear
        /// until the property is set.
        /// </summary>
        private bool passwordValue = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlEditString()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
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
            this.textEdit.EditValue = "";
            this.textEdit.Location = new System.Drawing.Point(0, 0);
            this.textEdit.Name = "textEdit";
            this.textEdit.Size = new System.Drawing.Size(150, 20);
            this.textEdit.TabIndex = 0;
            this.textEdit.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            // 
            // UserControlEditString
            // 
            this.Controls.Add(this.textEdit);
            this.Name = "UserControlEditString";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        public override void RefreshValue()
        {
            loadChange = true;

            if (Entity != null)
                this.Value = Util.GetDisplayValue(Entity, FieldName);
            else if (GridRow != null)
                this.Value = GridRow[FieldName];

            loadChange = false;
        }

        public override void Save()
        {
            if (Entity == null || FieldName == null || this.ReadOnly || (!this.hasChanges && !this.mustSave)) return;

            // internalChanging brackets only the write-back; it is cleared before RefreshValue
            // reloads the stored value.
            this.internalChanging = true;
            Util.SetDisplayValue(Entity, FieldName, Value);
            this.internalChanging = false;

            RefreshValue();
            AcceptChanges();
        }

        #region Properties

        public bool PasswordValue
        {
            get
            {
                return passwordValue;
            }
            set
            {
                passwordValue = value;

                // Masking is applied on each set, so toggling the property switches the editor
                // between hidden and visible text.
                if (PasswordValue)
                {
                    textEdit.Properties.PasswordChar = '●';
                }
                else
                {
                    // A '\0' PasswordChar means no mask character, so the text is shown as typed.
                    textEdit.Properties.PasswordChar = '\0';
                }
            }
        }
        public override bool ReadOnlyValue
        {
            get { return this.textEdit.Properties.ReadOnly; }
            set { this.textEdit.Properties.ReadOnly = value; }
        }
        [System.ComponentModel.DefaultValue(null), System.ComponentModel.Browsable(false)]
        public override object Value
        {
            get
            {
                if (DesignMode) return null;

                try
                {
                    // This is a direct cast: a null EditValue returns null rather than DBNull,
                    // while a non-string value, such as an int loaded from GridRow, throws
                    // InvalidCastException and yields DBNull.Value.
                    return (string)textEdit.EditValue;
                }
                catch { }

                return DBNull.Value;
            }
            set
            {
                this.textEdit.EditValue = value;

            }
        }

        #endregion

        #region Dados

        private void textEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // Ignores loads done by RefreshValue; only user edits mark the control as changed.
            if (loadChange) return;

            hasChanges = true;
        }

        #endregion

    }
}
