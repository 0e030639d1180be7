/*
 * Edits an integer field in a DevExpress TextEdit, loading it from Entity through
 * Util.GetDisplayValue or, failing that, from GridRow[FieldName]. RefreshValue fills the editor
 * while loadChange is raised, so the EditValueChanged handler ignores that load and only later
 * user edits set hasChanges. Save writes Value back through Util.SetDisplayValue, then reloads the
 * field and calls AcceptChanges.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlEditInteger.
    /// </summary>
    public class UserControlEditInteger : UserControlEdit
    {
        private DevExpress.XtraEditors.TextEdit textEdit;
        /// <summary>
        /// True only while RefreshValue is pushing a stored value into the editor, so
        /// textEdit_EditValueChanged does not count that load as a user edit.
        /// </summary>
        private bool loadChange = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlEditInteger()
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
            this.textEdit.EditValue = 0;
            this.textEdit.Location = new System.Drawing.Point(0, 0);
            this.textEdit.Name = "textEdit";
            this.textEdit.Properties.DisplayFormat.FormatString = "d";
            this.textEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit.Properties.EditFormat.FormatString = "d";
            this.textEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit.Size = new System.Drawing.Size(150, 20);
            this.textEdit.TabIndex = 1;
            this.textEdit.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            // 
            // UserControlEditInteger
            // 
            this.Controls.Add(this.textEdit);
            this.Name = "UserControlEditInteger";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        public override void RefreshValue()
        {

            loadChange = true;

            // Entity takes precedence over GridRow; with neither set the editor keeps whatever
            // value it already had.
            if (Entity != null)
                this.Value = Util.GetDisplayValue(Entity, FieldName);
            else if (GridRow != null)
                this.Value = GridRow[FieldName];

            loadChange = false;
        }

        public override void Save()
        {
            // Skips the write when there is no Entity or FieldName, when the control is read-only,
            // or when nothing changed and mustSave is not set; a GridRow-only binding is never
            // saved by this method.
            if (Entity == null || FieldName == null || this.ReadOnly || (!this.hasChanges && !this.mustSave)) return;

            this.internalChanging = true;
            Util.SetDisplayValue(Entity, FieldName, Value);
            this.internalChanging = false;

            // Re-reading after the write makes the editor show the value as the entity now holds
            // it, before AcceptChanges is called.
            RefreshValue();
            AcceptChanges();
        }

        public override bool ReadOnlyValue
        {
            get { return this.textEdit.Properties.ReadOnly; }
            set { this.textEdit.Properties.ReadOnly = value; }
        }

        #region Properties

        public override object Value
        {
            get
            {
                if (DesignMode) return null;

                try
                {
                    // Example: EditValue 42 becomes "42" and parses to 42; "12.5", an overflowing
                    // "3000000000" or a null EditValue throws and falls through to DBNull.Value.
                    return int.Parse(textEdit.EditValue.ToString());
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
            if (loadChange) return;

            hasChanges = true;
        }

        #endregion

    }
}
