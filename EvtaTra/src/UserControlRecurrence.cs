/*
 * A recurrence editor panel: a "Define Recurrence" boolean enables or disables the pattern and
 * range group boxes, and the pattern radio choice shows one of four panels (daily, weekly,
 * monthly, yearly). Each EntityChanged handler forwards to its ValueChanged twin, so the same
 * logic runs when the bound record is swapped and when the user edits a field. Whenever the
 * boolean changes, setDefaultValue fills every field still holding DBNull with a value taken from
 * today's date or a fixed constant, and calls AcceptChanges on that control. Fields that already
 * hold a value are left alone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Edit screen built on UserControlScreenEdit; all behaviour beyond layout lives in the event
	/// handlers and helpers at the end of the class.
	/// </summary>
	public class UserControlRecurrence : UserControlScreenEdit
	{
		/// <summary>
		/// Holds the range controls: range choice, occurrence count and end date. It is enabled and
		/// disabled together with groupBox1.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Holds the pattern selector, groupBox3 and the four pattern panels. uPattern_ValueChanged
		/// leaves exactly one panel visible for each of the four known pattern strings.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Panel panelYearly;
		private System.Windows.Forms.Panel panelMonthly;
		private System.Windows.Forms.Panel panelWeekly;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panelDaily;
		/// <summary>
		/// Its value can be DBNull, true or false, and only true enables both group boxes.
		/// </summary>
		private EvtaTra.UserControlEditBoolean uDefineRecurrence;
		/// <summary>
		/// Its string value "Daily", "Weekly", "Monthly" or "Yearly" selects the visible panel.
		/// </summary>
		private EvtaTra.UserControlEditEnumRadio uPattern;
		private EvtaTra.UserControlEditEnumRadio uDailyType;
		private EvtaTra.UserControlEditInteger uDailyNumberofDays;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private EvtaTra.UserControlEditInteger uYearlyRecDayNumber;
		private EvtaTra.UserControlEditEnumRadio uYearly;
		private EvtaTra.UserControlEditEnum uYearlyRecMonthNumber;
		private EvtaTra.UserControlEditEnum uYearlyRecOrdinalWeekYearly;
		private EvtaTra.UserControlEditEnum uYearlyRecDayTypeYearly;
		private System.Windows.Forms.Label label4;
		private EvtaTra.UserControlEditEnum uYearlyRecMonthYearly;
		private System.Windows.Forms.Label label8;
		private EvtaTra.UserControlEditEnumRadio uMonthlyType;
		private EvtaTra.UserControlEditEnum uMonthlyRecDayTypeMonthly;
		private EvtaTra.UserControlEditEnum uMonthlyRecOrdinalWeekMonthly;
		private EvtaTra.UserControlEditInteger uMonthlyRecDayNumber;
		private EvtaTra.UserControlEditInteger uMonthlyRecMonthNumber;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label7;
		private EvtaTra.UserControlEditInteger uMonthlyRecEveryMonthsNumberDefinedDayinMonth;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private EvtaTra.UserControlEditInteger uWeeklyRecNumberofWeeks;
		private EvtaTra.UserControlEditBoolean uWeeklyRecSunday;
		private EvtaTra.UserControlEditBoolean uWeeklyRecMonday;
		private EvtaTra.UserControlEditBoolean uWeeklyRecTuesday;
		private EvtaTra.UserControlEditBoolean uWeeklyRecWednesday;
		private EvtaTra.UserControlEditBoolean uWeeklyRecSaturday;
		private EvtaTra.UserControlEditBoolean uWeeklyRecFriday;
		private EvtaTra.UserControlEditBoolean uWeeklyRecThursday;
		/// <summary>
		/// Falls back to "No End Date" whenever its value is DBNull.
		/// </summary>
		private EvtaTra.UserControlEditEnumRadio uRange;
		private System.Windows.Forms.Label label12;
		private EvtaTra.UserControlEditInteger uRangeOcurrencesNumber;
		private EvtaTra.UserControlEditDate uRangeEndDate;
		
		/// <summary>
		/// The ValueChanged and EntityChanged handlers for uDefineRecurrence, uPattern and uRange
		/// are attached inside InitializeComponent, so they only fire after construction.
		/// </summary>
		public UserControlRecurrence()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here, and only on an explicit dispose. The
			// base call then releases the control itself.
			if( disposing )
			{
				if(components != null)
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
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlRecurrence));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.uRangeEndDate = new EvtaTra.UserControlEditDate();
			this.label12 = new System.Windows.Forms.Label();
			this.uRangeOcurrencesNumber = new EvtaTra.UserControlEditInteger();
			this.uRange = new EvtaTra.UserControlEditEnumRadio();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.uPattern = new EvtaTra.UserControlEditEnumRadio();
			this.panelMonthly = new System.Windows.Forms.Panel();
			this.label7 = new System.Windows.Forms.Label();
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth = new EvtaTra.UserControlEditInteger();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.uMonthlyRecMonthNumber = new EvtaTra.UserControlEditInteger();
			this.uMonthlyRecDayTypeMonthly = new EvtaTra.UserControlEditEnum();
			this.uMonthlyRecOrdinalWeekMonthly = new EvtaTra.UserControlEditEnum();
			this.label8 = new System.Windows.Forms.Label();
			this.uMonthlyRecDayNumber = new EvtaTra.UserControlEditInteger();
			this.uMonthlyType = new EvtaTra.UserControlEditEnumRadio();
			this.panelWeekly = new System.Windows.Forms.Panel();
			this.uWeeklyRecSaturday = new EvtaTra.UserControlEditBoolean();
			this.uWeeklyRecFriday = new EvtaTra.UserControlEditBoolean();
			this.uWeeklyRecThursday = new EvtaTra.UserControlEditBoolean();
			this.uWeeklyRecWednesday = new EvtaTra.UserControlEditBoolean();
			this.uWeeklyRecTuesday = new EvtaTra.UserControlEditBoolean();
			this.uWeeklyRecMonday = new EvtaTra.UserControlEditBoolean();
			this.uWeeklyRecSunday = new EvtaTra.UserControlEditBoolean();
			this.label11 = new System.Windows.Forms.Label();
			this.uWeeklyRecNumberofWeeks = new EvtaTra.UserControlEditInteger();
			this.label2 = new System.Windows.Forms.Label();
			this.panelDaily = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.uDailyNumberofDays = new EvtaTra.UserControlEditInteger();
			this.uDailyType = new EvtaTra.UserControlEditEnumRadio();
			this.panelYearly = new System.Windows.Forms.Panel();
			this.uYearlyRecMonthYearly = new EvtaTra.UserControlEditEnum();
			this.label4 = new System.Windows.Forms.Label();
			this.uYearlyRecDayTypeYearly = new EvtaTra.UserControlEditEnum();
			this.uYearlyRecOrdinalWeekYearly = new EvtaTra.UserControlEditEnum();
			this.uYearlyRecMonthNumber = new EvtaTra.UserControlEditEnum();
			this.label3 = new System.Windows.Forms.Label();
			this.uYearlyRecDayNumber = new EvtaTra.UserControlEditInteger();
			this.uYearly = new EvtaTra.UserControlEditEnumRadio();
			this.uDefineRecurrence = new EvtaTra.UserControlEditBoolean();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelMonthly.SuspendLayout();
			this.panelWeekly.SuspendLayout();
			this.panelDaily.SuspendLayout();
			this.panelYearly.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.uRangeEndDate);
			this.groupBox2.Controls.Add(this.label12);
			this.groupBox2.Controls.Add(this.uRangeOcurrencesNumber);
			this.groupBox2.Controls.Add(this.uRange);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// uRangeEndDate
			// 
			this.uRangeEndDate.AccessibleDescription = resources.GetString("uRangeEndDate.AccessibleDescription");
			this.uRangeEndDate.AccessibleName = resources.GetString("uRangeEndDate.AccessibleName");
			this.uRangeEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uRangeEndDate.Anchor")));
			this.uRangeEndDate.AutoScroll = ((bool)(resources.GetObject("uRangeEndDate.AutoScroll")));
			this.uRangeEndDate.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uRangeEndDate.AutoScrollMargin")));
			this.uRangeEndDate.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uRangeEndDate.AutoScrollMinSize")));
			this.uRangeEndDate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uRangeEndDate.BackgroundImage")));
			this.uRangeEndDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uRangeEndDate.Dock")));
			this.uRangeEndDate.Enabled = ((bool)(resources.GetObject("uRangeEndDate.Enabled")));
			this.uRangeEndDate.FieldName = "Range: End Date";
			this.uRangeEndDate.Font = ((System.Drawing.Font)(resources.GetObject("uRangeEndDate.Font")));
			this.uRangeEndDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uRangeEndDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uRangeEndDate.ImeMode")));
			this.uRangeEndDate.Location = ((System.Drawing.Point)(resources.GetObject("uRangeEndDate.Location")));
			this.uRangeEndDate.Name = "uRangeEndDate";
			this.uRangeEndDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uRangeEndDate.RightToLeft")));
			this.uRangeEndDate.Size = ((System.Drawing.Size)(resources.GetObject("uRangeEndDate.Size")));
			this.uRangeEndDate.TabIndex = ((int)(resources.GetObject("uRangeEndDate.TabIndex")));
			this.uRangeEndDate.Visible = ((bool)(resources.GetObject("uRangeEndDate.Visible")));
			// 
			// label12
			// 
			this.label12.AccessibleDescription = resources.GetString("label12.AccessibleDescription");
			this.label12.AccessibleName = resources.GetString("label12.AccessibleName");
			this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label12.Anchor")));
			this.label12.AutoSize = ((bool)(resources.GetObject("label12.AutoSize")));
			this.label12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label12.Dock")));
			this.label12.Enabled = ((bool)(resources.GetObject("label12.Enabled")));
			this.label12.Font = ((System.Drawing.Font)(resources.GetObject("label12.Font")));
			this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label12.Image = ((System.Drawing.Image)(resources.GetObject("label12.Image")));
			this.label12.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label12.ImageAlign")));
			this.label12.ImageIndex = ((int)(resources.GetObject("label12.ImageIndex")));
			this.label12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label12.ImeMode")));
			this.label12.Location = ((System.Drawing.Point)(resources.GetObject("label12.Location")));
			this.label12.Name = "label12";
			this.label12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label12.RightToLeft")));
			this.label12.Size = ((System.Drawing.Size)(resources.GetObject("label12.Size")));
			this.label12.TabIndex = ((int)(resources.GetObject("label12.TabIndex")));
			this.label12.Text = resources.GetString("label12.Text");
			this.label12.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label12.TextAlign")));
			this.label12.Visible = ((bool)(resources.GetObject("label12.Visible")));
			// 
			// uRangeOcurrencesNumber
			// 
			this.uRangeOcurrencesNumber.AccessibleDescription = resources.GetString("uRangeOcurrencesNumber.AccessibleDescription");
			this.uRangeOcurrencesNumber.AccessibleName = resources.GetString("uRangeOcurrencesNumber.AccessibleName");
			this.uRangeOcurrencesNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uRangeOcurrencesNumber.Anchor")));
			this.uRangeOcurrencesNumber.AutoScroll = ((bool)(resources.GetObject("uRangeOcurrencesNumber.AutoScroll")));
			this.uRangeOcurrencesNumber.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uRangeOcurrencesNumber.AutoScrollMargin")));
			this.uRangeOcurrencesNumber.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uRangeOcurrencesNumber.AutoScrollMinSize")));
			this.uRangeOcurrencesNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uRangeOcurrencesNumber.BackgroundImage")));
			this.uRangeOcurrencesNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uRangeOcurrencesNumber.Dock")));
			this.uRangeOcurrencesNumber.Enabled = ((bool)(resources.GetObject("uRangeOcurrencesNumber.Enabled")));
			this.uRangeOcurrencesNumber.FieldName = "Range: Ocurrences Number";
			this.uRangeOcurrencesNumber.Font = ((System.Drawing.Font)(resources.GetObject("uRangeOcurrencesNumber.Font")));
			this.uRangeOcurrencesNumber.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uRangeOcurrencesNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uRangeOcurrencesNumber.ImeMode")));
			this.uRangeOcurrencesNumber.Location = ((System.Drawing.Point)(resources.GetObject("uRangeOcurrencesNumber.Location")));
			this.uRangeOcurrencesNumber.Name = "uRangeOcurrencesNumber";
			this.uRangeOcurrencesNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uRangeOcurrencesNumber.RightToLeft")));
			this.uRangeOcurrencesNumber.Size = ((System.Drawing.Size)(resources.GetObject("uRangeOcurrencesNumber.Size")));
			this.uRangeOcurrencesNumber.TabIndex = ((int)(resources.GetObject("uRangeOcurrencesNumber.TabIndex")));
			this.uRangeOcurrencesNumber.Visible = ((bool)(resources.GetObject("uRangeOcurrencesNumber.Visible")));
			// 
			// uRange
			// 
			this.uRange.AccessibleDescription = resources.GetString("uRange.AccessibleDescription");
			this.uRange.AccessibleName = resources.GetString("uRange.AccessibleName");
			this.uRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uRange.Anchor")));
			this.uRange.AutoScroll = ((bool)(resources.GetObject("uRange.AutoScroll")));
			this.uRange.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uRange.AutoScrollMargin")));
			this.uRange.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uRange.AutoScrollMinSize")));
			this.uRange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uRange.BackgroundImage")));
			this.uRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uRange.Dock")));
			this.uRange.Enabled = ((bool)(resources.GetObject("uRange.Enabled")));
			this.uRange.FieldName = "Range";
			this.uRange.Font = ((System.Drawing.Font)(resources.GetObject("uRange.Font")));
			this.uRange.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uRange.ImeMode")));
			this.uRange.Location = ((System.Drawing.Point)(resources.GetObject("uRange.Location")));
			this.uRange.Name = "uRange";
			this.uRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uRange.RightToLeft")));
			this.uRange.Size = ((System.Drawing.Size)(resources.GetObject("uRange.Size")));
			this.uRange.TabIndex = ((int)(resources.GetObject("uRange.TabIndex")));
			this.uRange.Visible = ((bool)(resources.GetObject("uRange.Visible")));
			this.uRange.EntityChanged += new System.EventHandler(this.uRange_EntityChanged);
			this.uRange.ValueChanged += new System.EventHandler(this.uRange_ValueChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.groupBox3);
			this.groupBox1.Controls.Add(this.uPattern);
			this.groupBox1.Controls.Add(this.panelMonthly);
			this.groupBox1.Controls.Add(this.panelWeekly);
			this.groupBox1.Controls.Add(this.panelDaily);
			this.groupBox1.Controls.Add(this.panelYearly);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = resources.GetString("groupBox3.AccessibleDescription");
			this.groupBox3.AccessibleName = resources.GetString("groupBox3.AccessibleName");
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.groupBox3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// uPattern
			// 
			this.uPattern.AccessibleDescription = resources.GetString("uPattern.AccessibleDescription");
			this.uPattern.AccessibleName = resources.GetString("uPattern.AccessibleName");
			this.uPattern.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uPattern.Anchor")));
			this.uPattern.AutoScroll = ((bool)(resources.GetObject("uPattern.AutoScroll")));
			this.uPattern.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uPattern.AutoScrollMargin")));
			this.uPattern.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uPattern.AutoScrollMinSize")));
			this.uPattern.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uPattern.BackgroundImage")));
			this.uPattern.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uPattern.Dock")));
			this.uPattern.Enabled = ((bool)(resources.GetObject("uPattern.Enabled")));
			this.uPattern.FieldName = "Pattern";
			this.uPattern.Font = ((System.Drawing.Font)(resources.GetObject("uPattern.Font")));
			this.uPattern.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uPattern.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uPattern.ImeMode")));
			this.uPattern.Location = ((System.Drawing.Point)(resources.GetObject("uPattern.Location")));
			this.uPattern.Name = "uPattern";
			this.uPattern.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uPattern.RightToLeft")));
			this.uPattern.Size = ((System.Drawing.Size)(resources.GetObject("uPattern.Size")));
			this.uPattern.TabIndex = ((int)(resources.GetObject("uPattern.TabIndex")));
			this.uPattern.Visible = ((bool)(resources.GetObject("uPattern.Visible")));
			this.uPattern.EntityChanged += new System.EventHandler(this.uPattern_EntityChanged);
			this.uPattern.ValueChanged += new System.EventHandler(this.uPattern_ValueChanged);
			// 
			// panelMonthly
			// 
			this.panelMonthly.AccessibleDescription = resources.GetString("panelMonthly.AccessibleDescription");
			this.panelMonthly.AccessibleName = resources.GetString("panelMonthly.AccessibleName");
			this.panelMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelMonthly.Anchor")));
			this.panelMonthly.AutoScroll = ((bool)(resources.GetObject("panelMonthly.AutoScroll")));
			this.panelMonthly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelMonthly.AutoScrollMargin")));
			this.panelMonthly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelMonthly.AutoScrollMinSize")));
			this.panelMonthly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMonthly.BackgroundImage")));
			this.panelMonthly.Controls.Add(this.label7);
			this.panelMonthly.Controls.Add(this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth);
			this.panelMonthly.Controls.Add(this.label10);
			this.panelMonthly.Controls.Add(this.label9);
			this.panelMonthly.Controls.Add(this.uMonthlyRecMonthNumber);
			this.panelMonthly.Controls.Add(this.uMonthlyRecDayTypeMonthly);
			this.panelMonthly.Controls.Add(this.uMonthlyRecOrdinalWeekMonthly);
			this.panelMonthly.Controls.Add(this.label8);
			this.panelMonthly.Controls.Add(this.uMonthlyRecDayNumber);
			this.panelMonthly.Controls.Add(this.uMonthlyType);
			this.panelMonthly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelMonthly.Dock")));
			this.panelMonthly.Enabled = ((bool)(resources.GetObject("panelMonthly.Enabled")));
			this.panelMonthly.Font = ((System.Drawing.Font)(resources.GetObject("panelMonthly.Font")));
			this.panelMonthly.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelMonthly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelMonthly.ImeMode")));
			this.panelMonthly.Location = ((System.Drawing.Point)(resources.GetObject("panelMonthly.Location")));
			this.panelMonthly.Name = "panelMonthly";
			this.panelMonthly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelMonthly.RightToLeft")));
			this.panelMonthly.Size = ((System.Drawing.Size)(resources.GetObject("panelMonthly.Size")));
			this.panelMonthly.TabIndex = ((int)(resources.GetObject("panelMonthly.TabIndex")));
			this.panelMonthly.Text = resources.GetString("panelMonthly.Text");
			this.panelMonthly.Visible = ((bool)(resources.GetObject("panelMonthly.Visible")));
			// 
			// label7
			// 
			this.label7.AccessibleDescription = resources.GetString("label7.AccessibleDescription");
			this.label7.AccessibleName = resources.GetString("label7.AccessibleName");
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
			this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
			this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
			this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
			this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
			this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
			this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
			this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
			this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
			this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
			this.label7.Name = "label7";
			this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
			this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
			this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
			this.label7.Text = resources.GetString("label7.Text");
			this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
			this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
			// 
			// uMonthlyRecEveryMonthsNumberDefinedDayinMonth
			// 
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AccessibleDescription = resources.GetString("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AccessibleDescription");
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AccessibleName = resources.GetString("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AccessibleName");
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Anchor")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AutoScroll = ((bool)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AutoScroll")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AutoScrollMargin")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AutoScrollMinSize")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.BackgroundImage")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Dock")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Enabled = ((bool)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Enabled")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.FieldName = "Monthly Rec: Every Months Number Defined Day in Month";
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Font = ((System.Drawing.Font)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Font")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.ImeMode")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Location = ((System.Drawing.Point)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Location")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Name = "uMonthlyRecEveryMonthsNumberDefinedDayinMonth";
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.RightToLeft")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Size = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Size")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.TabIndex = ((int)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.TabIndex")));
			this.uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Visible = ((bool)(resources.GetObject("uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Visible")));
			// 
			// label10
			// 
			this.label10.AccessibleDescription = resources.GetString("label10.AccessibleDescription");
			this.label10.AccessibleName = resources.GetString("label10.AccessibleName");
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label10.Anchor")));
			this.label10.AutoSize = ((bool)(resources.GetObject("label10.AutoSize")));
			this.label10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label10.Dock")));
			this.label10.Enabled = ((bool)(resources.GetObject("label10.Enabled")));
			this.label10.Font = ((System.Drawing.Font)(resources.GetObject("label10.Font")));
			this.label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
			this.label10.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.ImageAlign")));
			this.label10.ImageIndex = ((int)(resources.GetObject("label10.ImageIndex")));
			this.label10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label10.ImeMode")));
			this.label10.Location = ((System.Drawing.Point)(resources.GetObject("label10.Location")));
			this.label10.Name = "label10";
			this.label10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label10.RightToLeft")));
			this.label10.Size = ((System.Drawing.Size)(resources.GetObject("label10.Size")));
			this.label10.TabIndex = ((int)(resources.GetObject("label10.TabIndex")));
			this.label10.Text = resources.GetString("label10.Text");
			this.label10.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.TextAlign")));
			this.label10.Visible = ((bool)(resources.GetObject("label10.Visible")));
			// 
			// label9
			// 
			this.label9.AccessibleDescription = resources.GetString("label9.AccessibleDescription");
			this.label9.AccessibleName = resources.GetString("label9.AccessibleName");
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
			this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
			this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
			this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
			this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
			this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
			this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
			this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
			this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
			this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
			this.label9.Name = "label9";
			this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
			this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
			this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
			this.label9.Text = resources.GetString("label9.Text");
			this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
			this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
			// 
			// uMonthlyRecMonthNumber
			// 
			this.uMonthlyRecMonthNumber.AccessibleDescription = resources.GetString("uMonthlyRecMonthNumber.AccessibleDescription");
			this.uMonthlyRecMonthNumber.AccessibleName = resources.GetString("uMonthlyRecMonthNumber.AccessibleName");
			this.uMonthlyRecMonthNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMonthlyRecMonthNumber.Anchor")));
			this.uMonthlyRecMonthNumber.AutoScroll = ((bool)(resources.GetObject("uMonthlyRecMonthNumber.AutoScroll")));
			this.uMonthlyRecMonthNumber.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecMonthNumber.AutoScrollMargin")));
			this.uMonthlyRecMonthNumber.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecMonthNumber.AutoScrollMinSize")));
			this.uMonthlyRecMonthNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMonthlyRecMonthNumber.BackgroundImage")));
			this.uMonthlyRecMonthNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMonthlyRecMonthNumber.Dock")));
			this.uMonthlyRecMonthNumber.Enabled = ((bool)(resources.GetObject("uMonthlyRecMonthNumber.Enabled")));
			this.uMonthlyRecMonthNumber.FieldName = "Monthly Rec: Month Number";
			this.uMonthlyRecMonthNumber.Font = ((System.Drawing.Font)(resources.GetObject("uMonthlyRecMonthNumber.Font")));
			this.uMonthlyRecMonthNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMonthlyRecMonthNumber.ImeMode")));
			this.uMonthlyRecMonthNumber.Location = ((System.Drawing.Point)(resources.GetObject("uMonthlyRecMonthNumber.Location")));
			this.uMonthlyRecMonthNumber.Name = "uMonthlyRecMonthNumber";
			this.uMonthlyRecMonthNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMonthlyRecMonthNumber.RightToLeft")));
			this.uMonthlyRecMonthNumber.Size = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecMonthNumber.Size")));
			this.uMonthlyRecMonthNumber.TabIndex = ((int)(resources.GetObject("uMonthlyRecMonthNumber.TabIndex")));
			this.uMonthlyRecMonthNumber.Visible = ((bool)(resources.GetObject("uMonthlyRecMonthNumber.Visible")));
			// 
			// uMonthlyRecDayTypeMonthly
			// 
			this.uMonthlyRecDayTypeMonthly.AccessibleDescription = resources.GetString("uMonthlyRecDayTypeMonthly.AccessibleDescription");
			this.uMonthlyRecDayTypeMonthly.AccessibleName = resources.GetString("uMonthlyRecDayTypeMonthly.AccessibleName");
			this.uMonthlyRecDayTypeMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMonthlyRecDayTypeMonthly.Anchor")));
			this.uMonthlyRecDayTypeMonthly.AutoScroll = ((bool)(resources.GetObject("uMonthlyRecDayTypeMonthly.AutoScroll")));
			this.uMonthlyRecDayTypeMonthly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecDayTypeMonthly.AutoScrollMargin")));
			this.uMonthlyRecDayTypeMonthly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecDayTypeMonthly.AutoScrollMinSize")));
			this.uMonthlyRecDayTypeMonthly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMonthlyRecDayTypeMonthly.BackgroundImage")));
			this.uMonthlyRecDayTypeMonthly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMonthlyRecDayTypeMonthly.Dock")));
			this.uMonthlyRecDayTypeMonthly.Enabled = ((bool)(resources.GetObject("uMonthlyRecDayTypeMonthly.Enabled")));
			this.uMonthlyRecDayTypeMonthly.FieldName = "Monthly Rec: Day Type Monthly";
			this.uMonthlyRecDayTypeMonthly.Font = ((System.Drawing.Font)(resources.GetObject("uMonthlyRecDayTypeMonthly.Font")));
			this.uMonthlyRecDayTypeMonthly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMonthlyRecDayTypeMonthly.ImeMode")));
			this.uMonthlyRecDayTypeMonthly.Location = ((System.Drawing.Point)(resources.GetObject("uMonthlyRecDayTypeMonthly.Location")));
			this.uMonthlyRecDayTypeMonthly.Name = "uMonthlyRecDayTypeMonthly";
			this.uMonthlyRecDayTypeMonthly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMonthlyRecDayTypeMonthly.RightToLeft")));
			this.uMonthlyRecDayTypeMonthly.Size = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecDayTypeMonthly.Size")));
			this.uMonthlyRecDayTypeMonthly.TabIndex = ((int)(resources.GetObject("uMonthlyRecDayTypeMonthly.TabIndex")));
			this.uMonthlyRecDayTypeMonthly.Visible = ((bool)(resources.GetObject("uMonthlyRecDayTypeMonthly.Visible")));
			// 
			// uMonthlyRecOrdinalWeekMonthly
			// 
			this.uMonthlyRecOrdinalWeekMonthly.AccessibleDescription = resources.GetString("uMonthlyRecOrdinalWeekMonthly.AccessibleDescription");
			this.uMonthlyRecOrdinalWeekMonthly.AccessibleName = resources.GetString("uMonthlyRecOrdinalWeekMonthly.AccessibleName");
			this.uMonthlyRecOrdinalWeekMonthly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.Anchor")));
			this.uMonthlyRecOrdinalWeekMonthly.AutoScroll = ((bool)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.AutoScroll")));
			this.uMonthlyRecOrdinalWeekMonthly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.AutoScrollMargin")));
			this.uMonthlyRecOrdinalWeekMonthly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.AutoScrollMinSize")));
			this.uMonthlyRecOrdinalWeekMonthly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.BackgroundImage")));
			this.uMonthlyRecOrdinalWeekMonthly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.Dock")));
			this.uMonthlyRecOrdinalWeekMonthly.Enabled = ((bool)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.Enabled")));
			this.uMonthlyRecOrdinalWeekMonthly.FieldName = "Monthly Rec: Ordinal Week Monthly";
			this.uMonthlyRecOrdinalWeekMonthly.Font = ((System.Drawing.Font)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.Font")));
			this.uMonthlyRecOrdinalWeekMonthly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.ImeMode")));
			this.uMonthlyRecOrdinalWeekMonthly.Location = ((System.Drawing.Point)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.Location")));
			this.uMonthlyRecOrdinalWeekMonthly.Name = "uMonthlyRecOrdinalWeekMonthly";
			this.uMonthlyRecOrdinalWeekMonthly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.RightToLeft")));
			this.uMonthlyRecOrdinalWeekMonthly.Size = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.Size")));
			this.uMonthlyRecOrdinalWeekMonthly.TabIndex = ((int)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.TabIndex")));
			this.uMonthlyRecOrdinalWeekMonthly.Visible = ((bool)(resources.GetObject("uMonthlyRecOrdinalWeekMonthly.Visible")));
			// 
			// label8
			// 
			this.label8.AccessibleDescription = resources.GetString("label8.AccessibleDescription");
			this.label8.AccessibleName = resources.GetString("label8.AccessibleName");
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
			this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
			this.label8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
			this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
			this.label8.Font = ((System.Drawing.Font)(resources.GetObject("label8.Font")));
			this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
			this.label8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
			this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
			this.label8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
			this.label8.Location = ((System.Drawing.Point)(resources.GetObject("label8.Location")));
			this.label8.Name = "label8";
			this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
			this.label8.Size = ((System.Drawing.Size)(resources.GetObject("label8.Size")));
			this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
			this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
			// 
			// uMonthlyRecDayNumber
			// 
			this.uMonthlyRecDayNumber.AccessibleDescription = resources.GetString("uMonthlyRecDayNumber.AccessibleDescription");
			this.uMonthlyRecDayNumber.AccessibleName = resources.GetString("uMonthlyRecDayNumber.AccessibleName");
			this.uMonthlyRecDayNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMonthlyRecDayNumber.Anchor")));
			this.uMonthlyRecDayNumber.AutoScroll = ((bool)(resources.GetObject("uMonthlyRecDayNumber.AutoScroll")));
			this.uMonthlyRecDayNumber.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecDayNumber.AutoScrollMargin")));
			this.uMonthlyRecDayNumber.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecDayNumber.AutoScrollMinSize")));
			this.uMonthlyRecDayNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMonthlyRecDayNumber.BackgroundImage")));
			this.uMonthlyRecDayNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMonthlyRecDayNumber.Dock")));
			this.uMonthlyRecDayNumber.Enabled = ((bool)(resources.GetObject("uMonthlyRecDayNumber.Enabled")));
			this.uMonthlyRecDayNumber.FieldName = "Monthly Rec: Day Number";
			this.uMonthlyRecDayNumber.Font = ((System.Drawing.Font)(resources.GetObject("uMonthlyRecDayNumber.Font")));
			this.uMonthlyRecDayNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMonthlyRecDayNumber.ImeMode")));
			this.uMonthlyRecDayNumber.Location = ((System.Drawing.Point)(resources.GetObject("uMonthlyRecDayNumber.Location")));
			this.uMonthlyRecDayNumber.Name = "uMonthlyRecDayNumber";
			this.uMonthlyRecDayNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMonthlyRecDayNumber.RightToLeft")));
			this.uMonthlyRecDayNumber.Size = ((System.Drawing.Size)(resources.GetObject("uMonthlyRecDayNumber.Size")));
			this.uMonthlyRecDayNumber.TabIndex = ((int)(resources.GetObject("uMonthlyRecDayNumber.TabIndex")));
			this.uMonthlyRecDayNumber.Visible = ((bool)(resources.GetObject("uMonthlyRecDayNumber.Visible")));
			// 
			// uMonthlyType
			// 
			this.uMonthlyType.AccessibleDescription = resources.GetString("uMonthlyType.AccessibleDescription");
			this.uMonthlyType.AccessibleName = resources.GetString("uMonthlyType.AccessibleName");
			this.uMonthlyType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uMonthlyType.Anchor")));
			this.uMonthlyType.AutoScroll = ((bool)(resources.GetObject("uMonthlyType.AutoScroll")));
			this.uMonthlyType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uMonthlyType.AutoScrollMargin")));
			this.uMonthlyType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uMonthlyType.AutoScrollMinSize")));
			this.uMonthlyType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uMonthlyType.BackgroundImage")));
			this.uMonthlyType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uMonthlyType.Dock")));
			this.uMonthlyType.Enabled = ((bool)(resources.GetObject("uMonthlyType.Enabled")));
			this.uMonthlyType.FieldName = "Monthly Type";
			this.uMonthlyType.Font = ((System.Drawing.Font)(resources.GetObject("uMonthlyType.Font")));
			this.uMonthlyType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uMonthlyType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uMonthlyType.ImeMode")));
			this.uMonthlyType.Location = ((System.Drawing.Point)(resources.GetObject("uMonthlyType.Location")));
			this.uMonthlyType.Name = "uMonthlyType";
			this.uMonthlyType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uMonthlyType.RightToLeft")));
			this.uMonthlyType.Size = ((System.Drawing.Size)(resources.GetObject("uMonthlyType.Size")));
			this.uMonthlyType.TabIndex = ((int)(resources.GetObject("uMonthlyType.TabIndex")));
			this.uMonthlyType.Visible = ((bool)(resources.GetObject("uMonthlyType.Visible")));
			// 
			// panelWeekly
			// 
			this.panelWeekly.AccessibleDescription = resources.GetString("panelWeekly.AccessibleDescription");
			this.panelWeekly.AccessibleName = resources.GetString("panelWeekly.AccessibleName");
			this.panelWeekly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelWeekly.Anchor")));
			this.panelWeekly.AutoScroll = ((bool)(resources.GetObject("panelWeekly.AutoScroll")));
			this.panelWeekly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelWeekly.AutoScrollMargin")));
			this.panelWeekly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelWeekly.AutoScrollMinSize")));
			this.panelWeekly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelWeekly.BackgroundImage")));
			this.panelWeekly.Controls.Add(this.uWeeklyRecSaturday);
			this.panelWeekly.Controls.Add(this.uWeeklyRecFriday);
			this.panelWeekly.Controls.Add(this.uWeeklyRecThursday);
			this.panelWeekly.Controls.Add(this.uWeeklyRecWednesday);
			this.panelWeekly.Controls.Add(this.uWeeklyRecTuesday);
			this.panelWeekly.Controls.Add(this.uWeeklyRecMonday);
			this.panelWeekly.Controls.Add(this.uWeeklyRecSunday);
			this.panelWeekly.Controls.Add(this.label11);
			this.panelWeekly.Controls.Add(this.uWeeklyRecNumberofWeeks);
			this.panelWeekly.Controls.Add(this.label2);
			this.panelWeekly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelWeekly.Dock")));
			this.panelWeekly.Enabled = ((bool)(resources.GetObject("panelWeekly.Enabled")));
			this.panelWeekly.Font = ((System.Drawing.Font)(resources.GetObject("panelWeekly.Font")));
			this.panelWeekly.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelWeekly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelWeekly.ImeMode")));
			this.panelWeekly.Location = ((System.Drawing.Point)(resources.GetObject("panelWeekly.Location")));
			this.panelWeekly.Name = "panelWeekly";
			this.panelWeekly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelWeekly.RightToLeft")));
			this.panelWeekly.Size = ((System.Drawing.Size)(resources.GetObject("panelWeekly.Size")));
			this.panelWeekly.TabIndex = ((int)(resources.GetObject("panelWeekly.TabIndex")));
			this.panelWeekly.Text = resources.GetString("panelWeekly.Text");
			this.panelWeekly.Visible = ((bool)(resources.GetObject("panelWeekly.Visible")));
			// 
			// uWeeklyRecSaturday
			// 
			this.uWeeklyRecSaturday.AccessibleDescription = resources.GetString("uWeeklyRecSaturday.AccessibleDescription");
			this.uWeeklyRecSaturday.AccessibleName = resources.GetString("uWeeklyRecSaturday.AccessibleName");
			this.uWeeklyRecSaturday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecSaturday.Anchor")));
			this.uWeeklyRecSaturday.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecSaturday.AutoScroll")));
			this.uWeeklyRecSaturday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecSaturday.AutoScrollMargin")));
			this.uWeeklyRecSaturday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecSaturday.AutoScrollMinSize")));
			this.uWeeklyRecSaturday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecSaturday.BackgroundImage")));
			this.uWeeklyRecSaturday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecSaturday.Dock")));
			this.uWeeklyRecSaturday.Enabled = ((bool)(resources.GetObject("uWeeklyRecSaturday.Enabled")));
			this.uWeeklyRecSaturday.FieldName = "Weekly Rec: Saturday";
			this.uWeeklyRecSaturday.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecSaturday.Font")));
			this.uWeeklyRecSaturday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecSaturday.ImeMode")));
			this.uWeeklyRecSaturday.Label = "Saturday";
			this.uWeeklyRecSaturday.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecSaturday.Location")));
			this.uWeeklyRecSaturday.Name = "uWeeklyRecSaturday";
			this.uWeeklyRecSaturday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecSaturday.RightToLeft")));
			this.uWeeklyRecSaturday.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecSaturday.Size")));
			this.uWeeklyRecSaturday.TabIndex = ((int)(resources.GetObject("uWeeklyRecSaturday.TabIndex")));
			this.uWeeklyRecSaturday.Visible = ((bool)(resources.GetObject("uWeeklyRecSaturday.Visible")));
			// 
			// uWeeklyRecFriday
			// 
			this.uWeeklyRecFriday.AccessibleDescription = resources.GetString("uWeeklyRecFriday.AccessibleDescription");
			this.uWeeklyRecFriday.AccessibleName = resources.GetString("uWeeklyRecFriday.AccessibleName");
			this.uWeeklyRecFriday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecFriday.Anchor")));
			this.uWeeklyRecFriday.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecFriday.AutoScroll")));
			this.uWeeklyRecFriday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecFriday.AutoScrollMargin")));
			this.uWeeklyRecFriday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecFriday.AutoScrollMinSize")));
			this.uWeeklyRecFriday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecFriday.BackgroundImage")));
			this.uWeeklyRecFriday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecFriday.Dock")));
			this.uWeeklyRecFriday.Enabled = ((bool)(resources.GetObject("uWeeklyRecFriday.Enabled")));
			this.uWeeklyRecFriday.FieldName = "Weekly Rec: Friday";
			this.uWeeklyRecFriday.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecFriday.Font")));
			this.uWeeklyRecFriday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecFriday.ImeMode")));
			this.uWeeklyRecFriday.Label = "Friday";
			this.uWeeklyRecFriday.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecFriday.Location")));
			this.uWeeklyRecFriday.Name = "uWeeklyRecFriday";
			this.uWeeklyRecFriday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecFriday.RightToLeft")));
			this.uWeeklyRecFriday.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecFriday.Size")));
			this.uWeeklyRecFriday.TabIndex = ((int)(resources.GetObject("uWeeklyRecFriday.TabIndex")));
			this.uWeeklyRecFriday.Visible = ((bool)(resources.GetObject("uWeeklyRecFriday.Visible")));
			// 
			// uWeeklyRecThursday
			// 
			this.uWeeklyRecThursday.AccessibleDescription = resources.GetString("uWeeklyRecThursday.AccessibleDescription");
			this.uWeeklyRecThursday.AccessibleName = resources.GetString("uWeeklyRecThursday.AccessibleName");
			this.uWeeklyRecThursday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecThursday.Anchor")));
			this.uWeeklyRecThursday.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecThursday.AutoScroll")));
			this.uWeeklyRecThursday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecThursday.AutoScrollMargin")));
			this.uWeeklyRecThursday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecThursday.AutoScrollMinSize")));
			this.uWeeklyRecThursday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecThursday.BackgroundImage")));
			this.uWeeklyRecThursday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecThursday.Dock")));
			this.uWeeklyRecThursday.Enabled = ((bool)(resources.GetObject("uWeeklyRecThursday.Enabled")));
			this.uWeeklyRecThursday.FieldName = "Weekly Rec: Thursday";
			this.uWeeklyRecThursday.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecThursday.Font")));
			this.uWeeklyRecThursday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecThursday.ImeMode")));
			this.uWeeklyRecThursday.Label = "Thursday";
			this.uWeeklyRecThursday.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecThursday.Location")));
			this.uWeeklyRecThursday.Name = "uWeeklyRecThursday";
			this.uWeeklyRecThursday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecThursday.RightToLeft")));
			this.uWeeklyRecThursday.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecThursday.Size")));
			this.uWeeklyRecThursday.TabIndex = ((int)(resources.GetObject("uWeeklyRecThursday.TabIndex")));
			this.uWeeklyRecThursday.Visible = ((bool)(resources.GetObject("uWeeklyRecThursday.Visible")));
			// 
			// uWeeklyRecWednesday
			// 
			this.uWeeklyRecWednesday.AccessibleDescription = resources.GetString("uWeeklyRecWednesday.AccessibleDescription");
			this.uWeeklyRecWednesday.AccessibleName = resources.GetString("uWeeklyRecWednesday.AccessibleName");
			this.uWeeklyRecWednesday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecWednesday.Anchor")));
			this.uWeeklyRecWednesday.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecWednesday.AutoScroll")));
			this.uWeeklyRecWednesday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecWednesday.AutoScrollMargin")));
			this.uWeeklyRecWednesday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecWednesday.AutoScrollMinSize")));
			this.uWeeklyRecWednesday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecWednesday.BackgroundImage")));
			this.uWeeklyRecWednesday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecWednesday.Dock")));
			this.uWeeklyRecWednesday.Enabled = ((bool)(resources.GetObject("uWeeklyRecWednesday.Enabled")));
			this.uWeeklyRecWednesday.FieldName = "Weekly Rec: Wednesday";
			this.uWeeklyRecWednesday.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecWednesday.Font")));
			this.uWeeklyRecWednesday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecWednesday.ImeMode")));
			this.uWeeklyRecWednesday.Label = "Wednesday";
			this.uWeeklyRecWednesday.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecWednesday.Location")));
			this.uWeeklyRecWednesday.Name = "uWeeklyRecWednesday";
			this.uWeeklyRecWednesday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecWednesday.RightToLeft")));
			this.uWeeklyRecWednesday.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecWednesday.Size")));
			this.uWeeklyRecWednesday.TabIndex = ((int)(resources.GetObject("uWeeklyRecWednesday.TabIndex")));
			this.uWeeklyRecWednesday.Visible = ((bool)(resources.GetObject("uWeeklyRecWednesday.Visible")));
			// 
			// uWeeklyRecTuesday
			// 
			this.uWeeklyRecTuesday.AccessibleDescription = resources.GetString("uWeeklyRecTuesday.AccessibleDescription");
			this.uWeeklyRecTuesday.AccessibleName = resources.GetString("uWeeklyRecTuesday.AccessibleName");
			this.uWeeklyRecTuesday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecTuesday.Anchor")));
			this.uWeeklyRecTuesday.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecTuesday.AutoScroll")));
			this.uWeeklyRecTuesday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecTuesday.AutoScrollMargin")));
			this.uWeeklyRecTuesday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecTuesday.AutoScrollMinSize")));
			this.uWeeklyRecTuesday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecTuesday.BackgroundImage")));
			this.uWeeklyRecTuesday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecTuesday.Dock")));
			this.uWeeklyRecTuesday.Enabled = ((bool)(resources.GetObject("uWeeklyRecTuesday.Enabled")));
			this.uWeeklyRecTuesday.FieldName = "Weekly Rec: Tuesday";
			this.uWeeklyRecTuesday.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecTuesday.Font")));
			this.uWeeklyRecTuesday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecTuesday.ImeMode")));
			this.uWeeklyRecTuesday.Label = "Tuesday";
			this.uWeeklyRecTuesday.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecTuesday.Location")));
			this.uWeeklyRecTuesday.Name = "uWeeklyRecTuesday";
			this.uWeeklyRecTuesday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecTuesday.RightToLeft")));
			this.uWeeklyRecTuesday.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecTuesday.Size")));
			this.uWeeklyRecTuesday.TabIndex = ((int)(resources.GetObject("uWeeklyRecTuesday.TabIndex")));
			this.uWeeklyRecTuesday.Visible = ((bool)(resources.GetObject("uWeeklyRecTuesday.Visible")));
			// 
			// uWeeklyRecMonday
			// 
			this.uWeeklyRecMonday.AccessibleDescription = resources.GetString("uWeeklyRecMonday.AccessibleDescription");
			this.uWeeklyRecMonday.AccessibleName = resources.GetString("uWeeklyRecMonday.AccessibleName");
			this.uWeeklyRecMonday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecMonday.Anchor")));
			this.uWeeklyRecMonday.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecMonday.AutoScroll")));
			this.uWeeklyRecMonday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecMonday.AutoScrollMargin")));
			this.uWeeklyRecMonday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecMonday.AutoScrollMinSize")));
			this.uWeeklyRecMonday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecMonday.BackgroundImage")));
			this.uWeeklyRecMonday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecMonday.Dock")));
			this.uWeeklyRecMonday.Enabled = ((bool)(resources.GetObject("uWeeklyRecMonday.Enabled")));
			this.uWeeklyRecMonday.FieldName = "Weekly Rec: Monday";
			this.uWeeklyRecMonday.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecMonday.Font")));
			this.uWeeklyRecMonday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecMonday.ImeMode")));
			this.uWeeklyRecMonday.Label = "Monday";
			this.uWeeklyRecMonday.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecMonday.Location")));
			this.uWeeklyRecMonday.Name = "uWeeklyRecMonday";
			this.uWeeklyRecMonday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecMonday.RightToLeft")));
			this.uWeeklyRecMonday.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecMonday.Size")));
			this.uWeeklyRecMonday.TabIndex = ((int)(resources.GetObject("uWeeklyRecMonday.TabIndex")));
			this.uWeeklyRecMonday.Visible = ((bool)(resources.GetObject("uWeeklyRecMonday.Visible")));
			// 
			// uWeeklyRecSunday
			// 
			this.uWeeklyRecSunday.AccessibleDescription = resources.GetString("uWeeklyRecSunday.AccessibleDescription");
			this.uWeeklyRecSunday.AccessibleName = resources.GetString("uWeeklyRecSunday.AccessibleName");
			this.uWeeklyRecSunday.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecSunday.Anchor")));
			this.uWeeklyRecSunday.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecSunday.AutoScroll")));
			this.uWeeklyRecSunday.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecSunday.AutoScrollMargin")));
			this.uWeeklyRecSunday.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecSunday.AutoScrollMinSize")));
			this.uWeeklyRecSunday.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecSunday.BackgroundImage")));
			this.uWeeklyRecSunday.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecSunday.Dock")));
			this.uWeeklyRecSunday.Enabled = ((bool)(resources.GetObject("uWeeklyRecSunday.Enabled")));
			this.uWeeklyRecSunday.FieldName = "Weekly Rec: Sunday";
			this.uWeeklyRecSunday.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecSunday.Font")));
			this.uWeeklyRecSunday.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecSunday.ImeMode")));
			this.uWeeklyRecSunday.Label = "Sunday";
			this.uWeeklyRecSunday.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecSunday.Location")));
			this.uWeeklyRecSunday.Name = "uWeeklyRecSunday";
			this.uWeeklyRecSunday.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecSunday.RightToLeft")));
			this.uWeeklyRecSunday.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecSunday.Size")));
			this.uWeeklyRecSunday.TabIndex = ((int)(resources.GetObject("uWeeklyRecSunday.TabIndex")));
			this.uWeeklyRecSunday.Visible = ((bool)(resources.GetObject("uWeeklyRecSunday.Visible")));
			// 
			// label11
			// 
			this.label11.AccessibleDescription = resources.GetString("label11.AccessibleDescription");
			this.label11.AccessibleName = resources.GetString("label11.AccessibleName");
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label11.Anchor")));
			this.label11.AutoSize = ((bool)(resources.GetObject("label11.AutoSize")));
			this.label11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label11.Dock")));
			this.label11.Enabled = ((bool)(resources.GetObject("label11.Enabled")));
			this.label11.Font = ((System.Drawing.Font)(resources.GetObject("label11.Font")));
			this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
			this.label11.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.ImageAlign")));
			this.label11.ImageIndex = ((int)(resources.GetObject("label11.ImageIndex")));
			this.label11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label11.ImeMode")));
			this.label11.Location = ((System.Drawing.Point)(resources.GetObject("label11.Location")));
			this.label11.Name = "label11";
			this.label11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label11.RightToLeft")));
			this.label11.Size = ((System.Drawing.Size)(resources.GetObject("label11.Size")));
			this.label11.TabIndex = ((int)(resources.GetObject("label11.TabIndex")));
			this.label11.Text = resources.GetString("label11.Text");
			this.label11.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.TextAlign")));
			this.label11.Visible = ((bool)(resources.GetObject("label11.Visible")));
			// 
			// uWeeklyRecNumberofWeeks
			// 
			this.uWeeklyRecNumberofWeeks.AccessibleDescription = resources.GetString("uWeeklyRecNumberofWeeks.AccessibleDescription");
			this.uWeeklyRecNumberofWeeks.AccessibleName = resources.GetString("uWeeklyRecNumberofWeeks.AccessibleName");
			this.uWeeklyRecNumberofWeeks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uWeeklyRecNumberofWeeks.Anchor")));
			this.uWeeklyRecNumberofWeeks.AutoScroll = ((bool)(resources.GetObject("uWeeklyRecNumberofWeeks.AutoScroll")));
			this.uWeeklyRecNumberofWeeks.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecNumberofWeeks.AutoScrollMargin")));
			this.uWeeklyRecNumberofWeeks.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecNumberofWeeks.AutoScrollMinSize")));
			this.uWeeklyRecNumberofWeeks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uWeeklyRecNumberofWeeks.BackgroundImage")));
			this.uWeeklyRecNumberofWeeks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uWeeklyRecNumberofWeeks.Dock")));
			this.uWeeklyRecNumberofWeeks.Enabled = ((bool)(resources.GetObject("uWeeklyRecNumberofWeeks.Enabled")));
			this.uWeeklyRecNumberofWeeks.FieldName = "Weekly Rec: Number of Week(s)";
			this.uWeeklyRecNumberofWeeks.Font = ((System.Drawing.Font)(resources.GetObject("uWeeklyRecNumberofWeeks.Font")));
			this.uWeeklyRecNumberofWeeks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uWeeklyRecNumberofWeeks.ImeMode")));
			this.uWeeklyRecNumberofWeeks.Location = ((System.Drawing.Point)(resources.GetObject("uWeeklyRecNumberofWeeks.Location")));
			this.uWeeklyRecNumberofWeeks.Name = "uWeeklyRecNumberofWeeks";
			this.uWeeklyRecNumberofWeeks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uWeeklyRecNumberofWeeks.RightToLeft")));
			this.uWeeklyRecNumberofWeeks.Size = ((System.Drawing.Size)(resources.GetObject("uWeeklyRecNumberofWeeks.Size")));
			this.uWeeklyRecNumberofWeeks.TabIndex = ((int)(resources.GetObject("uWeeklyRecNumberofWeeks.TabIndex")));
			this.uWeeklyRecNumberofWeeks.Visible = ((bool)(resources.GetObject("uWeeklyRecNumberofWeeks.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// panelDaily
			// 
			this.panelDaily.AccessibleDescription = resources.GetString("panelDaily.AccessibleDescription");
			this.panelDaily.AccessibleName = resources.GetString("panelDaily.AccessibleName");
			this.panelDaily.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelDaily.Anchor")));
			this.panelDaily.AutoScroll = ((bool)(resources.GetObject("panelDaily.AutoScroll")));
			this.panelDaily.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelDaily.AutoScrollMargin")));
			this.panelDaily.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelDaily.AutoScrollMinSize")));
			this.panelDaily.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelDaily.BackgroundImage")));
			this.panelDaily.Controls.Add(this.label1);
			this.panelDaily.Controls.Add(this.uDailyNumberofDays);
			this.panelDaily.Controls.Add(this.uDailyType);
			this.panelDaily.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelDaily.Dock")));
			this.panelDaily.Enabled = ((bool)(resources.GetObject("panelDaily.Enabled")));
			this.panelDaily.Font = ((System.Drawing.Font)(resources.GetObject("panelDaily.Font")));
			this.panelDaily.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelDaily.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelDaily.ImeMode")));
			this.panelDaily.Location = ((System.Drawing.Point)(resources.GetObject("panelDaily.Location")));
			this.panelDaily.Name = "panelDaily";
			this.panelDaily.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelDaily.RightToLeft")));
			this.panelDaily.Size = ((System.Drawing.Size)(resources.GetObject("panelDaily.Size")));
			this.panelDaily.TabIndex = ((int)(resources.GetObject("panelDaily.TabIndex")));
			this.panelDaily.Text = resources.GetString("panelDaily.Text");
			this.panelDaily.Visible = ((bool)(resources.GetObject("panelDaily.Visible")));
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
			// uDailyNumberofDays
			// 
			this.uDailyNumberofDays.AccessibleDescription = resources.GetString("uDailyNumberofDays.AccessibleDescription");
			this.uDailyNumberofDays.AccessibleName = resources.GetString("uDailyNumberofDays.AccessibleName");
			this.uDailyNumberofDays.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uDailyNumberofDays.Anchor")));
			this.uDailyNumberofDays.AutoScroll = ((bool)(resources.GetObject("uDailyNumberofDays.AutoScroll")));
			this.uDailyNumberofDays.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uDailyNumberofDays.AutoScrollMargin")));
			this.uDailyNumberofDays.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uDailyNumberofDays.AutoScrollMinSize")));
			this.uDailyNumberofDays.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uDailyNumberofDays.BackgroundImage")));
			this.uDailyNumberofDays.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uDailyNumberofDays.Dock")));
			this.uDailyNumberofDays.Enabled = ((bool)(resources.GetObject("uDailyNumberofDays.Enabled")));
			this.uDailyNumberofDays.FieldName = "Daily Rec: Number of Day(s)";
			this.uDailyNumberofDays.Font = ((System.Drawing.Font)(resources.GetObject("uDailyNumberofDays.Font")));
			this.uDailyNumberofDays.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uDailyNumberofDays.ImeMode")));
			this.uDailyNumberofDays.Location = ((System.Drawing.Point)(resources.GetObject("uDailyNumberofDays.Location")));
			this.uDailyNumberofDays.Name = "uDailyNumberofDays";
			this.uDailyNumberofDays.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uDailyNumberofDays.RightToLeft")));
			this.uDailyNumberofDays.Size = ((System.Drawing.Size)(resources.GetObject("uDailyNumberofDays.Size")));
			this.uDailyNumberofDays.TabIndex = ((int)(resources.GetObject("uDailyNumberofDays.TabIndex")));
			this.uDailyNumberofDays.Visible = ((bool)(resources.GetObject("uDailyNumberofDays.Visible")));
			// 
			// uDailyType
			// 
			this.uDailyType.AccessibleDescription = resources.GetString("uDailyType.AccessibleDescription");
			this.uDailyType.AccessibleName = resources.GetString("uDailyType.AccessibleName");
			this.uDailyType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uDailyType.Anchor")));
			this.uDailyType.AutoScroll = ((bool)(resources.GetObject("uDailyType.AutoScroll")));
			this.uDailyType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uDailyType.AutoScrollMargin")));
			this.uDailyType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uDailyType.AutoScrollMinSize")));
			this.uDailyType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uDailyType.BackgroundImage")));
			this.uDailyType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uDailyType.Dock")));
			this.uDailyType.Enabled = ((bool)(resources.GetObject("uDailyType.Enabled")));
			this.uDailyType.FieldName = "Daily Type";
			this.uDailyType.Font = ((System.Drawing.Font)(resources.GetObject("uDailyType.Font")));
			this.uDailyType.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uDailyType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uDailyType.ImeMode")));
			this.uDailyType.Location = ((System.Drawing.Point)(resources.GetObject("uDailyType.Location")));
			this.uDailyType.Name = "uDailyType";
			this.uDailyType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uDailyType.RightToLeft")));
			this.uDailyType.Size = ((System.Drawing.Size)(resources.GetObject("uDailyType.Size")));
			this.uDailyType.TabIndex = ((int)(resources.GetObject("uDailyType.TabIndex")));
			this.uDailyType.Visible = ((bool)(resources.GetObject("uDailyType.Visible")));
			// 
			// panelYearly
			// 
			this.panelYearly.AccessibleDescription = resources.GetString("panelYearly.AccessibleDescription");
			this.panelYearly.AccessibleName = resources.GetString("panelYearly.AccessibleName");
			this.panelYearly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelYearly.Anchor")));
			this.panelYearly.AutoScroll = ((bool)(resources.GetObject("panelYearly.AutoScroll")));
			this.panelYearly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelYearly.AutoScrollMargin")));
			this.panelYearly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelYearly.AutoScrollMinSize")));
			this.panelYearly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelYearly.BackgroundImage")));
			this.panelYearly.Controls.Add(this.uYearlyRecMonthYearly);
			this.panelYearly.Controls.Add(this.label4);
			this.panelYearly.Controls.Add(this.uYearlyRecDayTypeYearly);
			this.panelYearly.Controls.Add(this.uYearlyRecOrdinalWeekYearly);
			this.panelYearly.Controls.Add(this.uYearlyRecMonthNumber);
			this.panelYearly.Controls.Add(this.label3);
			this.panelYearly.Controls.Add(this.uYearlyRecDayNumber);
			this.panelYearly.Controls.Add(this.uYearly);
			this.panelYearly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelYearly.Dock")));
			this.panelYearly.Enabled = ((bool)(resources.GetObject("panelYearly.Enabled")));
			this.panelYearly.Font = ((System.Drawing.Font)(resources.GetObject("panelYearly.Font")));
			this.panelYearly.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panelYearly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelYearly.ImeMode")));
			this.panelYearly.Location = ((System.Drawing.Point)(resources.GetObject("panelYearly.Location")));
			this.panelYearly.Name = "panelYearly";
			this.panelYearly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelYearly.RightToLeft")));
			this.panelYearly.Size = ((System.Drawing.Size)(resources.GetObject("panelYearly.Size")));
			this.panelYearly.TabIndex = ((int)(resources.GetObject("panelYearly.TabIndex")));
			this.panelYearly.Text = resources.GetString("panelYearly.Text");
			this.panelYearly.Visible = ((bool)(resources.GetObject("panelYearly.Visible")));
			// 
			// uYearlyRecMonthYearly
			// 
			this.uYearlyRecMonthYearly.AccessibleDescription = resources.GetString("uYearlyRecMonthYearly.AccessibleDescription");
			this.uYearlyRecMonthYearly.AccessibleName = resources.GetString("uYearlyRecMonthYearly.AccessibleName");
			this.uYearlyRecMonthYearly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uYearlyRecMonthYearly.Anchor")));
			this.uYearlyRecMonthYearly.AutoScroll = ((bool)(resources.GetObject("uYearlyRecMonthYearly.AutoScroll")));
			this.uYearlyRecMonthYearly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uYearlyRecMonthYearly.AutoScrollMargin")));
			this.uYearlyRecMonthYearly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uYearlyRecMonthYearly.AutoScrollMinSize")));
			this.uYearlyRecMonthYearly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uYearlyRecMonthYearly.BackgroundImage")));
			this.uYearlyRecMonthYearly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uYearlyRecMonthYearly.Dock")));
			this.uYearlyRecMonthYearly.Enabled = ((bool)(resources.GetObject("uYearlyRecMonthYearly.Enabled")));
			this.uYearlyRecMonthYearly.FieldName = "Yearly Rec: Month Yearly";
			this.uYearlyRecMonthYearly.Font = ((System.Drawing.Font)(resources.GetObject("uYearlyRecMonthYearly.Font")));
			this.uYearlyRecMonthYearly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uYearlyRecMonthYearly.ImeMode")));
			this.uYearlyRecMonthYearly.Location = ((System.Drawing.Point)(resources.GetObject("uYearlyRecMonthYearly.Location")));
			this.uYearlyRecMonthYearly.Name = "uYearlyRecMonthYearly";
			this.uYearlyRecMonthYearly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uYearlyRecMonthYearly.RightToLeft")));
			this.uYearlyRecMonthYearly.Size = ((System.Drawing.Size)(resources.GetObject("uYearlyRecMonthYearly.Size")));
			this.uYearlyRecMonthYearly.TabIndex = ((int)(resources.GetObject("uYearlyRecMonthYearly.TabIndex")));
			this.uYearlyRecMonthYearly.Visible = ((bool)(resources.GetObject("uYearlyRecMonthYearly.Visible")));
			// 
			// label4
			// 
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// uYearlyRecDayTypeYearly
			// 
			this.uYearlyRecDayTypeYearly.AccessibleDescription = resources.GetString("uYearlyRecDayTypeYearly.AccessibleDescription");
			this.uYearlyRecDayTypeYearly.AccessibleName = resources.GetString("uYearlyRecDayTypeYearly.AccessibleName");
			this.uYearlyRecDayTypeYearly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uYearlyRecDayTypeYearly.Anchor")));
			this.uYearlyRecDayTypeYearly.AutoScroll = ((bool)(resources.GetObject("uYearlyRecDayTypeYearly.AutoScroll")));
			this.uYearlyRecDayTypeYearly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uYearlyRecDayTypeYearly.AutoScrollMargin")));
			this.uYearlyRecDayTypeYearly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uYearlyRecDayTypeYearly.AutoScrollMinSize")));
			this.uYearlyRecDayTypeYearly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uYearlyRecDayTypeYearly.BackgroundImage")));
			this.uYearlyRecDayTypeYearly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uYearlyRecDayTypeYearly.Dock")));
			this.uYearlyRecDayTypeYearly.Enabled = ((bool)(resources.GetObject("uYearlyRecDayTypeYearly.Enabled")));
			this.uYearlyRecDayTypeYearly.FieldName = "Yearly Rec: Day Type Yearly";
			this.uYearlyRecDayTypeYearly.Font = ((System.Drawing.Font)(resources.GetObject("uYearlyRecDayTypeYearly.Font")));
			this.uYearlyRecDayTypeYearly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uYearlyRecDayTypeYearly.ImeMode")));
			this.uYearlyRecDayTypeYearly.Location = ((System.Drawing.Point)(resources.GetObject("uYearlyRecDayTypeYearly.Location")));
			this.uYearlyRecDayTypeYearly.Name = "uYearlyRecDayTypeYearly";
			this.uYearlyRecDayTypeYearly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uYearlyRecDayTypeYearly.RightToLeft")));
			this.uYearlyRecDayTypeYearly.Size = ((System.Drawing.Size)(resources.GetObject("uYearlyRecDayTypeYearly.Size")));
			this.uYearlyRecDayTypeYearly.TabIndex = ((int)(resources.GetObject("uYearlyRecDayTypeYearly.TabIndex")));
			this.uYearlyRecDayTypeYearly.Visible = ((bool)(resources.GetObject("uYearlyRecDayTypeYearly.Visible")));
			// 
			// uYearlyRecOrdinalWeekYearly
			// 
			this.uYearlyRecOrdinalWeekYearly.AccessibleDescription = resources.GetString("uYearlyRecOrdinalWeekYearly.AccessibleDescription");
			this.uYearlyRecOrdinalWeekYearly.AccessibleName = resources.GetString("uYearlyRecOrdinalWeekYearly.AccessibleName");
			this.uYearlyRecOrdinalWeekYearly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uYearlyRecOrdinalWeekYearly.Anchor")));
			this.uYearlyRecOrdinalWeekYearly.AutoScroll = ((bool)(resources.GetObject("uYearlyRecOrdinalWeekYearly.AutoScroll")));
			this.uYearlyRecOrdinalWeekYearly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uYearlyRecOrdinalWeekYearly.AutoScrollMargin")));
			this.uYearlyRecOrdinalWeekYearly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uYearlyRecOrdinalWeekYearly.AutoScrollMinSize")));
			this.uYearlyRecOrdinalWeekYearly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uYearlyRecOrdinalWeekYearly.BackgroundImage")));
			this.uYearlyRecOrdinalWeekYearly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uYearlyRecOrdinalWeekYearly.Dock")));
			this.uYearlyRecOrdinalWeekYearly.Enabled = ((bool)(resources.GetObject("uYearlyRecOrdinalWeekYearly.Enabled")));
			this.uYearlyRecOrdinalWeekYearly.FieldName = "Yearly Rec: Ordinal Week Yearly";
			this.uYearlyRecOrdinalWeekYearly.Font = ((System.Drawing.Font)(resources.GetObject("uYearlyRecOrdinalWeekYearly.Font")));
			this.uYearlyRecOrdinalWeekYearly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uYearlyRecOrdinalWeekYearly.ImeMode")));
			this.uYearlyRecOrdinalWeekYearly.Location = ((System.Drawing.Point)(resources.GetObject("uYearlyRecOrdinalWeekYearly.Location")));
			this.uYearlyRecOrdinalWeekYearly.Name = "uYearlyRecOrdinalWeekYearly";
			this.uYearlyRecOrdinalWeekYearly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uYearlyRecOrdinalWeekYearly.RightToLeft")));
			this.uYearlyRecOrdinalWeekYearly.Size = ((System.Drawing.Size)(resources.GetObject("uYearlyRecOrdinalWeekYearly.Size")));
			this.uYearlyRecOrdinalWeekYearly.TabIndex = ((int)(resources.GetObject("uYearlyRecOrdinalWeekYearly.TabIndex")));
			this.uYearlyRecOrdinalWeekYearly.Visible = ((bool)(resources.GetObject("uYearlyRecOrdinalWeekYearly.Visible")));
			// 
			// uYearlyRecMonthNumber
			// 
			this.uYearlyRecMonthNumber.AccessibleDescription = resources.GetString("uYearlyRecMonthNumber.AccessibleDescription");
			this.uYearlyRecMonthNumber.AccessibleName = resources.GetString("uYearlyRecMonthNumber.AccessibleName");
			this.uYearlyRecMonthNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uYearlyRecMonthNumber.Anchor")));
			this.uYearlyRecMonthNumber.AutoScroll = ((bool)(resources.GetObject("uYearlyRecMonthNumber.AutoScroll")));
			this.uYearlyRecMonthNumber.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uYearlyRecMonthNumber.AutoScrollMargin")));
			this.uYearlyRecMonthNumber.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uYearlyRecMonthNumber.AutoScrollMinSize")));
			this.uYearlyRecMonthNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uYearlyRecMonthNumber.BackgroundImage")));
			this.uYearlyRecMonthNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uYearlyRecMonthNumber.Dock")));
			this.uYearlyRecMonthNumber.Enabled = ((bool)(resources.GetObject("uYearlyRecMonthNumber.Enabled")));
			this.uYearlyRecMonthNumber.FieldName = "Yearly Rec: Month Number";
			this.uYearlyRecMonthNumber.Font = ((System.Drawing.Font)(resources.GetObject("uYearlyRecMonthNumber.Font")));
			this.uYearlyRecMonthNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uYearlyRecMonthNumber.ImeMode")));
			this.uYearlyRecMonthNumber.Location = ((System.Drawing.Point)(resources.GetObject("uYearlyRecMonthNumber.Location")));
			this.uYearlyRecMonthNumber.Name = "uYearlyRecMonthNumber";
			this.uYearlyRecMonthNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uYearlyRecMonthNumber.RightToLeft")));
			this.uYearlyRecMonthNumber.Size = ((System.Drawing.Size)(resources.GetObject("uYearlyRecMonthNumber.Size")));
			this.uYearlyRecMonthNumber.TabIndex = ((int)(resources.GetObject("uYearlyRecMonthNumber.TabIndex")));
			this.uYearlyRecMonthNumber.Visible = ((bool)(resources.GetObject("uYearlyRecMonthNumber.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// uYearlyRecDayNumber
			// 
			this.uYearlyRecDayNumber.AccessibleDescription = resources.GetString("uYearlyRecDayNumber.AccessibleDescription");
			this.uYearlyRecDayNumber.AccessibleName = resources.GetString("uYearlyRecDayNumber.AccessibleName");
			this.uYearlyRecDayNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uYearlyRecDayNumber.Anchor")));
			this.uYearlyRecDayNumber.AutoScroll = ((bool)(resources.GetObject("uYearlyRecDayNumber.AutoScroll")));
			this.uYearlyRecDayNumber.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uYearlyRecDayNumber.AutoScrollMargin")));
			this.uYearlyRecDayNumber.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uYearlyRecDayNumber.AutoScrollMinSize")));
			this.uYearlyRecDayNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uYearlyRecDayNumber.BackgroundImage")));
			this.uYearlyRecDayNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uYearlyRecDayNumber.Dock")));
			this.uYearlyRecDayNumber.Enabled = ((bool)(resources.GetObject("uYearlyRecDayNumber.Enabled")));
			this.uYearlyRecDayNumber.FieldName = "Yearly Rec: Day Number";
			this.uYearlyRecDayNumber.Font = ((System.Drawing.Font)(resources.GetObject("uYearlyRecDayNumber.Font")));
			this.uYearlyRecDayNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uYearlyRecDayNumber.ImeMode")));
			this.uYearlyRecDayNumber.Location = ((System.Drawing.Point)(resources.GetObject("uYearlyRecDayNumber.Location")));
			this.uYearlyRecDayNumber.Name = "uYearlyRecDayNumber";
			this.uYearlyRecDayNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uYearlyRecDayNumber.RightToLeft")));
			this.uYearlyRecDayNumber.Size = ((System.Drawing.Size)(resources.GetObject("uYearlyRecDayNumber.Size")));
			this.uYearlyRecDayNumber.TabIndex = ((int)(resources.GetObject("uYearlyRecDayNumber.TabIndex")));
			this.uYearlyRecDayNumber.Visible = ((bool)(resources.GetObject("uYearlyRecDayNumber.Visible")));
			// 
			// uYearly
			// 
			this.uYearly.AccessibleDescription = resources.GetString("uYearly.AccessibleDescription");
			this.uYearly.AccessibleName = resources.GetString("uYearly.AccessibleName");
			this.uYearly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uYearly.Anchor")));
			this.uYearly.AutoScroll = ((bool)(resources.GetObject("uYearly.AutoScroll")));
			this.uYearly.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uYearly.AutoScrollMargin")));
			this.uYearly.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uYearly.AutoScrollMinSize")));
			this.uYearly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uYearly.BackgroundImage")));
			this.uYearly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uYearly.Dock")));
			this.uYearly.Enabled = ((bool)(resources.GetObject("uYearly.Enabled")));
			this.uYearly.FieldName = "Yearly Type";
			this.uYearly.Font = ((System.Drawing.Font)(resources.GetObject("uYearly.Font")));
			this.uYearly.ForeColor = System.Drawing.SystemColors.ControlText;
			this.uYearly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uYearly.ImeMode")));
			this.uYearly.Location = ((System.Drawing.Point)(resources.GetObject("uYearly.Location")));
			this.uYearly.Name = "uYearly";
			this.uYearly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uYearly.RightToLeft")));
			this.uYearly.Size = ((System.Drawing.Size)(resources.GetObject("uYearly.Size")));
			this.uYearly.TabIndex = ((int)(resources.GetObject("uYearly.TabIndex")));
			this.uYearly.Visible = ((bool)(resources.GetObject("uYearly.Visible")));
			// 
			// uDefineRecurrence
			// 
			this.uDefineRecurrence.AccessibleDescription = resources.GetString("uDefineRecurrence.AccessibleDescription");
			this.uDefineRecurrence.AccessibleName = resources.GetString("uDefineRecurrence.AccessibleName");
			this.uDefineRecurrence.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("uDefineRecurrence.Anchor")));
			this.uDefineRecurrence.AutoScroll = ((bool)(resources.GetObject("uDefineRecurrence.AutoScroll")));
			this.uDefineRecurrence.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("uDefineRecurrence.AutoScrollMargin")));
			this.uDefineRecurrence.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("uDefineRecurrence.AutoScrollMinSize")));
			this.uDefineRecurrence.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("uDefineRecurrence.BackgroundImage")));
			this.uDefineRecurrence.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("uDefineRecurrence.Dock")));
			this.uDefineRecurrence.DockPadding.All = 8;
			this.uDefineRecurrence.Enabled = ((bool)(resources.GetObject("uDefineRecurrence.Enabled")));
			this.uDefineRecurrence.FieldName = "Define Recurrence";
			this.uDefineRecurrence.Font = ((System.Drawing.Font)(resources.GetObject("uDefineRecurrence.Font")));
			this.uDefineRecurrence.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("uDefineRecurrence.ImeMode")));
			this.uDefineRecurrence.Label = "Define Recurrence";
			this.uDefineRecurrence.Location = ((System.Drawing.Point)(resources.GetObject("uDefineRecurrence.Location")));
			this.uDefineRecurrence.Name = "uDefineRecurrence";
			this.uDefineRecurrence.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("uDefineRecurrence.RightToLeft")));
			this.uDefineRecurrence.Size = ((System.Drawing.Size)(resources.GetObject("uDefineRecurrence.Size")));
			this.uDefineRecurrence.TabIndex = ((int)(resources.GetObject("uDefineRecurrence.TabIndex")));
			this.uDefineRecurrence.Visible = ((bool)(resources.GetObject("uDefineRecurrence.Visible")));
			this.uDefineRecurrence.EntityChanged += new System.EventHandler(this.uDefineRecurrence_EntityChanged);
			this.uDefineRecurrence.ValueChanged += new System.EventHandler(this.uDefineRecurrence_ValueChanged);
			// 
			// UserControlRecurrence
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.uDefineRecurrence);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.DockPadding.All = 8;
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "UserControlRecurrence";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panelMonthly.ResumeLayout(false);
			this.panelWeekly.ResumeLayout(false);
			this.panelDaily.ResumeLayout(false);
			this.panelYearly.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void uDefineRecurrence_EntityChanged(object sender, System.EventArgs e)
		{
			// Passes this and null; the target ignores both arguments, so it re-evaluates the
			// state from the current values.
			uDefineRecurrence_ValueChanged(this, null);
		}

		private void uDefineRecurrence_ValueChanged(object sender, System.EventArgs e)
		{
			// DBNull is tested before the cast, because casting DBNull to bool would throw
			// InvalidCastException.
			if (uDefineRecurrence.Value == System.DBNull.Value)
			{
				groupBox1.Enabled = false;
				groupBox2.Enabled = false;
			}
			else if ((bool) uDefineRecurrence.Value)
			{
				groupBox1.Enabled = true;
				groupBox2.Enabled = true;
			}
			else
			{
				groupBox1.Enabled = false;
				groupBox2.Enabled = false;
			}

			// Runs after every toggle, including the disabling ones, so empty fields get defaults
			// even while the group boxes are greyed out.
			setDefaultValue();
		}

        private void uPattern_ValueChanged(object sender, System.EventArgs e)
        {
			if (uPattern.Value != System.DBNull.Value)
			{
				// A string matching none of the four cases has no default branch, so the panels
				// keep whatever visibility they had before.
				switch ((string) uPattern.Value)
				{
					case "Daily":
						panelDaily.Visible = true;
						panelWeekly.Visible = false;
						panelMonthly.Visible = false;
						panelYearly.Visible = false;
						break;
					case "Monthly":
						panelDaily.Visible = false;
						panelWeekly.Visible = false;
						panelMonthly.Visible = true;
						panelYearly.Visible = false;
						break;
					case "Weekly":
						panelDaily.Visible = false;
						panelWeekly.Visible = true;
						panelMonthly.Visible = false;
						panelYearly.Visible = false;
						break;
					case "Yearly":
						panelDaily.Visible = false;
						panelWeekly.Visible = false;
						panelMonthly.Visible = false;
						panelYearly.Visible = true;
						break;
				}
			}
			else
			{
				// An empty pattern is written back as "Daily" and the daily panel is shown, so the
				// pattern is never left blank after this handler runs.
				uPattern.Value = "Daily";
				uPattern.AcceptChanges();
				panelDaily.Visible = true;
				panelWeekly.Visible = false;
				panelMonthly.Visible = false;
				panelYearly.Visible = false;
			}
		}

		private void uPattern_EntityChanged(object sender, System.EventArgs e)
		{
			// Same forwarding as the uDefineRecurrence pair: re-run the panel switch against the
			// new record's value.
			uPattern_ValueChanged(this, null);
		}

		private void uRange_EntityChanged(object sender, System.EventArgs e)
		{
			uRange_ValueChanged(this, null);
		}

		private void uRange_ValueChanged(object sender, System.EventArgs e)
		{
			if (uRange.Value == System.DBNull.Value)
			{
				// Only the empty case is handled. Any stored range choice is kept and triggers no
				// other change here.
				uRange.Value = "No End Date";
				uRange.AcceptChanges();
			}
		}

		/// <summary>
		/// Each field sits in its own empty try/catch, so an exception from one control is
		/// discarded and the remaining defaults are still applied. The order of blocks does not
		/// matter, because no block reads another field.
		/// </summary>
		private void setDefaultValue()
		{
			try
			{
				if (uDailyNumberofDays.Value == System.DBNull.Value)
				{
					uDailyNumberofDays.Value = 1;
					uDailyNumberofDays.AcceptChanges();
				}
			}
			catch
			{
			}

			//Weekly
			try
			{
				if (uWeeklyRecNumberofWeeks.Value == System.DBNull.Value)
				{
					uWeeklyRecNumberofWeeks.Value = 1;
					uWeeklyRecNumberofWeeks.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uWeeklyRecSunday.Value == System.DBNull.Value)
				{
					// Among the day boxes still empty, only the one matching today's weekday
					// becomes true. On a Wednesday with all seven boxes empty, only Wednesday is
					// set to true and the other six to false.
					if (System.DateTime.Today.DayOfWeek == System.DayOfWeek.Sunday)
					{
						uWeeklyRecSunday.Value = true;
					}
					else
					{
						uWeeklyRecSunday.Value = false;
					}
					uWeeklyRecSunday.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uWeeklyRecMonday.Value == System.DBNull.Value)
				{
					if (System.DateTime.Today.DayOfWeek == System.DayOfWeek.Monday)
					{
						uWeeklyRecMonday.Value = true;
					}
					else
					{
						uWeeklyRecMonday.Value = false;
					}
					uWeeklyRecMonday.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uWeeklyRecTuesday.Value == System.DBNull.Value)
				{
					if (System.DateTime.Today.DayOfWeek == System.DayOfWeek.Tuesday)
					{
						uWeeklyRecTuesday.Value = true;
					}
					else
					{
						uWeeklyRecTuesday.Value = false;
					}
					uWeeklyRecTuesday.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uWeeklyRecWednesday.Value == System.DBNull.Value)
				{
					if (System.DateTime.Today.DayOfWeek == System.DayOfWeek.Wednesday)
					{
						uWeeklyRecWednesday.Value = true;
					}
					else
					{
						uWeeklyRecWednesday.Value = false;
					}
					uWeeklyRecWednesday.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uWeeklyRecThursday.Value == System.DBNull.Value)
				{
					if (System.DateTime.Today.DayOfWeek == System.DayOfWeek.Thursday)
					{
						uWeeklyRecThursday.Value = true;
					}
					else
					{
						uWeeklyRecThursday.Value = false;
					}
					uWeeklyRecThursday.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uWeeklyRecFriday.Value == System.DBNull.Value)
				{
					if (System.DateTime.Today.DayOfWeek == System.DayOfWeek.Friday)
					{
						uWeeklyRecFriday.Value = true;
					}
					else
					{
						uWeeklyRecFriday.Value = false;
					}
					uWeeklyRecFriday.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uWeeklyRecSaturday.Value == System.DBNull.Value)
				{
					if (System.DateTime.Today.DayOfWeek == System.DayOfWeek.Saturday)
					{
						uWeeklyRecSaturday.Value = true;
					}
					else
					{
						uWeeklyRecSaturday.Value = false;
					}
					uWeeklyRecSaturday.AcceptChanges();
				}
			}
			catch
			{
			}

			//Monthly
			try
			{
				if (uMonthlyRecDayNumber.Value == System.DBNull.Value)
				{
					// Today's day of the month, so on the 31st the monthly day number becomes 31.
					uMonthlyRecDayNumber.Value = System.DateTime.Today.Day;
					uMonthlyRecDayNumber.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uMonthlyRecMonthNumber.Value == System.DBNull.Value)
				{
					uMonthlyRecMonthNumber.Value = 1;
					uMonthlyRecMonthNumber.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uMonthlyRecOrdinalWeekMonthly.Value == System.DBNull.Value)
				{
					// The weekday occurrence of today within its month. If the month starts on a
					// Monday and today is Monday the 15th, the Mondays on the 1st, 8th and 15th
					// give "Third".
					uMonthlyRecOrdinalWeekMonthly.Value = ordinalWeek(System.DateTime.Today);
					uMonthlyRecOrdinalWeekMonthly.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uMonthlyRecDayTypeMonthly.Value == System.DBNull.Value)
				{
					// The English enum name from DayOfWeek.ToString, such as "Wednesday", is
					// stored as the string value.
					uMonthlyRecDayTypeMonthly.Value = System.DateTime.Today.DayOfWeek.ToString();
					uMonthlyRecDayTypeMonthly.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Value == System.DBNull.Value)
				{
					uMonthlyRecEveryMonthsNumberDefinedDayinMonth.Value = 1;
					uMonthlyRecEveryMonthsNumberDefinedDayinMonth.AcceptChanges();
				}
			}
			catch
			{
			}

			//Yearly
			try
			{
				if (uYearlyRecMonthNumber.Value == System.DBNull.Value)
				{
					// Month name for today, for example month 3 gives "March".
					uYearlyRecMonthNumber.Value = getMonth(System.DateTime.Today.Month).Trim();
					uYearlyRecMonthNumber.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uYearlyRecDayNumber.Value == System.DBNull.Value)
				{
					uYearlyRecDayNumber.Value = System.DateTime.Today.Day;
					uYearlyRecDayNumber.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uYearlyRecOrdinalWeekYearly.Value == System.DBNull.Value)
				{
					uYearlyRecOrdinalWeekYearly.Value = ordinalWeek(System.DateTime.Today);
					uYearlyRecOrdinalWeekYearly.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uYearlyRecDayTypeYearly.Value == System.DBNull.Value)
				{
					uYearlyRecDayTypeYearly.Value = System.DateTime.Today.DayOfWeek.ToString();
					uYearlyRecDayTypeYearly.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uYearlyRecMonthYearly.Value == System.DBNull.Value)
				{
					uYearlyRecMonthYearly.Value = getMonth(System.DateTime.Today.Month).Trim();
					uYearlyRecMonthYearly.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uYearly.Value == System.DBNull.Value)
				{
					// The yearly and daily type defaults are both "Every", while the monthly type
					// default is "Day".
					uYearly.Value = "Every";
					uYearly.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uDailyType.Value == System.DBNull.Value)
				{
					uDailyType.Value = "Every";
					uDailyType.AcceptChanges();
				}
			}
			catch
			{
			}
			try
			{
				if (uMonthlyType.Value == System.DBNull.Value)
				{
					uMonthlyType.Value = "Day";
					uMonthlyType.AcceptChanges();
				}
			}
			catch
			{
			}

			//Range
			try
			{
				if (uRangeOcurrencesNumber.Value == System.DBNull.Value)
				{
					// Range defaults are ten occurrences and an end date one year after today.
					uRangeOcurrencesNumber.Value = 10;
					uRangeOcurrencesNumber.AcceptChanges();
				}
			}
			catch
			{
			}

			try
			{
				if (uRangeEndDate.Value == System.DBNull.Value)
				{
					// AddYears keeps the month and day. On 29 February it gives 28 February of the
					// next year.
					uRangeEndDate.Value = System.DateTime.Today.AddYears(1);
					uRangeEndDate.AcceptChanges();
				}
			}
			catch
			{
			}
		}

		private string getMonth(int month)
		{
			// Values 1 through 11 map to their names, and anything else, including 0, 12 or 13,
			// returns "December". DateTime.Month is always 1–12, so from these call sites only 12
			// reaches the default branch.
			switch (month)
			{
				case 1: 
					return "January";
				case 2: 
					return "February";
				case 3: 
					return "March";
				case 4: 
					return "April";
				case 5: 
					return "May";
				case 6: 
					return "June";
				case 7: 
					return "July";
				case 8: 
					return "August";
				case 9: 
					return "September";
				case 10: 
					return "October";
				case 11: 
					return "November";
				default:
					return "December";
			}
		}

		/// <summary>
		/// Counts how many days from the 1st of the month up to and including date fall on date's
		/// weekday, then maps that count to an ordinal word.
		/// </summary>
		private string ordinalWeek(DateTime date)
		{
			int day = date.Day;
			int week = 0;
		 
			// date.AddDays(1 - day) is the 1st of the same month. The month check bounds the walk,
			// but the break at date normally ends it first.
			for (DateTime d = date.AddDays(1 - day); d.Month == date.Month; d = d.AddDays(1)) 
			{    
				if (d.DayOfWeek == date.DayOfWeek) 
				{
					week++;
				}
				// Stops counting at date itself, so later occurrences of the weekday in the month
				// are not included.
				if (d == date)
				{
					break;
				}
			}
			switch (week)
			{
				case 1:
					return "First";
				case 2:
					return "Second";
				case 3:
					return "Third";
				case 4:
					return "Fourth";
				default:
					// Only a count of 5 reaches this branch. A 29th that shares the weekday of the
					// 1st (1st, 8th, 15th, 22nd, 29th) gives "Last", while a fourth occurrence
					// returns "Fourth" even if no fifth follows.
					return "Last";
			}
		}
	}
}
