using System;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace ObriRex.Navigator
{
    #region TreeStyle class

    /// <summary>
    /// Represents the navigator style class.
    /// </summary>
    [Serializable, DesignTimeVisible(false),
    TypeConverter(typeof(TreeStyleConverter))]
    public class TreeStyle
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the TreeStyle class. 
        /// </summary>
        public TreeStyle()
        {
            m_oParent = null;
            m_oNodeStyle = new NodeStyle();
        }

        /// <summary>
        /// Initializes a new instance of the TreeStyle class with different parameters. 
        /// </summary>
        /// <param name="oParent">Parent group instance.</param>
        public TreeStyle(Group oParent)
        {
            m_oParent = oParent;
            m_oNodeStyle = new NodeStyle();
        }
        #endregion


        #region Implementation

        /// <summary>
        /// Redraws the owning group and the navigator, whichever are set; with neither set, a
        /// change is only stored.
        /// </summary>
        internal void Invalidate()
        {
            if (m_oParent != null)
                m_oParent.Draw();

            if (Navigator != null)
                Navigator.Invalidate();
        }


        /// <summary>
        /// Applies a style to this style instances. 
        /// </summary>
        /// <param name="oStyle">Style object for applying.</param>
        public void ApplyStyle(TreeStyle oStyle)
        {
            // Each assignment goes through a setter, so the target is invalidated once for every
            // property copied.
            AutoCollapse = oStyle.AutoCollapse;
            BackColor = oStyle.BackColor;
            FlashColor = oStyle.FlashColor;
            HighlightSelectedPath = oStyle.HighlightSelectedPath;
            LineColor = oStyle.LineColor;
            LineStyle = oStyle.LineStyle;
            NodeSpace = oStyle.NodeSpace;
            ShowLines = oStyle.ShowLines;
            ShowPlusMinus = oStyle.ShowPlusMinus;
            ShowSubitemsIndicator = oStyle.ShowSubitemsIndicator;
            // The node style is copied into the existing NodeStyle instance rather than replacing
            // it, so references to that object stay valid.
            NodeStyle.ApplyStyle(oStyle.NodeStyle);
        }

        #endregion


        #region Class Members

        protected Group m_oParent;
        protected NodeStyle m_oNodeStyle;
        protected Navigator m_oNavigator = null;
        protected System.Drawing.Color m_clrFlashColor = Color.Red;
        protected System.Drawing.Color m_clrBackColor = Color.White;
        protected bool m_bAutoCollapse = false;
        protected bool m_bShowLines = true;
        protected bool m_bShowPlusMinus = true;
        protected bool m_bShowSubitemsIndicator = false;
        protected bool m_bHighlightSelectedPath = false;
        protected Color m_clrLineColor = Color.DarkGray;
        protected LineStyle m_oLineStyle = LineStyle.Dot;
        protected int m_NodeSpace = 0;
        /// <summary>
        /// Setting the navigator also passes it to the current NodeStyle. A NodeStyle assigned
        /// later through the NodeStyle property does not receive it.
        /// </summary>
        internal Navigator Navigator
        {
            get { return m_oNavigator; }
            set
            {
                m_oNavigator = value;
                m_oNodeStyle.Navigator = Navigator;
            }
        }

        /// <summary>
        /// The additional space between nodes.
        /// </summary>
        [Description("The additional space between nodes.")]
        public int NodeSpace
        {
            get { return m_NodeSpace; }
            set
            {
                m_NodeSpace = value;
                Invalidate();
            }
        }
        
        /// <summary>
        /// Gets or sets the back color of the Navigator control.
        /// </summary>
        [Description("Gets or sets the back color of the Navigator control.")]
        public Color BackColor
        {
            get { return m_clrBackColor; }
            set
            {
                m_clrBackColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating what color is used to draw lines between nodes in the Navigator control.
        /// </summary>
        [Description("Gets or sets a value indicating what color is used to draw lines between nodes in the Navigator control.")]
        public Color LineColor
        {
            get { return m_clrLineColor; }
            set
            {
                m_clrLineColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the flash color of the Navigator control.
        /// </summary>
        [Description("Gets or sets the back color of the Navigator control.")]
        public Color FlashColor
        {
            get { return m_clrFlashColor; }
            set
            {
                m_clrFlashColor = value;
                Invalidate();
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating how lines are drawn between nodes in the Navigator control.
        /// </summary>
        [Description("Gets or sets a value indicating how lines are drawn between nodes in the Navigator control.")]
        public LineStyle LineStyle
        {
            get { return m_oLineStyle; }
            set
            {
                m_oLineStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Specifies the behaviour when the node is selected.
        /// </summary>
        [Description("Specifies the behaviour when the node is selected.")]
        public bool AutoCollapse
        {
            get { return m_bAutoCollapse; }
            set
            {
                m_bAutoCollapse = value;
                Invalidate();
            }
        }


        /// <summary>
        /// Specifies the behaviour when the mouse leaves navigator object.
        /// </summary>
        [Description("Specifies the behaviour when the mouse leaves navigator object.")]
        public bool HighlightSelectedPath
        {
            get { return m_bHighlightSelectedPath; }
            set
            {
                m_bHighlightSelectedPath = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether lines are drawn between nodes in the Navigator control.
        /// </summary>
        [Description("Gets or sets a value indicating whether lines are drawn between nodes in the Navigator control.")]
        public bool ShowLines
        {
            get { return m_bShowLines; }
            set
            {
                m_bShowLines = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether plus-sign (+) and minus-sign (-) buttons are displayed next to nodes that contain child nodes.
        /// </summary>
        [Description("Gets or sets a value indicating whether plus-sign (+) and minus-sign (-) buttons are displayed next to nodes that contain child nodes.")]
        public bool ShowPlusMinus
        {
            get { return m_bShowPlusMinus; }
            set
            {
                m_bShowPlusMinus = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether arrow-sign is displayed next to nodes that contain child nodes.
        /// </summary>
        [Description("Gets or sets a value indicating whether arrow-sign is displayed next to nodes that contain child nodes.")]
        public bool ShowSubitemsIndicator
        {
            get { return m_bShowSubitemsIndicator; }
            set
            {
                m_bShowSubitemsIndicator = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the node style instance.
        /// </summary>
        [Description(" Gets or sets the node style instance.")]
        public NodeStyle NodeStyle
        {
            get
            {
                return m_oNodeStyle;
            }
            // Replacing the node style does not pass the navigator on to the new instance.
            set
            {
                m_oNodeStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the parent group object. This property is internal.
        /// </summary>
        [Browsable(false)]
        public Group Parent
        {
            get { return m_oParent; }
            // Unlike the other setters, this one does not invalidate.
            set { m_oParent = value; }
        }        
        #endregion
    } // class TreeStyle

    #endregion


    #region TreeStyleConverter class

    /// <summary>
    /// Lets the designer write a TreeStyle into generated code as a parameterless constructor call
    /// followed by property assignments; the Group constructor is never used, so Parent is not
    /// restored this way.
    /// </summary>
    internal sealed class TreeStyleConverter : ExpandableObjectConverter 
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
            if (destinationType == typeof(InstanceDescriptor) && value is TreeStyle) 
            {
                TreeStyle b = (TreeStyle)value;
                ConstructorInfo? ce = typeof(TreeStyle).GetConstructor(new Type[] { });

                if (ce != null)
                    return new InstanceDescriptor(ce, new object[] { }, false);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        } //.ConvertTo()
    } //.class TreeStyleConverter

    #endregion

}
