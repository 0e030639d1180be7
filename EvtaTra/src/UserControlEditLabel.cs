/*
 * Shows a field's value as read-only, borderless text, loading it from Entity through
 * Util.GetDisplayValue or else from GridRow by FieldName. RefreshValue sends the value through the
 * Value setter, which turns it into text. No change handler is wired, so loading never marks
 * edits, and the inner TextEdit is exposed for callers to adjust.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EvtaTra
{
    /// <summary>
    /// Summary description for UserControlEditLabel.
    /// </summary>
    public class UserControlEditLabel : UserControlEdit
    {
        private DevExpress.XtraEditors.TextEdit textEdit;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlEditLabel()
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
            this.textEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit.Properties.ReadOnly = true;
            this.textEdit.Properties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.WindowText); 
            this.textEdit.Size = new System.Drawing.Size(150, 18);
            this.textEdit.TabIndex = 0;
            // 
            // UserControlEditLabel
            // 
            this.Controls.Add(this.textEdit);
            this.Name = "UserControlEditLabel";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public override void RefreshValue()
        {
            // Entity wins over GridRow; if both are null the shown text is left as it was.
            if (Entity != null)
                this.Value = Util.GetDisplayValue(Entity, FieldName);
            else if (GridRow != null)
                this.Value = GridRow[FieldName];
        }

        #region Properties

        [System.ComponentModel.DefaultValue(null), System.ComponentModel.Browsable(false)]
        public override object Value
        {
            set
            {
                // Both null and DBNull.Value clear the text, so missing data displays as an empty
                // label.
                if (value != null && value != System.DBNull.Value)
                {
                    // This is an exact type comparison: a DateTime shows only its date in the
                    // current culture's short format, so any time part is dropped; every other
                    // type uses its own ToString().
                    if (value.GetType() == typeof(DateTime))
                        this.textEdit.EditValue = ((DateTime)value).ToShortDateString();
                    else
                        this.textEdit.EditValue = value.ToString();
                }
                else
                    this.textEdit.EditValue = string.Empty;
            }
        }
        /// <summary>
        /// Gives callers direct access to the inner editor, for example to change its style or
        /// alignment.
        /// </summary>
        public TextEdit TextEdit
        {
            get { return textEdit; }
        }
        #endregion

    }
}
