// Replacement for the DevExpress Utils library (DevExpress.Utils, DevExpress.Data), written for this project.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace DevExpress.Utils
{
	public enum FormatType { None, Numeric, DateTime, Custom }
	public enum HorzAlignment { Default, Near, Center, Far }
	public enum VertAlignment { Default, Top, Center, Bottom }

	[Flags]
	public enum StyleOptions { None = 0, StyleEnabled = 1, UseBackColor = 2, UseForeColor = 4, UseFont = 8, UseDrawEndEllipsis = 16, UseHorzAlignment = 32, UseVertAlignment = 64, UseImage = 128, UseWordWrap = 256, UseDrawFocusRect = 512 }

	// How a value is turned into text: FormatString is either a composite pattern ("{0:0.00}%") or a plain
	// format specifier ("n", "d"); a string without a placeholder shown for a value that cannot be formatted
	// is shown as it stands.
	public class FormatInfo
	{
		private string formatString = string.Empty;
		private FormatType formatType;
		private IFormatProvider format;

		public event EventHandler Changed;

		public FormatType FormatType { get { return formatType; } set { formatType = value; Changed?.Invoke(this, EventArgs.Empty); } }
		public string FormatString { get { return formatString; } set { formatString = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); } }
		public IFormatProvider Format { get { return format; } set { format = value; Changed?.Invoke(this, EventArgs.Empty); } }

		/// <summary>
		/// FormatType is never read here, so a non-empty FormatString is applied even when
		/// FormatType is None. DevExpress applies no format string in that case.
		/// </summary>
		public string GetDisplayText(object value)
		{
			if (value == null || value is DBNull)
				return string.Empty;
			IFormatProvider fp = Format ?? CultureInfo.CurrentCulture;
			if (formatString.Length == 0)
				return Convert.ToString(value, fp);
			try
			{
				if (formatString.IndexOf('{') >= 0)
					return string.Format(fp, formatString, value);
				if (value is IFormattable)
					return ((IFormattable)value).ToString(formatString, fp);
				return value is string ? (string)value : formatString;
			}
			catch (FormatException)
			{
				return Convert.ToString(value, fp);
			}
		}

		public void Assign(FormatInfo source)
		{
			FormatType = source.FormatType;
			FormatString = source.FormatString;
			Format = source.Format;
		}
	}

	// Look of a cell, row or control; stored for the controls that paint with it.
	public class ViewStyle
	{
		public ViewStyle() { Font = System.Windows.Forms.Control.DefaultFont; BackColor = Color.Empty; ForeColor = Color.Empty; BackColor2 = Color.Empty; }
		public ViewStyle(string name, string parentName, Font font, string imageName, StyleOptions options, bool wordWrap, bool drawEndEllipsis, bool drawFocusRect, HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor)
			: this()
		{
			Name = name; ParentName = parentName; if (font != null) Font = font; Options = options; WordWrap = wordWrap;
			HAlignment = hAlignment; VAlignment = vAlignment; Image = image; BackColor = backColor; ForeColor = foreColor;
		}

		public string Name { get; set; }
		public string ParentName { get; set; }
		public Font Font { get; set; }
		public StyleOptions Options { get; set; }
		public bool WordWrap { get; set; }
		public HorzAlignment HAlignment { get; set; }
		public VertAlignment VAlignment { get; set; }
		public Image Image { get; set; }
		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor2 { get; set; }
		public LinearGradientMode GradientMode { get; set; }

		public virtual ViewStyle Clone() { return (ViewStyle)MemberwiseClone(); }
	}

	public class ViewStyleEx : ViewStyle
	{
		public ViewStyleEx() { }
		public ViewStyleEx(string name, string parentName, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
		{
			Name = name; ParentName = parentName; BackColor = backColor; ForeColor = foreColor; BackColor2 = backColor2; GradientMode = gradientMode;
		}
		public ViewStyleEx(string name, string parentName, string imageName, bool wordWrap, bool drawEndEllipsis, bool drawFocusRect, HorzAlignment hAlignment, VertAlignment vAlignment, Image image, Color backColor, Color foreColor, Color backColor2, LinearGradientMode gradientMode)
			: base(name, parentName, null, imageName, StyleOptions.StyleEnabled, wordWrap, drawEndEllipsis, drawFocusRect, hAlignment, vAlignment, image, backColor, foreColor)
		{
			BackColor2 = backColor2; GradientMode = gradientMode;
		}
	}

	// Named styles of a control; AddReplace stores or overwrites by name.
	public class StyleCollection : IEnumerable
	{
		private readonly Hashtable styles = new Hashtable();
		private readonly ArrayList names = new ArrayList();

		public event EventHandler Changed;

		public ViewStyle this[string name] { get { return (ViewStyle)styles[name]; } }
		public int Count { get { return names.Count; } }
		public bool Contains(string name) { return styles.ContainsKey(name); }

		public void AddReplace(string name, ViewStyle style)
		{
			if (!styles.ContainsKey(name))
				names.Add(name);
			styles[name] = style;
			Changed?.Invoke(this, EventArgs.Empty);
		}

		public IEnumerator GetEnumerator()
		{
			foreach (string n in names)
				yield return styles[n];
		}
	}
}

namespace DevExpress.Data
{
	public enum ColumnSortOrder { None, Ascending, Descending }
}
