/*
 * Draws every icon at run time into the given list, clearing it first so indices start at zero. It
 * draws one coloured square per EntityType value from MinValue to MaxValue, then one steel-blue
 * square per file extension.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// The entity icons: index = the EntityType's value (1..16), then one icon per document file
	/// type in FileTypes order (17, 18, ...), as Util.GetIdxIcon numbers them.
	/// </summary>
	public class BlendingImageList
	{
		public static readonly string[] FileTypes = { "doc", "docx", "xls", "xlsx", "ppt", "pptx", "pdf", "txt", "rtf", "htm", "html", "xml", "zip", "jpg", "jpeg", "gif", "png", "bmp", "mpp", "msg" };

		public static void LoadIcons(ImageList list)
		{
			list.Images.Clear();
			for (int i = (int)EntityType.MinValue; i <= (int)EntityType.MaxValue; i++)
			{
				// Value 0 gets no letter. Other types show the first letter of their name on a
				// colour that shifts with the value; for example, 1 gives (71, 107, 191).
				list.Images.Add(icon(i == 0 ? string.Empty : ((EntityType)i).ToString().Substring(0, 1), Color.FromArgb(60 + i * 11, 100 + i * 7, 200 - i * 9)));
			}
			foreach (string fileType in FileTypes)
			{
				list.Images.Add(icon(fileType.Substring(0, 1).ToUpperInvariant(), Color.SteelBlue));
			}
		}

		private static Bitmap icon(string letter, Color color)
		{
			Bitmap b = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(b))
			using (Brush brush = new SolidBrush(color))
			using (Font font = new Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold))
			{
				g.FillRectangle(brush, 1, 1, 14, 14);
				g.DrawString(letter, font, Brushes.White, 2f, 1f);
			}
			return b;
		}
	}
}
