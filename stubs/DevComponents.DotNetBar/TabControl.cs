// Replacement for the DevComponents DotNetBar tab control, written for this project from 002's use of it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	[Flags]
	public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8 }
	public enum eBorderType { None, SingleLine }
	public enum eTabLayoutType { FitContainer, FixedWithNavigationBox }
	public enum eTabStripAlignment { Top, Bottom }
	public enum eTabStripStyle { Office2003, VS2005, VS2005Document }

	public class ColorEx
	{
		public Color Color { get; set; }
	}

	public class ItemStyle
	{
		public ColorEx BackColor1 { get; } = new ColorEx();
		public ColorEx BackColor2 { get; } = new ColorEx();
		public ColorEx BorderColor { get; } = new ColorEx();
		public eBorderType Border { get; set; }
		public eBorderSide BorderSide { get; set; }
		public int GradientAngle { get; set; }
	}

	public class TabStripTabChangedEventArgs : EventArgs
	{
		public TabStripTabChangedEventArgs(TabItem newTab, TabItem oldTab)
		{
			NewTab = newTab;
			OldTab = oldTab;
		}

		public TabItem NewTab { get; }
		public TabItem OldTab { get; }
	}

	public class TabItem : Component
	{
		string text;
		bool visible = true;
		internal TabControl Owner;

		public TabItem() { }

		public TabItem(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		Control attached;

		// A panel attached to the tab already selected shows at once.
		public Control AttachedControl
		{
			get { return attached; }
			set
			{
				attached = value;
				if (value != null && Owner != null && Owner.SelectedTab == this)
				{
					value.Visible = true;
					value.BringToFront();
				}
			}
		}
		public string Name { get; set; }
		public object Tag { get; set; }
		public string Tooltip { get; set; }
		public Image Image { get; set; }

		public string Text
		{
			get { return text; }
			set { text = value; Changed(); }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Changed(); }
		}

		void Changed()
		{
			if (Owner != null)
				Owner.TabsChanged();
		}
	}

	public class TabsCollection : CollectionBase
	{
		readonly TabControl owner;

		internal TabsCollection(TabControl owner)
		{
			this.owner = owner;
		}

		public TabItem this[int index]
		{
			get { return (TabItem)List[index]; }
		}

		public int Add(TabItem item)
		{
			return List.Add(item);
		}

		public void Remove(TabItem item)
		{
			List.Remove(item);
		}

		public bool Contains(TabItem item)
		{
			return List.Contains(item);
		}

		public int IndexOf(TabItem item)
		{
			return List.IndexOf(item);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((TabItem)value).Owner = owner;
			owner.TabsChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((TabItem)value).Owner = null;
			owner.TabsChanged();
		}

		protected override void OnClearComplete()
		{
			owner.TabsChanged();
		}
	}

	public class TabControlPanel : Panel
	{
		public TabControlPanel()
		{
			Dock = DockStyle.Fill;
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		public TabItem TabItem { get; set; }
		public ItemStyle Style { get; } = new ItemStyle();
		public bool AntiAlias { get; set; }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			Rectangle r = ClientRectangle;
			if (r.Width <= 0 || r.Height <= 0)
				return;
			if (!Style.BackColor1.Color.IsEmpty && !Style.BackColor2.Color.IsEmpty)
				using (LinearGradientBrush b = new LinearGradientBrush(r, Style.BackColor1.Color, Style.BackColor2.Color, Style.GradientAngle))
					e.Graphics.FillRectangle(b, r);
			if (Style.Border == eBorderType.None)
				return;
			using (Pen p = new Pen(Style.BorderColor.Color.IsEmpty ? SystemColors.ControlDark : Style.BorderColor.Color))
			{
				if ((Style.BorderSide & eBorderSide.Left) != 0) e.Graphics.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
				if ((Style.BorderSide & eBorderSide.Right) != 0) e.Graphics.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
				if ((Style.BorderSide & eBorderSide.Top) != 0) e.Graphics.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
				if ((Style.BorderSide & eBorderSide.Bottom) != 0) e.Graphics.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
			}
		}
	}

	// The strip of tab headers shown by TabControl; a click on a header selects its tab.
	public class TabStrip : Control
	{
		public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

		readonly TabControl owner;
		readonly ArrayList bounds = new ArrayList();

		internal TabStrip(TabControl owner)
		{
			this.owner = owner;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		void Measure(Graphics g)
		{
			bounds.Clear();
			ArrayList shown = new ArrayList();
			foreach (TabItem t in owner.Tabs)
				if (t.Visible)
					shown.Add(t);
			int x = 2;
			foreach (TabItem t in shown)
			{
				int w;
				if (owner.TabLayoutType == eTabLayoutType.FitContainer)
					w = (Width - 4) / shown.Count;
				else
				{
					Font f = t == owner.SelectedTab && owner.SelectedTabFont != null ? owner.SelectedTabFont : Font;
					w = (int)g.MeasureString(t.Text ?? "", f).Width + 16 + (t.Image != null ? 18 : 0);
				}
				bounds.Add(new DictionaryEntry(t, new Rectangle(x, 0, w, Height)));
				x += w;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(SystemColors.Control);
			Measure(g);
			bool bottom = owner.TabAlignment == eTabStripAlignment.Bottom;
			int edge = bottom ? 0 : Height - 1;
			g.DrawLine(SystemPens.ControlDark, 0, edge, Width, edge);
			foreach (DictionaryEntry d in bounds)
			{
				TabItem t = (TabItem)d.Key;
				Rectangle r = (Rectangle)d.Value;
				bool sel = t == owner.SelectedTab;
				Rectangle box = bottom ? new Rectangle(r.X, 0, r.Width - 1, r.Height - (sel ? 1 : 3)) : new Rectangle(r.X, sel ? 1 : 3, r.Width - 1, r.Height - (sel ? 1 : 3));
				g.FillRectangle(sel ? SystemBrushes.Window : SystemBrushes.ControlLight, box);
				g.DrawRectangle(SystemPens.ControlDark, box);
				if (sel)
					g.DrawLine(SystemPens.Window, box.Left + 1, edge, box.Right - 1, edge);
				Rectangle tr = box;
				if (t.Image != null)
				{
					g.DrawImage(t.Image, new Rectangle(box.X + 3, box.Y + (box.Height - 16) / 2, 16, 16));
					tr = new Rectangle(box.X + 18, box.Y, box.Width - 18, box.Height);
				}
				Font f = sel && owner.SelectedTabFont != null ? owner.SelectedTabFont : Font;
				TextRenderer.DrawText(g, t.Text, f, tr, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			using (Graphics g = CreateGraphics())
				Measure(g);
			foreach (DictionaryEntry d in bounds)
				if (((Rectangle)d.Value).Contains(e.Location))
					owner.SelectedTab = (TabItem)d.Key;
		}
	}

	// A container control: focus inside a tab makes the tab control the ActiveControl of its container, as callers test.
	public class TabControl : ContainerControl, ISupportInitialize
	{
		readonly TabStrip strip;
		TabItem selected;
		int pendingIndex = -1;
		eTabStripAlignment alignment;

		public TabControl()
		{
			Tabs = new TabsCollection(this);
			strip = new TabStrip(this);
			strip.Dock = DockStyle.Top;
			Controls.Add(strip);
			FontChanged += delegate { strip.Height = Font.Height + 10; };
			strip.Height = Font.Height + 10;
		}

		public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;
		public event EventHandler Load;

		public TabsCollection Tabs { get; }
		public eTabLayoutType TabLayoutType { get; set; }
		public Font SelectedTabFont { get; set; }
		/// <summary>
		/// Stored only: the strip has no drag handling, so the user can never reorder tabs here.
		/// DotNetBar lets tabs be dragged into a new order when this is true.
		/// </summary>
		public bool CanReorderTabs { get; set; }
		public bool ShowFocusRectangle { get; set; }
		/// <summary>
		/// Stored only: the strip paints one fixed look whatever this holds, while DotNetBar draws
		/// the headers differently for each style.
		/// </summary>
		public eTabStripStyle Style { get; set; }

		public eTabStripAlignment TabAlignment
		{
			get { return alignment; }
			set { alignment = value; strip.Dock = value == eTabStripAlignment.Bottom ? DockStyle.Bottom : DockStyle.Top; }
		}

		public TabItem SelectedTab
		{
			get { return selected; }
			set
			{
				if (value == selected)
					return;
				TabItem old = selected;
				selected = value;
				// the handlers fill the new tab's panel before it shows; a hidden panel is not laid out,
				// so it takes the place it shows in first, and what they dock in it fits that place
				ShowSelected(false);
				if (value != null && value.AttachedControl != null)
					value.AttachedControl.Bounds = strip.Dock == DockStyle.Top ? Rectangle.FromLTRB(0, strip.Bottom, ClientSize.Width, ClientSize.Height) : new Rectangle(0, 0, ClientSize.Width, strip.Top);
				SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(value, old));
				ShowSelected(true);
			}
		}

		public int SelectedTabIndex
		{
			get { return selected == null ? -1 : Tabs.IndexOf(selected); }
			set
			{
				if (value >= 0 && value < Tabs.Count)
					SelectedTab = Tabs[value];
				else
					pendingIndex = value;
			}
		}

		public void BeginInit() { }

		public void EndInit()
		{
			TabsChanged();
		}

		// Keeps the selection on a shown tab and only the selected tab's panel visible.
		internal void TabsChanged()
		{
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(TabsChanged));
				return;
			}
			if (pendingIndex >= 0 && pendingIndex < Tabs.Count && Tabs[pendingIndex].Visible)
			{
				int i = pendingIndex;
				pendingIndex = -1;
				SelectedTab = Tabs[i];
			}
			if (selected == null || !selected.Visible || !Tabs.Contains(selected))
			{
				TabItem first = null;
				foreach (TabItem t in Tabs)
					if (t.Visible)
					{
						first = t;
						break;
					}
				if (first != selected)
				{
					SelectedTab = first;
					return;
				}
			}
			ShowSelected(false);
		}

		// The caller may hide the selected panel itself; it is shown again only when its tab gets selected.
		void ShowSelected(bool reveal)
		{
			foreach (Control c in Controls)
				if (c != strip && (selected == null || c != selected.AttachedControl))
					c.Visible = false;
			if (reveal && selected != null && selected.AttachedControl != null)
			{
				selected.AttachedControl.Visible = true;
				selected.AttachedControl.BringToFront();
			}
			strip.Invalidate();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control != strip)
			{
				strip.SendToBack();
				e.Control.Visible = selected != null && e.Control == selected.AttachedControl;
			}
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			TabsChanged();
			Load?.Invoke(this, EventArgs.Empty);
		}
	}
}
