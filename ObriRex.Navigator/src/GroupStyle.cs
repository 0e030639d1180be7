using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace ObriRex.Navigator
{
	/// <summary>
	/// Defines the look of a group: the header colours for the normal, hover and selected states,
	/// the icon cell colours, the underline, the font and the TreeStyle of the group's nodes.
	/// </summary>
	[Serializable, DesignTimeVisible(false)]
	[TypeConverter(typeof(GroupStyleConverter))]
	public class GroupStyle
	{
		protected Group m_oParent = null;
		protected TreeStyle m_oTreeStyle = new TreeStyle();

		protected Color m_clrBackColor = Color.CornflowerBlue;
		protected Color m_clrBackFadeColor = Color.LightSteelBlue;
		protected Color m_clrForeColor = Color.Black;
		protected Color m_clrHoverBackColor = Color.FromArgb(200, 200, 200);
		protected Color m_clrHoverBackFadeColor = Color.FromArgb(255, 224, 192);
		protected Color m_clrHoverForeColor = Color.Black;
		protected Color m_clrSelectedBackColor = Color.Orange;
		protected Color m_clrSelectedBackFadeColor = Color.FromArgb(255, 224, 192);
		protected Color m_clrSelectedForeColor = Color.Black;
		protected Color m_clrIconBackColor = Color.Blue;
		protected Color m_clrIconBackFadeColor = Color.CornflowerBlue;
		protected Color m_clrIconHoverBackColor = Color.Orange;
		protected Color m_clrIconHoverBackFadeColor = Color.FromArgb(255, 192, 128);
		protected Color m_clrIconSelectedBackColor = Color.DarkOrange;
		protected Color m_clrIconSelectedBackFadeColor = Color.FromArgb(255, 192, 128);
		protected Color m_clrUnderlineColor = Color.Red;
		protected UnderlineStyle m_eUnderlineStyle = UnderlineStyle.Solid;
		protected Font m_fntFont = new Font("MS Sans Serif", 10.25f, FontStyle.Bold);

		// repaints this Navigator when a style without a parent group changes
		internal Navigator Navigator = null;

		public GroupStyle()
		{
		}

		public GroupStyle(Group oParent)
		{
			m_oParent = oParent;
			m_oTreeStyle.Parent = oParent;
		}

		internal void Invalidate()
		{
			if (m_oParent != null)
				m_oParent.Draw();
			if (Navigator != null)
				Navigator.Invalidate();
		}

		// copies every visual setting, the tree and node styles included; Parent and Navigator stay
		public void ApplyStyle(GroupStyle oStyle)
		{
			m_clrBackColor = oStyle.BackColor;
			m_clrBackFadeColor = oStyle.BackFadeColor;
			m_clrForeColor = oStyle.ForeColor;
			m_clrHoverBackColor = oStyle.HoverBackColor;
			m_clrHoverBackFadeColor = oStyle.HoverBackFadeColor;
			m_clrHoverForeColor = oStyle.HoverForeColor;
			m_clrSelectedBackColor = oStyle.SelectedBackColor;
			m_clrSelectedBackFadeColor = oStyle.SelectedBackFadeColor;
			m_clrSelectedForeColor = oStyle.SelectedForeColor;
			m_clrIconBackColor = oStyle.IconBackColor;
			m_clrIconBackFadeColor = oStyle.IconBackFadeColor;
			m_clrIconHoverBackColor = oStyle.IconHoverBackColor;
			m_clrIconHoverBackFadeColor = oStyle.IconHoverBackFadeColor;
			m_clrIconSelectedBackColor = oStyle.IconSelectedBackColor;
			m_clrIconSelectedBackFadeColor = oStyle.IconSelectedBackFadeColor;
			m_clrUnderlineColor = oStyle.UnderlineColor;
			m_eUnderlineStyle = oStyle.UnderlineStyle;
			m_fntFont = new Font(oStyle.Font, oStyle.Font.Style);
			if (oStyle.TreeStyle != null)
				TreeStyle.ApplyStyle(oStyle.TreeStyle);
			Invalidate();
		}

		[Description("Back color of the group header.")]
		public Color BackColor { get { return m_clrBackColor; } set { m_clrBackColor = value; Invalidate(); } }

		[Description("Second color of the group header fading.")]
		public Color BackFadeColor { get { return m_clrBackFadeColor; } set { m_clrBackFadeColor = value; Invalidate(); } }

		[Description("Text color of the group header.")]
		public Color ForeColor { get { return m_clrForeColor; } set { m_clrForeColor = value; Invalidate(); } }

		[Description("Back color of the group header under the mouse.")]
		public Color HoverBackColor { get { return m_clrHoverBackColor; } set { m_clrHoverBackColor = value; Invalidate(); } }

		[Description("Second color of the group header fading under the mouse.")]
		public Color HoverBackFadeColor { get { return m_clrHoverBackFadeColor; } set { m_clrHoverBackFadeColor = value; Invalidate(); } }

		[Description("Text color of the group header under the mouse.")]
		public Color HoverForeColor { get { return m_clrHoverForeColor; } set { m_clrHoverForeColor = value; Invalidate(); } }

		[Description("Back color of the expanded group header.")]
		public Color SelectedBackColor { get { return m_clrSelectedBackColor; } set { m_clrSelectedBackColor = value; Invalidate(); } }

		[Description("Second color of the expanded group header fading.")]
		public Color SelectedBackFadeColor { get { return m_clrSelectedBackFadeColor; } set { m_clrSelectedBackFadeColor = value; Invalidate(); } }

		[Description("Text color of the expanded group header.")]
		public Color SelectedForeColor { get { return m_clrSelectedForeColor; } set { m_clrSelectedForeColor = value; Invalidate(); } }

		[Description("Back color of the group icon cell.")]
		public Color IconBackColor { get { return m_clrIconBackColor; } set { m_clrIconBackColor = value; Invalidate(); } }

		[Description("Second color of the group icon cell fading.")]
		public Color IconBackFadeColor { get { return m_clrIconBackFadeColor; } set { m_clrIconBackFadeColor = value; Invalidate(); } }

		[Description("Back color of the group icon cell under the mouse.")]
		public Color IconHoverBackColor { get { return m_clrIconHoverBackColor; } set { m_clrIconHoverBackColor = value; Invalidate(); } }

		[Description("Second color of the group icon cell fading under the mouse.")]
		public Color IconHoverBackFadeColor { get { return m_clrIconHoverBackFadeColor; } set { m_clrIconHoverBackFadeColor = value; Invalidate(); } }

		[Description("Back color of the expanded group icon cell.")]
		public Color IconSelectedBackColor { get { return m_clrIconSelectedBackColor; } set { m_clrIconSelectedBackColor = value; Invalidate(); } }

		[Description("Second color of the expanded group icon cell fading.")]
		public Color IconSelectedBackFadeColor { get { return m_clrIconSelectedBackFadeColor; } set { m_clrIconSelectedBackFadeColor = value; Invalidate(); } }

		[Description("Color of the group text underline.")]
		public Color UnderlineColor { get { return m_clrUnderlineColor; } set { m_clrUnderlineColor = value; Invalidate(); } }

		[Description("Style of the group text underline.")]
		public UnderlineStyle UnderlineStyle { get { return m_eUnderlineStyle; } set { m_eUnderlineStyle = value; Invalidate(); } }

		[Description("Font of the group header.")]
		public Font Font { get { return m_fntFont; } set { m_fntFont = value; Invalidate(); } }

		[Description("The style of the group's node tree.")]
		public TreeStyle TreeStyle
		{
			get { return m_oTreeStyle; }
			set
			{
				m_oTreeStyle = value;
				Invalidate();
			}
		}

		[Browsable(false)]
		public Group Parent
		{
			get { return m_oParent; }
			set { m_oParent = value; }
		}
	}

	/// <summary>
	/// Lets the designer write a GroupStyle as a parameterless constructor call followed by its
	/// properties.
	/// </summary>
	internal sealed class GroupStyleConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if (destinationType == typeof(InstanceDescriptor))
				return true;
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == null)
				throw new ArgumentNullException("null argument");
			if (destinationType == typeof(InstanceDescriptor) && value is GroupStyle)
			{
				ConstructorInfo ci = typeof(GroupStyle).GetConstructor(new Type[0]);
				if (ci != null)
					return new InstanceDescriptor(ci, new object[0], false);
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}

	/// <summary>
	/// A panel hosted under an expanded group; its background is flat or fades from BackColor to
	/// the group's tree back color.
	/// </summary>
	[Designer(typeof(ObriRex.Navigator.Design.GroupPanelDesigner))]
	[ToolboxItem(false)]
	public class GroupPanel : Panel
	{
		private Group m_oGroup = null;
		private GroupPanelFillStyle m_eFillStyle = GroupPanelFillStyle.Flat;

		public GroupPanel()
		{
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (m_eFillStyle == GroupPanelFillStyle.Flat || Width <= 0 || Height <= 0)
			{
				base.OnPaintBackground(e);
				return;
			}

			Color clrFade = (m_oGroup != null && m_oGroup.Navigator != null) ? m_oGroup.GetTreeBackColor() : Color.White;
			LinearGradientMode eMode = LinearGradientMode.Vertical;
			if (m_eFillStyle == GroupPanelFillStyle.HorizontalFading)
				eMode = LinearGradientMode.Horizontal;
			else if (m_eFillStyle == GroupPanelFillStyle.ForwardDiagonalFading)
				eMode = LinearGradientMode.ForwardDiagonal;
			else if (m_eFillStyle == GroupPanelFillStyle.BackwardDiagonalFading)
				eMode = LinearGradientMode.BackwardDiagonal;
			using (LinearGradientBrush oBrush = new LinearGradientBrush(ClientRectangle, BackColor, clrFade, eMode))
				e.Graphics.FillRectangle(oBrush, ClientRectangle);
		}

		[Browsable(false)]
		public Group Group
		{
			get { return m_oGroup; }
			set { m_oGroup = value; }
		}

		[Description("Background fill of the panel."), Category("Appearance")]
		public GroupPanelFillStyle FillStyle
		{
			get { return m_eFillStyle; }
			set
			{
				m_eFillStyle = value;
				Invalidate();
			}
		}
	}
}
