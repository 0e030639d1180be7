#region Using Directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Globalization;
using System.Reflection;

#endregion

namespace ObriRex.Navigator
{
	/// <summary>Summary description for NavigatorStyle.</summary>
	[Serializable, TypeConverter(typeof(NavigatorStyleConverter))]
	[DesignTimeVisible(false)]
	public class NavigatorStyle
	{
		/// <summary>Constructor.</summary>
		public NavigatorStyle() 
		{
			// A style built without a Navigator has no parent, so Invalidate does nothing and the
			// default group style stays null until one is assigned.
			m_oParent = null;
		}

		/// <summary>Constructor.</summary>
		public NavigatorStyle(Navigator oParent) : this()
		{
			// Assign fields
			m_oParent = oParent;

			// Create default group style
			m_oDefaultGroupStyle = new GroupStyle();
			// The default group style and its nested tree and node styles all point at the same
			// Navigator, so a change at any level can redraw this control.
			m_oDefaultGroupStyle.Navigator = oParent;
			m_oDefaultGroupStyle.TreeStyle.Navigator = oParent;
			m_oDefaultGroupStyle.TreeStyle.NodeStyle.Navigator = oParent;
		}

		#region Public Methods
		/// <summary>Applys a style.</summary>
		public void ApplyStyle(NavigatorStyle oStyle)
		{
			// Copy basic properties
			m_clrBorderColor = oStyle.BorderColor;
			m_oBorderStyle = oStyle.BorderStyle;
			m_eGroupSize = oStyle.GroupSize;
			m_bTrackNodeHover = oStyle.TrackNodeHover;
			m_eFillStyle = oStyle.FillStyle;

			// Invalidate
			Invalidate();
		}
		#endregion

		#region Internal Methods
		internal void Invalidate()
		{
			// Styles that are not attached to a control can be edited freely without raising an
			// error or redrawing anything.
			if (m_oParent==null) return;

			m_oParent.Invalidate();
		}
		#endregion

		#region Public Properties
		/// <summary>Gets or sets the border color of the Navigator control.</summary>
		[Description("Gets or sets the border color of the Navigator control.")]
			public Color BorderColor
		{
			get { return m_clrBorderColor; }
			set 
			{ 
				m_clrBorderColor = value;
				Invalidate();
			}
		}

		/// <summary>Gets or sets the border style of the Navigator control.</summary>
		[Description("Gets or sets the border style of the Navigator control.")]
			public BorderStyle BorderStyle
		{
			get { return m_oBorderStyle; }
			set 
			{ 
				m_oBorderStyle = value; 
				Invalidate();
			}
		}

		/// <summary>Gets or sets the border style of the Navigator control.</summary>
		[Description("Gets or sets the border style of the Navigator control.")]
			public FillStyle FillStyle
		{
			get { return m_eFillStyle; }
			set 
			{
				m_eFillStyle = value;
				Invalidate();
			}
		}

		/// <summary>Size of Group objects.</summary>
		[Description("Size of Group objects.")]
			public GroupSize GroupSize
		{
			get { return m_eGroupSize; }
			set 
			{ 
				m_eGroupSize = value;
				Invalidate();
			}
		}

		/// <summary>Specifies the behaviour of the mouse move.</summary>
		[Description("Specifies the behaviour of the mouse move.")]
			public bool TrackNodeHover
		{
			get { return m_bTrackNodeHover; }
			// Unlike the other setters, this one does not redraw, because hover tracking changes
			// mouse behaviour rather than the look of the control.
			set { m_bTrackNodeHover = value; }
		}

		/// <summary>Gets or sets the Navigator the GroupStyle belongs to.</summary>
		[Browsable(false)]
			public Navigator Parent
		{
			get { return m_oParent; }
			// Setting the parent here does not update the navigator references held by the default
			// group style.
			set { m_oParent = value; }
		}

		/// <summary>The default group style.</summary>
		[Description("The default group style.")]
			public GroupStyle DefaultGroupStyle
		{
			get { return m_oDefaultGroupStyle; }
			set
			{
				m_oDefaultGroupStyle = value;
				Invalidate();
			}
		}
		#endregion

		#region Private fields
		Navigator m_oParent;

		Color m_clrBorderColor = Color.Navy;
		BorderStyle m_oBorderStyle = BorderStyle.Solid;
		GroupSize m_eGroupSize = GroupSize.Normal;
		bool m_bTrackNodeHover = true;
		FillStyle m_eFillStyle = FillStyle.VerticalFading;

		GroupStyle m_oDefaultGroupStyle = null;
		#endregion
	}

	/// <summary>Navigator Style Converter.</summary>
	internal sealed class NavigatorStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Lets the form designer write this style into generated code through a constructor
			// call.
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		/// <summary>
		/// Emits a descriptor for the parameterless constructor only, so generated code creates a
		/// style with default values and no parent; the property values are written by the designer
		/// separately as an expandable object.
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ArgumentNullException("null argument");

			if (destinationType == typeof(InstanceDescriptor) && value is NavigatorStyle) 
			{
				NavigatorStyle oStyle = (NavigatorStyle)value;
				ConstructorInfo ctor;

				// Get no arg constructor
				ctor = typeof(NavigatorStyle).GetConstructor(new Type[0]);

				// Return ctor instance with no parameters
				if (ctor != null)
					return new InstanceDescriptor(ctor, new Object[0]);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
