/*
 * Runs a design-time dialog that previews color schemes on its own sample navigator and then
 * writes the chosen scheme onto the navigator being designed. The constructor copies the target's
 * layout settings into the preview. Each scheme radio button rebuilds the preview style from
 * NavigatorStyleFactory, swaps in the dark variant when "Dark colors" is ticked, and restores
 * those layout settings. Apply copies the target's non-color settings into the preview style and
 * pushes it to the target inside one designer transaction, with change notifications around it.
 * The bApplied flag is cleared by every scheme change and by OK, and set by Apply, so one scheme
 * is written at most once until something changes.
 */
using System;

using System.Windows.Forms;

namespace ObriRex.Navigator.Design
{
	internal sealed class ColorSchemePickerForm : Form
	{
		/// <summary>
		/// Supplies the designer transaction that wraps the style change in button3_Click, so the
		/// change forms one undoable unit.
		/// </summary>
		private System.ComponentModel.Design.IDesignerHost m_oDesignerHost;
		/// <summary>
		/// Raises the component changing and changed notifications around the Style update, so the
		/// design surface records it.
		/// </summary>
		private NavigatorDesigner m_oComponentDesigner;
		/// <summary>
		/// The navigator under design; its Style is the value read for layout settings and the
		/// value replaced on Apply.
		/// </summary>
		private Navigator m_oNavigator;
		private Button button1;
		private Button button2;
		private Panel panel1;
		private Panel panel2;
		private Label label1;
		/// <summary>
		/// True once the current preview style has been written to the target. A scheme change
		/// resets it. OK resets it before calling Apply, so OK writes again even right after Apply.
		/// </summary>
		private bool bApplied = false;
		private RadioButton m_rbDefault;
		private RadioButton m_rbSky;
		private RadioButton m_rbOcean;
		private RadioButton m_rbForest;
		private RadioButton m_rbSunset;
		private RadioButton m_rbGold;
		private RadioButton m_rbWood;
		private RadioButton m_rbSilver;
		private Button button3;
		private RadioButton m_rbRose;
		/// <summary>
		/// Preview control owned by this form; scheme handlers replace its Style freely without
		/// touching the target.
		/// </summary>
		private ObriRex.Navigator.Navigator navigator1;
		private ObriRex.Navigator.Group Group1;
		private ObriRex.Navigator.Group Group2;
		private ObriRex.Navigator.Group Group4;
		private ObriRex.Navigator.Node Node1;
		private ObriRex.Navigator.Node Node6;
		private ObriRex.Navigator.Node Node2;
		private ObriRex.Navigator.Node Node3;
		private ObriRex.Navigator.Node Node4;
		private ObriRex.Navigator.Node Node5;
		private Label label3;
		/// <summary>
		/// Has no handler of its own: ticking it only matters when a scheme radio button next
		/// changes, and the Default handler never reads it.
		/// </summary>
		private CheckBox chkDark;
		private System.ComponentModel.Container components = null;

		public ColorSchemePickerForm(Navigator oNavigator, System.ComponentModel.Design.IDesignerHost oDesignerHost, NavigatorDesigner oDesigner)
		{
			// The controls must exist before the preview can be styled and navigated below.
			InitializeComponent();
			m_oNavigator = oNavigator;
			m_oDesignerHost = oDesignerHost;
			m_oComponentDesigner = oDesigner;

			// Set on the preview before its style is touched.
			this.navigator1.m_bIU = true;
			// Copies the target's border, group size, fill and selected-node fill into the
			// preview, so it differs from the target only in colors. The scheme handlers copy the
			// same four values again after each style swap.
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			// Selects the Mail group, index 1 in the Calendar, Mail, Contacts order added in
			// InitializeComponent.
			this.navigator1.Groups[1].Select();
			this.navigator1.Groups[1].ExpandAll();
			// Walks Mail's first node, then that node's third child, then that child's second
			// child. Reordering or removing nodes in InitializeComponent shifts which node this
			// selects, or can push an index out of range.
			this.navigator1.Groups[1].Nodes[0].Nodes[2].Nodes[1].Select();
			this.navigator1.Refresh();
			// Tags replace the null Tag set in InitializeComponent, so they must follow it.
			// GetNodesByTag in the scheme handlers finds the six sample nodes by this exact
			// string.
			this.Node1.Tag = "color nodes";
			this.Node2.Tag = "color nodes";
			this.Node3.Tag = "color nodes";
			this.Node4.Tag = "color nodes";
			this.Node5.Tag = "color nodes";
			this.Node6.Tag = "color nodes";

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the designer components container; the base call runs
			// in both cases.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ObriRex.Navigator.NavigatorStyle navigatorStyle1 = new ObriRex.Navigator.NavigatorStyle();
			ObriRex.Navigator.GroupStyle groupStyle1 = new ObriRex.Navigator.GroupStyle();
			ObriRex.Navigator.TreeStyle treeStyle1 = new ObriRex.Navigator.TreeStyle();
			ObriRex.Navigator.NodeStyle nodeStyle1 = new ObriRex.Navigator.NodeStyle();
			ObriRex.Navigator.NodeStyle nodeStyle2 = new ObriRex.Navigator.NodeStyle();
			ObriRex.Navigator.NodeStyle nodeStyle3 = new ObriRex.Navigator.NodeStyle();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColorSchemePickerForm));
			this.navigator1 = new ObriRex.Navigator.Navigator();
			this.Group1 = new ObriRex.Navigator.Group();
			this.Group2 = new ObriRex.Navigator.Group();
			this.Node1 = new ObriRex.Navigator.Node();
			this.Group4 = new ObriRex.Navigator.Group();
			this.Node2 = new ObriRex.Navigator.Node();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button3 = new System.Windows.Forms.Button();
			this.m_rbDefault = new System.Windows.Forms.RadioButton();
			this.m_rbSky = new System.Windows.Forms.RadioButton();
			this.m_rbOcean = new System.Windows.Forms.RadioButton();
			this.m_rbForest = new System.Windows.Forms.RadioButton();
			this.m_rbSunset = new System.Windows.Forms.RadioButton();
			this.m_rbRose = new System.Windows.Forms.RadioButton();
			this.m_rbGold = new System.Windows.Forms.RadioButton();
			this.m_rbWood = new System.Windows.Forms.RadioButton();
			this.m_rbSilver = new System.Windows.Forms.RadioButton();
			this.Node6 = new ObriRex.Navigator.Node();
			this.Node3 = new ObriRex.Navigator.Node();
			this.Node4 = new ObriRex.Navigator.Node();
			this.Node5 = new ObriRex.Navigator.Node();
			this.chkDark = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// navigator1
			// 
			this.navigator1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.navigator1.GroupImageList = null;
			this.navigator1.Groups.AddRange(new ObriRex.Navigator.Group[] {
																					 this.Group1,
																					 this.Group2,
																					 this.Group4});
			this.navigator1.Location = new System.Drawing.Point(224, 72);
			this.navigator1.Name = "navigator1";
			this.navigator1.PathSeparator = "\\";
			this.navigator1.Size = new System.Drawing.Size(216, 200);
			this.navigator1.Sorted = false;
			navigatorStyle1.BorderColor = System.Drawing.Color.Navy;
			navigatorStyle1.BorderStyle = ObriRex.Navigator.BorderStyle.Solid;
			groupStyle1.BackColor = System.Drawing.Color.CornflowerBlue;
			groupStyle1.BackFadeColor = System.Drawing.Color.LightSteelBlue;
			groupStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold);
			groupStyle1.ForeColor = System.Drawing.Color.Black;
			groupStyle1.HoverBackColor = System.Drawing.Color.FromArgb(((System.Byte)(200)), ((System.Byte)(200)), ((System.Byte)(200)));
			groupStyle1.HoverBackFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			groupStyle1.HoverForeColor = System.Drawing.Color.Black;
			groupStyle1.IconBackColor = System.Drawing.Color.Blue;
			groupStyle1.IconBackFadeColor = System.Drawing.Color.CornflowerBlue;
			groupStyle1.IconHoverBackColor = System.Drawing.Color.Orange;
			groupStyle1.IconHoverBackFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			groupStyle1.IconSelectedBackColor = System.Drawing.Color.DarkOrange;
			groupStyle1.IconSelectedBackFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			groupStyle1.Parent = null;
			groupStyle1.SelectedBackColor = System.Drawing.Color.Orange;
			groupStyle1.SelectedBackFadeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			groupStyle1.SelectedForeColor = System.Drawing.Color.Black;
			treeStyle1.AutoCollapse = false;
			treeStyle1.BackColor = System.Drawing.Color.White;
			treeStyle1.FlashColor = System.Drawing.Color.Red;
			treeStyle1.HighlightSelectedPath = false;
			treeStyle1.LineColor = System.Drawing.Color.Gray;
			treeStyle1.LineStyle = ObriRex.Navigator.LineStyle.Dot;
			treeStyle1.NodeSpace = 0;
			nodeStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			nodeStyle1.ForeColor = System.Drawing.Color.Black;
			nodeStyle1.HoverBackColor = System.Drawing.Color.LightGray;
			nodeStyle1.Parent = null;
			nodeStyle1.SelectedBackColor = System.Drawing.Color.CornflowerBlue;
			nodeStyle1.SelectedBackFadeColor = System.Drawing.Color.Lavender;
			nodeStyle1.SelectedBorderColor = System.Drawing.Color.RoyalBlue;
			nodeStyle1.SelectedFillStyle = ObriRex.Navigator.SelectedFillStyle.Flat;
			nodeStyle1.SelectedForeColor = System.Drawing.Color.Black;
			nodeStyle1.UnderlineColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			nodeStyle1.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Solid;
			treeStyle1.NodeStyle = nodeStyle1;
			treeStyle1.Parent = null;
			treeStyle1.ShowLines = true;
			treeStyle1.ShowPlusMinus = true;
			treeStyle1.ShowSubitemsIndicator = false;
			groupStyle1.TreeStyle = treeStyle1;
			groupStyle1.UnderlineColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			groupStyle1.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Solid;
			navigatorStyle1.DefaultGroupStyle = groupStyle1;
			navigatorStyle1.FillStyle = ObriRex.Navigator.FillStyle.Flat;
			navigatorStyle1.GroupSize = ObriRex.Navigator.GroupSize.Normal;
			navigatorStyle1.Parent = this.navigator1;
			navigatorStyle1.TrackNodeHover = false;
			this.navigator1.Style = navigatorStyle1;
			this.navigator1.TabIndex = 8;
			this.navigator1.Theme = ObriRex.Navigator.NavigatorTheme.Classic;
			this.navigator1.TooltipPopDelay = 1000;
			// 
			// Group1
			// 
			this.Group1.ContextMenu = null;
			this.Group1.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Group1.GroupStyle = null;
			this.Group1.Image = null;
			this.Group1.Navigator = this.navigator1;
			this.Group1.NodeImageList = null;
			this.Group1.Panel = null;
			this.Group1.Tag = null;
			this.Group1.Text = "Calendar";
			this.Group1.Underline = false;
			this.Group1.UseDefaultStyle = true;
			// 
			// Group2
			// 
			this.Group2.ContextMenu = null;
			this.Group2.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Group2.GroupStyle = null;
			this.Group2.Image = null;
			this.Group2.Navigator = this.navigator1;
			this.Group2.NodeImageList = null;
			this.Group2.Nodes.AddRange(new ObriRex.Navigator.Node[] {
																			   this.Node1});
			this.Group2.Panel = null;
			this.Group2.Tag = null;
			this.Group2.Text = "Mail";
			this.Group2.Underline = false;
			this.Group2.UseDefaultStyle = true;
			// 
			// Node1
			// 
			this.Node1._Navigator = this.navigator1;
			this.Node1._Order = 0;
			this.Node1.ContextMenu = null;
			this.Node1.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Node1.Group = this.Group2;
			this.Node1.Image = null;
			this.Node1.Key = null;
			this.Node1.Navigator = this.navigator1;
			nodeStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			nodeStyle2.ForeColor = System.Drawing.Color.Black;
			nodeStyle2.HoverBackColor = System.Drawing.Color.LightGray;
			nodeStyle2.Parent = this.Node1;
			nodeStyle2.SelectedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(183)), ((System.Byte)(175)), ((System.Byte)(255)));
			nodeStyle2.SelectedBackFadeColor = System.Drawing.Color.White;
			nodeStyle2.SelectedBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(135)), ((System.Byte)(127)), ((System.Byte)(255)));
			nodeStyle2.SelectedFillStyle = ObriRex.Navigator.SelectedFillStyle.Flat;
			nodeStyle2.SelectedForeColor = System.Drawing.Color.Black;
			nodeStyle2.UnderlineColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			nodeStyle2.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Solid;
			this.Node1.NodeStyle = nodeStyle2;
			this.Node1.NodeStyleSource = ObriRex.Navigator.NodeStyleSource.Local;
			this.Node1.Parent = null;
			this.Node1.Tag = null;
			this.Node1.Text = "Inbox (23)";
			this.Node1.Underline = false;
			this.Node1.Visible = true;
			// 
			// Group4
			// 
			this.Group4.ContextMenu = null;
			this.Group4.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Group4.GroupStyle = null;
			this.Group4.Image = null;
			this.Group4.Navigator = this.navigator1;
			this.Group4.NodeImageList = null;
			this.Group4.Panel = null;
			this.Group4.Tag = null;
			this.Group4.Text = "Contacts";
			this.Group4.Underline = false;
			this.Group4.UseDefaultStyle = true;
			// 
			// Node2
			// 
			this.Node2._Navigator = this.navigator1;
			this.Node2._Order = 0;
			this.Node2.ContextMenu = null;
			this.Node2.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Node2.Group = this.Group2;
			this.Node2.Image = null;
			this.Node2.Key = null;
			this.Node2.Navigator = this.navigator1;
			nodeStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic);
			nodeStyle3.ForeColor = System.Drawing.Color.Black;
			nodeStyle3.HoverBackColor = System.Drawing.Color.LightGray;
			nodeStyle3.Parent = this.Node2;
			nodeStyle3.SelectedBackColor = System.Drawing.Color.FromArgb(((System.Byte)(183)), ((System.Byte)(175)), ((System.Byte)(255)));
			nodeStyle3.SelectedBackFadeColor = System.Drawing.Color.White;
			nodeStyle3.SelectedBorderColor = System.Drawing.Color.FromArgb(((System.Byte)(135)), ((System.Byte)(127)), ((System.Byte)(255)));
			nodeStyle3.SelectedFillStyle = ObriRex.Navigator.SelectedFillStyle.Flat;
			nodeStyle3.SelectedForeColor = System.Drawing.Color.Black;
			nodeStyle3.UnderlineColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(0)), ((System.Byte)(0)));
			nodeStyle3.UnderlineStyle = ObriRex.Navigator.UnderlineStyle.Solid;
			this.Node2.NodeStyle = nodeStyle3;
			this.Node2.NodeStyleSource = ObriRex.Navigator.NodeStyleSource.Local;
			this.Node2.Parent = this.Node1;
			this.Node2.Tag = null;
			this.Node2.Text = "For Follow Up (7)";
			this.Node2.Underline = false;
			this.Node2.Visible = true;
			// 
			// button1
			// 
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button1.Location = new System.Drawing.Point(216, 6);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 24);
			this.button1.TabIndex = 3;
			this.button1.Text = "OK";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button2.Location = new System.Drawing.Point(296, 6);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 24);
			this.button2.TabIndex = 3;
			this.button2.Text = "Cancel";
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.label1,
																				 this.label3});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(458, 88);
			this.panel1.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.label1.Location = new System.Drawing.Point(88, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(368, 32);
			this.label1.TabIndex = 4;
			this.label1.Text = "Choose the color scheme, you can review the result immediately in the Navigator\'s" +
				" preview.";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(88, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(232, 24);
			this.label3.TabIndex = 11;
			this.label3.Text = "Color Scheme Picker";
			// 
			// panel2
			// 
			this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.button1,
																				 this.button2,
																				 this.button3,
																				 this.chkDark});
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 290);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(458, 36);
			this.panel2.TabIndex = 5;
			// 
			// button3
			// 
			this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.button3.Location = new System.Drawing.Point(376, 6);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(75, 24);
			this.button3.TabIndex = 3;
			this.button3.Text = "Apply";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// m_rbDefault
			// 
			this.m_rbDefault.Checked = true;
			this.m_rbDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbDefault.Location = new System.Drawing.Point(100, 94);
			this.m_rbDefault.Name = "m_rbDefault";
			this.m_rbDefault.Size = new System.Drawing.Size(72, 24);
			this.m_rbDefault.TabIndex = 7;
			this.m_rbDefault.TabStop = true;
			this.m_rbDefault.Text = "Default";
			this.m_rbDefault.CheckedChanged += new System.EventHandler(this.m_rbDefault_CheckedChanged);
			// 
			// m_rbSky
			// 
			this.m_rbSky.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbSky.Location = new System.Drawing.Point(100, 114);
			this.m_rbSky.Name = "m_rbSky";
			this.m_rbSky.Size = new System.Drawing.Size(72, 24);
			this.m_rbSky.TabIndex = 7;
			this.m_rbSky.Text = "Sky";
			this.m_rbSky.CheckedChanged += new System.EventHandler(this.m_rbSky_CheckedChanged);
			// 
			// m_rbOcean
			// 
			this.m_rbOcean.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbOcean.Location = new System.Drawing.Point(100, 134);
			this.m_rbOcean.Name = "m_rbOcean";
			this.m_rbOcean.Size = new System.Drawing.Size(72, 24);
			this.m_rbOcean.TabIndex = 7;
			this.m_rbOcean.Text = "Ocean";
			this.m_rbOcean.CheckedChanged += new System.EventHandler(this.m_rbOcean_CheckedChanged);
			// 
			// m_rbForest
			// 
			this.m_rbForest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbForest.Location = new System.Drawing.Point(100, 154);
			this.m_rbForest.Name = "m_rbForest";
			this.m_rbForest.Size = new System.Drawing.Size(72, 24);
			this.m_rbForest.TabIndex = 7;
			this.m_rbForest.Text = "Forest";
			this.m_rbForest.CheckedChanged += new System.EventHandler(this.m_rbForest_CheckedChanged);
			// 
			// m_rbSunset
			// 
			this.m_rbSunset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbSunset.Location = new System.Drawing.Point(100, 174);
			this.m_rbSunset.Name = "m_rbSunset";
			this.m_rbSunset.Size = new System.Drawing.Size(72, 24);
			this.m_rbSunset.TabIndex = 7;
			this.m_rbSunset.Text = "Sunset";
			this.m_rbSunset.CheckedChanged += new System.EventHandler(this.m_rbSunset_CheckedChanged);
			// 
			// m_rbRose
			// 
			this.m_rbRose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbRose.Location = new System.Drawing.Point(100, 194);
			this.m_rbRose.Name = "m_rbRose";
			this.m_rbRose.Size = new System.Drawing.Size(72, 24);
			this.m_rbRose.TabIndex = 7;
			this.m_rbRose.Text = "Rose";
			this.m_rbRose.CheckedChanged += new System.EventHandler(this.m_rbRose_CheckedChanged);
			// 
			// m_rbGold
			// 
			this.m_rbGold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbGold.Location = new System.Drawing.Point(100, 214);
			this.m_rbGold.Name = "m_rbGold";
			this.m_rbGold.Size = new System.Drawing.Size(72, 24);
			this.m_rbGold.TabIndex = 7;
			this.m_rbGold.Text = "Gold";
			this.m_rbGold.CheckedChanged += new System.EventHandler(this.m_rbGold_CheckedChanged);
			// 
			// m_rbWood
			// 
			this.m_rbWood.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbWood.Location = new System.Drawing.Point(100, 234);
			this.m_rbWood.Name = "m_rbWood";
			this.m_rbWood.Size = new System.Drawing.Size(72, 24);
			this.m_rbWood.TabIndex = 7;
			this.m_rbWood.Text = "Wood";
			this.m_rbWood.CheckedChanged += new System.EventHandler(this.m_rbWood_CheckedChanged);
			// 
			// m_rbSilver
			// 
			this.m_rbSilver.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_rbSilver.Location = new System.Drawing.Point(100, 254);
			this.m_rbSilver.Name = "m_rbSilver";
			this.m_rbSilver.Size = new System.Drawing.Size(72, 24);
			this.m_rbSilver.TabIndex = 7;
			this.m_rbSilver.Text = "Silver";
			this.m_rbSilver.CheckedChanged += new System.EventHandler(this.m_rbSilver_CheckedChanged);
			// 
			// Node6
			// 
			this.Node6._Navigator = this.navigator1;
			this.Node6._Order = 1;
			this.Node6.ContextMenu = null;
			this.Node6.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Node6.Group = this.Group2;
			this.Node6.Image = null;
			this.Node6.Key = null;
			this.Node6.Navigator = this.navigator1;
			this.Node6.NodeStyle = null;
			this.Node6.NodeStyleSource = ObriRex.Navigator.NodeStyleSource.Parent;
			this.Node6.Parent = this.Node1;
			this.Node6.Tag = null;
			this.Node6.Text = "Unread Email (11)";
			this.Node6.Underline = false;
			this.Node6.Visible = true;
			// 
			// Node3
			// 
			this.Node3._Navigator = this.navigator1;
			this.Node3._Order = 2;
			this.Node3.ContextMenu = null;
			this.Node3.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Node3.Group = this.Group2;
			this.Node3.Image = null;
			this.Node3.Key = null;
			this.Node3.Navigator = this.navigator1;
			this.Node3.NodeStyle = null;
			this.Node3.NodeStyleSource = ObriRex.Navigator.NodeStyleSource.Default;
			this.Node3.Parent = this.Node1;
			this.Node3.Tag = null;
			this.Node3.Text = "My Folders";
			this.Node3.Underline = false;
			this.Node3.Visible = true;
			// 
			// Node4
			// 
			this.Node4._Navigator = this.navigator1;
			this.Node4._Order = 0;
			this.Node4.ContextMenu = null;
			this.Node4.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Node4.Group = this.Group2;
			this.Node4.Image = null;
			this.Node4.Key = null;
			this.Node4.Navigator = this.navigator1;
			this.Node4.NodeStyle = null;
			this.Node4.NodeStyleSource = ObriRex.Navigator.NodeStyleSource.Parent;
			this.Node4.Parent = this.Node3;
			this.Node4.Tag = null;
			this.Node4.Text = "Info (128)";
			this.Node4.Underline = false;
			this.Node4.Visible = true;
			// 
			// Node5
			// 
			this.Node5._Navigator = this.navigator1;
			this.Node5._Order = 1;
			this.Node5.ContextMenu = null;
			this.Node5.ContextMenuSource = ObriRex.Navigator.ContextMenuSource.None;
			this.Node5.Group = this.Group2;
			this.Node5.Image = null;
			this.Node5.Key = null;
			this.Node5.Navigator = this.navigator1;
			this.Node5.NodeStyle = null;
			this.Node5.NodeStyleSource = ObriRex.Navigator.NodeStyleSource.Parent;
			this.Node5.Parent = this.Node3;
			this.Node5.Tag = null;
			this.Node5.Text = "Personal (59)";
			this.Node5.Underline = false;
			this.Node5.Visible = true;
			// 
			// chkDark
			// 
			this.chkDark.BackColor = System.Drawing.Color.Transparent;
			this.chkDark.Location = new System.Drawing.Point(8, 8);
			this.chkDark.Name = "chkDark";
			this.chkDark.TabIndex = 9;
			this.chkDark.Text = "Dark colors";
			// 
			// ColorSchemePickerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			this.ClientSize = new System.Drawing.Size(458, 326);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.navigator1,
																		  this.m_rbDefault,
																		  this.panel2,
																		  this.panel1,
																		  this.m_rbSky,
																		  this.m_rbOcean,
																		  this.m_rbForest,
																		  this.m_rbSunset,
																		  this.m_rbRose,
																		  this.m_rbGold,
																		  this.m_rbWood,
																		  this.m_rbSilver});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "ColorSchemePickerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Color Scheme Picker";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		/// <summary>
		/// Resets the preview to the factory default scheme. It never consults the dark checkbox.
		/// The handler does not test Checked, so it runs whenever this button changes state, in
		/// either direction.
		/// </summary>
		private void m_rbDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			// The preview no longer matches what was last applied, so the next Apply or OK must
			// write again.
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			// The group style is assigned after the whole Style is replaced. Reversing these two
			// lines would attach the group style to the old style object, which the next line
			// discards.
			this.navigator1.Style = sf.GetDefaultStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetDefaultGroupStyle();
			// The factory style carries its own layout values. These four lines overwrite them
			// with the target's, so a scheme change alters colors only.
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			// Only nodes with a local NodeStyle are recolored. In this sample those are Inbox and
			// For Follow Up; the nodes with a null NodeStyle take colors from their parent or the
			// default and need no copy.
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					// Copies four colors from the scheme's default node style into each local
					// style. Otherwise these nodes would keep the previous scheme's text and
					// selection colors.
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			// Style assignments alone are not shown to repaint, so the preview is invalidated to
			// redraw with the new scheme.
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Builds the Sky scheme in the same steps as the Default handler, with one dark-variant
		/// branch added.
		/// </summary>
		private void m_rbSky_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetSkyStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetSkyGroupStyle();
			// When dark is ticked, both the style and the group style are replaced a second time.
			// The light pair assigned just above is discarded, and the layout copy below still
			// applies to the dark one.
			if(this.chkDark.Checked)
			{
				this.navigator1.Style = sf.GetDarkSkyStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkSkyGroupStyle();
			}
			// Re-applies the target's layout settings after any dark swap, since both factory
			// branches bring their own.
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			// Same node recoloring as in the Default handler, driven by the "color nodes" tag set
			// in the constructor.
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Ocean scheme, with the same steps and dark branch as Sky.
		/// </summary>
		private void m_rbOcean_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetOceanStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetOceanGroupStyle();
			// The dark pair replaces the light pair entirely; it is not blended with it.
			if(this.chkDark.Checked)
			{
				this.navigator1.Style = sf.GetDarkOceanStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkOceanGroupStyle();
			}
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Forest scheme, with the same steps and dark branch as Sky.
		/// </summary>
		private void m_rbForest_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetForestStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetForestGroupStyle();
			// The dark override must come before the layout copy below, or that copy would be lost
			// with the replaced style.
			if(this.chkDark.Checked)
			{
				this.navigator1.Style = sf.GetDarkForestStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkForestGroupStyle();
			}
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Sunset scheme, with the same steps and dark branch as Sky.
		/// </summary>
		private void m_rbSunset_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetSunsetStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetSunsetGroupStyle();
			if(this.chkDark.Checked)
			{
				this.navigator1.Style = sf.GetDarkSunsetStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkSunsetGroupStyle();
			}
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Gold scheme, with the same steps and dark branch as Sky.
		/// </summary>
		private void m_rbGold_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetGoldStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetGoldGroupStyle();
			if(this.chkDark.Checked)
			{
				this.navigator1.Style = sf.GetDarkGoldStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkGoldGroupStyle();
			}
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Wood scheme, with the same steps and dark branch as Sky.
		/// </summary>
		private void m_rbWood_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetWoodStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetWoodGroupStyle();
			if(this.chkDark.Checked)
			{

				this.navigator1.Style = sf.GetDarkWoodStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkWoodGroupStyle();
			}
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Silver scheme, with the same steps and dark branch as Sky.
		/// </summary>
		private void m_rbSilver_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetSilverStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetSilverGroupStyle();
			if(this.chkDark.Checked)
			{
				this.navigator1.Style = sf.GetDarkSilverStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkSilverGroupStyle();
			}
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// Rose scheme, with the same steps and dark branch as Sky.
		/// </summary>
		private void m_rbRose_CheckedChanged(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			NavigatorStyleFactory sf = NavigatorStyleFactory.GetInstance();
			this.navigator1.Style = sf.GetRoseStyle();
			this.navigator1.Style.DefaultGroupStyle = sf.GetRoseGroupStyle();
			if(this.chkDark.Checked)
			{
				this.navigator1.Style = sf.GetDarkRoseStyle();
				this.navigator1.Style.DefaultGroupStyle = sf.GetDarkRoseGroupStyle();
			}
			this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
			this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
			this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
			this.navigator1.Style.GroupSize = this.m_oNavigator.Style.GroupSize;
			Node[] n = this.navigator1.GetNodesByTag("color nodes");
			foreach (Node oNode in n)
				if (oNode.NodeStyle != null)
				{
					oNode.NodeStyle.ForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ForeColor;
					oNode.NodeStyle.SelectedBackColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBackColor;
					oNode.NodeStyle.SelectedForeColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedForeColor;
					oNode.NodeStyle.SelectedBorderColor = this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedBorderColor;
				}
			this.navigator1.Invalidate();
		}

		/// <summary>
		/// OK applies and then closes, because the button's DialogResult is OK. Clearing the flag
		/// first makes button3_Click write even if Apply already ran with this same scheme.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			this.bApplied = false;
			// The click arguments are passed through unchanged; button3_Click does not read them.
			this.button3_Click(sender, e);
		}

		/// <summary>
		/// Apply leaves the dialog open, since button3 has no DialogResult. A second press without
		/// a scheme change returns at once.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{
			if(this.bApplied)
				return;
			// The flag is set before the transaction, so an exception inside the transaction still
			// leaves it set until the next scheme change or OK.
			this.bApplied = true;
			// The target's current style object is kept so it can be reported as the old value in
			// InvokeComponentChanged.
			NavigatorStyle ns = this.m_oNavigator.Style;
			GroupStyle gs = this.m_oNavigator.Style.DefaultGroupStyle;
			// Resolves the "Style" property through TypeDescriptor by exact, case-sensitive name.
			// The change then goes through the designer's property machinery rather than a direct
			// field write.
			System.ComponentModel.PropertyDescriptorCollection properties =
				System.ComponentModel.TypeDescriptor.GetProperties(this.m_oNavigator);
			System.ComponentModel.PropertyDescriptor property =
				properties.Find("Style",
				false);

			// If an exception escapes before Commit, disposing the uncommitted DesignerTransaction
			// cancels it, so the partial change is rolled back as a unit.
			using (System.ComponentModel.Design.DesignerTransaction t = this.m_oDesignerHost.CreateTransaction(
					   "Applying Navigator style"))
			{
				// The changing notification must come before any edit, so the designer can capture
				// the prior state.
				this.m_oComponentDesigner.InvokeComponentChanging(property);
				// These assignments copy the target's non-color settings into the preview style:
				// fonts, hover colors, underline, tree lines and plus/minus, flashing and the
				// selected fill. The applied scheme therefore changes colors and keeps the user's
				// other choices. They also alter the live preview.
				this.navigator1.Style.BorderStyle = this.m_oNavigator.Style.BorderStyle;
				this.navigator1.Style.FillStyle = this.m_oNavigator.Style.FillStyle;
				this.navigator1.Style.TrackNodeHover = this.m_oNavigator.Style.TrackNodeHover;
				this.navigator1.Style.DefaultGroupStyle.Font = this.m_oNavigator.Style.DefaultGroupStyle.Font;
				this.navigator1.Style.DefaultGroupStyle.HoverBackColor = this.m_oNavigator.Style.DefaultGroupStyle.HoverBackColor;
				this.navigator1.Style.DefaultGroupStyle.HoverForeColor = this.m_oNavigator.Style.DefaultGroupStyle.HoverForeColor;
				this.navigator1.Style.DefaultGroupStyle.UnderlineColor = this.m_oNavigator.Style.DefaultGroupStyle.UnderlineColor;
				this.navigator1.Style.DefaultGroupStyle.UnderlineStyle = this.m_oNavigator.Style.DefaultGroupStyle.UnderlineStyle;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.AutoCollapse = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.AutoCollapse;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.FlashColor = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.FlashColor;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.HighlightSelectedPath = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.HighlightSelectedPath;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.LineColor = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.LineColor;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.LineStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.LineStyle;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.ShowLines = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.ShowLines;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.ShowPlusMinus = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.ShowPlusMinus;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.ShowSubitemsIndicator = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.ShowSubitemsIndicator;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.Font = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.Font;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.HoverBackColor = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.HoverBackColor;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.UnderlineColor = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.UnderlineColor;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.UnderlineStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.UnderlineStyle;
				this.navigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle = this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.SelectedFillStyle;
				// Passes the style and its group style separately, matching the pair the scheme
				// handlers assign.
				this.m_oNavigator.ApplyStyle(this.navigator1.Style, this.navigator1.Style.DefaultGroupStyle);
				// Setting through the descriptor, rather than the property directly, lets the
				// designer see the change and serialize it.
				property.SetValue(this.m_oNavigator, this.navigator1.Style);
				// Reports the old style from before the edits and the new preview style, closing
				// the changing and changed pair.
				this.m_oComponentDesigner.InvokeComponentChanged(property, ns, this.navigator1.Style);
				// Commit happens last, so the whole set of edits is recorded as one transaction
				// only when every step succeeded.
				t.Commit();
			}
		}

		/// <summary>
		/// Runs each time the dialog is shown or hidden, so the target repaints with whatever was
		/// last applied.
		/// </summary>
		protected override void OnVisibleChanged(System.EventArgs e)
		{
			this.m_oNavigator.Refresh();
		}
	}
}
