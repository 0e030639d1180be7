namespace ObriRex.Navigator
{
    #region NavigatorTheme

    /// <summary>
    /// Color scheme style members
    /// </summary>
    public enum NavigatorTheme
    {
        /// <summary>
        /// Classic theme
        /// </summary>
        Classic = 0,
        /// <summary> 
        /// Windows Messenger 4.7 alike theme
        /// </summary>
        Messenger = 1,
        /// <summary> 
        /// Windows XP alike theme
        /// </summary>
        WindowsXP = 2,
        /// <summary> 
        /// Hotmail alike theme: flat web-style headers stacked like WindowsXP
        /// </summary>
        Hotmail = 3
    }; // enum NavigatorTheme

    #endregion


    #region PAlgorithm enum

    /// <summary>
    /// Algorithm for drawing groups
    /// </summary>
    internal enum PAlgorithm
    {
        /// <summary>
        /// no special algorith, graphics paths are eqally sized
        /// </summary>
        A = 1,
        /// <summary>
        /// algorithm for 16x16 + 32x32 dual icon size
        /// </summary>
        B = 2,
        /// <summary>
        /// algorithm is not used yet
        /// </summary>
        C = 3
    }; // enum PAlgorithm

    #endregion


    #region FillStyle enum


    /// <summary>
    /// Fill style members
    /// </summary>
    public enum FillStyle
    {

        /// <summary>
        /// Flat fill.
        /// </summary>
        Flat = 0,

        /// <summary>
        /// Vertical fading fill.
        /// </summary>
        VerticalFading = 1,

        /// <summary>
        /// Horizontal fading fill.
        /// </summary>
        HorizontalFading = 2,

        /// <summary>
        /// Tab vertical fading.
        /// </summary>
        TabVerticalFading = 3,

        /// <summary>
        /// Tab horizontal fading.
        /// </summary>
        TabHorizontalFading = 4,

        /// <summary>
        /// Group vertical fading.
        /// </summary>
        GroupVerticalFading = 5,

        /// <summary>
        /// Group horizontal fading.
        /// </summary>
        GroupHorizontalFading = 6,

        /// <summary>
        /// Diagonal gradient fill.
        /// </summary>
        Gradient = 7
    }; // enum FillStyle

    #endregion


    #region UnderlineStyle enum

    /// <summary>
    /// UnderlineStyle class
    /// </summary>
    public enum UnderlineStyle
    {
        /// <summary>
        /// Specifies solid line.
        /// </summary>
        Solid = 1,

        /// <summary>
        /// Specifies dot line.
        /// </summary>
        Dot = 2,

        /// <summary>
        /// Specifies dash line.
        /// </summary>
        Dash = 3,

        /// <summary>
        /// Specifies tilde line.
        /// </summary>
        Tilde = 4
    }; // enum UnderlineStyle

    #endregion


    #region GroupSize enum

    /// <summary>
    /// Size of groups
    /// </summary>
    public enum GroupSize
    {
        /// <summary>
        /// Normal size
        /// </summary>
        Normal = 26,
        /// <summary>
        /// Small size
        /// </summary>
        Small = 18,
        /// <summary>
        /// Large size
        /// </summary>
        Large = 34
    }; // enum GroupSize

    #endregion
    

    #region BorderStyle enum

    /// <summary>
    /// Border style
    /// </summary>
    public enum BorderStyle
    {
        /// <summary>
        /// No borders
        /// </summary>
        None    = 0,
        /// <summary>
        /// Solid line border
        /// </summary>
        Solid   = 2,
        /// <summary>
        /// Dot border
        /// </summary>
        Dot     = 1,
        /// <summary>
        ///  Raised border
        /// </summary>
        Raised  = 3,
        /// <summary>
        /// Sunken border
        /// </summary>
        Sunken  = 4
    }; // enum BorderStyle

    #endregion


    #region LineStyle enum

    /// <summary>
    /// Node line style.
    /// </summary>
    public enum LineStyle
    {
        /// <summary>
        /// Lines are drawed in dot.
        /// </summary>
        Dot     = 1,
        /// <summary>
        /// Lines are drawed in using solid lines.
        /// </summary>
        Solid   = 2
    }; // enum LineStyle

    #endregion

    #region ContextMenuSource enum

    /// <summary>
    /// Specifies what context menu will be used for any group.
    /// </summary>
    public enum ContextMenuSource
    {
        /// <summary>
        /// No context menu.
        /// </summary>
        None    = 0,
        /// <summary>
        /// Use shared navigator context menu (parent for group).
        /// </summary>
        Parent  = 1,
        /// <summary>
        /// Use context menu associated with the group.
        /// </summary>
        Local   = 2 
    }; // enum ContextMenuSource

    #endregion

    #region NodeStyleSource enum

    /// <summary>
    /// Specifies what NodeStyle will be used for any group.
    /// </summary>
    public enum NodeStyleSource
    {
        /// <summary>
        /// Use default NodeStyle.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Use Group style
        /// </summary>
        Group   = 1,
        /// <summary>
        /// Use shared navigator style (parent for group)
        /// </summary>
        Parent  = 2,
        /// <summary>
        /// Use NodeStyle associated with the group
        /// </summary>
        Local   = 3 
    }; // enum NodeStyleSource

    #endregion
        

    #region GroupPanelFillStyle enum

    /// <summary>
    /// Group panel background fill modes.
    /// </summary>
    public enum GroupPanelFillStyle
    {
        /// <summary>
        /// Flat group panel
        /// </summary>
        Flat = 0,
        /// <summary>
        /// Vertical group panel
        /// </summary>
        VerticalFading = 1,
        /// <summary>
        /// Horizontal group panel
        /// </summary>
        HorizontalFading = 2,
        /// <summary>
        /// DiagonalUp group panel
        /// </summary>
        ForwardDiagonalFading = 3,
        /// <summary>
        /// Diagonal group panel
        /// </summary>
        BackwardDiagonalFading = 4
    }; // enum GroupPanelFillStyle

    #endregion


    #region SelectedFillStyle enum

    /// <summary>
    /// Specifies selected group fill style.
    /// </summary>
    public enum SelectedFillStyle
    {
        /// <summary>
        /// Flat fill.
        /// </summary>
        Flat = 0,

        /// <summary>
        /// Vertical fading fill.
        /// </summary>
        VerticalFading = 1,

        /// <summary>
        /// Horizontal fading fill.
        /// </summary>
        HorizontalFading = 2,

        /// <summary>
        /// Diagonal gradient fill.
        /// </summary>
        Gradient = 3
    }; // enum SelectedFillStyle

    #endregion


    #region NodeDropMode enum

    /// <summary>
    /// Specifies node drop mode.
    /// </summary>
    internal enum NodeDropMode
    {
        /// <summary>
        /// Where a dragged node is placed relative to the node it is dropped on.
        /// </summary>
        DropUnder   = 0,
        DropInfront = 1,
        DropAfter   = 2,
        DropLeft    = 3,
        DropRight   = 4
    }
    #endregion


    #region GroupDropMode enum

    /// <summary>
    /// Specifies group drop mode.
    /// </summary>
    internal enum GroupDropMode
    {
        /// <summary>
        /// Where a dragged group is placed relative to the target group.
        /// </summary>
        DropInfront = 0,
        DropAfter   = 1
    }
    #endregion
}
