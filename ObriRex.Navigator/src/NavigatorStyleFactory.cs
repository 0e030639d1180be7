/*
 * Builds color themes for a navigator control and its groups. Each public style method returns a
 * new NavigatorStyle or GroupStyle that starts from the parameterless default and then overwrites
 * a fixed set of color properties. Themes come in pairs per name, a light variant and a Dark
 * variant. Each theme has a navigator method that sets only BorderColor, and a group method that
 * sets the group's back, fade and icon colors plus colors on the nested TreeStyle.NodeStyle; the
 * Dark group variants also set text colors. Callers reach the methods through the instance from
 * GetInstance, which is created on first use and kept in a static field.
 */
using System.Drawing.Design;
using System.Drawing;

namespace ObriRex.Navigator
{
	/// <summary>
	/// Summary description for NavigatorStyleFactory.
	/// </summary>
	public class NavigatorStyleFactory
	{
		/// <summary>
		/// Protected, so code outside this class and its subclasses gets the factory through
		/// GetInstance instead of constructing it. A derived class can still call it.
		/// </summary>
		protected NavigatorStyleFactory()
		{
		}

		/// <summary>
		/// Returns the one factory stored in m_oInstance, creating it only when the field is still
		/// null. The class has no instance fields, so every method gives the same result whichever
		/// instance it is called on.
		/// </summary>
		public static NavigatorStyleFactory GetInstance()
		{
			// The first call finds null and stores a new factory. Later calls skip the creation
			// and return the stored object.
			if (m_oInstance == null)
				m_oInstance = new NavigatorStyleFactory();

			return m_oInstance;
		}

		/// <summary>
		/// Every call builds a fresh NavigatorStyle, so a caller can change the returned object
		/// without touching styles handed out earlier. Every navigator theme below starts here and
		/// overrides BorderColor. Any property it does not set keeps the value the NavigatorStyle
		/// constructor gives.
		/// </summary>
		public NavigatorStyle GetDefaultStyle()
		{
			return new NavigatorStyle();
		}

		/// <summary>
		/// Every call returns a fresh GroupStyle, which is the base for every group theme below.
		/// Properties a theme does not assign, such as ForeColor in the light themes, keep the
		/// GroupStyle constructor's values.
		/// </summary>
		public GroupStyle GetDefaultGroupStyle()
		{
			return new GroupStyle();
		}

		/// <summary>
		/// Only the border differs from the default. The three-argument Color.FromArgb takes red,
		/// green and blue and sets alpha to 255, so (17,47,255) is fully opaque.
		/// </summary>
		public NavigatorStyle GetSkyStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(17,47,255);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Uses a named System.Drawing color in place of RGB components. Every other property stays
		/// at the NavigatorStyle default.
		/// </summary>
		public NavigatorStyle GetDarkSkyStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

            navigatorStyle.BorderColor = Color.RoyalBlue;
			
			return navigatorStyle;
		}

		/// <summary>
		/// Light group themes in this class share one shape. BackColor and HoverBackColor are
		/// tinted, SelectedBackColor is White, the three icon back colors share one value, and all
		/// six fade colors are White. On the node style, SelectedBackColor copies the group's
		/// HoverBackColor and SelectedBorderColor gets its own value. No text color is set.
		/// </summary>
		public GroupStyle GetSkyGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			// Selection is shown by switching from the tinted (202,208,255) base to plain White,
			// not to a stronger tint.
			groupStyle.BackColor = Color.FromArgb(202,208,255);
			groupStyle.SelectedBackColor = Color.White;

			groupStyle.HoverBackColor = Color.FromArgb(174,185,255);
			
                        // Normal, hover and selected icon backs all get (128,143,255), so the icon
                        // area keeps one color across the three states.
                        groupStyle.IconBackColor = Color.FromArgb(128,143,255);
            groupStyle.IconHoverBackColor = Color.FromArgb(128,143,255);
            groupStyle.IconSelectedBackColor = Color.FromArgb(128,143,255);
			
			// Each icon back color is paired with White as its fade color. The same holds for the
			// group back colors just below.
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(174,185,255);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(108,126,255);

			// The caller owns the returned object. Changing it, including its nested
			// TreeStyle.NodeStyle, does not change what later calls return, because each call
			// starts from a new GroupStyle.
			return groupStyle;
		}

		/// <summary>
		/// Dark group themes set more properties than light ones. Each state gets its own back,
		/// fade and text color, the icons differ per state, and the node style also receives
		/// HoverBackColor and SelectedBackFadeColor, which the light themes leave at their
		/// defaults.
		/// </summary>
		public GroupStyle GetDarkSkyGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.RoyalBlue;
			groupStyle.BackFadeColor = Color.SkyBlue;
			// Text colors are set for all three states here. Normal text is LightCyan, hover text
			// White and selected text Black.
			groupStyle.ForeColor = Color.LightCyan;
			
			groupStyle.HoverBackColor = Color.CornflowerBlue;
			groupStyle.HoverBackFadeColor = Color.LightSkyBlue;
			groupStyle.HoverForeColor = Color.White;

            
            // Unlike the light themes, each icon state has its own back and fade pair. For
            // example, hover uses RoyalBlue to SkyBlue and selected uses CornflowerBlue to
            // LightBlue.
            groupStyle.IconBackColor = Color.MediumBlue;
			groupStyle.IconBackFadeColor = Color.DeepSkyBlue;
            groupStyle.IconHoverBackColor = Color.RoyalBlue;
			groupStyle.IconHoverBackFadeColor = Color.SkyBlue;
			groupStyle.IconSelectedBackColor = Color.CornflowerBlue;
			groupStyle.IconSelectedBackFadeColor = Color.LightBlue;
			
			// The selected state uses LightSteelBlue with a LightCyan fade, and its text is set to
			// Black.
			groupStyle.SelectedBackColor = Color.LightSteelBlue;
			groupStyle.SelectedBackFadeColor = Color.LightCyan;
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.LightBlue;
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.RoyalBlue;
			// SelectedBackFadeColor on the node style is assigned only by the Dark group themes.
			// In the light themes it keeps the node style default.
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.LightSteelBlue;
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.Blue;

			return groupStyle;
		}

		/// <summary>
		/// Same shape as GetSkyStyle, with (65,131,111) as the only change from the default.
		/// </summary>
		public NavigatorStyle GetOceanStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(65,131,111);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Sets the same (65,131,111) border as GetOceanStyle, so the two Ocean navigator styles
		/// come out equal. The dark look differs only through GetDarkOceanGroupStyle.
		/// </summary>
		public NavigatorStyle GetDarkOceanStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(65,131,111);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same shape as GetSkyGroupStyle with Ocean values. The hover tint (164,210,198) is reused
		/// as the node style's SelectedBackColor.
		/// </summary>
		public GroupStyle GetOceanGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(193,225,216);
			groupStyle.SelectedBackColor = Color.White;
			
			groupStyle.HoverBackColor = Color.FromArgb(164,210,198);
			
			// All three icon states use (137,197,179). That value comes back as the selected back
			// color of the Dark Ocean group theme.
			groupStyle.IconBackColor = Color.FromArgb(137,197,179);
			groupStyle.IconHoverBackColor = Color.FromArgb(137,197,179);
			groupStyle.IconSelectedBackColor = Color.FromArgb(137,197,179);
			
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(164,210,198);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(107,182,159);

			return groupStyle;
		}

		/// <summary>
		/// Dark Ocean group theme. The base (53,120,128) is reused further down as both the node
		/// style's SelectedBackColor and its SelectedBorderColor.
		/// </summary>
		public GroupStyle GetDarkOceanGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(53,120,128);
			groupStyle.BackFadeColor = Color.FromArgb(152,211,224);
			groupStyle.ForeColor = Color.LightCyan;
			
			// Hover brightens the base to (60,175,196) with a PaleTurquoise fade, and hover text
			// becomes White.
			groupStyle.HoverBackColor = Color.FromArgb(60,175,196);
			groupStyle.HoverBackFadeColor = Color.PaleTurquoise;
			groupStyle.HoverForeColor = Color.White;

			// The icon back darkens from (53,120,128) in the group to (43,103,109). Hover and
			// selected icon backs then get their own values.
			groupStyle.IconBackColor = Color.FromArgb(43,103,109);
			groupStyle.IconBackFadeColor = Color.MediumTurquoise;
			groupStyle.IconHoverBackColor = Color.FromArgb(62,154,170);
			groupStyle.IconHoverBackFadeColor = Color.FromArgb(128,255,255);
			groupStyle.IconSelectedBackColor = Color.FromArgb(99,174,190);
			groupStyle.IconSelectedBackFadeColor = Color.LightCyan;
			
			// (137,197,179) is the icon back color of the light Ocean group theme, reused here as
			// the selected back color.
			groupStyle.SelectedBackColor = Color.FromArgb(137,197,179);
			groupStyle.SelectedBackFadeColor = Color.LightCyan;
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
				groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.PaleTurquoise;
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(53,120,128);
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.PaleTurquoise;
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(53,120,128);

			return groupStyle;
		}

		/// <summary>
		/// Forest navigator theme. The border is (94,138,72) and everything else stays at the
		/// default.
		/// </summary>
		public NavigatorStyle GetForestStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(94,138,72);
			
			return navigatorStyle;
		}

		/// <summary>
		/// The dark Forest border is the named DarkGreen, unlike the RGB border of the light
		/// variant.
		/// </summary>
		public NavigatorStyle GetDarkForestStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

            navigatorStyle.BorderColor = Color.DarkGreen;
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same shape as GetSkyGroupStyle. The hover tint (167,217,159) is copied to the node
		/// style's SelectedBackColor.
		/// </summary>
		public GroupStyle GetForestGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(190,227,185);
			groupStyle.SelectedBackColor = Color.White;
			
			groupStyle.HoverBackColor = Color.FromArgb(167,217,159);
			
			// (139,184,118) is shared by all three icon states, and GetDarkForestGroupStyle reuses
			// it for its selected icon.
			groupStyle.IconBackColor = Color.FromArgb(139,184,118);
			groupStyle.IconHoverBackColor = Color.FromArgb(139,184,118);
			groupStyle.IconSelectedBackColor = Color.FromArgb(139,184,118);
			
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(167,217,159);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(113,193,98);

			return groupStyle;
		}

		/// <summary>
		/// Dark Forest group theme. It mixes named colors with RGB values.
		/// </summary>
		public GroupStyle GetDarkForestGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

            groupStyle.BackColor = Color.ForestGreen;
            groupStyle.BackFadeColor = Color.LightGreen;
			// (192,255,192) appears three times in this method: as ForeColor, as
			// HoverBackFadeColor and as IconSelectedBackFadeColor.
			groupStyle.ForeColor = Color.FromArgb(192,255,192);
			
			groupStyle.HoverBackColor = Color.FromArgb(98,208,101);
			groupStyle.HoverBackFadeColor = Color.FromArgb(192,255,192);
			groupStyle.HoverForeColor = Color.White;

			groupStyle.IconBackColor = Color.DarkGreen;
			groupStyle.IconBackFadeColor = Color.DarkSeaGreen;
            groupStyle.IconHoverBackColor = Color.ForestGreen;
			groupStyle.IconHoverBackFadeColor = Color.LightGreen;
			// The selected icon back (139,184,118) is the light Forest icon color.
			groupStyle.IconSelectedBackColor =Color.FromArgb(139, 184, 118);
			groupStyle.IconSelectedBackFadeColor = Color.FromArgb(192,255,192); 
			
			// The selected back goes from (155,207,152) to (223,240,221), and selected text is
			// Black.
			groupStyle.SelectedBackColor = Color.FromArgb(155,207,152);
			groupStyle.SelectedBackFadeColor = Color.FromArgb(223,240,221);
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.PaleGreen;
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.ForestGreen;
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.LightGreen;
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.ForestGreen;

			return groupStyle;
		}

		/// <summary>
		/// Sunset navigator theme, with border (175,126,35).
		/// </summary>
		public NavigatorStyle GetSunsetStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(175,126,35);
			
			return navigatorStyle;
		}

		/// <summary>
		/// The dark Sunset border is the named DarkRed in place of the light variant's RGB value.
		/// </summary>
		public NavigatorStyle GetDarkSunsetStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

            navigatorStyle.BorderColor = Color.DarkRed;
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same shape as GetSkyGroupStyle. The hover tint (232,200,140) doubles as the node style's
		/// SelectedBackColor.
		/// </summary>
		public GroupStyle GetSunsetGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(240,219,181);
			groupStyle.SelectedBackColor = Color.White;
			
			groupStyle.HoverBackColor = Color.FromArgb(232,200,140);
			
			// (224,180,97) is used for every icon state and comes back as SelectedBackColor in
			// GetDarkSunsetGroupStyle.
			groupStyle.IconBackColor = Color.FromArgb(224,180,97);
			groupStyle.IconHoverBackColor = Color.FromArgb(224,180,97);
			groupStyle.IconSelectedBackColor = Color.FromArgb(224,180,97);
			
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(232,200,140);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(223,177,94);

			return groupStyle;
		}

		/// <summary>
		/// Dark Sunset group theme. The base pair (180,99,1) to (255,192,128) appears three times:
		/// as the group back, as the hover icon back, and as the node style's selected back and
		/// fade.
		/// </summary>
		public GroupStyle GetDarkSunsetGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(180,99,1);
			groupStyle.BackFadeColor = Color.FromArgb(255,192,128);
			groupStyle.ForeColor = Color.NavajoWhite;
			
			// Hover lightens the base to (235,130,1) with a (255,208,162) fade.
			groupStyle.HoverBackColor = Color.FromArgb(235,130,1);
			groupStyle.HoverBackFadeColor = Color.FromArgb(255,208,162);
			groupStyle.HoverForeColor = Color.White;

			groupStyle.IconBackColor = Color.FromArgb(130, 0, 0);
			groupStyle.IconBackFadeColor = Color.FromArgb(255, 122, 0);
			// Both hover icon colors equal the group's BackColor and BackFadeColor, so a hovered
			// icon matches the normal group background.
			groupStyle.IconHoverBackColor = Color.FromArgb(180, 99, 1);
			groupStyle.IconHoverBackFadeColor = Color.FromArgb(255,192,128);
			groupStyle.IconSelectedBackColor = Color.FromArgb(185,97,0);
			groupStyle.IconSelectedBackFadeColor = Color.FromArgb(255,177,106);
			
			// The selected back (224,180,97) is the light Sunset icon color. Selected text is
			// Black.
			groupStyle.SelectedBackColor = Color.FromArgb(224,180,97);
			groupStyle.SelectedBackFadeColor = Color.NavajoWhite;
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.NavajoWhite;
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(180,99,1);
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.FromArgb(255,192,128);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(180,99,1);

			return groupStyle;
		}

		/// <summary>
		/// Rose navigator theme, with border (200,34,51).
		/// </summary>
		public NavigatorStyle GetRoseStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(200,34,51);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same (200,34,51) border as GetRoseStyle, so the light and dark Rose navigator styles are
		/// equal.
		/// </summary>
		public NavigatorStyle GetDarkRoseStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(200,34,51);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same shape as GetSkyGroupStyle. The hover tint (239,171,177) is reused for the node
		/// style's SelectedBackColor.
		/// </summary>
		public GroupStyle GetRoseGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(245,201,205);
			groupStyle.SelectedBackColor = Color.White;
			
			groupStyle.HoverBackColor = Color.FromArgb(239,171,177);
			
			groupStyle.IconBackColor = Color.FromArgb(235,137,147);
			groupStyle.IconHoverBackColor = Color.FromArgb(235,137,147);
			groupStyle.IconSelectedBackColor = Color.FromArgb(235,137,147);
			
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(239,171,177);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(227,111,122);

			return groupStyle;
		}

		/// <summary>
		/// Dark Rose group theme. Its base back color (206,0,5) is reused for the selected icon
		/// back and for the node style's SelectedBackColor.
		/// </summary>
		public GroupStyle GetDarkRoseGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(206,0,5);
			groupStyle.BackFadeColor = Color.FromArgb(255,125,135);
			groupStyle.ForeColor = Color.MistyRose;
			
			// Hover uses (255,43,48) with a (255,192,192) fade. That fade is also the node style's
			// HoverBackColor.
			groupStyle.HoverBackColor = Color.FromArgb(255,43,48);
			groupStyle.HoverBackFadeColor = Color.FromArgb(255,192,192);
			groupStyle.HoverForeColor = Color.White;

			groupStyle.IconBackColor = Color.DarkRed;
			groupStyle.IconBackFadeColor = Color.Red;
			// The hover icon back (200,34,51) is the Rose navigator border value.
			groupStyle.IconHoverBackColor = Color.FromArgb(200,34,51);
			groupStyle.IconHoverBackFadeColor = Color.FromArgb(255,125,135);
			groupStyle.IconSelectedBackColor = Color.FromArgb(206,0,5);
			groupStyle.IconSelectedBackFadeColor = Color.FromArgb(255,125,135);
			
			// The selected pair (235,137,147) to (245,201,205) takes the light Rose icon color and
			// back color.
			groupStyle.SelectedBackColor = Color.FromArgb(235,137,147);
			groupStyle.SelectedBackFadeColor = Color.FromArgb(245,201,205);
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.FromArgb(255,192,192);
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(206,0,5);
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.FromArgb(255,125,135);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.DarkRed;

			return groupStyle;
		}

		/// <summary>
		/// Gold navigator theme, with border (183,163,21).
		/// </summary>
		public NavigatorStyle GetGoldStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(183,163,21);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same (183,163,21) border as GetGoldStyle, so the two Gold navigator styles are equal.
		/// </summary>
		public NavigatorStyle GetDarkGoldStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(183,163,21);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same shape as GetSkyGroupStyle. The hover tint (240,226,125) is copied to the node
		/// style's SelectedBackColor.
		/// </summary>
		public GroupStyle GetGoldGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(244,234,162);
			groupStyle.SelectedBackColor = Color.White;
			
			groupStyle.HoverBackColor = Color.FromArgb(240,226,125);
			
			groupStyle.IconBackColor = Color.FromArgb(235,216,80);
			groupStyle.IconHoverBackColor = Color.FromArgb(235,216,80);
			groupStyle.IconSelectedBackColor = Color.FromArgb(235,216,80);
			
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(240,226,125);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(230,206,38);

			return groupStyle;
		}

		/// <summary>
		/// Dark Gold group theme, built only from named colors except ForeColor, which is
		/// (255,255,192).
		/// </summary>
		public GroupStyle GetDarkGoldGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.DarkGoldenrod;
			groupStyle.BackFadeColor = Color.Gold;
			groupStyle.ForeColor = Color.FromArgb(255,255,192);
			
			groupStyle.HoverBackColor = Color.Goldenrod;
			groupStyle.HoverBackFadeColor = Color.Khaki;
			groupStyle.HoverForeColor = Color.White;

			groupStyle.IconBackColor = Color.SaddleBrown;
			groupStyle.IconBackFadeColor = Color.Goldenrod;
			// The hover and selected icon pairs are both DarkGoldenrod to Gold, so icons look the
			// same when hovered and when selected.
			groupStyle.IconHoverBackColor = Color.DarkGoldenrod;
			groupStyle.IconHoverBackFadeColor = Color.Gold;
			groupStyle.IconSelectedBackColor = Color.DarkGoldenrod;
			groupStyle.IconSelectedBackFadeColor = Color.Gold;
			
			// The selected back goes from Gold to PaleGoldenrod, and selected text is Black.
			groupStyle.SelectedBackColor = Color.Gold;
			groupStyle.SelectedBackFadeColor = Color.PaleGoldenrod;
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.Khaki;
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.DarkGoldenrod;
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.Gold;
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.DarkGoldenrod;

			return groupStyle;
		}

		/// <summary>
		/// Wood navigator theme, with border (137,86,92).
		/// </summary>
		public NavigatorStyle GetWoodStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(137,86,92);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Unlike Ocean, Rose and Gold, the dark Wood border (119,85,85) differs from the light
		/// one.
		/// </summary>
		public NavigatorStyle GetDarkWoodStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(119,85,85);
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same shape as GetSkyGroupStyle. The hover tint (208,185,187) is reused for the node
		/// style's SelectedBackColor.
		/// </summary>
		public GroupStyle GetWoodGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(228,214,215);
			groupStyle.SelectedBackColor = Color.White;
			
			groupStyle.HoverBackColor = Color.FromArgb(208,185,187);
			
			groupStyle.IconBackColor = Color.FromArgb(198,164,168);
			groupStyle.IconHoverBackColor = Color.FromArgb(198,164,168);
			groupStyle.IconSelectedBackColor = Color.FromArgb(198,164,168);
			
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(208,185,187);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(182,146,149);

			return groupStyle;
		}

		/// <summary>
		/// Dark Wood group theme, with RGB values throughout. The base pair (149,106,106) to
		/// (185,157,157) also serves as the hover icon pair, the selected icon pair and the node
		/// style's selected back and fade.
		/// </summary>
		public GroupStyle GetDarkWoodGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(149,106,106);
			groupStyle.BackFadeColor = Color.FromArgb(185,157,157);
			groupStyle.ForeColor = Color.FromArgb(235,226,226);
			
			// Hover moves the pair up to (179,145,145) and (208,189,189), with White text.
			groupStyle.HoverBackColor = Color.FromArgb(179,145,145);
			groupStyle.HoverBackFadeColor = Color.FromArgb(208,189,189);
			groupStyle.HoverForeColor = Color.White;

			groupStyle.IconBackColor = Color.FromArgb(113,79,79);
			groupStyle.IconBackFadeColor = Color.FromArgb(169,131,131);
			// The hover and selected icon pairs are identical, so icons do not change between
			// those two states.
			groupStyle.IconHoverBackColor = Color.FromArgb(149,106,106);
			groupStyle.IconHoverBackFadeColor = Color.FromArgb(185,157,157);
			groupStyle.IconSelectedBackColor = Color.FromArgb(149,106,106);
			groupStyle.IconSelectedBackFadeColor = Color.FromArgb(185,157,157);
			
			// The selected back (190,163,163) fades to (234,225,225), and selected text is Black.
			groupStyle.SelectedBackColor = Color.FromArgb(190,163,163);
			groupStyle.SelectedBackFadeColor = Color.FromArgb(234,225,225);
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.FromArgb(227,217,217);
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(149,106,106);
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.FromArgb(185,157,157);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(149,106,106);

			return groupStyle;
		}

		/// <summary>
		/// Silver navigator theme, with a (97,97,97) border.
		/// </summary>
		public NavigatorStyle GetSilverStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.FromArgb(97,97,97);
			
			return navigatorStyle;
		}

		/// <summary>
		/// The dark Silver border is the named DimGray.
		/// </summary>
		public NavigatorStyle GetDarkSilverStyle()
		{
			NavigatorStyle navigatorStyle = GetDefaultStyle();

			navigatorStyle.BorderColor = Color.DimGray;
			
			return navigatorStyle;
		}

		/// <summary>
		/// Same shape as GetSkyGroupStyle with gray values. The hover tint (207,207,207) is copied
		/// to the node style's SelectedBackColor.
		/// </summary>
		public GroupStyle GetSilverGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.FromArgb(229,229,229);
			groupStyle.SelectedBackColor = Color.White;
			
			groupStyle.HoverBackColor = Color.FromArgb(207,207,207);
			
			// (180,180,180) for all three icon states.
			groupStyle.IconBackColor = Color.FromArgb(180,180,180);
			groupStyle.IconHoverBackColor = Color.FromArgb(180,180,180);
			groupStyle.IconSelectedBackColor = Color.FromArgb(180,180,180);
			
			groupStyle.IconBackFadeColor = Color.White;
			groupStyle.IconHoverBackFadeColor = Color.White;
			groupStyle.IconSelectedBackFadeColor = Color.White;
			
			groupStyle.BackFadeColor = Color.White;
			groupStyle.HoverBackFadeColor = Color.White;
			groupStyle.SelectedBackFadeColor = Color.White;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.FromArgb(207,207,207);
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.FromArgb(162,162,162);

			return groupStyle;
		}

		/// <summary>
		/// Dark Silver group theme, built mainly from named grays.
		/// </summary>
		public GroupStyle GetDarkSilverGroupStyle()
		{
			GroupStyle groupStyle = GetDefaultGroupStyle();

			groupStyle.BackColor = Color.Gray;
			groupStyle.BackFadeColor = Color.DarkGray;
			groupStyle.ForeColor = Color.WhiteSmoke;
			
			groupStyle.HoverBackColor = Color.DarkGray;
			groupStyle.HoverBackFadeColor = Color.LightGray;
			groupStyle.HoverForeColor = Color.White;

			// The normal icon back (64,64,64) is the darkest value in this method. The hover and
			// selected icons use DimGray and Gray.
			groupStyle.IconBackColor = Color.FromArgb(64,64,64);
			groupStyle.IconBackFadeColor = Color.Gray;
			groupStyle.IconHoverBackColor = Color.DimGray;
			groupStyle.IconHoverBackFadeColor = Color.DarkGray;
			groupStyle.IconSelectedBackColor = Color.Gray;
			groupStyle.IconSelectedBackFadeColor = Color.DarkGray;
			
			// The selected back goes from Silver to (224,224,224), and selected text is Black.
			groupStyle.SelectedBackColor = Color.Silver;
			groupStyle.SelectedBackFadeColor = Color.FromArgb(224,224,224);
			groupStyle.SelectedForeColor = Color.Black;

			// links hover color
			groupStyle.TreeStyle.NodeStyle.HoverBackColor = Color.Gainsboro;
			// links selectedcolor
			groupStyle.TreeStyle.NodeStyle.SelectedBackColor = Color.Gray;
			groupStyle.TreeStyle.NodeStyle.SelectedBackFadeColor = Color.DarkGray;
			// links border color
			groupStyle.TreeStyle.NodeStyle.SelectedBorderColor = Color.Gray;

			return groupStyle;
		}

		/// <summary>
		/// Null until the first GetInstance call, then holds the factory every later call returns.
		/// Because it is protected and static, derived classes read and can assign the same field.
		/// </summary>
		protected static NavigatorStyleFactory m_oInstance = null;
	}
}
