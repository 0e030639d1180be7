/*
 * Edits a work schedule, made up of an inherit-from-master flag, weekday flags, hours per day and
 * a holiday list with New, Properties and Delete buttons. Each bound edit control raises
 * EntityChanged when it loads a new entity, and the handlers here fill unset values with defaults
 * and accept them as loaded values. The inherit flag's handler does more: it switches the days
 * group on or off, repoints the holiday table at that entity and refreshes the buttons. Button
 * clicks pass straight to the table, and button states are recomputed from the table's permissions
 * after each entity switch or selection change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace EvtaTra
{
    /// <summary>
    /// The control keeps no schedule state of its own; values and bound entities live in the edit
    /// controls, and the handlers below only react to their events.
    /// </summary>
    public class UserControlWorkSchedule : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.GroupBox groupBoxWorkScheduleDays;
        /// <summary>
        /// Its Entity is also handed to the holiday table as MasterEntity, so this flag's
        /// EntityChanged drives the holiday list as well.
        /// </summary>
        private EvtaTra.UserControlEditBoolean uUseParentWorkSchedule;
        private System.Windows.Forms.Label label1;
        private EvtaTra.UserControlEditBoolean uSunday;
        private EvtaTra.UserControlEditBoolean uMonday;
        private EvtaTra.UserControlEditBoolean uTuesday;
        private EvtaTra.UserControlEditBoolean uWednesday;
        private EvtaTra.UserControlEditBoolean uThursday;
        private EvtaTra.UserControlEditBoolean uFriday;
        private EvtaTra.UserControlEditBoolean uSaturday;
        private System.Windows.Forms.GroupBox gbHolidays;
        private DevExpress.XtraEditors.SimpleButton btnProperties;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        /// <summary>
        /// Holiday list; the three buttons only forward to it, and their Enabled state mirrors its
        /// AllowNew, AllowEdit and AllowDelete.
        /// </summary>
        private EvtaTra.UserControlTable userControlTable;
        private EvtaTra.UserControlEditDecimal uDuration;
        /// <summary>
        /// Hours per day, defaulted to 8 when its entity loads with no value.
        /// </summary>
        private EvtaTra.UserControlEditDecimal uDurationHoursDay;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public UserControlWorkSchedule()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // This overrides the designer's EntityType.MinValue, so the table lists holidays from
            // construction on.
            this.userControlTable.EntityType = EntityType.Holiday;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlWorkSchedule));
			this.groupBoxWorkScheduleDays = new System.Windows.Forms.GroupBox();
			this.uDurationHoursDay = new EvtaTra.UserControlEditDecimal();
			this.uSaturday = new EvtaTra.UserControlEditBoolean();
			this.uFriday = new EvtaTra.UserControlEditBoolean();
			this.uThursday = new EvtaTra.UserControlEditBoolean();
			this.uWednesday = new EvtaTra.UserControlEditBoolean();
			this.uTuesday = new EvtaTra.UserControlEditBoolean();
			this.uMonday = new EvtaTra.UserControlEditBoolean();
			this.uSunday = new EvtaTra.UserControlEditBoolean();
			this.label1 = new System.Windows.Forms.Label();
			this.uDuration = new EvtaTra.UserControlEditDecimal();
			this.uUseParentWorkSchedule = new EvtaTra.UserControlEditBoolean();
			this.gbHolidays = new System.Windows.Forms.GroupBox();
			this.userControlTable = new EvtaTra.UserControlTable();
			this.btnProperties = new DevExpress.XtraEditors.SimpleButton();
			this.btnNew = new DevExpress.XtraEditors.SimpleButton();
			this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
			this.groupBoxWorkScheduleDays.SuspendLayout();
			this.gbHolidays.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxWorkScheduleDays
			// 
			this.groupBoxWorkScheduleDays.AccessibleDescription = resources.GetString("groupBoxWorkScheduleDays.AccessibleDescription");
			this.groupBoxWorkScheduleDays.AccessibleName = resources.GetString("groupBoxWorkScheduleDays.AccessibleName");
			this.groupBoxWorkScheduleDays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxWorkScheduleDays.Anchor")));
			this.groupBoxWorkScheduleDays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxWorkScheduleDays.BackgroundImage")));
			this.groupBoxWorkScheduleDays.Controls.Add(this.uDurationHoursDay);
			this.groupBoxWorkScheduleDays.Controls.Add(this.uSaturday);
			this.groupBoxWorkScheduleDays.Controls.Add(this.uFriday);
			this.groupBoxWorkScheduleDays.Controls.Add(this.uThursday);
			this.groupBoxWorkScheduleDays.Controls.Add(this.uWednesday);
			this.groupBoxWorkScheduleDays.Controls.Add(this.uTuesday);
			this.groupBoxWorkScheduleDays.Controls.Add(this.uMonday);
			this.groupBoxWorkScheduleDays.Controls.Add(this.uSunday);
			this.groupBoxWorkScheduleDays.Controls.Add(this.label1);
			this.groupBoxWorkScheduleDays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxWorkScheduleDays.Dock")));
			this.groupBoxWorkScheduleDays.Enabled = ((bool)(resources.GetObject("groupBoxWorkScheduleDays.Enabled")));
			this.groupBoxWorkScheduleDays.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxWorkScheduleDays.Font")));
			this.groupBoxWorkScheduleDays.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBoxWorkScheduleDays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxWorkScheduleDays.ImeMode")));
			this.groupBoxWorkScheduleDays.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxWorkScheduleDays.Location")));
			this.groupBoxWorkScheduleDays.Name = "groupBoxWorkScheduleDays";
			this.groupBoxWorkScheduleDays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxWorkScheduleDays.RightToLeft")));
			this.groupBoxWorkScheduleDays.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxWorkScheduleDays.Size")));
			this.groupBoxWorkScheduleDays.TabIndex = ((int)(resources.GetObject("groupBoxWorkScheduleDays.TabIndex")));
			this.groupBoxWorkScheduleDays.TabStop = false;
			this.groupBoxWorkScheduleDays.Text = resources.GetString("groupBoxWorkScheduleDays.Text");
			this.groupBoxWorkScheduleDays.Visible = ((bool)(resources.GetObject("groupBoxWorkScheduleDays.Visible")));
			// 
			// uDurationHoursDay
			// 
			this.uDurationHoursDay.AccessibleDescription = resources.GetString("uDurationHoursDay.AccessibleDescription");
			this.uDurationHoursDay.AccessibleName = resources.GetString("uDurationHoursDay.AccessibleName");
			this.uDurationHoursDay.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uDurationHoursDay.Anchor")));
			this.uDurationHoursDay.AutoScroll = ((bool)(resources.GetObject("uDurationHoursDay.AutoScroll")));
			this.uDurationHoursDay.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uDurationHoursDay.AutoScrollMargin")));
			this.uDurationHoursDay.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uDurationHoursDay.AutoScrollMinSize")));
			this.uDurationHoursDay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uDurationHoursDay.BackgroundImage")));
			this.uDurationHoursDay.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uDurationHoursDay.Dock")));
			this.uDurationHoursDay.Enabled = ((bool)(resources.GetObject("uDurationHoursDay.Enabled")));
			this.uDurationHoursDay.FieldName = "Duration (Hours/Day)";
			this.uDurationHoursDay.Font = ((System.Drawing.Font)(resources.GetObject("uDurationHoursDay.Font")));
			this.uDurationHoursDay.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uDurationHoursDay.ImeMode")));
			this.uDurationHoursDay.Location = ((System.Drawing.Point)(resources.GetObject("uDurationHoursDay.Location")));
			this.uDurationHoursDay.Name = "uDurationHoursDay";
			this.uDurationHoursDay.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uDurationHoursDay.RightToLeft")));
			this.uDurationHoursDay.Size = ((System.Drawing.Size)(resources.GetObject("uDurationHoursDay.Size")));
			this.uDurationHoursDay.TabIndex = ((int)(resources.GetObject("uDurationHoursDay.TabIndex")));
			this.uDurationHoursDay.Visible = ((bool)(resources.GetObject("uDurationHoursDay.Visible")));
			this.uDurationHoursDay.EntityChanged += new System.EventHandler(this.uDurationHoursDay_EntityChanged);
			// 
			// uSaturday
			// 
			this.uSaturday.AccessibleDescription = resources.GetString("uSaturday.AccessibleDescription");
			this.uSaturday.AccessibleName = resources.GetString("uSaturday.AccessibleName");
			this.uSaturday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uSaturday.Anchor")));
			this.uSaturday.AutoScroll = ((bool)(resources.GetObject("uSaturday.AutoScroll")));
			this.uSaturday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uSaturday.AutoScrollMargin")));
			this.uSaturday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uSaturday.AutoScrollMinSize")));
			this.uSaturday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uSaturday.BackgroundImage")));
			this.uSaturday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uSaturday.Dock")));
			this.uSaturday.Enabled = ((bool)(resources.GetObject("uSaturday.Enabled")));
			this.uSaturday.FieldName = "WorkSchedule: Saturday";
			this.uSaturday.Font = ((System.Drawing.Font)(resources.GetObject("uSaturday.Font")));
			this.uSaturday.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uSaturday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uSaturday.ImeMode")));
			this.uSaturday.Label = "Saturday";
			this.uSaturday.Location = ((System.Drawing.Point)(resources.GetObject("uSaturday.Location")));
			this.uSaturday.Name = "uSaturday";
			this.uSaturday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uSaturday.RightToLeft")));
			this.uSaturday.Size = ((System.Drawing.Size)(resources.GetObject("uSaturday.Size")));
			this.uSaturday.TabIndex = ((int)(resources.GetObject("uSaturday.TabIndex")));
			this.uSaturday.Visible = ((bool)(resources.GetObject("uSaturday.Visible")));
			// 
			// uFriday
			// 
			this.uFriday.AccessibleDescription = resources.GetString("uFriday.AccessibleDescription");
			this.uFriday.AccessibleName = resources.GetString("uFriday.AccessibleName");
			this.uFriday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uFriday.Anchor")));
			this.uFriday.AutoScroll = ((bool)(resources.GetObject("uFriday.AutoScroll")));
			this.uFriday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uFriday.AutoScrollMargin")));
			this.uFriday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uFriday.AutoScrollMinSize")));
			this.uFriday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uFriday.BackgroundImage")));
			this.uFriday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uFriday.Dock")));
			this.uFriday.Enabled = ((bool)(resources.GetObject("uFriday.Enabled")));
			this.uFriday.FieldName = "WorkSchedule: Friday";
			this.uFriday.Font = ((System.Drawing.Font)(resources.GetObject("uFriday.Font")));
			this.uFriday.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uFriday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uFriday.ImeMode")));
			this.uFriday.Label = "Friday";
			this.uFriday.Location = ((System.Drawing.Point)(resources.GetObject("uFriday.Location")));
			this.uFriday.Name = "uFriday";
			this.uFriday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uFriday.RightToLeft")));
			this.uFriday.Size = ((System.Drawing.Size)(resources.GetObject("uFriday.Size")));
			this.uFriday.TabIndex = ((int)(resources.GetObject("uFriday.TabIndex")));
			this.uFriday.Visible = ((bool)(resources.GetObject("uFriday.Visible")));
			this.uFriday.EntityChanged += new System.EventHandler(this.uFriday_EntityChanged);
			// 
			// uThursday
			// 
			this.uThursday.AccessibleDescription = resources.GetString("uThursday.AccessibleDescription");
			this.uThursday.AccessibleName = resources.GetString("uThursday.AccessibleName");
			this.uThursday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uThursday.Anchor")));
			this.uThursday.AutoScroll = ((bool)(resources.GetObject("uThursday.AutoScroll")));
			this.uThursday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uThursday.AutoScrollMargin")));
			this.uThursday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uThursday.AutoScrollMinSize")));
			this.uThursday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uThursday.BackgroundImage")));
			this.uThursday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uThursday.Dock")));
			this.uThursday.Enabled = ((bool)(resources.GetObject("uThursday.Enabled")));
			this.uThursday.FieldName = "WorkSchedule: Thursday";
			this.uThursday.Font = ((System.Drawing.Font)(resources.GetObject("uThursday.Font")));
			this.uThursday.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uThursday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uThursday.ImeMode")));
			this.uThursday.Label = "Thursday";
			this.uThursday.Location = ((System.Drawing.Point)(resources.GetObject("uThursday.Location")));
			this.uThursday.Name = "uThursday";
			this.uThursday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uThursday.RightToLeft")));
			this.uThursday.Size = ((System.Drawing.Size)(resources.GetObject("uThursday.Size")));
			this.uThursday.TabIndex = ((int)(resources.GetObject("uThursday.TabIndex")));
			this.uThursday.Visible = ((bool)(resources.GetObject("uThursday.Visible")));
			this.uThursday.EntityChanged += new System.EventHandler(this.uThursday_EntityChanged);
			// 
			// uWednesday
			// 
			this.uWednesday.AccessibleDescription = resources.GetString("uWednesday.AccessibleDescription");
			this.uWednesday.AccessibleName = resources.GetString("uWednesday.AccessibleName");
			this.uWednesday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWednesday.Anchor")));
			this.uWednesday.AutoScroll = ((bool)(resources.GetObject("uWednesday.AutoScroll")));
			this.uWednesday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWednesday.AutoScrollMargin")));
			this.uWednesday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWednesday.AutoScrollMinSize")));
			this.uWednesday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWednesday.BackgroundImage")));
			this.uWednesday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWednesday.Dock")));
			this.uWednesday.Enabled = ((bool)(resources.GetObject("uWednesday.Enabled")));
			this.uWednesday.FieldName = "WorkSchedule: Wednesday";
			this.uWednesday.Font = ((System.Drawing.Font)(resources.GetObject("uWednesday.Font")));
			this.uWednesday.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uWednesday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWednesday.ImeMode")));
			this.uWednesday.Label = "Wednesday";
			this.uWednesday.Location = ((System.Drawing.Point)(resources.GetObject("uWednesday.Location")));
			this.uWednesday.Name = "uWednesday";
			this.uWednesday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWednesday.RightToLeft")));
			this.uWednesday.Size = ((System.Drawing.Size)(resources.GetObject("uWednesday.Size")));
			this.uWednesday.TabIndex = ((int)(resources.GetObject("uWednesday.TabIndex")));
			this.uWednesday.Visible = ((bool)(resources.GetObject("uWednesday.Visible")));
			this.uWednesday.EntityChanged += new System.EventHandler(this.uWednesday_EntityChanged);
			// 
			// uTuesday
			// 
			this.uTuesday.AccessibleDescription = resources.GetString("uTuesday.AccessibleDescription");
			this.uTuesday.AccessibleName = resources.GetString("uTuesday.AccessibleName");
			this.uTuesday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uTuesday.Anchor")));
			this.uTuesday.AutoScroll = ((bool)(resources.GetObject("uTuesday.AutoScroll")));
			this.uTuesday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uTuesday.AutoScrollMargin")));
			this.uTuesday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uTuesday.AutoScrollMinSize")));
			this.uTuesday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uTuesday.BackgroundImage")));
			this.uTuesday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uTuesday.Dock")));
			this.uTuesday.Enabled = ((bool)(resources.GetObject("uTuesday.Enabled")));
			this.uTuesday.FieldName = "WorkSchedule: Tuesday";
			this.uTuesday.Font = ((System.Drawing.Font)(resources.GetObject("uTuesday.Font")));
			this.uTuesday.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uTuesday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uTuesday.ImeMode")));
			this.uTuesday.Label = "Tuesday";
			this.uTuesday.Location = ((System.Drawing.Point)(resources.GetObject("uTuesday.Location")));
			this.uTuesday.Name = "uTuesday";
			this.uTuesday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uTuesday.RightToLeft")));
			this.uTuesday.Size = ((System.Drawing.Size)(resources.GetObject("uTuesday.Size")));
			this.uTuesday.TabIndex = ((int)(resources.GetObject("uTuesday.TabIndex")));
			this.uTuesday.Visible = ((bool)(resources.GetObject("uTuesday.Visible")));
			this.uTuesday.EntityChanged += new System.EventHandler(this.uTuesday_EntityChanged);
			// 
			// uMonday
			// 
			this.uMonday.AccessibleDescription = resources.GetString("uMonday.AccessibleDescription");
			this.uMonday.AccessibleName = resources.GetString("uMonday.AccessibleName");
			this.uMonday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMonday.Anchor")));
			this.uMonday.AutoScroll = ((bool)(resources.GetObject("uMonday.AutoScroll")));
			this.uMonday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMonday.AutoScrollMargin")));
			this.uMonday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMonday.AutoScrollMinSize")));
			this.uMonday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMonday.BackgroundImage")));
			this.uMonday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMonday.Dock")));
			this.uMonday.Enabled = ((bool)(resources.GetObject("uMonday.Enabled")));
			this.uMonday.FieldName = "WorkSchedule: Monday";
			this.uMonday.Font = ((System.Drawing.Font)(resources.GetObject("uMonday.Font")));
			this.uMonday.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uMonday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMonday.ImeMode")));
			this.uMonday.Label = "Monday";
			this.uMonday.Location = ((System.Drawing.Point)(resources.GetObject("uMonday.Location")));
			this.uMonday.Name = "uMonday";
			this.uMonday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMonday.RightToLeft")));
			this.uMonday.Size = ((System.Drawing.Size)(resources.GetObject("uMonday.Size")));
			this.uMonday.TabIndex = ((int)(resources.GetObject("uMonday.TabIndex")));
			this.uMonday.Visible = ((bool)(resources.GetObject("uMonday.Visible")));
			this.uMonday.EntityChanged += new System.EventHandler(this.uMonday_EntityChanged);
			// 
			// uSunday
			// 
			this.uSunday.AccessibleDescription = resources.GetString("uSunday.AccessibleDescription");
			this.uSunday.AccessibleName = resources.GetString("uSunday.AccessibleName");
			this.uSunday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uSunday.Anchor")));
			this.uSunday.AutoScroll = ((bool)(resources.GetObject("uSunday.AutoScroll")));
			this.uSunday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uSunday.AutoScrollMargin")));
			this.uSunday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uSunday.AutoScrollMinSize")));
			this.uSunday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uSunday.BackgroundImage")));
			this.uSunday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uSunday.Dock")));
			this.uSunday.Enabled = ((bool)(resources.GetObject("uSunday.Enabled")));
			this.uSunday.FieldName = "WorkSchedule: Sunday";
			this.uSunday.Font = ((System.Drawing.Font)(resources.GetObject("uSunday.Font")));
			this.uSunday.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uSunday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uSunday.ImeMode")));
			this.uSunday.Label = "Sunday";
			this.uSunday.Location = ((System.Drawing.Point)(resources.GetObject("uSunday.Location")));
			this.uSunday.Name = "uSunday";
			this.uSunday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uSunday.RightToLeft")));
			this.uSunday.Size = ((System.Drawing.Size)(resources.GetObject("uSunday.Size")));
			this.uSunday.TabIndex = ((int)(resources.GetObject("uSunday.TabIndex")));
			this.uSunday.Visible = ((bool)(resources.GetObject("uSunday.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// uDuration
			// 
			this.uDuration.AccessibleDescription = resources.GetString("uDuration.AccessibleDescription");
			this.uDuration.AccessibleName = resources.GetString("uDuration.AccessibleName");
			this.uDuration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uDuration.Anchor")));
			this.uDuration.AutoScroll = ((bool)(resources.GetObject("uDuration.AutoScroll")));
			this.uDuration.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uDuration.AutoScrollMargin")));
			this.uDuration.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uDuration.AutoScrollMinSize")));
			this.uDuration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uDuration.BackgroundImage")));
			this.uDuration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uDuration.Dock")));
			this.uDuration.Enabled = ((bool)(resources.GetObject("uDuration.Enabled")));
			this.uDuration.Font = ((System.Drawing.Font)(resources.GetObject("uDuration.Font")));
			this.uDuration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uDuration.ImeMode")));
			this.uDuration.Location = ((System.Drawing.Point)(resources.GetObject("uDuration.Location")));
			this.uDuration.Name = "uDuration";
			this.uDuration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uDuration.RightToLeft")));
			this.uDuration.Size = ((System.Drawing.Size)(resources.GetObject("uDuration.Size")));
			this.uDuration.TabIndex = ((int)(resources.GetObject("uDuration.TabIndex")));
			this.uDuration.Visible = ((bool)(resources.GetObject("uDuration.Visible")));
			// 
			// uUseParentWorkSchedule
			// 
			this.uUseParentWorkSchedule.AccessibleDescription = resources.GetString("uUseParentWorkSchedule.AccessibleDescription");
			this.uUseParentWorkSchedule.AccessibleName = resources.GetString("uUseParentWorkSchedule.AccessibleName");
			this.uUseParentWorkSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uUseParentWorkSchedule.Anchor")));
			this.uUseParentWorkSchedule.AutoScroll = ((bool)(resources.GetObject("uUseParentWorkSchedule.AutoScroll")));
			this.uUseParentWorkSchedule.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uUseParentWorkSchedule.AutoScrollMargin")));
			this.uUseParentWorkSchedule.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uUseParentWorkSchedule.AutoScrollMinSize")));
			this.uUseParentWorkSchedule.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uUseParentWorkSchedule.BackgroundImage")));
			this.uUseParentWorkSchedule.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uUseParentWorkSchedule.Dock")));
			this.uUseParentWorkSchedule.Enabled = ((bool)(resources.GetObject("uUseParentWorkSchedule.Enabled")));
			this.uUseParentWorkSchedule.FieldName = "Use Parent WorkSchedule";
			this.uUseParentWorkSchedule.Font = ((System.Drawing.Font)(resources.GetObject("uUseParentWorkSchedule.Font")));
			this.uUseParentWorkSchedule.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uUseParentWorkSchedule.ImeMode")));
			this.uUseParentWorkSchedule.Label = "Use Master Schedule";
			this.uUseParentWorkSchedule.Location = ((System.Drawing.Point)(resources.GetObject("uUseParentWorkSchedule.Location")));
			this.uUseParentWorkSchedule.Name = "uUseParentWorkSchedule";
			this.uUseParentWorkSchedule.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uUseParentWorkSchedule.RightToLeft")));
			this.uUseParentWorkSchedule.Size = ((System.Drawing.Size)(resources.GetObject("uUseParentWorkSchedule.Size")));
			this.uUseParentWorkSchedule.TabIndex = ((int)(resources.GetObject("uUseParentWorkSchedule.TabIndex")));
			this.uUseParentWorkSchedule.Visible = ((bool)(resources.GetObject("uUseParentWorkSchedule.Visible")));
			this.uUseParentWorkSchedule.EntityChanged += new System.EventHandler(this.uUseParentWorkSchedule_EntityChanged);
			this.uUseParentWorkSchedule.ValueChanged += new System.EventHandler(this.uUseParentWorkSchedule_ValueChanged);
			// 
			// gbHolidays
			// 
			this.gbHolidays.AccessibleDescription = resources.GetString("gbHolidays.AccessibleDescription");
			this.gbHolidays.AccessibleName = resources.GetString("gbHolidays.AccessibleName");
			this.gbHolidays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbHolidays.Anchor")));
			this.gbHolidays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbHolidays.BackgroundImage")));
			this.gbHolidays.Controls.Add(this.userControlTable);
			this.gbHolidays.Controls.Add(this.btnProperties);
			this.gbHolidays.Controls.Add(this.btnNew);
			this.gbHolidays.Controls.Add(this.btnDelete);
			this.gbHolidays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbHolidays.Dock")));
			this.gbHolidays.Enabled = ((bool)(resources.GetObject("gbHolidays.Enabled")));
			this.gbHolidays.Font = ((System.Drawing.Font)(resources.GetObject("gbHolidays.Font")));
			this.gbHolidays.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.gbHolidays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbHolidays.ImeMode")));
			this.gbHolidays.Location = ((System.Drawing.Point)(resources.GetObject("gbHolidays.Location")));
			this.gbHolidays.Name = "gbHolidays";
			this.gbHolidays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbHolidays.RightToLeft")));
			this.gbHolidays.Size = ((System.Drawing.Size)(resources.GetObject("gbHolidays.Size")));
			this.gbHolidays.TabIndex = ((int)(resources.GetObject("gbHolidays.TabIndex")));
			this.gbHolidays.TabStop = false;
			this.gbHolidays.Text = resources.GetString("gbHolidays.Text");
			this.gbHolidays.Visible = ((bool)(resources.GetObject("gbHolidays.Visible")));
			// 
			// userControlTable
			// 
			this.userControlTable.AccessibleDescription = resources.GetString("userControlTable.AccessibleDescription");
			this.userControlTable.AccessibleName = resources.GetString("userControlTable.AccessibleName");
			this.userControlTable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("userControlTable.Anchor")));
			this.userControlTable.AutoScroll = ((bool)(resources.GetObject("userControlTable.AutoScroll")));
			this.userControlTable.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("userControlTable.AutoScrollMargin")));
			this.userControlTable.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("userControlTable.AutoScrollMinSize")));
			this.userControlTable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("userControlTable.BackgroundImage")));
			this.userControlTable.Companies = null;
			this.userControlTable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("userControlTable.Dock")));
			this.userControlTable.Enabled = ((bool)(resources.GetObject("userControlTable.Enabled")));
			this.userControlTable.EntityType = EntityType.MinValue;
			this.userControlTable.Fields = null;
			this.userControlTable.FieldTypes = null;
			this.userControlTable.Font = ((System.Drawing.Font)(resources.GetObject("userControlTable.Font")));
			this.userControlTable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("userControlTable.ImeMode")));
			this.userControlTable.Location = ((System.Drawing.Point)(resources.GetObject("userControlTable.Location")));
			this.userControlTable.MasterEntity = null;
			this.userControlTable.MyItems = false;
			this.userControlTable.Name = "userControlTable";
			this.userControlTable.Projects = null;
			this.userControlTable.Resources = null;
			this.userControlTable.ResourcesOperator = "or";
			this.userControlTable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("userControlTable.RightToLeft")));
			this.userControlTable.Search = null;
			this.userControlTable.ShowSubItems = false;
			this.userControlTable.Size = ((System.Drawing.Size)(resources.GetObject("userControlTable.Size")));
			this.userControlTable.TabIndex = ((int)(resources.GetObject("userControlTable.TabIndex")));
			this.userControlTable.UseLocalCache = false;
			this.userControlTable.UsePopup = false;
			this.userControlTable.Visible = ((bool)(resources.GetObject("userControlTable.Visible")));
			this.userControlTable.SelectedEntitiesChanged += new EvtaTra.UserControlTable.SelectedEntitiesChangedEventHandler(this.userControlTable_SelectedEntitiesChanged);
			// 
			// btnProperties
			// 
			this.btnProperties.AccessibleDescription = resources.GetString("btnProperties.AccessibleDescription");
			this.btnProperties.AccessibleName = resources.GetString("btnProperties.AccessibleName");
			this.btnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnProperties.Anchor")));
			this.btnProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnProperties.BackgroundImage")));
			this.btnProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnProperties.Dock")));
			this.btnProperties.Enabled = ((bool)(resources.GetObject("btnProperties.Enabled")));
			this.btnProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnProperties.ImeMode")));
			this.btnProperties.Location = ((System.Drawing.Point)(resources.GetObject("btnProperties.Location")));
			this.btnProperties.Name = "btnProperties";
			this.btnProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnProperties.RightToLeft")));
			this.btnProperties.Size = ((System.Drawing.Size)(resources.GetObject("btnProperties.Size")));
			this.btnProperties.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
			this.btnProperties.TabIndex = ((int)(resources.GetObject("btnProperties.TabIndex")));
			this.btnProperties.Text = resources.GetString("btnProperties.Text");
			this.btnProperties.Visible = ((bool)(resources.GetObject("btnProperties.Visible")));
			this.btnProperties.Click += new System.EventHandler(this.btnProperties_Click);
			// 
			// btnNew
			// 
			this.btnNew.AccessibleDescription = resources.GetString("btnNew.AccessibleDescription");
			this.btnNew.AccessibleName = resources.GetString("btnNew.AccessibleName");
			this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNew.Anchor")));
			this.btnNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNew.BackgroundImage")));
			this.btnNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNew.Dock")));
			this.btnNew.Enabled = ((bool)(resources.GetObject("btnNew.Enabled")));
			this.btnNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNew.ImeMode")));
			this.btnNew.Location = ((System.Drawing.Point)(resources.GetObject("btnNew.Location")));
			this.btnNew.Name = "btnNew";
			this.btnNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNew.RightToLeft")));
			this.btnNew.Size = ((System.Drawing.Size)(resources.GetObject("btnNew.Size")));
			this.btnNew.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
			this.btnNew.TabIndex = ((int)(resources.GetObject("btnNew.TabIndex")));
			this.btnNew.Text = resources.GetString("btnNew.Text");
			this.btnNew.Visible = ((bool)(resources.GetObject("btnNew.Visible")));
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = resources.GetString("btnDelete.AccessibleDescription");
			this.btnDelete.AccessibleName = resources.GetString("btnDelete.AccessibleName");
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
			this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
			this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDelete.Dock")));
			this.btnDelete.Enabled = ((bool)(resources.GetObject("btnDelete.Enabled")));
			this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDelete.ImeMode")));
			this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnDelete.Location")));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDelete.RightToLeft")));
			this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnDelete.Size")));
			this.btnDelete.Style = new DevExpress.Utils.ViewStyle("ControlStyle", null, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(238))), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Center, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlText);
			this.btnDelete.TabIndex = ((int)(resources.GetObject("btnDelete.TabIndex")));
			this.btnDelete.Text = resources.GetString("btnDelete.Text");
			this.btnDelete.Visible = ((bool)(resources.GetObject("btnDelete.Visible")));
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// UserControlWorkSchedule
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gbHolidays);
			this.Controls.Add(this.uUseParentWorkSchedule);
			this.Controls.Add(this.groupBoxWorkScheduleDays);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlWorkSchedule";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.groupBoxWorkScheduleDays.ResumeLayout(false);
			this.gbHolidays.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        private void uUseParentWorkSchedule_EntityChanged(object sender, EventArgs e)
        {
            // The inherit option is hidden when the bound entity is Util.Account, and shown for
            // every other entity.
            bool showInherit = (this.uUseParentWorkSchedule.Entity != Util.Account);
            this.uUseParentWorkSchedule.Visible = showInherit;
            // For Util.Account the flag is hidden and left unset; ValueChanged then reads DBNull
            // as false, which keeps the days group editable anyway.
            if (showInherit && this.uUseParentWorkSchedule.Value == DBNull.Value)
            {
                // An unset inherit flag defaults to true, so a new schedule follows the master
                // schedule until the user opts out.
                this.uUseParentWorkSchedule.Value = true;
                // AcceptChanges takes the default in as the loaded value rather than leaving it as
                // a pending user edit.
                this.uUseParentWorkSchedule.AcceptChanges();
            }
            // Called directly so the days group is enabled or disabled correctly on every entity
            // switch, even when the value itself did not change.
            this.uUseParentWorkSchedule_ValueChanged(this, null);

            // The view is set before MasterEntity, and the bar layout is restored after both, so
            // the holiday list is built for this entity.
            this.userControlTable.SetView(EntityType.Holiday);
            this.userControlTable.MasterEntity = this.uUseParentWorkSchedule.Entity;
            // The bar layout is restored under the key string of EntityType.Holiday, so every
            // schedule shares one saved holiday layout.
            this.userControlTable.RestoreBarManager(EntityType.Holiday.ToString());
            // The list now shows another entity's holidays, so the New, Edit and Delete
            // permissions may differ from before.
            this.refreshButtons();
        }

        private void uUseParentWorkSchedule_ValueChanged(object sender, EventArgs e)
        {
            // Example: a non-account entity with the flag set to true disables the days group, so
            // the master's days apply; with false or DBNull the group stays enabled.
            object val = this.uUseParentWorkSchedule.Value;
            // Null and DBNull both count as false, meaning the entity keeps its own schedule.
            bool useMasterSchedule = val != null && val != DBNull.Value ? (bool)val : false;
            // The days group is always editable for Util.Account; for other entities it is
            // editable only while the master schedule is not used.
            this.groupBoxWorkScheduleDays.Enabled = (this.uUseParentWorkSchedule.Entity == Util.Account || !useMasterSchedule);
        }

        private void uDurationHoursDay_EntityChanged(object sender, EventArgs e)
        {
            // Only DBNull counts as unset here; a null Value does not match and is left as it is.
            if (this.uDurationHoursDay.Value == DBNull.Value)
            {
                // An unset hours-per-day value defaults to 8 and is accepted as loaded, not as a
                // change.
                this.uDurationHoursDay.Value = 8;
                this.uDurationHoursDay.AcceptChanges();
            }
        }

        /// <summary>
        /// Monday to Friday default to working days when unset. Saturday and Sunday have no such
        /// handler and stay unset.
        /// </summary>
        private void uTuesday_EntityChanged(object sender, System.EventArgs e)
        {
            if (this.uTuesday.Value == DBNull.Value)
            {
                this.uTuesday.Value = true;
                this.uTuesday.AcceptChanges();
            }
        }

        /// <summary>
        /// Same defaulting as Tuesday: an unset Monday becomes a working day and is accepted as the
        /// loaded value.
        /// </summary>
        private void uMonday_EntityChanged(object sender, System.EventArgs e)
        {
            if (this.uMonday.Value == DBNull.Value)
            {
                this.uMonday.Value = true;
                this.uMonday.AcceptChanges();
            }
        }

        /// <summary>
        /// Same defaulting as Tuesday, applied to Wednesday.
        /// </summary>
        private void uWednesday_EntityChanged(object sender, System.EventArgs e)
        {
            if (this.uWednesday.Value == DBNull.Value)
            {
                this.uWednesday.Value = true;
                this.uWednesday.AcceptChanges();
            }
        }

        /// <summary>
        /// Same defaulting as Tuesday, applied to Thursday.
        /// </summary>
        private void uThursday_EntityChanged(object sender, System.EventArgs e)
        {
            if (this.uThursday.Value == DBNull.Value)
            {
                this.uThursday.Value = true;
                this.uThursday.AcceptChanges();
            }
        }

        /// <summary>
        /// Same defaulting as Tuesday, applied to Friday.
        /// </summary>
        private void uFriday_EntityChanged(object sender, System.EventArgs e)
        {
            if (this.uFriday.Value == DBNull.Value)
            {
                this.uFriday.Value = true;
                this.uFriday.AcceptChanges();
            }
        }

        /// <summary>
        /// Button states are not refreshed here; they follow when the table raises
        /// SelectedEntitiesChanged or the entity switches.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            this.userControlTable.New();
        }

        private void btnProperties_Click(object sender, System.EventArgs e)
        {
            // Edit works on whatever the table currently has selected; btnProperties is enabled
            // only while AllowEdit returned true at the last refresh.
            this.userControlTable.Edit();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            this.userControlTable.Delete();
        }

        /// <summary>
        /// The event args are not read; the permissions are asked of the table again instead.
        /// </summary>
        private void userControlTable_SelectedEntitiesChanged(object sender, SelectedEntitiesChangedEventArgs e)
        {
            this.refreshButtons();
        }

        /// <summary>
        /// Button states follow the table's own permissions. This runs after every entity switch
        /// and every selection change, so it never lags behind the list.
        /// </summary>
        private void refreshButtons()
        {
            this.btnNew.Enabled = this.userControlTable.AllowNew();
            this.btnProperties.Enabled = this.userControlTable.AllowEdit();
            this.btnDelete.Enabled = this.userControlTable.AllowDelete();
        }
    }
}
