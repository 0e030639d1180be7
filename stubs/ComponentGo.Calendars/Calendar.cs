// Replacement for the ComponentGo.Calendars calendar control, written for this project from 002's use of it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ComponentGo.Calendars
{
	[Flags]
	public enum CalendarView { Day = 1, WorkWeek = 2, Week = 4, Month = 8 }
	public enum FirstDayOfWeek { None, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday }
	public enum AppointmentChangeReason { SelectionChanged, Moved, Resized, TextChanged }

	public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);
	public delegate void EditAppointmentEventHandler(object sender, EditAppointmentEventArgs e);

	public class AppointmentEventArgs : EventArgs
	{
		public AppointmentEventArgs(Appointment appointment, AppointmentChangeReason reason)
		{
			Appointment = appointment;
			Reason = reason;
		}

		public Appointment Appointment { get; }
		public AppointmentChangeReason Reason { get; }
	}

	public class EditAppointmentEventArgs : CancelEventArgs
	{
		public EditAppointmentEventArgs(Appointment appointment)
		{
			Appointment = appointment;
		}

		public Appointment Appointment { get; }
	}

	public class Appointment
	{
		DateTime begin, end;
		bool allDay;
		string text;
		Color backColor = Color.White, busyColor = Color.Blue;
		internal bool selected;
		internal ComboCalendar Owner;

		public Appointment(DateTime dateBegin, DateTime dateEnd, bool allDay)
		{
			begin = dateBegin;
			end = dateEnd;
			this.allDay = allDay;
		}

		public DateTime DateBegin { get { return begin; } set { begin = value; Changed(); } }
		public DateTime DateEnd { get { return end; } set { end = value; Changed(); } }
		public bool AllDay { get { return allDay; } set { allDay = value; Changed(); } }
		public string Text { get { return text; } set { text = value; Changed(); } }
		public Color BackColor { get { return backColor; } set { backColor = value; Changed(); } }
		public Color BusyColor { get { return busyColor; } set { busyColor = value; Changed(); } }
		public object Tag { get; set; }

		public bool Selected
		{
			get { return selected; }
			set
			{
				if (Owner != null)
					Owner.Select(this, value);
				else
					selected = value;
			}
		}

		// Starts editing the subject in place (raises Editing, then Edited when the editor closes).
		public void Edit()
		{
			if (Owner != null)
				Owner.BeginEdit(this);
		}

		void Changed()
		{
			if (Owner != null)
				Owner.Changed();
		}
	}

	public class AppointmentCollection : CollectionBase
	{
		readonly ComboCalendar owner;

		internal AppointmentCollection(ComboCalendar owner)
		{
			this.owner = owner;
		}

		public Appointment this[int index]
		{
			get { return (Appointment)List[index]; }
		}

		public int Add(Appointment appointment)
		{
			return List.Add(appointment);
		}

		public void Remove(Appointment appointment)
		{
			List.Remove(appointment);
		}

		public bool Contains(Appointment appointment)
		{
			return List.Contains(appointment);
		}

		// The appointments that take place on the day of the given date.
		public Appointment[] Find(DateTime date)
		{
			List<Appointment> found = new List<Appointment>();
			foreach (Appointment a in InnerList.ToArray())
				if (a.DateBegin.Date <= date.Date && (a.DateEnd > date.Date || a.DateBegin.Date == date.Date))
					found.Add(a);
			return found.ToArray();
		}

		public int SelectedCount
		{
			get
			{
				int n = 0;
				foreach (Appointment a in InnerList)
					if (a.selected)
						n++;
				return n;
			}
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((Appointment)value).Owner = owner;
			owner.Changed();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((Appointment)value).Owner = null;
			owner.Changed();
		}

		protected override void OnClear()
		{
			foreach (Appointment a in InnerList)
				a.Owner = null;
		}

		protected override void OnClearComplete()
		{
			owner.Changed();
		}
	}

	// One view of ComboCalendar: a grid of days and half hours (day, work week, week) or of days (month),
	// with the appointments drawn on it; the user selects a time range, moves and resizes appointments.
	public class BaseCalendar : Control
	{
		const int Move = 1, ResizeEnd = 2, ResizeBegin = 3;

		class Box
		{
			public Appointment A;
			public Rectangle R;
			public bool Days;
		}

		class Seg
		{
			public Appointment A;
			public int Day, Lane, Lanes;
			public DateTime S, E;
		}

		class Layout
		{
			public DateTime First;
			public int Days, H0 = 8, H1 = 18, HeadH, LineH, WeekW;
			public bool Month;
			public Rectangle Area, Strip, Grid;
			public float ColW, SlotH;
			public List<Box> Boxes = new List<Box>();

			public Rectangle Column(int i)
			{
				return new Rectangle(Grid.X + (int)(i * ColW), Grid.Y, (int)((i + 1) * ColW) - (int)(i * ColW), Grid.Height);
			}

			public Rectangle Cell(int i)
			{
				int c = i % 7, r = i / 7;
				float rh = Grid.Height / 6f;
				return new Rectangle(Grid.X + (int)(c * ColW), Grid.Y + (int)(r * rh), (int)((c + 1) * ColW) - (int)(c * ColW), (int)((r + 1) * rh) - (int)(r * rh));
			}

			public int Y(DateTime t, DateTime day)
			{
				return Grid.Y + (int)Math.Round(((t - day).TotalMinutes - H0 * 60) / 30 * SlotH);
			}
		}

		internal ComboCalendar Owner;
		Appointment dragItem, editItem;
		EditAppointmentEventArgs editArgs;
		TextBox editor;
		int dragMode;
		bool dragging, dragDays, selecting, selDays, keepSelection;
		DateTime grab, origBegin, origEnd, selAnchor;
		Point downAt;

		public BaseCalendar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
			Dock = DockStyle.Fill;
			BackColor = Color.White;
		}

		public Color FreeHourColor { get; set; } = Color.FromArgb(255, 244, 188);
		public Color WorkHourColorSecond { get; set; } = Color.White;
		public FirstDayOfWeek ShowWeekNumbers { get; set; }
		public string WeekFormat { get; set; }

		internal virtual CalendarView View
		{
			get { return Owner != null && Owner.CurrentView == CalendarView.WorkWeek ? CalendarView.WorkWeek : CalendarView.Day; }
		}

		internal virtual string LabelFormat
		{
			get { return null; }
		}

		public void Print(Graphics graphics, Rectangle bounds)
		{
			Draw(graphics, Arrange(bounds, false), false);
		}

		static bool IsDays(Appointment a)
		{
			return a.AllDay || (a.DateEnd - a.DateBegin).TotalDays >= 1;
		}

		static DateTime LastDay(Appointment a)
		{
			DateTime e = a.DateEnd > a.DateBegin && a.DateEnd.TimeOfDay == TimeSpan.Zero ? a.DateEnd.AddDays(-1) : a.DateEnd;
			return e.Date < a.DateBegin.Date ? a.DateBegin.Date : e.Date;
		}

		static DateTime Monday(DateTime d)
		{
			while (d.DayOfWeek != DayOfWeek.Monday)
				d = d.AddDays(-1);
			return d;
		}

		string WeekLabel(DateTime d)
		{
			DayOfWeek first = ShowWeekNumbers == FirstDayOfWeek.Sunday ? DayOfWeek.Sunday : (DayOfWeek)((int)ShowWeekNumbers % 7);
			int n = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstFourDayWeek, first);
			return string.IsNullOrEmpty(WeekFormat) || !WeekFormat.Contains("{0}") ? n.ToString() : string.Format(WeekFormat, n);
		}

		static string Label(DateTime d, string format, string fallback)
		{
			try
			{
				return d.ToString(string.IsNullOrEmpty(format) ? fallback : format);
			}
			catch (FormatException)
			{
				return d.ToString(fallback);
			}
		}

		Layout Arrange(Rectangle area, bool screen = true)
		{
			Layout l = new Layout { Area = area, LineH = Font.Height + 4, HeadH = Font.Height + 6 };
			CalendarView v = View;
			DateTime anchor = Owner != null ? Owner.ViewDate.Date : DateTime.Today;
			l.Month = v == CalendarView.Month;
			l.First = v == CalendarView.Day ? anchor : Monday(l.Month ? new DateTime(anchor.Year, anchor.Month, 1) : anchor);
			l.Days = v == CalendarView.Day ? 1 : v == CalendarView.WorkWeek ? 5 : v == CalendarView.Week ? 7 : 42;
			DateTime last = l.First.AddDays(l.Days);
			List<Appointment> items = new List<Appointment>();
			if (Owner != null)
				foreach (Appointment a in Owner.Appointments)
					if (a.DateBegin < last && (a.DateEnd > l.First || a.DateBegin >= l.First))
						items.Add(a);
			items.Sort((a, b) => a.DateBegin != b.DateBegin ? a.DateBegin.CompareTo(b.DateBegin) : b.DateEnd.CompareTo(a.DateEnd));
			if (l.Month)
				ArrangeMonth(l, items);
			else
				ArrangeDays(l, items, screen);
			return l;
		}

		void ArrangeMonth(Layout l, List<Appointment> items)
		{
			Rectangle a = l.Area;
			l.WeekW = ShowWeekNumbers != FirstDayOfWeek.None ? TextRenderer.MeasureText(WeekLabel(new DateTime(2000, 12, 31)), Font).Width + 6 : 0;
			l.Grid = new Rectangle(a.X + l.WeekW, a.Y + l.HeadH, a.Width - l.WeekW, a.Height - l.HeadH);
			l.ColW = l.Grid.Width / 7f;
			for (int i = 0; i < l.Days; i++)
			{
				DateTime day = l.First.AddDays(i);
				Rectangle c = l.Cell(i);
				int k = 1;
				foreach (Appointment x in items)
					if (x.DateBegin.Date <= day && LastDay(x) >= day)
					{
						Rectangle r = new Rectangle(c.X + 2, c.Y + k++ * l.LineH, c.Width - 4, l.LineH - 2);
						if (r.Bottom > c.Bottom)
							break;
						l.Boxes.Add(new Box { A = x, R = r, Days = true });
					}
			}
		}

		void ArrangeDays(Layout l, List<Appointment> items, bool screen)
		{
			Rectangle a = l.Area;
			int timeW = TextRenderer.MeasureText("00:00", Font).Width + 8;
			List<DateTime> laneEnds = new List<DateTime>();
			List<Seg> banners = new List<Seg>(), segs = new List<Seg>();
			foreach (Appointment x in items)
				if (IsDays(x))
				{
					int lane = laneEnds.FindIndex(e => e < x.DateBegin.Date);
					if (lane < 0)
					{
						lane = laneEnds.Count;
						laneEnds.Add(DateTime.MinValue);
					}
					laneEnds[lane] = LastDay(x);
					banners.Add(new Seg { A = x, Lane = lane });
				}
			for (int i = 0; i < l.Days; i++)
			{
				DateTime day = l.First.AddDays(i), next = day.AddDays(1);
				List<DateTime> ends = new List<DateTime>();
				List<Seg> today = new List<Seg>();
				foreach (Appointment x in items)
				{
					if (IsDays(x) || x.DateBegin >= next || (x.DateEnd <= day && x.DateBegin < day))
						continue;
					Seg s = new Seg { A = x, Day = i, S = x.DateBegin < day ? day : x.DateBegin, E = x.DateEnd > next ? next : x.DateEnd };
					if (s.E <= s.S)
						s.E = s.S.AddMinutes(30) > next ? next : s.S.AddMinutes(30);
					s.Lane = ends.FindIndex(e => e <= s.S);
					if (s.Lane < 0)
					{
						s.Lane = ends.Count;
						ends.Add(s.E);
					}
					ends[s.Lane] = s.E;
					l.H0 = Math.Min(l.H0, (int)(s.S - day).TotalHours);
					l.H1 = Math.Max(l.H1, (int)Math.Ceiling((s.E - day).TotalHours));
					today.Add(s);
				}
				foreach (Seg s in today)
					s.Lanes = ends.Count;
				segs.AddRange(today);
			}
			if (screen && Owner != null && Owner.SelectedDateEnd > Owner.SelectedDateBegin && Owner.SelectedDateBegin >= l.First && Owner.SelectedDateBegin < l.First.AddDays(l.Days) && (Owner.SelectedDateBegin.TimeOfDay != TimeSpan.Zero || Owner.SelectedDateEnd.TimeOfDay != TimeSpan.Zero))
			{
				l.H0 = Math.Min(l.H0, Owner.SelectedDateBegin.Hour);
				if (Owner.SelectedDateEnd.Date == Owner.SelectedDateBegin.Date)
					l.H1 = Math.Max(l.H1, (int)Math.Ceiling(Owner.SelectedDateEnd.TimeOfDay.TotalHours));
			}
			l.Strip = new Rectangle(a.X + timeW, a.Y + l.HeadH, a.Width - timeW, Math.Max(1, laneEnds.Count) * l.LineH + 4);
			l.Grid = new Rectangle(l.Strip.X, l.Strip.Bottom, l.Strip.Width, a.Bottom - l.Strip.Bottom);
			l.ColW = l.Grid.Width / (float)l.Days;
			l.SlotH = l.Grid.Height / ((l.H1 - l.H0) * 2f);
			foreach (Seg s in banners)
			{
				int d0 = Math.Max(0, (s.A.DateBegin.Date - l.First).Days), d1 = Math.Min(l.Days - 1, (LastDay(s.A) - l.First).Days);
				Rectangle c0 = l.Column(d0), c1 = l.Column(d1);
				l.Boxes.Add(new Box { A = s.A, Days = true, R = new Rectangle(c0.X + 2, l.Strip.Y + 2 + s.Lane * l.LineH, c1.Right - c0.X - 4, l.LineH - 2) });
			}
			foreach (Seg s in segs)
			{
				Rectangle c = l.Column(s.Day);
				DateTime day = l.First.AddDays(s.Day);
				int w = (c.Width - 6) / s.Lanes, y0 = l.Y(s.S, day), y1 = l.Y(s.E, day);
				l.Boxes.Add(new Box { A = s.A, R = new Rectangle(c.X + 2 + s.Lane * w, y0, w - 1, Math.Max(y1 - y0, 4) - 1) });
			}
		}

		void Draw(Graphics g, Layout l, bool screen)
		{
			g.FillRectangle(Brushes.White, l.Area);
			DateTime sb = Owner != null ? Owner.SelectedDateBegin : DateTime.MinValue, se = Owner != null ? Owner.SelectedDateEnd : DateTime.MinValue;
			using (Brush sel = new SolidBrush(Color.FromArgb(110, SystemColors.Highlight)))
			{
				if (l.Month)
				{
					for (int i = 0; i < 7; i++)
					{
						Rectangle h = new Rectangle(l.Grid.X + (int)(i * l.ColW), l.Area.Y, (int)l.ColW, l.HeadH);
						g.FillRectangle(SystemBrushes.Control, h);
						TextRenderer.DrawText(g, l.First.AddDays(i).ToString("dddd"), Font, h, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
					}
					DateTime month = l.First.AddDays(7);
					for (int i = 0; i < l.Days; i++)
					{
						DateTime day = l.First.AddDays(i);
						Rectangle c = l.Cell(i);
						if (day.Month != month.Month)
							g.FillRectangle(Brushes.WhiteSmoke, c);
						if (screen && se > sb && day >= sb.Date && day < se)
							g.FillRectangle(sel, c);
						g.DrawRectangle(Pens.Silver, c);
						TextRenderer.DrawText(g, day.Day == 1 ? day.ToString("d MMM") : day.Day.ToString(), Font, new Rectangle(c.X + 2, c.Y + 1, c.Width - 4, l.LineH), day.Month == month.Month ? Color.Black : Color.Gray, TextFormatFlags.Right);
						if (l.WeekW > 0 && i % 7 == 0)
							TextRenderer.DrawText(g, WeekLabel(day), Font, new Rectangle(l.Area.X, c.Y + 1, l.WeekW, l.LineH), Color.Gray, TextFormatFlags.HorizontalCenter);
					}
				}
				else
				{
					g.FillRectangle(SystemBrushes.Control, l.Area.X, l.Area.Y, l.Area.Width, l.Strip.Bottom - l.Area.Y);
					if (ShowWeekNumbers != FirstDayOfWeek.None)
						TextRenderer.DrawText(g, WeekLabel(l.First), Font, new Rectangle(l.Area.X, l.Area.Y, l.Strip.X - l.Area.X, l.HeadH), Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
					int slots = (l.H1 - l.H0) * 2;
					for (int i = 0; i < l.Days; i++)
					{
						DateTime day = l.First.AddDays(i);
						Rectangle c = l.Column(i);
						Rectangle h = new Rectangle(c.X, l.Area.Y, c.Width, l.HeadH);
						g.DrawRectangle(Pens.Silver, h);
						TextRenderer.DrawText(g, Label(day, LabelFormat, l.Days == 1 ? "dddd d MMMM yyyy" : "ddd d MMM"), Font, h, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
						bool workDay = day.DayOfWeek != DayOfWeek.Saturday && day.DayOfWeek != DayOfWeek.Sunday;
						for (int s = 0; s < slots; s++)
						{
							int hour = l.H0 + s / 2, y = l.Grid.Y + (int)(s * l.SlotH);
							Color col = workDay && hour >= 8 && hour < 17 ? (s % 2 == 1 ? WorkHourColorSecond : Color.White) : FreeHourColor;
							using (Brush b = new SolidBrush(col))
								g.FillRectangle(b, c.X, y, c.Width, (int)((s + 1) * l.SlotH) - (int)(s * l.SlotH));
							g.DrawLine(s % 2 == 0 ? Pens.Silver : Pens.Gainsboro, c.X, y, c.Right, y);
						}
						if (screen && se > sb)
						{
							DateTime from = sb > day.AddHours(l.H0) ? sb : day.AddHours(l.H0), to = se < day.AddHours(l.H1) ? se : day.AddHours(l.H1);
							if (to > from)
								g.FillRectangle(sel, c.X, l.Y(from, day), c.Width, l.Y(to, day) - l.Y(from, day));
							if (sb.TimeOfDay == TimeSpan.Zero && se.TimeOfDay == TimeSpan.Zero && day >= sb && day < se)
								g.FillRectangle(sel, c.X, l.Strip.Y, c.Width, l.Strip.Height);
						}
						g.DrawLine(Pens.Gray, c.X, l.Area.Y, c.X, l.Area.Bottom);
					}
					for (int hour = l.H0; hour < l.H1; hour++)
						TextRenderer.DrawText(g, hour.ToString("00") + ":00", Font, new Point(l.Area.X + 2, l.Grid.Y + (int)((hour - l.H0) * 2 * l.SlotH) + 1), Color.Black);
					g.DrawLine(Pens.Gray, l.Area.X, l.Strip.Bottom, l.Area.Right, l.Strip.Bottom);
				}
			}
			foreach (Box b in l.Boxes)
			{
				using (Brush br = new SolidBrush(b.A.BackColor))
					g.FillRectangle(br, b.R);
				using (Brush br = new SolidBrush(b.A.BusyColor))
					g.FillRectangle(br, b.R.X, b.R.Y, 4, b.R.Height);
				using (Pen p = screen && b.A.selected ? new Pen(SystemColors.Highlight, 2) : new Pen(Color.DimGray))
					g.DrawRectangle(p, b.R);
				string text = b.A.AllDay || (b.Days && !l.Month) ? b.A.Text : b.A.DateBegin.ToString("HH:mm") + " " + b.A.Text;
				TextRenderer.DrawText(g, text, Font, new Rectangle(b.R.X + 6, b.R.Y + 1, b.R.Width - 7, b.R.Height - 1), Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
			}
			g.DrawRectangle(Pens.Gray, l.Area.X, l.Area.Y, l.Area.Width - 1, l.Area.Height - 1);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (Width > 0 && Height > 0)
				Draw(e.Graphics, Arrange(ClientRectangle), true);
		}

		static Box HitBox(Layout l, Point p)
		{
			for (int i = l.Boxes.Count - 1; i >= 0; i--)
				if (Rectangle.Inflate(l.Boxes[i].R, 0, 2).Contains(p))
					return l.Boxes[i];
			return null;
		}

		static int EdgeOf(Box b, Point p)
		{
			if (b.Days)
				return p.X >= b.R.Right - 4 ? ResizeEnd : Move;
			return p.Y >= b.R.Bottom - 4 ? ResizeEnd : p.Y <= b.R.Top + 3 ? ResizeBegin : Move;
		}

		// The day (in the month view and the all-day strip) or the half hour under the point.
		static DateTime? TimeAt(Layout l, Point p, bool clamp, out bool days)
		{
			days = l.Month;
			if (l.Month)
			{
				if (!l.Grid.Contains(p))
					return null;
				int col = Math.Min(6, (int)((p.X - l.Grid.X) / l.ColW)), row = Math.Min(5, (int)((p.Y - l.Grid.Y) / (l.Grid.Height / 6f)));
				return l.First.AddDays(row * 7 + col);
			}
			int d = Math.Max(0, Math.Min(l.Days - 1, (int)Math.Floor((p.X - l.Grid.X) / l.ColW)));
			if (p.Y < l.Grid.Y && !clamp)
			{
				days = true;
				return p.Y >= l.Strip.Y ? l.First.AddDays(d) : (DateTime?)null;
			}
			int slot = Math.Max(0, Math.Min((l.H1 - l.H0) * 2 - 1, (int)Math.Floor((p.Y - l.Grid.Y) / l.SlotH)));
			return l.First.AddDays(d).AddHours(l.H0).AddMinutes(slot * 30);
		}

		void SetRange(DateTime a, DateTime b)
		{
			DateTime lo = a < b ? a : b, hi = a < b ? b : a;
			Owner.SetSelection(lo, selDays ? hi.AddDays(1) : hi.AddMinutes(30));
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			if (e.Button != MouseButtons.Left || Owner == null || editor != null)
				return;
			Layout l = Arrange(ClientRectangle);
			Box b = HitBox(l, e.Location);
			downAt = e.Location;
			bool days;
			if (b != null)
			{
				Owner.Select(b.A, true);
				if (e.Clicks > 1)
					return;
				dragItem = b.A;
				dragMode = EdgeOf(b, e.Location);
				dragDays = b.Days;
				origBegin = b.A.DateBegin;
				origEnd = b.A.DateEnd;
				grab = TimeAt(l, e.Location, !b.Days, out days) ?? origBegin;
				return;
			}
			Owner.Select(null, true);
			DateTime? t = TimeAt(l, e.Location, false, out days);
			if (t == null || e.Clicks > 1)
				return;
			selecting = true;
			selDays = days;
			selAnchor = t.Value;
			keepSelection = t.Value >= Owner.SelectedDateBegin && t.Value < Owner.SelectedDateEnd;
			if (!keepSelection)
				SetRange(t.Value, t.Value);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (Owner == null || editor != null)
				return;
			Layout l = Arrange(ClientRectangle);
			bool days;
			if (e.Button != MouseButtons.Left)
			{
				Box h = HitBox(l, e.Location);
				int edge = h == null ? Move : EdgeOf(h, e.Location);
				Cursor = edge == Move ? Cursors.Default : h.Days ? Cursors.SizeWE : Cursors.SizeNS;
				return;
			}
			if (Math.Abs(e.X - downAt.X) + Math.Abs(e.Y - downAt.Y) < 4 && !dragging)
				return;
			if (dragItem != null)
			{
				dragging = true;
				DateTime? t = TimeAt(l, e.Location, !dragDays, out days);
				if (t == null)
					return;
				DateTime b = origBegin, en = origEnd;
				if (dragMode == Move)
				{
					TimeSpan d = dragDays ? t.Value.Date - grab.Date : t.Value - grab;
					b += d;
					en += d;
				}
				else if (dragMode == ResizeEnd)
				{
					DateTime ne = dragDays ? t.Value.Date.AddDays(1) : t.Value.AddMinutes(30);
					if (ne > b)
						en = ne;
				}
				else if (t.Value < en)
					b = t.Value;
				if (b != dragItem.DateBegin || en != dragItem.DateEnd)
				{
					dragItem.DateBegin = b;
					dragItem.DateEnd = en;
				}
			}
			else if (selecting)
			{
				DateTime? t = TimeAt(l, e.Location, !selDays, out days);
				if (t != null)
				{
					keepSelection = false;
					SetRange(selAnchor, selDays ? t.Value.Date : t.Value);
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			Appointment a = dragItem;
			if (a != null && dragging && (a.DateBegin != origBegin || a.DateEnd != origEnd))
				Owner.RaiseChanged(a, dragMode == Move ? AppointmentChangeReason.Moved : AppointmentChangeReason.Resized);
			dragItem = null;
			dragging = selecting = false;
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			if (Owner == null || e.Button != MouseButtons.Left)
				return;
			Box b = HitBox(Arrange(ClientRectangle), e.Location);
			if (b != null && Owner.EnableEditInPlace)
				Owner.BeginEdit(b.A);
			else
				Owner.RaiseDefault();
		}

		protected override bool IsInputKey(Keys keyData)
		{
			return keyData == Keys.Enter || keyData == Keys.Escape || base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter && Owner != null)
				Owner.RaiseDefault();
			else if (e.KeyCode == Keys.Escape && dragItem != null)
			{
				dragItem.DateBegin = origBegin;
				dragItem.DateEnd = origEnd;
				dragItem = null;
				dragging = false;
			}
		}

		// Puts a text box over the appointment; Enter or leaving it keeps the text, Escape drops it.
		internal void StartEdit(Appointment a, EditAppointmentEventArgs args)
		{
			EndEdit(false);
			Box b = Arrange(ClientRectangle).Boxes.Find(x => x.A == a);
			if (b == null)
			{
				Owner.ViewDate = a.DateBegin;
				b = Arrange(ClientRectangle).Boxes.Find(x => x.A == a);
				Invalidate();
			}
			editItem = a;
			editArgs = args;
			if (b == null)
			{
				EndEdit(false);
				return;
			}
			editor = new TextBox { Text = a.Text, Bounds = new Rectangle(b.R.X, b.R.Y, Math.Max(b.R.Width, 80), b.R.Height), BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
			editor.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
				{
					e.Handled = e.SuppressKeyPress = true;
					EndEdit(e.KeyCode == Keys.Enter);
				}
			};
			editor.LostFocus += (s, e) => EndEdit(true);
			Controls.Add(editor);
			editor.Focus();
			editor.SelectAll();
		}

		internal void EndEdit(bool commit)
		{
			Appointment a = editItem;
			if (a == null)
				return;
			TextBox t = editor;
			editor = null;
			editItem = null;
			if (t != null)
			{
				string text = t.Text;
				Controls.Remove(t);
				t.Dispose();
				if (commit && text != a.Text)
				{
					a.Text = text;
					Owner.RaiseChanged(a, AppointmentChangeReason.TextChanged);
				}
			}
			Owner.RaiseEdited(editArgs);
		}
	}

	public class DailyCalendar : BaseCalendar
	{
		public string DateLabelFormat { get; set; }

		internal override string LabelFormat
		{
			get { return DateLabelFormat; }
		}
	}

	public class WeeklyCalendar : BaseCalendar
	{
		public string DateLabelFormat { get; set; }

		internal override CalendarView View
		{
			get { return CalendarView.Week; }
		}

		internal override string LabelFormat
		{
			get { return DateLabelFormat; }
		}
	}

	public class MonthlyCalendar : BaseCalendar
	{
		internal override CalendarView View
		{
			get { return CalendarView.Month; }
		}
	}

	// The calendar: day, work-week, week and month views of one appointment collection, one view shown at a time.
	public class ComboCalendar : Control
	{
		CalendarView view = CalendarView.Week;
		DateTime selBegin = DateTime.Today, selEnd = DateTime.Today;
		internal DateTime ViewDate { get; set; } = DateTime.Today;

		public ComboCalendar()
		{
			Appointments = new AppointmentCollection(this);
			DailyCalendar = new DailyCalendar { Owner = this };
			WeeklyCalendar = new WeeklyCalendar { Owner = this };
			MonthlyCalendar = new MonthlyCalendar { Owner = this };
			Controls.AddRange(new Control[] { DailyCalendar, WeeklyCalendar, MonthlyCalendar });
			ShowCurrent();
		}

		public event EventHandler Default;
		public event EditAppointmentEventHandler Editing;
		public event EditAppointmentEventHandler Edited;
		public event AppointmentEventHandler AppointmentChanged;
		public event AppointmentEventHandler SelectionChanged;

		public AppointmentCollection Appointments { get; }
		public DailyCalendar DailyCalendar { get; }
		public WeeklyCalendar WeeklyCalendar { get; }
		public MonthlyCalendar MonthlyCalendar { get; }
		public CalendarView Views { get; set; } = CalendarView.Day | CalendarView.WorkWeek | CalendarView.Week | CalendarView.Month;
		public bool ToolbarVisible { get; set; }
		public bool EnableEditInPlace { get; set; } = true;

		public CalendarView CurrentView
		{
			get { return view; }
			set { view = value; ShowCurrent(); }
		}

		public BaseCalendar CurrentCalendar
		{
			get { return view == CalendarView.Month ? MonthlyCalendar : view == CalendarView.Week ? (BaseCalendar)WeeklyCalendar : DailyCalendar; }
		}

		public DateTime SelectedDateBegin
		{
			get { return selBegin; }
			set { selBegin = value; Changed(); }
		}

		public DateTime SelectedDateEnd
		{
			get { return selEnd; }
			set { selEnd = value; Changed(); }
		}

		// Moves the shown period so that it holds the start of the selected range.
		public void EnsureSelectionVisible()
		{
			ViewDate = selBegin;
			Changed();
		}

		void ShowCurrent()
		{
			BaseCalendar current = CurrentCalendar;
			foreach (BaseCalendar c in new BaseCalendar[] { DailyCalendar, WeeklyCalendar, MonthlyCalendar })
				if (c.Visible != (c == current))
					c.Visible = c == current;
			current.Invalidate();
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			ShowCurrent();
			base.OnLayout(levent);
		}

		internal void Changed()
		{
			if (IsHandleCreated && InvokeRequired)
				BeginInvoke(new MethodInvoker(Changed));
			else
				CurrentCalendar.Invalidate();
		}

		internal void SetSelection(DateTime begin, DateTime end)
		{
			selBegin = begin;
			selEnd = end;
			Changed();
		}

		// Selects the appointment alone (null clears the selection), or deselects it.
		internal void Select(Appointment a, bool on)
		{
			bool changed = false;
			foreach (Appointment x in Appointments)
			{
				bool want = x == a ? on : on ? false : x.selected;
				if (x.selected != want)
				{
					x.selected = want;
					changed = true;
				}
			}
			if (!changed)
				return;
			Changed();
			SelectionChanged?.Invoke(this, new AppointmentEventArgs(on ? a : null, AppointmentChangeReason.SelectionChanged));
		}

		internal void BeginEdit(Appointment a)
		{
			EditAppointmentEventArgs args = new EditAppointmentEventArgs(a);
			Editing?.Invoke(this, args);
			if (!args.Cancel)
				CurrentCalendar.StartEdit(a, args);
		}

		internal void RaiseDefault()
		{
			Default?.Invoke(this, EventArgs.Empty);
		}

		internal void RaiseChanged(Appointment a, AppointmentChangeReason reason)
		{
			AppointmentChanged?.Invoke(this, new AppointmentEventArgs(a, reason));
		}

		internal void RaiseEdited(EditAppointmentEventArgs args)
		{
			Edited?.Invoke(this, args);
		}
	}
}
