// Replacement for DevExpress XtraPrinting written for this project.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraExport;

namespace DevExpress.XtraPrinting
{
	public class PrintableComponentLink
	{
		private IPrintable source;

		public void SetDataObject(object data) { source = (IPrintable)data; }

		public void CreateDocument(PrintingSystem ps) { ps.Load(source); }
	}

	// Holds the rows to print; draws them on printer pages (PrintDocument) and on page images for the preview.
	public class PrintingSystem
	{
		private PrintPreviewForm previewForm;
		internal readonly PrintDocument Document = new PrintDocument();
		internal string[] Captions = new string[0];
		internal int[] Widths = new int[0];
		internal string[][] Rows = new string[0][];
		internal Color PageColor = Color.White;
		private int nextRow;

		public PrintingSystem()
		{
			Document.BeginPrint += delegate { nextRow = 0; };
			Document.PrintPage += new PrintPageEventHandler(printPage);
		}

		public PrintPreviewForm PreviewForm { get { return previewForm ?? (previewForm = new PrintPreviewForm(this)); } }

		internal void Load(IPrintable source)
		{
			Captions = source.GetPrintCaptions();
			Widths = source.GetPrintWidths();
			Rows = source.GetPrintRows();
			PreviewForm.ShowPages();
		}

		// A4 pages at 100 pixels per inch (the printer's unit), drawn without a printer.
		internal Bitmap[] RenderPages()
		{
			ArrayList pages = new ArrayList();
			nextRow = 0;
			bool more;
			do
			{
				Bitmap b = new Bitmap(827, 1169);
				b.SetResolution(100, 100);
				using (Graphics g = Graphics.FromImage(b))
				{
					PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(60, 60, 707, 1049), new Rectangle(0, 0, 827, 1169), null);
					printPage(this, e);
					more = e.HasMorePages;
				}
				pages.Add(b);
			}
			while (more);
			return (Bitmap[])pages.ToArray(typeof(Bitmap));
		}

		// Draws the caption line and as many rows as fit; the columns are narrowed to the page width if needed.
		private void printPage(object sender, PrintPageEventArgs e)
		{
			Rectangle m = e.MarginBounds;
			Graphics g = e.Graphics;
			using (Brush back = new SolidBrush(PageColor))
				g.FillRectangle(back, e.PageBounds);
			int total = 0;
			foreach (int w in Widths)
				total += Math.Max(w, 1);
			float scale = total > m.Width ? (float)m.Width / total : 1f;
			using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
			using (Font bold = new Font(font, FontStyle.Bold))
			{
				float h = font.GetHeight(g) + 4, y = m.Top;
				drawLine(g, bold, Captions, m.Left, y, h, scale);
				y += h;
				while (nextRow < Rows.Length && y + h <= m.Bottom)
				{
					drawLine(g, font, Rows[nextRow++], m.Left, y, h, scale);
					y += h;
				}
			}
			e.HasMorePages = nextRow < Rows.Length;
		}

		private void drawLine(Graphics g, Font font, string[] texts, float x, float y, float h, float scale)
		{
			StringFormat sf = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
			for (int i = 0; i < texts.Length && i < Widths.Length; i++)
			{
				float w = Math.Max(Widths[i], 1) * scale;
				g.DrawRectangle(Pens.Gray, x, y, w, h);
				g.DrawString(texts[i] ?? string.Empty, font, Brushes.Black, new RectangleF(x + 2, y + 2, w - 4, h - 2), sf);
				x += w;
			}
		}

		internal void Export(ExportProvider provider) { provider.Export(Captions, Rows); }
	}

	// Pages shown as images, one under the other. Menu: File (Print, Print to Default Printer, -, Export to Text,
	// Export to HTML, -, Close), View (Zoom In, Zoom Out), Background (Color).
	public class PrintPreviewForm : Form
	{
		private readonly PrintingSystem ps;
		private readonly FlowLayoutPanel pages = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.AppWorkspace };
		private readonly PrintPreviewBar bar = new PrintPreviewBar();
		private double zoom = 0.75;

		public PrintPreviewForm(PrintingSystem ps)
		{
			this.ps = ps;
			Text = "Print Preview";
			Size = new Size(800, 600);
			bar.Dock = DockStyle.Top;
			bar.ButtonClick += delegate(object s, ToolBarButtonClickEventArgs e) { command(e.Button.Tag as string); };
			Controls.Add(pages);
			Controls.Add(bar);
			Menu = new MainMenu(new MenuItem[] {
				new MenuItem("&File", new MenuItem[] { item("&Print...", "print"), item("Print to &Default Printer", "direct"), new MenuItem("-"),
					item("Export to &Text...", "txt"), item("Export to &HTML...", "htm"), new MenuItem("-"), item("&Close", "close") }),
				new MenuItem("&View", new MenuItem[] { item("Zoom &In", "in"), item("Zoom &Out", "out") }),
				new MenuItem("&Background", new MenuItem[] { item("&Color...", "color") }) });
		}

		public PrintPreviewBar PrintPreviewBar { get { return bar; } }

		private MenuItem item(string text, string cmd) { return new MenuItem(text, delegate { command(cmd); }); }

		internal void ShowPages()
		{
			pages.SuspendLayout();
			while (pages.Controls.Count > 0)
				pages.Controls[0].Dispose();
			foreach (Bitmap b in ps.RenderPages())
				pages.Controls.Add(new PictureBox { Image = b, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size((int)(b.Width * zoom), (int)(b.Height * zoom)), BorderStyle = BorderStyle.FixedSingle, Margin = new Padding(10) });
			pages.ResumeLayout();
		}

		private void command(string cmd)
		{
			switch (cmd)
			{
				case "print":
					using (PrintDialog d = new PrintDialog { Document = ps.Document, UseEXDialog = true })
						if (d.ShowDialog(this) == DialogResult.OK)
							ps.Document.Print();
					break;
				case "direct": ps.Document.Print(); break;
				case "in": zoom *= 1.25; ShowPages(); break;
				case "out": zoom /= 1.25; ShowPages(); break;
				case "close": Close(); break;
				case "color":
					using (ColorDialog d = new ColorDialog { Color = ps.PageColor })
						if (d.ShowDialog(this) == DialogResult.OK)
						{
							ps.PageColor = d.Color;
							ShowPages();
						}
					break;
				// This stub offers export only to text and HTML, unlike the DevExpress print
				// preview, which also exports to other formats such as PDF and XLS.
				case "txt":
				case "htm":
					using (SaveFileDialog d = new SaveFileDialog { DefaultExt = cmd, Filter = cmd == "txt" ? "Text (*.txt)|*.txt" : "HTML (*.htm)|*.htm" })
						if (d.ShowDialog(this) == DialogResult.OK)
							ps.Export(cmd == "txt" ? (ExportProvider)new ExportTxtProvider(d.FileName) : new ExportHtmlProvider(d.FileName));
					break;
			}
		}
	}

	public class PrintPreviewBar : ToolBar
	{
		private ToolBarButton add(string text, string cmd)
		{
			ToolBarButton b = new ToolBarButton(text) { Tag = cmd };
			Buttons.Add(b);
			return b;
		}

		public PrintPreviewBar()
		{
			Appearance = ToolBarAppearance.Flat;
			TextAlign = ToolBarTextAlign.Right;
			add("Print", "print");
			add("Zoom In", "in");
			add("Zoom Out", "out");
			ButtonBackground = add("Background", "color");
			// The Export button here always runs the text export, whereas the DevExpress preview
			// lets the user choose the export format.
			ButtonExportDocument = add("Export", "txt");
			ButtonCustomize = add("Customize", "print");
			add("Close", "close");
		}

		public ToolBarButton ButtonBackground { get; private set; }
		public ToolBarButton ButtonExportDocument { get; private set; }
		public ToolBarButton ButtonCustomize { get; private set; }
	}
}
