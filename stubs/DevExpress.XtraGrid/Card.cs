// Replacement for DevExpress XtraGrid written for this project.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Card
{
	// One card per row, stacked in a scrolling panel: caption line, then "Caption: value" per visible column;
	// a column with a repository item shows the item's editor. Clicking a card focuses its row.
	public class CardView : ColumnView
	{
		/// <summary>
		/// The cards are laid out one under another in a single column as wide as the panel. A
		/// DevExpress card view instead arranges its cards in columns placed side by side across
		/// the view.
		/// </summary>
		private readonly FlowLayoutPanel panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, BackColor = SystemColors.Window };
		private DataView bound;

		public CardView()
		{
			HookMouse(panel);
			panel.Resize += delegate { foreach (Control c in panel.Controls) c.Width = cardWidth(); };
		}

		public CardOptionsBehavior OptionsBehavior { get; } = new CardOptionsBehavior();
		public CardOptionsView OptionsView { get; } = new CardOptionsView();
		public int CardInterval { get; set; } = 10;
		public int FocusedCardTopFieldIndex { get; set; }
		public string CardCaptionFormat { get; set; }

		internal override Control Display { get { return panel; } }

		private int cardWidth() { return Math.Max(panel.ClientSize.Width - 8 - (panel.VerticalScroll.Visible ? 0 : SystemInformation.VerticalScrollBarWidth), 60); }

		internal override void Bind()
		{
			if (updating > 0 || GridControl == null)
				return;
			DataView v = DataView;
			if (bound != v)
			{
				if (bound != null)
					bound.ListChanged -= listChanged;
				bound = v;
				if (v != null)
					v.ListChanged += listChanged;
			}
			panel.SuspendLayout();
			while (panel.Controls.Count > 0)
				panel.Controls[0].Dispose();
			for (int h = 0; h < RowCount; h++)
				panel.Controls.Add(card(h));
			panel.ResumeLayout();
			MoveFocus();
		}

		private void listChanged(object sender, ListChangedEventArgs e) { if (updating == 0) Bind(); }

		private Control card(int h)
		{
			Panel p = new Panel { Width = cardWidth(), BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(3, CardInterval / 2, 3, CardInterval / 2), Tag = h };
			int y = 2;
			if (OptionsView.ShowCardCaption)
			{
				string caption = (h + 1).ToString();
				if (!string.IsNullOrEmpty(CardCaptionFormat))
					try { caption = string.Format(CardCaptionFormat, h + 1); } catch (FormatException) { }
				p.Controls.Add(new Label { Text = caption, Location = new Point(2, y), Size = new Size(p.Width - 6, 18), Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right, BackColor = SystemColors.InactiveCaption, ForeColor = SystemColors.InactiveCaptionText });
				y += 20;
			}
			foreach (GridColumn c in VisibleColumns)
			{
				string text = GetRowCellDisplayText(h, c);
				if (!OptionsView.ShowEmptyFields && text.Length == 0)
					continue;
				Control value;
				RepositoryItem item = c.ColumnEdit;
				if (item != null)
				{
					BaseEdit ed = item.CreateEditor();
					object v = GetRowCellValue(h, c);
					ed.EditValue = v is DBNull ? null : v;
					ed.Enter += delegate { FocusedRowHandle = h; };
					value = ed;
				}
				else
					value = new Label { Text = text, AutoEllipsis = true };
				p.Controls.Add(new Label { Text = c.Caption + ":", Location = new Point(4, y + 2), Size = new Size(90, 18), AutoEllipsis = true });
				value.SetBounds(96, y, p.Width - 102, 20);
				value.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
				p.Controls.Add(value);
				y += 22;
			}
			p.Height = y + 2;
			hook(p, h, true);
			return p;
		}

		// Every part of a card focuses its row; all but the editors also pass the mouse on to the GridControl.
		private void hook(Control c, int h, bool forward)
		{
			c.MouseDown += delegate { FocusedRowHandle = h; };
			forward &= !(c is BaseEdit);
			if (forward)
				HookMouse(c);
			foreach (Control child in c.Controls)
				hook(child, h, forward);
		}

		protected override void MoveFocus()
		{
			foreach (Control c in panel.Controls)
				c.BackColor = (int)c.Tag == focused ? SystemColors.ControlLight : SystemColors.Window;
		}
	}

	public class CardOptionsBehavior
	{
		public bool AutoFocusNewCard { get; set; }
		public bool AutoHorzWidth { get; set; }
	}

	public class CardOptionsView
	{
		public bool ShowCardCaption { get; set; } = true;
		public bool ShowEmptyFields { get; set; } = true;
		public bool ShowHorzScrollBar { get; set; } = true;
		public bool ShowLines { get; set; } = true;
	}
}
