/*
 * Edits a real number in a DevExpress TextEdit that is shown and edited with six decimal places,
 * e.g. 1.5 appears as 1.500000. RefreshValue loads it from Entity through Util.GetDisplayValue or
 * otherwise from GridRow[FieldName], with loadChange set so the EditValueChanged handler ignores
 * the load. Save writes Value back through Util.SetDisplayValue only when there are changes or
 * mustSave is set, then reloads the field and calls AcceptChanges.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlEditReal.
    /// </summary>
    public class UserControlEditReal : UserControlEdit
    {
        private DevExpress.XtraEditors.TextEdit textEdit;
        /// <summary>
        /// Set across RefreshValue so a programmatic load does not flip hasChanges.
        /// </summary>
        private bool loadChange = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlEditReal()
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
            this.textEdit.EditValue = new decimal(new int[] {
                                                                0,
                                                                0,
                                                                0,
                                                                0});
            this.textEdit.Location = new System.Drawing.Point(0, 0);
            this.textEdit.Name = "textEdit";
            this.textEdit.Properties.DisplayFormat.FormatString = "0.000000";
            this.textEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit.Properties.EditFormat.FormatString = "0.000000";
            this.textEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.textEdit.Size = new System.Drawing.Size(150, 20);
            this.textEdit.TabIndex = 0;
            this.textEdit.EditValueChanged += new System.EventHandler(this.textEdit_EditValueChanged);
            // 
            // UserControlEditReal
            // 
            this.Controls.Add(this.textEdit);
            this.Name = "UserControlEditReal";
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
            // Returns early with no Entity or FieldName, when read-only, or when neither
            // hasChanges nor mustSave is true; GridRow-bound values are not saved by this method.
            if (Entity == null || FieldName == null || this.ReadOnly || (!this.hasChanges && !this.mustSave)) return;

            this.internalChanging = true;
            Util.SetDisplayValue(Entity, FieldName, Value);
            this.internalChanging = false;

            // The reload runs after internalChanging is reset, so the editor then shows what the
            // entity stored.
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
                    // double.Parse reads the text with the current culture, so the decimal
                    // separator must match that culture; unparsable or null input ends in
                    // DBNull.Value.
                    return double.Parse(textEdit.EditValue.ToString());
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
            // Only edits made outside RefreshValue count as changes.
            if (loadChange) return;

            hasChanges = true;
        }

        #endregion

    }
}
