/*
 * Edits multi-line text in a DevExpress MemoEdit, reading the field from Entity through
 * Util.GetDisplayValue or else from GridRow[FieldName]. RefreshValue sets loadChange while it
 * assigns Value, so memoEdit_EditValueChanged does not record that load as an edit; any other
 * change sets hasChanges. Save sends Value to Util.SetDisplayValue with internalChanging raised,
 * then reloads the field and calls AcceptChanges.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlEditText.
    /// </summary>
    public class UserControlEditText : UserControlEdit
    {
        private DevExpress.XtraEditors.MemoEdit memoEdit;
        /// <summary>
        /// Suppresses change tracking while RefreshValue fills the memo.
        /// </summary>
        private bool loadChange = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlEditText()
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
            this.memoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // memoEdit
            // 
            this.memoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit.EditValue = "";
            this.memoEdit.Location = new System.Drawing.Point(0, 0);
            this.memoEdit.Name = "memoEdit";
            this.memoEdit.Size = new System.Drawing.Size(150, 96);
            this.memoEdit.TabIndex = 0;
            this.memoEdit.EditValueChanged += new System.EventHandler(this.memoEdit_EditValueChanged);
            // 
            // UserControlEditText
            // 
            this.Controls.Add(this.memoEdit);
            this.Name = "UserControlEditText";
            this.Size = new System.Drawing.Size(150, 96);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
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
            // An unbound, read-only or unchanged control (unless mustSave is set) writes nothing.
            if (Entity == null || FieldName == null || this.ReadOnly || (!this.hasChanges && !this.mustSave)) return;

            this.internalChanging = true;
            Util.SetDisplayValue(Entity, FieldName, Value);
            this.internalChanging = false;

            // Reloading after the write lets the memo show the stored value before the change
            // state is accepted.
            RefreshValue();
            AcceptChanges();
        }

        public override bool ReadOnlyValue
        {
            get { return this.memoEdit.Properties.ReadOnly; }
            set { this.memoEdit.Properties.ReadOnly = value; }
        }
        public override object Value
        {
            get
            {
                if (DesignMode) return null;

                try
                {
                    // Returns the memo text as it is; null stays null, and a non-string EditValue
                    // fails the cast and gives DBNull.Value.
                    return (string)memoEdit.EditValue;
                }
                catch { }

                return DBNull.Value;
            }
            set
            {
                this.memoEdit.EditValue = value;
            }
        }

        #region Dados

        private void memoEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // Skips the event raised by RefreshValue's own assignment to Value.
            if (loadChange) return;

            hasChanges = true;
        }

        #endregion

    }
}
