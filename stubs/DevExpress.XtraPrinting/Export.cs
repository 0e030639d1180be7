// Replacement for DevExpress XtraExport written for this project.
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace DevExpress.XtraExport
{
	public interface IExportProvider
	{
		void Export(string[] captions, string[][] rows);
	}

	// Writes the captions and the rows' display texts to FileName.
	public abstract class ExportProvider : IExportProvider
	{
		protected ExportProvider(string fileName) { FileName = fileName; }

		public string FileName { get; private set; }

		public abstract void Export(string[] captions, string[][] rows);
	}

	// Tab-separated lines, captions first.
	public class ExportTxtProvider : ExportProvider
	{
		public ExportTxtProvider(string fileName) : base(fileName) { }

		public override void Export(string[] captions, string[][] rows)
		{
			using (StreamWriter w = new StreamWriter(FileName, false, Encoding.UTF8))
			{
				w.WriteLine(string.Join("\t", captions));
				foreach (string[] r in rows)
					w.WriteLine(string.Join("\t", r).Replace("\r", " ").Replace("\n", " "));
			}
		}
	}

	public class ExportHtmlProvider : ExportProvider
	{
		public ExportHtmlProvider(string fileName) : base(fileName) { }

		public override void Export(string[] captions, string[][] rows)
		{
			using (StreamWriter w = new StreamWriter(FileName, false, Encoding.UTF8))
			{
				w.WriteLine("<html><head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head><body><table border=\"1\" cellspacing=\"0\">");
				line(w, "th", captions);
				foreach (string[] r in rows)
					line(w, "td", r);
				w.WriteLine("</table></body></html>");
			}
		}

		private static void line(TextWriter w, string tag, string[] texts)
		{
			w.Write("<tr>");
			foreach (string s in texts)
				w.Write("<{0}>{1}</{0}>", tag, s == null || s.Length == 0 ? "&nbsp;" : WebUtility.HtmlEncode(s));
			w.WriteLine("</tr>");
		}
	}

	// <Rows><Row><Column Caption="...">text</Column>...</Row></Rows>
	public class ExportXmlProvider : ExportProvider
	{
		public ExportXmlProvider(string fileName) : base(fileName) { }

		public override void Export(string[] captions, string[][] rows)
		{
			using (XmlWriter w = XmlWriter.Create(FileName, new XmlWriterSettings { Indent = true }))
			{
				w.WriteStartElement("Rows");
				foreach (string[] r in rows)
				{
					w.WriteStartElement("Row");
					for (int i = 0; i < r.Length; i++)
					{
						w.WriteStartElement("Column");
						w.WriteAttributeString("Caption", i < captions.Length ? captions[i] : string.Empty);
						w.WriteString(r[i] ?? string.Empty);
						w.WriteEndElement();
					}
					w.WriteEndElement();
				}
				w.WriteEndElement();
			}
		}
	}
}
