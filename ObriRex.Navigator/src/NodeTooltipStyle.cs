using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;

namespace ObriRex.Navigator
{
	/// <summary>
	/// Defines the style of the node's Tooltip. Node style can be served and applied to other nodes if
	/// ApplyStyle method is called. 
	/// </summary>
	[Serializable]
	[DesignTimeVisible(false)]
	[TypeConverter(typeof(NodeTooltipStyleConverter))]
	public class NodeTooltipStyle
	{

		#region PRIVATE DATA
		/// <summary>
		/// Border color of the node's tooltip.
		/// </summary>
		private Color	m_BorderColor				= Color.FromArgb(0x00, 0x00, 0x00);
		/// <summary>
		/// Back color of the node's tooltip.
		/// </summary>
		private Color	m_BackColor					= Color.FromArgb(0xff, 0xff, 0x51);
		/// <summary>
		/// Fore color of the node's tooltip.
		/// </summary>
		private Color	m_ForeColor					= Color.Black;
		/// <summary>
		/// Font of the node's tooltip.
		/// </summary>
		private Font	m_Font						= new Font("MS Sans Serif", 8.25f);
		/// <summary>
		/// Node that contains this syle object.
		/// </summary>
		private Node     m_oParent					= null;
		#endregion

		#region PRIVATE DATA USED TO INVALIDATE CONTROL WHEN THIS STYLE CHANGES
		/// <summary>
		/// Repainted by Invalidate in addition to the parent node, not instead of it.
		/// </summary>
		internal System.Windows.Forms.TreeView TreeView	= null;
		#endregion


		/// <summary>
		/// Default constructor.
		/// </summary>
		public NodeTooltipStyle()
		{
			
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="oParent">Parent node.</param>
		public NodeTooltipStyle(Node oParent)
		{
			m_oParent			= oParent;
		}

		/// <summary>
		/// Applies the property of the specified style to this node tooltip's style properties.
		/// </summary>
		/// <param name="oStyle">
		/// Node tooltip's style.
		/// </param>
		public void ApplyStyle(NodeTooltipStyle oStyle)
		{
			// Unlike NodeStyle.ApplyStyle, the font is copied by reference, so both styles hold
			// the same Font object afterwards. Each of the four setters repaints, and a null
			// oStyle throws NullReferenceException.
			BackColor			= oStyle.BackColor;
			BorderColor			= oStyle.BorderColor;
			Font				= oStyle.Font;
			ForeColor			= oStyle.ForeColor;
		}

		/// <summary>
		/// Sets the node for which this tooltip is defined. This method is
		/// used internally by this control.
		/// </summary>
		/// <param name="oParent">
		/// Node for which this tooltip is defined.
		/// </param>
		internal void SetParent(Node oParent)
		{
			// Only rebinds the parent. Nothing is repainted until a property changes.
			m_oParent		= oParent;
		}

		/// <summary>
		/// Invalidates the node and the tree view whenever the style of the node's tooltip are changed.
		/// </summary>
		internal void Invalidate()
		{
			// Both the node and the tree view may be repainted in one call. With neither set, a
			// change shows only on the next paint the control does by itself.
			if(m_oParent != null)
				m_oParent.Redraw();
			if(TreeView != null)
				TreeView.Invalidate();

		}

		#region PROPERTIES
		/// <summary>
		/// Gets/Sets the font of the node's tooltip.
		/// </summary>
		[Description("Defines the font of the node's tooltip.")]
		[Category("Appearance")]
		public Font	Font
		{
			set
			{
				m_Font			= value;
				Invalidate();
			}
			get
			{
				return m_Font;
			}
		}

		/// <summary>
		/// Gets/Sets the fore color of the node's tooltip.
		/// </summary>
		[Description("Defines the fore color of the node's tooltip.")]
		[Category("Appearance")]
		public Color ForeColor
		{
			set
			{
				m_ForeColor	= value;
				Invalidate();

			}
			get
			{
				return m_ForeColor;
			}
		}

		/// <summary>
		/// Gets/Sets the background color of the node's tooltip.
		/// </summary>
		[Description("Defines the back color of the node's tooltip.")]
		[Category("Appearance")]
		public Color BackColor
		{
			set
			{
				m_BackColor	= value;
				Invalidate();
			}
			get
			{
				return m_BackColor;
			}
		}

		/// <summary>
		/// Gets/Sets the border color of the node's tooltip.
		/// </summary>
		[Category("Appearance")]
		[Description("Defines the border color of the node's tooltip.")]
		public Color BorderColor
		{
			set
			{
				m_BorderColor	= value;
				Invalidate();
			}
			get
			{
				return m_BorderColor;
			}
		}
		#endregion
	}

	/// <summary>
	/// Converter used to make styling through designer possible.
	/// </summary>
	internal sealed class NodeTooltipStyleConverter: ExpandableObjectConverter
	{
		/// <summary>
		/// InstanceDescriptor support lets the designer emit the tooltip style as code.
		/// </summary>
		public override bool  CanConvertTo ( ITypeDescriptorContext  context,	Type  destinationType )
		{
			if( destinationType == typeof(InstanceDescriptor) )
				return true;
			return base.CanConvertTo(context, destinationType);
		}


		public override object ConvertTo ( ITypeDescriptorContext  context, 
			System.Globalization.CultureInfo  culture,	object value,	Type destinationType	)
		{
			if(destinationType == null) 
			{
				throw new ArgumentNullException("null argument");
			}

			// Any other value or destination type, or a missing parameterless constructor, falls
			// through to the base converter.
			if(destinationType==typeof(InstanceDescriptor) && value is NodeTooltipStyle)
			{
				NodeTooltipStyle	item=(NodeTooltipStyle)value;
				Type				t	= typeof(NodeTooltipStyle);

				
				ConstructorInfo		ci	= t.GetConstructor(new Type[] {	} );

				if(ci!=null)
				{
					// isComplete is false, so the designer emits the parameterless constructor and
					// then writes the properties separately.
					return new InstanceDescriptor(ci, new object[]{}, false);

				}
			}
			return base.ConvertTo (context, culture, value, destinationType);
		}
	}
}
