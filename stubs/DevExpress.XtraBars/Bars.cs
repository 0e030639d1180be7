// Replacement for the DevExpress XtraBars library (menus, toolbars, status bars and pop-up menus on WinForms tool strips), written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
	public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
	[Flags] public enum BarCanDockStyle { Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
	public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
	public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
	public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
	[Flags] public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8, KeyTip = 16 }
	public enum BarStaticItemSize { None, Content, Spring }

	public struct BarShortcut
	{
		public BarShortcut(Keys key) { Key = key; }
		public Keys Key { get; }
	}

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item) { Item = item; }
		public BarItem Item { get; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	// A category of items; a designer resource holds it as its name (converted from and to a string).
	[Serializable, TypeConverter(typeof(BarManagerCategoryConverter))]
	public class BarManagerCategory
	{
		public BarManagerCategory() : this(string.Empty) { }
		public BarManagerCategory(string name) : this(name, Guid.NewGuid()) { }
		public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
		public string Name { get; set; }
		public Guid Guid { get; set; }
		public override string ToString() { return Name; }
	}

	public class BarManagerCategoryConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) { return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType); }
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) { return destinationType == typeof(string) || base.CanConvertTo(context, destinationType); }
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			return value is string ? new BarManagerCategory((string)value) : base.ConvertFrom(context, culture, value);
		}
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			return destinationType == typeof(string) && value is BarManagerCategory ? ((BarManagerCategory)value).Name : base.ConvertTo(context, culture, value, destinationType);
		}
	}

	public class BarManagerCategoryCollection : CollectionBase
	{
		public BarManagerCategory this[int index] { get { return (BarManagerCategory)InnerList[index]; } }
		public void AddRange(BarManagerCategory[] categories) { InnerList.AddRange(categories); }
	}

	// One place of an item in a bar, sub-menu or pop-up menu.
	public class LinkPersistInfo
	{
		public LinkPersistInfo(BarItem item) : this(item, false) { }
		public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; Visible = true; }
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
			: this(item, beginGroup)
		{
			UserDefine = userDefine; Caption = caption; Visible = visible; Width = width;
		}
		public LinkPersistInfo(BarLinkUserDefines userDefine, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
			: this(userDefine, item, caption, beginGroup, mostRecentlyUsed, visible, width)
		{
			Glyph = glyph; PaintStyle = paintStyle;
		}
		public BarItem Item { get; }
		public bool BeginGroup { get; set; }
		public BarLinkUserDefines UserDefine { get; set; }
		public string Caption { get; set; }
		public bool Visible { get; set; }
		public int Width { get; set; }
		public Image Glyph { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
	}

	public class LinksInfo : CollectionBase
	{
		public LinkPersistInfo this[int index] { get { return (LinkPersistInfo)InnerList[index]; } }
		public int Add(LinkPersistInfo link) { return InnerList.Add(link); }
		public void AddRange(LinkPersistInfo[] links) { InnerList.AddRange(links); }

		// Builds the tool-strip items for these links (a separator before each group).
		internal void Fill(ToolStripItemCollection target, bool inMenu, bool inStatusBar)
		{
			target.Clear();
			foreach (LinkPersistInfo l in InnerList)
			{
				if (l.Item == null || !l.Visible)
					continue;
				if (l.BeginGroup && target.Count > 0)
					target.Add(new ToolStripSeparator());
				target.Add(l.Item.CreateView(l, inMenu, inStatusBar));
			}
		}
	}

	// An action shown by every link to it; changing Caption, Enabled, Visibility, Glyph updates all of them at once.
	public class BarItem : Component
	{
		private string caption = string.Empty;
		private bool enabled = true;
		private BarItemVisibility visibility;
		private Image glyph;
		private string hint;
		protected readonly List<ToolStripItem> views = new List<ToolStripItem>();

		public string Caption { get { return caption; } set { caption = value ?? string.Empty; Update(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
		public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Update(); } }
		public Image Glyph { get { return glyph; } set { glyph = value; Update(); } }
		public string Hint { get { return hint; } set { hint = value; Update(); } }
		public string Description { get; set; }
		public BarItemPaintStyle PaintStyle { get; set; }
		public BarShortcut ItemShortcut { get; set; }
		public Guid CategoryGuid { get; set; }
		public int Id { get; set; }
		public string Name { get; set; }
		public int Width { get; set; }
		public BarManager Manager { get; set; }

		public event ItemClickEventHandler ItemClick;

		protected virtual void OnClick() { ItemClick?.Invoke(this, new ItemClickEventArgs(this)); }

		internal ToolStripItem CreateView(LinkPersistInfo link, bool inMenu, bool inStatusBar)
		{
			ToolStripItem v = NewView(link, inMenu, inStatusBar);
			v.Tag = link;
			v.Disposed += delegate { views.Remove(v); };
			views.Add(v);
			UpdateView(v);
			return v;
		}

		protected virtual ToolStripItem NewView(LinkPersistInfo link, bool inMenu, bool inStatusBar)
		{
			ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
			v.Click += delegate { OnClick(); };
			// Only menu views take the shortcut, so an item linked only into toolbars never
			// answers its key here. In XtraBars the manager handles an item's shortcut on the form
			// wherever the item is linked.
			if (v is ToolStripMenuItem && ItemShortcut.Key != Keys.None)
			{
				try { ((ToolStripMenuItem)v).ShortcutKeys = ItemShortcut.Key; }
				catch (InvalidEnumArgumentException) { }
			}
			return v;
		}

		protected void Update()
		{
			foreach (ToolStripItem v in views.ToArray())
				UpdateView(v);
		}

		protected virtual void UpdateView(ToolStripItem v)
		{
			LinkPersistInfo link = v.Tag as LinkPersistInfo;
			v.Text = link != null && !string.IsNullOrEmpty(link.Caption) ? link.Caption : caption;
			v.Enabled = enabled;
			v.Available = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
			v.ToolTipText = hint;
			Image img = link != null && link.Glyph != null ? link.Glyph : glyph;
			v.Image = img;
			BarItemPaintStyle ps = link != null && (link.UserDefine & BarLinkUserDefines.PaintStyle) != 0 ? link.PaintStyle : PaintStyle;
			if (v is ToolStripButton || v is ToolStripDropDownButton)
				v.DisplayStyle = img == null || ps == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText
					: ps == BarItemPaintStyle.Caption ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.Image;
		}
	}

	public class BarButtonItem : BarItem
	{
		private bool down;

		public BarButtonStyle ButtonStyle { get; set; }
		public int GroupIndex { get; set; }

		// Pressed state of a check-style button; buttons sharing a GroupIndex release each other.
		public bool Down
		{
			get { return down; }
			set
			{
				if (down == value)
					return;
				down = value;
				if (down && GroupIndex != 0 && Manager != null)
					foreach (BarItem i in Manager.Items)
						if (i != this && i is BarButtonItem && ((BarButtonItem)i).GroupIndex == GroupIndex)
							((BarButtonItem)i).Down = false;
				Update();
				DownChanged?.Invoke(this, new ItemClickEventArgs(this));
			}
		}

		public event ItemClickEventHandler DownChanged;

		protected override void OnClick()
		{
			if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
				Down = GroupIndex != 0 || !Down;
			base.OnClick();
		}

		protected override void UpdateView(ToolStripItem v)
		{
			base.UpdateView(v);
			if (v is ToolStripButton) ((ToolStripButton)v).Checked = down;
			if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = down;
		}
	}

	public class BarLargeButtonItem : BarButtonItem
	{
		protected override void UpdateView(ToolStripItem v)
		{
			base.UpdateView(v);
			if (v is ToolStripButton) v.TextImageRelation = TextImageRelation.ImageAboveText;
		}
	}

	public class BarCheckItem : BarItem
	{
		private bool isChecked;

		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				Update();
				CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
			}
		}

		public event ItemClickEventHandler CheckedChanged;

		protected override void OnClick() { Checked = !Checked; base.OnClick(); }

		protected override void UpdateView(ToolStripItem v)
		{
			base.UpdateView(v);
			if (v is ToolStripButton) ((ToolStripButton)v).Checked = isChecked;
			if (v is ToolStripMenuItem) ((ToolStripMenuItem)v).Checked = isChecked;
		}
	}

	public class BarStaticItem : BarItem
	{
		public BarStaticItemSize AutoSize { get; set; }
		public StringAlignment TextAlignment { get; set; }

		protected override ToolStripItem NewView(LinkPersistInfo link, bool inMenu, bool inStatusBar)
		{
			ToolStripLabel v = inStatusBar ? new ToolStripStatusLabel() { Spring = AutoSize == BarStaticItemSize.Spring } : new ToolStripLabel();
			v.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
			if (Width > 0 && AutoSize == BarStaticItemSize.None) { v.AutoSize = false; v.Width = Width; }
			v.Click += delegate { OnClick(); };
			return v;
		}
	}

	// An item that holds an editor (made from Edit) in the bar; EditValue is the editor's value.
	public class BarEditItem : BarItem
	{
		private object editValue;

		public RepositoryItem Edit { get; set; }
		public event EventHandler EditValueChanged;

		public object EditValue
		{
			get { return editValue; }
			set
			{
				if (object.Equals(editValue, value))
					return;
				editValue = value;
				foreach (ToolStripItem v in views)
					((BaseEdit)((ToolStripControlHost)v).Control).EditValue = value;
				EditValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		protected override ToolStripItem NewView(LinkPersistInfo link, bool inMenu, bool inStatusBar)
		{
			BaseEdit editor = (Edit ?? new RepositoryItemTextEdit()).CreateEditor();
			editor.EditValue = editValue;
			editor.EditValueChanged += delegate { EditValue = editor.EditValue; };
			int w = link != null && link.Width > 0 ? link.Width : Width > 0 ? Width : 100;
			ToolStripControlHost v = new ToolStripControlHost(editor);
			v.AutoSize = false;
			v.Size = new Size(w, 21);
			return v;
		}

		protected override void UpdateView(ToolStripItem v)
		{
			v.Enabled = Enabled;
			v.Available = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
			v.ToolTipText = Hint;
		}
	}

	public class BarLinkContainerItem : BarItem
	{
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public event EventHandler Popup;

		protected override ToolStripItem NewView(LinkPersistInfo link, bool inMenu, bool inStatusBar)
		{
			ToolStripDropDownItem v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
			LinksPersistInfo.Fill(v.DropDownItems, true, false);
			v.DropDownOpening += delegate { Popup?.Invoke(this, EventArgs.Empty); };
			return v;
		}
	}

	public class BarSubItem : BarLinkContainerItem
	{
	}

	public class BarOptions
	{
		public bool AllowQuickCustomization { get; set; } = true;
		public bool DrawDragBorder { get; set; } = true;
		public bool MultiLine { get; set; }
		public bool UseWholeRow { get; set; }
	}

	// A menu bar, toolbar or status bar; the manager turns it into a tool strip in the dock control of its side.
	public class Bar
	{
		public string BarName { get; set; }
		public string Text { get; set; }
		public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
		public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
		public int DockCol { get; set; }
		public int DockRow { get; set; }
		public int Offset { get; set; }
		public Point FloatLocation { get; set; }
		public bool Visible { get; set; } = true;
		public BarOptions OptionsBar { get; } = new BarOptions();
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public BarManager Manager { get; internal set; }
		internal ToolStrip Strip;
	}

	public class Bars : CollectionBase
	{
		public Bar this[int index] { get { return (Bar)InnerList[index]; } }
		public int Add(Bar bar) { return InnerList.Add(bar); }
		public void AddRange(Bar[] bars) { InnerList.AddRange(bars); }
	}

	public class BarItems : CollectionBase
	{
		public BarItem this[int index] { get { return (BarItem)InnerList[index]; } }
		public int Add(BarItem item) { return InnerList.Add(item); }
		public void AddRange(BarItem[] items) { InnerList.AddRange(items); }
	}

	// Holds the bars of one side of the form; sized to the tool strips it holds.
	public class BarDockControl : Control
	{
		internal void Fit()
		{
			int size = 0;
			foreach (Control c in Controls)
				if (!(c.Tag is Bar) || ((Bar)c.Tag).Visible)
					size += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
			if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = size; else Height = size;
		}
	}

	public class BarDockControls : CollectionBase
	{
		public BarDockControl this[int index] { get { return (BarDockControl)InnerList[index]; } }
		public void Add(BarDockControl control) { InnerList.Add(control); }
	}

	// Builds the form's menu, toolbars and status bar from Bars when initialisation ends.
	public class BarManager : Component, ISupportInitialize
	{
		private int initCount;

		public BarManager() { }
		public BarManager(IContainer container) : this() { container?.Add(this); }

		public Bars Bars { get; } = new Bars();
		public BarItems Items { get; } = new BarItems();
		public BarDockControls DockControls { get; } = new BarDockControls();
		public BarManagerCategoryCollection Categories { get; } = new BarManagerCategoryCollection();
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public Control Form { get; set; }
		public Bar MainMenu { get; set; }
		public Bar StatusBar { get; set; }
		public int MaxItemId { get; set; }
		public string RegistryPath { get; set; }
		/// <summary>
		/// Both flags are stored only: no customization window or quick-customization drop-down is
		/// ever offered here, unlike XtraBars when they are true.
		/// </summary>
		public bool AllowCustomization { get; set; }
		public bool AllowQuickCustomization { get; set; }

		// Bar layouts are not kept between runs; these do nothing.
		public void SaveToRegistry() { }
		public void RestoreFromRegistry() { }

		public void BeginInit() { initCount++; }
		public void EndInit() { if (initCount > 0 && --initCount == 0) Build(); }

		private static readonly DockStyle[] sides = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };

		// The dock controls are given in the order top, bottom, left, right; missing ones are added to Form.
		private BarDockControl DockControl(DockStyle side)
		{
			int i = Array.IndexOf(sides, side);
			while (DockControls.Count <= i && Form != null)
			{
				BarDockControl d = new BarDockControl();
				d.Dock = sides[DockControls.Count];
				DockControls.Add(d);
				Form.Controls.Add(d);
			}
			return i < DockControls.Count ? DockControls[i] : null;
		}

		public void Build()
		{
			foreach (BarItem i in Items)
				i.Manager = this;
			for (int i = 0; i < DockControls.Count && i < sides.Length; i++)
			{
				DockControls[i].Dock = sides[i];
				DockControls[i].Controls.Clear();
			}
			List<Bar> bars = new List<Bar>();
			foreach (Bar b in Bars)
				bars.Add(b);
			// The first bar of a side ends up outermost: it is docked last.
			bars.Sort((a, b) => a == MainMenu ? -1 : b == MainMenu ? 1 : a.DockRow != b.DockRow ? a.DockRow.CompareTo(b.DockRow) : a.DockCol.CompareTo(b.DockCol));
			for (int k = bars.Count - 1; k >= 0; k--)
			{
				Bar b = bars[k];
				b.Manager = this;
				// A bar with DockStyle None is docked at the top here and FloatLocation is never
				// read, whereas XtraBars shows such a bar floating.
				DockStyle side = b.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : b.DockStyle == BarDockStyle.Left ? DockStyle.Left : b.DockStyle == BarDockStyle.Right ? DockStyle.Right : DockStyle.Top;
				ToolStrip s = b == MainMenu ? new MenuStrip() : b == StatusBar ? new StatusStrip() : new ToolStrip();
				s.Text = b.Text;
				s.Tag = b;
				s.Visible = b.Visible;
				s.Dock = side;
				if (side == DockStyle.Left || side == DockStyle.Right)
					s.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
				s.GripStyle = ToolStripGripStyle.Hidden;
				b.LinksPersistInfo.Fill(s.Items, b == MainMenu, b == StatusBar);
				b.Strip = s;
				BarDockControl d = DockControl(side);
				if (d == null)
					continue;
				d.Controls.Add(s);
				s.SizeChanged += delegate { d.Fit(); };
				s.VisibleChanged += delegate { d.Fit(); };
			}
			foreach (BarDockControl d in DockControls)
				d.Fit();
		}
	}

	// A context menu of its links, shown at a screen point.
	public class PopupMenu : Component, ISupportInitialize
	{
		private ContextMenuStrip menu;

		public PopupMenu() { }
		public PopupMenu(IContainer container) : this() { container?.Add(this); }

		public BarManager Manager { get; set; }
		public string Name { get; set; }
		public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
		public event EventHandler Popup;

		public void ShowPopup(Point screenPoint)
		{
			Popup?.Invoke(this, EventArgs.Empty);
			if (menu != null)
				menu.Dispose();
			menu = new ContextMenuStrip();
			LinksPersistInfo.Fill(menu.Items, true, false);
			menu.Show(screenPoint);
		}

		public void HidePopup() { menu?.Close(); }

		public void BeginInit() { }
		public void EndInit() { }

		protected override void Dispose(bool disposing)
		{
			if (disposing && menu != null)
				menu.Dispose();
			base.Dispose(disposing);
		}
	}
}
