/*
 * Holds the drawing settings for a navigator node and asks for a repaint when most of them change.
 * A designer converter lets Windows Forms serialize a style as a call to its parameterless
 * constructor. Most setters store the value and then call Invalidate, which repaints the owning
 * node or, if there is none, the Navigator control. The HoverBackColor and Parent setters store
 * their value without asking for a repaint. ApplyStyle copies another style through these setters,
 * so each copied property that invalidates triggers its own repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.ComponentModel.Design.Serialization;

namespace ObriRex.Navigator
{
	/// <summary>
	/// Defines the style of a Navigator Node.
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(NodeStyleConverter))]
	public class NodeStyle
	{
		protected Image			m_oImage;
		protected Node			m_oParent;

		protected Color			m_clrForeColor			= Color.Black;
		protected Color			m_clrUnderlineColor		= Color.FromArgb(0xff, 0x00, 0x00);
		protected UnderlineStyle  m_oUnderlineStyle		= UnderlineStyle.Solid;

		protected Color			m_clrSelectedForeColor	= Color.Black;
		protected Color			m_clrSelectedBackColor	= Color.CornflowerBlue;
		protected Color			m_clrSelectedBackFadeColor = Color.Lavender;
		protected Color			m_clrSelectedBorderColor= Color.RoyalBlue;

		protected Color			m_clrHoverBackColor		= Color.PowderBlue;

		protected Font			m_fntFont				= new Font("MS Sans Serif", 8.25f, System.Drawing.FontStyle.Regular);
		protected SelectedFillStyle m_eSelectedFillStyle = SelectedFillStyle.VerticalFading;

		/// <summary>
		/// Repaint target used only when no parent node is set; it is assigned outside this class.
		/// </summary>
		internal Navigator	Navigator		= null;

		public NodeStyle()
		{
			m_oParent = null;
		}

		public NodeStyle(Node oParent)
		{
			m_oParent = oParent;
		}

		/// <summary>
		/// The parent node takes precedence, so at most one of the two is repainted; with neither
		/// set, a change is only stored.
		/// </summary>
		internal void Invalidate()
		{
			if(m_oParent != null)
				m_oParent.Draw();
			else if(Navigator != null)
				Navigator.Invalidate();
		}

		/// <summary>
		/// Copies through the public setters, so nine of the ten assignments each call Invalidate
		/// (HoverBackColor does not); Parent and Navigator are not copied. A new Font is built from
		/// the source's font and style so the two styles do not share one Font instance. A null
		/// oStyle throws NullReferenceException.
		/// </summary>
		public void ApplyStyle(NodeStyle oStyle)
		{
			Font					= new Font(oStyle.Font, oStyle.Font.Style);
			ForeColor				= oStyle.ForeColor;
			HoverBackColor			= oStyle.HoverBackColor;
			SelectedBackColor		= oStyle.SelectedBackColor;
			SelectedBorderColor		= oStyle.SelectedBorderColor;
			SelectedFillStyle		= oStyle.SelectedFillStyle;
			SelectedBackFadeColor	= oStyle.SelectedBackFadeColor;
			SelectedForeColor		= oStyle.SelectedForeColor;
			UnderlineColor			= oStyle.UnderlineColor;
			UnderlineStyle			= oStyle.UnderlineStyle;
		}

		[Description("The fore color of the selected Navigator Node.")]
		public Color SelectedForeColor
		{
			set
			{
				m_clrSelectedForeColor = value;
				Invalidate();
			}
			get
			{
				return m_clrSelectedForeColor;
			}
		}

		[Description("The back color of the selected Navigator Node.")]
		public Color SelectedBackColor
		{
			set
			{
				m_clrSelectedBackColor = value;
				Invalidate();
			}
			get
			{
				return m_clrSelectedBackColor;
			}
		}

		[Description("The back color of the selected Navigator Node for fading efect.")]
		public Color SelectedBackFadeColor
		{
			set
			{
				m_clrSelectedBackFadeColor = value;
				Invalidate();
			}
			get
			{
				return m_clrSelectedBackFadeColor;
			}
		}

		[Description("The border color of the selected Navigator Node.")]
		public Color SelectedBorderColor
		{
			set
			{
				m_clrSelectedBorderColor = value;
				Invalidate();
			}
			get
			{
				return m_clrSelectedBorderColor;
			}
		}

		[Description("The FillStyle of the background of the node while being selected.")]
		public SelectedFillStyle SelectedFillStyle
		{
			set
			{
				m_eSelectedFillStyle = value;
				Invalidate();
			}
			get
			{
				return m_eSelectedFillStyle;
			}
		}

		[Description("The fore color of the Navigator Node.")]
		public Color ForeColor
		{
			set
			{
				m_clrForeColor = value;
				Invalidate();
			}
			get
			{
				return m_clrForeColor;
			}
		}

		[Description("Back color of the highlighted node.")]
		public Color HoverBackColor
		{
			// Unlike the other appearance setters, this stores the colour without requesting a
			// repaint.
			set
			{
				m_clrHoverBackColor = value;
			}
			get
			{
				return m_clrHoverBackColor;
			}
		}

		[Description("The underline color of the Navigator Node.")]
		public Color UnderlineColor
		{
			set
			{
				m_clrUnderlineColor = value;
				Invalidate();
			}
			get
			{
				return m_clrUnderlineColor;
			}
		}

		[Description("The underline style of the Navigator Node.")]
		public UnderlineStyle UnderlineStyle
		{
			set
			{
				m_oUnderlineStyle = value;
				Invalidate();
			}
			get
			{
				return m_oUnderlineStyle;
			}
		}

		[Description("The font of the Navigator Node.")]
		public Font Font
		{
			set
			{
				m_fntFont = value;
				Invalidate();
			}
			get
			{
				return m_fntFont;
			}
		}

		[Browsable(false)]
		public Node Parent
		{
			get
			{
				return m_oParent;
			}
			// Only changes which node Invalidate repaints; assigning it does not redraw anything.
			set
			{
				m_oParent = value;
			}
		}
	}

	/// <summary>
	/// Converter used to make styling through designer possible.
	/// </summary>
	internal sealed class NodeStyleConverter: ExpandableObjectConverter
	{
		public override bool  CanConvertTo ( ITypeDescriptorContext  context,	Type  destinationType )
		{
			// Advertising InstanceDescriptor support lets the designer serializer call ConvertTo
			// to get constructor-based code for a style.
			if( destinationType == typeof(InstanceDescriptor) )
				return true;
			return base.CanConvertTo(context, destinationType);
		}


		public override object ConvertTo ( ITypeDescriptorContext  context, System.Globalization.CultureInfo  culture,	object value,	Type destinationType	)
		{
			if(destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}

			if(destinationType==typeof(InstanceDescriptor) && value is NodeStyle)
			{
				NodeStyle	item=(NodeStyle)value;
				Type		t	= typeof(NodeStyle);

				
				// Looks up the public parameterless constructor. The descriptor passes no
				// arguments and marks itself incomplete (false), so the serializer also writes the
				// style's property values separately.
				ConstructorInfo	ci	= t.GetConstructor(new Type[] {	} );

				if(ci!=null)
				{

					return new InstanceDescriptor(ci, new object[]{}, false);
				}
				else
				{
					return null;
				}
			}
			// Other destination types, such as string, fall back to ExpandableObjectConverter's
			// handling.
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
