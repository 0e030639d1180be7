using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.ComponentModel;
using System.Collections;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Security.Permissions;

namespace ObriRex.Navigator
{
	/// <summary>
	/// Group is one of the basic building elements in Navigator
	/// All nodes are defined within a Group
	/// </summary>
	[Serializable()]
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class Group : System.ComponentModel.Component, IComparable
    {
        #region Private Members
        /// <summary>
        /// Current Navigator that contains the Group
        /// </summary>
        protected Navigator m_oNavigator = null;

        /// <summary>
        /// Inner GroupStyle
        /// </summary>
        protected GroupStyle m_oGroupStyle = null;

        /// <summary>
        /// A collection of nodes within the current group
        /// </summary>
        protected NodeCollection m_aNodes = null;

        /// <summary>
        /// Defines the image list for the next nodes
        /// </summary>
        protected ImageList m_aImages;

        /// <summary>
        /// Defines whether the group is selected
        /// </summary>
        protected bool m_bIsSelected = false;

        /// <summary>
        /// Defines whether the group is underlined
        /// </summary>
        protected bool m_bIsUnderline = false;

        /// <summary>
        /// Defines the image index
        /// </summary>
        protected int m_nImageIndex = -1;

        /// <summary>
        /// Defines the image which is to be displayed
        /// </summary>
        protected Image m_oImage = null;

        /// <summary>
        /// Inner Tag object
        /// </summary>
        protected object m_oTag = null;

        /// <summary>
        /// Defines the text which is to be displayed
        /// </summary>
        protected string m_sText = null;

        /// <summary>
        /// Defines whether the mouse cursor is over the Group
        /// </summary>
        protected bool m_bHover = false;

        /// <summary>
        /// Defines whether we use the default or overriden GroupStyle
        /// </summary>
        protected bool m_bDefaultStyle = true;

        /// <summary>
        /// The panel attached to the Group
        /// </summary>
        private GroupPanel m_Panel = null;

        /// <summary>
        /// Determines where the Group will get
        /// it (menu) context from
        /// </summary>
        protected ContextMenuSource m_eMenuSource = ContextMenuSource.None;

        /// <summary>
        /// Determines the local context (menu) source for the group
        /// </summary>
        protected ContextMenu m_oMenu = null;

        #region Designer
        /// <summary>
        /// Determines whether the Group is marked as selected
        /// when in Design mode by the mouse cursor
        /// </summary>
        internal bool DesignHighlighted = false;

        /// <summary>
        /// Determines whether the Group is marked as selected
        /// when in Design mode
        /// </summary>
        internal bool DesignSelected = false;
        #endregion
        
        /// <summary>
        /// Determines whether the Draw operation has
        /// to be canceled before the object is created
        /// </summary>
        internal bool CancelDraw = false;

        /// <summary>
        /// Determines the order of the restored group when deserializing
        /// </summary>
        internal int GroupOrder = -1;
        #endregion

        #region Constructors
        /// <summary>
        /// The default group creation
        /// </summary>
        public Group()
        {
            // create the Group nodes collection
            m_aNodes = new NodeCollection(this);
        }

        /// <summary>
        /// Create group with initial Text
        /// </summary>
        public Group(string sText, Navigator oNavigator)
            : this()
        {
            m_sText = sText;
            m_oNavigator = oNavigator;
        }

        /// <summary>
        /// Another Constructor
        /// </summary>
        public Group(Navigator oNavigator)
            : this()
        {
            m_oNavigator = oNavigator;
        }
        #endregion

        #region Private Members
        /// <summary>
        /// Sets the hover flag accessor method to allow us cycling
        /// the Group collection from within the method without 
        /// recursion
        /// </summary>
        /// <param name="hover"></param>
        private void SetHover(bool hover)
        {
            m_bHover = hover;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Adds empty panel
        /// </summary>
        public void AddPanel()
        {
            // we have to select the group before
            // adding the panel, because otherwise we will
            // get huge scrambling when the Panel is added
            // and we move to WindowXP Style of Navigator
            // because the selection has to be updated
            Select();

            // refresh the navigator, because we might have to add also
            // the horizontal slider (while panel instantiation) and this
            // can't really be flickerless
            m_oNavigator.Refresh();

            // if there is a panel already defined, don't instantiate, just show it
            if (this.Panel != null) return;
            // create the panel
            GroupPanel p = new GroupPanel();

            // make it owned by the Navigator
            p.Parent = m_oNavigator;

            // set-up the location of the control
            // for each theme

            // WindowsXP
            if (m_oNavigator.Theme == NavigatorTheme.WindowsXP || m_oNavigator.Theme == NavigatorTheme.Hotmail)
            {
                // WindowsXP: one pixel inset on each side, e.g. a 200-wide navigator gives a panel
                // 198 wide starting at x = 1.
                p.Left = 1;
                p.Width = m_oNavigator.Width - 2;          // 2 pixels for activity entire height
                p.Top = m_oNavigator.GetGroupRect(this).Bottom;
                // The initial height is one pixel more than the drawing height, while FitPanel,
                // ShowPanel and FitPanelImpl use one less and move the top down by 2.
                p.Height = m_oNavigator.GetGroupDrawingHeight(this) + 1;            // this is one pixel more, so the entire height of WindowsXP is used
            }
            // Office
            else if (m_oNavigator.Theme == NavigatorTheme.Classic)
            {
                // Office: the panel starts one pixel right of the group button column of width
                // GroupSize.
                p.Left = m_oNavigator.GroupSize + 1;

                // Sunken and raised borders take one extra pixel plus two more; e.g. width 200,
                // GroupSize 30 gives 167, no border gives 170 and any other border 169.
                if ((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                    p.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize - 2;
                else if(m_oNavigator.Style.BorderStyle == BorderStyle.None)
                    p.Width = m_oNavigator.Width - m_oNavigator.GroupSize;
                else
                    p.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize;
                
                p.Top = m_oNavigator.GetGroupRect(this).Bottom;

                // Height grows as the border thins: drawing height +0 for sunken or raised, +3 for
                // none, +2 otherwise.
                if((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                    p.Height = m_oNavigator.GetGroupDrawingHeight(this);
                else if(m_oNavigator.Style.BorderStyle == BorderStyle.None)
                    p.Height = m_oNavigator.GetGroupDrawingHeight(this) + 3;
                else
                    p.Height = m_oNavigator.GetGroupDrawingHeight(this) + 2;
            }
            // Messenger
            else if (m_oNavigator.Theme == NavigatorTheme.Messenger)
            {
                // Messenger uses fixed offsets independent of group position; e.g. a 200x300
                // navigator gives a 168x266 panel at (31, 31).
                p.Left = 31;
                p.Width = m_oNavigator.Width - 32;
                p.Top = 31;
                // Creation subtracts 34 from the height but the later fitting methods subtract 35,
                // so the first fit shrinks the panel by one pixel.
                p.Height = m_oNavigator.Height - 34;
            }

            // make it Anchored to the top, left and right sides
            p.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // set the panel
            this.Panel = p;

            // invalidate the navigator to correct 
            // the view
            m_oNavigator.Invalidate();
        }

        /// <summary>
        /// Removes the Group Panel
        /// </summary>
        public void RemovePanel()
        {
            // Nothing to do when no panel is attached.
            if (this.Panel == null) return;

            // make it owned by the Navigator
            if (m_oNavigator.Controls.Contains(this.Panel))
                m_oNavigator.Controls.Remove(this.Panel);

            // remove the current panel
            this.SetPanel(null);

            // repaint it
            m_oNavigator.Invalidate();
        }

        /// <summary>
        /// Fits souroundind panel, if any
        /// </summary>
        public void FitPanel()
        {
            // Hidden or absent panels are not resized; they get their bounds when ShowPanel runs.
            if ((this.Panel == null) ||
                !this.Panel.Visible) return;

            // set-up the location of the control
            // for each theme

            // WindowsXP
            if (m_oNavigator.Theme == NavigatorTheme.WindowsXP || m_oNavigator.Theme == NavigatorTheme.Hotmail)
            {
                Panel.Left = 1;
                Panel.Width = m_oNavigator.Width - 2;          // 2 pixels for activity entire height
                // WindowsXP fitting places the panel 2 pixels below the group header and one pixel
                // shorter than the drawing height.
                Panel.Top = m_oNavigator.GetGroupRect(this).Bottom + 2;
                Panel.Height = m_oNavigator.GetGroupDrawingHeight(this) - 1;
            }
            // Office
            else if (m_oNavigator.Theme == NavigatorTheme.Classic)
            {
                // Unlike creation, fitting starts the Office panel exactly at GroupSize, one pixel
                // further left.
                Panel.Left = m_oNavigator.GroupSize;

                if ((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                    Panel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize - 2;
                else if (m_oNavigator.Style.BorderStyle == BorderStyle.None)
                    Panel.Width = m_oNavigator.Width - m_oNavigator.GroupSize;
                else
                    Panel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize;

                Panel.Top = m_oNavigator.GetGroupRect(this).Bottom;

                if ((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                    Panel.Height = m_oNavigator.GetGroupDrawingHeight(this);
                else if (m_oNavigator.Style.BorderStyle == BorderStyle.None)
                    Panel.Height = m_oNavigator.GetGroupDrawingHeight(this) + 3;
                else
                    Panel.Height = m_oNavigator.GetGroupDrawingHeight(this) + 2;
            }
            // Messenger
            else if (m_oNavigator.Theme == NavigatorTheme.Messenger)
            {
                Panel.Left = 31;
                Panel.Width = m_oNavigator.Width - 32;
                Panel.Top = 31;
                // Fixed Messenger offset; with a 300-high navigator the panel becomes 265 high.
                Panel.Height = m_oNavigator.Height - 35;
            }
        }

        /// <summary>
        /// Actually fits the panel
        /// </summary>
        internal void FitPanelImpl()
        {
            // Unlike FitPanel, this variant only ever shrinks the height, so a panel smaller than
            // the available area keeps its size.
            if ((this.Panel == null) ||
                !this.Panel.Visible) return;

            // set-up the location of the control
            // for each theme

            // WindowsXP
            if (m_oNavigator.Theme == NavigatorTheme.WindowsXP || m_oNavigator.Theme == NavigatorTheme.Hotmail)
            {
                Panel.Left = 1;
                Panel.Width = m_oNavigator.Width - 2;          // 2 pixels for activity entire height
                Panel.Top = m_oNavigator.GetGroupRect(this).Bottom + 2;
                
                // Shrinks only when the panel exceeds the drawing height minus one.
                if(Panel.Height > m_oNavigator.GetGroupDrawingHeight(this) - 1)
                {
                    // protection against negative values
                    int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this) - 1;
                    // A computed height of 1 or less is ignored, so a tiny navigator never
                    // receives a zero or negative panel height.
                    if(nTempHeight > 1) Panel.Height = nTempHeight;
                }
            }
            // Office
            else if (m_oNavigator.Theme == NavigatorTheme.Classic)
            {
                Panel.Left = m_oNavigator.GroupSize;

                if ((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                    Panel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize - 2;
                else if (m_oNavigator.Style.BorderStyle == BorderStyle.None)
                    Panel.Width = m_oNavigator.Width - m_oNavigator.GroupSize;
                else
                    Panel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize;

                Panel.Top = m_oNavigator.GetGroupRect(this).Bottom;

                if ((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                {
                    // Sunken or raised borders cap the height at the drawing height itself.
                    if (Panel.Height > m_oNavigator.GetGroupDrawingHeight(this))
                    {
                        // protection against negative values
                        int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this);
                        if (nTempHeight > 1) Panel.Height = nTempHeight;
                    }
                }
                else if (m_oNavigator.Style.BorderStyle == BorderStyle.None)
                {
                    // No border allows three pixels above the drawing height.
                    if (Panel.Height > m_oNavigator.GetGroupDrawingHeight(this) + 3)
                    {
                        // protection against negative values
                        int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this) + 3;
                        if (nTempHeight > 1) Panel.Height = nTempHeight;
                    }
                }
                else
                {
                    // Other borders allow two pixels above the drawing height.
                    if (Panel.Height > m_oNavigator.GetGroupDrawingHeight(this) + 2)
                    {
                        // protection against negative values
                        int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this) + 2;
                        if (nTempHeight > 1) Panel.Height = nTempHeight;
                    }
                }
            }
            // Messenger
            else if (m_oNavigator.Theme == NavigatorTheme.Messenger)
            {
                Panel.Left = 31;
                Panel.Width = m_oNavigator.Width - 32;
                Panel.Top = 31;

                // Messenger caps at navigator height minus 35; e.g. height 30 gives -5, which is
                // ignored.
                if (Panel.Height > m_oNavigator.Height - 35)
                {
                    // protection against negative values
                    int nTempHeight = m_oNavigator.Height - 35;
                    if (nTempHeight > 1) Panel.Height = nTempHeight;
                }
            }
        }

        /// <summary>
        /// Shows the attached panel
        /// </summary>
        internal void ShowPanel()
        {
            // Without a panel nothing is shown; m_oNavigator is dereferenced below, so a panel
            // implies an attached navigator.
            if (this.Panel == null) return;

            // In design mode the navigator is refreshed first so group rectangles used below are
            // current.
            if((this.Navigator != null) && base.DesignMode)
                this.Navigator.Refresh();

            // set-up the location of the control
            // for each theme

            // WindowsXP
            if (m_oNavigator.Theme == NavigatorTheme.WindowsXP || m_oNavigator.Theme == NavigatorTheme.Hotmail)
            {
                this.Panel.Left = 1;
                this.Panel.Width = m_oNavigator.Width - 2;          // 2 pixels for activity entire height
                this.Panel.Top = m_oNavigator.GetGroupRect(this).Bottom + 2;

                // Like FitPanelImpl, showing only shrinks an oversized panel and never enlarges
                // it.
                if (Panel.Height > m_oNavigator.GetGroupDrawingHeight(this) - 1)
                {
                    // protection against negative values
                    int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this) - 1;
                    if (nTempHeight > 1) this.Panel.Height = nTempHeight;
                }
            }
            // Office
            else if (m_oNavigator.Theme == NavigatorTheme.Classic)
            {
                this.Panel.Left = m_oNavigator.GroupSize;

                if ((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                    this.Panel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize - 2;
                else if (m_oNavigator.Style.BorderStyle == BorderStyle.None)
                    this.Panel.Width = m_oNavigator.Width - m_oNavigator.GroupSize;
                else
                    this.Panel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize;

                this.Panel.Top = m_oNavigator.GetGroupRect(this).Bottom;

                if ((m_oNavigator.Style.BorderStyle == BorderStyle.Sunken) ||
                    (m_oNavigator.Style.BorderStyle == BorderStyle.Raised))
                {
                    if (Panel.Height > m_oNavigator.GetGroupDrawingHeight(this))
                    {
                        // protection against negative values
                        int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this);
                        if (nTempHeight > 1) this.Panel.Height = nTempHeight;
                    }
                }
                else if (m_oNavigator.Style.BorderStyle == BorderStyle.None)
                {
                    if (Panel.Height > m_oNavigator.GetGroupDrawingHeight(this) + 3)
                    {
                        // protection against negative values
                        int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this) + 3;
                        if (nTempHeight > 1) this.Panel.Height = nTempHeight;
                    }
                }
                else
                {
                    if (Panel.Height > m_oNavigator.GetGroupDrawingHeight(this) + 2)
                    {
                        // protection against negative values
                        int nTempHeight = m_oNavigator.GetGroupDrawingHeight(this) + 2;
                        if (nTempHeight > 1) this.Panel.Height = nTempHeight;
                    }
                }
            }
            // Messenger
            else if (m_oNavigator.Theme == NavigatorTheme.Messenger)
            {
                this.Panel.Left = 31;
                this.Panel.Width = m_oNavigator.Width - 32;
                this.Panel.Top = 31;

                if (Panel.Height > m_oNavigator.Height - 35)
                {
                    // protection against negative values
                    int nTempHeight = m_oNavigator.Height - 35;
                    if (nTempHeight > 1) this.Panel.Height = nTempHeight;
                }
            }
            // make sure that we show the specific group panel
            this.Panel.Group = this;
            // show the attached panel
            this.Panel.Show();
        }

        /// <summary>
        /// Compares the current group instance with another instance
        /// </summary>
        /// <param name="obj">another group instance</param>
        /// <returns>0 when equal, nonzero otherwise</returns>
	    public int CompareTo(object obj)
        {
            Group oTempGroup = obj as Group;

            // A null or non-Group argument compares as equal (0), so mixed lists sort without
            // throwing.
            if (oTempGroup == null) return 0;
            else
            {
                // Null texts are treated as empty strings, so groups without text sort first;
                // comparison is case-insensitive through lower-casing, e.g. "beta" and "Beta"
                // compare equal.
                string sThisText = (this.Text == null) ? "" : this.Text;
                string sTempText = (oTempGroup.Text == null) ? "" : oTempGroup.Text;
                return System.String.Compare(sThisText.ToLower(), sTempText.ToLower());
            }
        }

        /// <summary>
        /// Moves the current group to show up as first item
        /// </summary>
        public void MoveTop()
        {
            // The first position needs no move and fires no position events.
            int nTempIndex = this.Index;
            if (nTempIndex == 0) return;

            // event fire
            this.Navigator.InvokeBeforeGroupPositionChange(this);

            // The selected group is captured before the remove/insert pair because the collection
            // changes may alter the navigator's selection; it is restored afterwards with
            // SetSelectedGroup2.
            Group oTempSelGroup = this.Navigator.SelectedGroup;     // temporary backup
            // Node events are suppressed while the group is briefly out of the collection, so
            // handlers never observe the transient state between Remove and Insert.
            this.Navigator.CanFireNodeEvent = false;
            this.Collection.Remove(this);
            this.Collection.Insert(0, this);                        // TOP
            this.Navigator.CanFireNodeEvent = true;
            this.Navigator.SetSelectedGroup2(oTempSelGroup);
            // After the move the restored navigator selection is flagged as selected again.
            if (oTempSelGroup != null) oTempSelGroup.m_bIsSelected = true;

            // event fire
            this.Navigator.InvokeAfterGroupPositionChange(this);

            this.Navigator.Invalidate();
        }

        /// <summary>
        /// Moves the group to the last position
        /// </summary>
        public void MoveBottom()
        {
            // Already last means no move and no events.
            if (this.Index == this.Collection.Count - 1) return;

            // event fire
            this.Navigator.InvokeBeforeGroupPositionChange(this);

            Group oTempSelGroup = this.Navigator.SelectedGroup;     // temporary backup
            this.Navigator.CanFireNodeEvent = false;
            this.Collection.Remove(this);
            // Add appends, so the group ends at Count - 1.
            this.Collection.Add(this);                              // BOTTOM
            this.Navigator.CanFireNodeEvent = true;
            this.Navigator.SetSelectedGroup2(oTempSelGroup);
            if (oTempSelGroup != null) oTempSelGroup.m_bIsSelected = true;

            // event fire
            this.Navigator.InvokeAfterGroupPositionChange(this);

            this.Navigator.Invalidate();
        }

        /// <summary>
        /// Moves the current group one position before
        /// </summary>
        public void MoveUp()
        {
            // Index is read before Remove, so Insert at index - 1 puts it one slot earlier.
            int nTempIndex = this.Index;
            if (nTempIndex == 0) return;

            // event fire
            this.Navigator.InvokeBeforeGroupPositionChange(this);

            Group oTempSelGroup = this.Navigator.SelectedGroup;     // temporary backup
            this.Navigator.CanFireNodeEvent = false;
            this.Collection.Remove(this);
            // After removal the items before the old position keep their indexes, so index - 1 is
            // the previous neighbour's slot.
            this.Collection.Insert(nTempIndex - 1, this);
            this.Navigator.CanFireNodeEvent = true;
            this.Navigator.SetSelectedGroup2(oTempSelGroup);
            if (oTempSelGroup != null) oTempSelGroup.m_bIsSelected = true;

            // event fire
            this.Navigator.InvokeAfterGroupPositionChange(this);

            this.Navigator.Invalidate();
        }

        /// <summary>
        /// Moves the current group one position down
        /// </summary>
        public void MoveDown()
        {
            int nTempIndex = this.Index;
            // The last group cannot move down.
            if (nTempIndex == this.Collection.Count - 1) return;

            // event fire
            this.Navigator.InvokeBeforeGroupPositionChange(this);

            Group oTempSelGroup = this.Navigator.SelectedGroup;     // temporary backup
            this.Navigator.CanFireNodeEvent = false;
            this.Collection.Remove(this);
            // After removal the next neighbour has shifted to the old index, so inserting at index
            // + 1 lands after it.
            this.Collection.Insert(nTempIndex + 1, this);
            this.Navigator.CanFireNodeEvent = true;
            this.Navigator.SetSelectedGroup2(oTempSelGroup);
            if (oTempSelGroup != null) oTempSelGroup.m_bIsSelected = true;

            // event fire
            this.Navigator.InvokeAfterGroupPositionChange(this);

            this.Navigator.Invalidate();
        }

        /// <summary>
        /// Removes the specified group
        /// </summary>
        public void Remove()
        {
            // Draw after removal repaints the navigator and shows the panel if this group is still
            // flagged selected.
            Collection.Remove(this);
            Draw();
        }
 
        /// <summary>
        /// Selects the specified group
        /// </summary>
        public void Select()
        {
            // if it is already selected return
            if(this.IsSelected)
                return;

            // if there is no Navigator, return
            if (m_oNavigator == null)
                return;

            // The previous selection is read before any flags change so the collapse events can
            // target it.
            Group oTempGroup = m_oNavigator.SelectedGroup;

            // fire events 
            CancelEventArgs e = new CancelEventArgs(false);
 
            // BeforeGroupCollapse fires only for a different, still-selected previous group; e
            // starts uncancelled so a skipped collapse cannot block the expand.
            if(oTempGroup != null && oTempGroup != this && oTempGroup.IsSelected)
                m_oNavigator.InvokeBeforeGroupCollapse(oTempGroup, e);

            // A cancelled collapse leaves every selection flag untouched and only repaints.
            if(e.Cancel) { Draw(); return; }

            // The cancel flag is reset so the expand handlers start from a clean state, since the
            // same args object is reused.
            e.Cancel = false;
            m_oNavigator.InvokeBeforeGroupExpand(this, e);

            if(e.Cancel) { Draw(); return; }

            // fire the Collapse for the selected before the 
            // new Group is selected
            if(oTempGroup != null && oTempGroup != this && oTempGroup.IsSelected)
                m_oNavigator.InvokeAfterGroupCollapse(oTempGroup);

            // hide all panels except the current group, so
            // multiple choice groups can be handled aswell
            foreach(Group oTempGroup2 in Collection)
            {
                // Panels of all other groups are hidden so only this group's panel is visible when
                // several groups own panels. This runs while the previous group is still selected:
                // Mono paints the navigator as a child is hidden, and a paint that finds no group
                // selected selects the first one.
                if((oTempGroup2 != this) && (oTempGroup2.Panel != null))
                    oTempGroup2.Panel.Hide();
            }

            // complete unselect each group in the 
            // Navigator collection
            foreach(Group oTempGroup2 in Collection)
            {
                // Every selected group is cleared, not just the navigator's recorded one, so at
                // most one group stays flagged afterwards.
                if(oTempGroup2.IsSelected)
                    oTempGroup2.ClearSelection();
            }

            // select the group in physical sense
            m_bIsSelected = true;
            // fill the collection of selected groups
            m_oNavigator.SetSelectedGroup(this);

            // fire the Expand event
            m_oNavigator.InvokeAfterGroupExpand(this);

            // at once update theme visual states
            m_oNavigator.Invalidate();

            // if not visible, show the panel if it has been defined
            if (Panel != null && !Panel.Visible)
                this.ShowPanel();
        }

        /// <summary>
        /// Returns the count of the nodes defined in the group, including all
        /// the related subnodes
        /// </summary>
        /// <returns>number of group nodes</returns>
        public int GetNodeCount()
        {
            // Top-level nodes count directly, then each subtree adds its descendants.
            int nCount = this.Nodes.Count;

            foreach (Node oSubNode in Nodes)
                    nCount += GetNodeCount(oSubNode);
            
            return nCount;
        }

        /// <summary>
        /// Returns the count of the nodes defined in the group, recursive
        /// implementation
        /// </summary>
        /// <param name="oNode">Node</param>
        /// <returns>number of group nodes and their children</returns>
        public int GetNodeCount(Node oNode)
        {
            // Counts direct children and recurses only into children that have their own children,
            // e.g. a node with two children, one having three, yields 5.
            int nCount = oNode.Nodes.Count;

            foreach (Node oSubNode in oNode.Nodes)
            {
                if(oSubNode.Nodes != null && oSubNode.Nodes.Count > 0)
                    nCount += GetNodeCount(oSubNode);
            }

            return nCount;
        }

        /// <summary>
        /// Collapses all the nodes in the group
        /// </summary>
        public void CollapseAll()
        {
            foreach (Node oNode in Nodes)
                oNode.CollapseAll();
        }

        /// <summary>
        /// Expands all the nodes in the group
        /// </summary>
        public void ExpandAll()
        {
            foreach (Node oNode in Nodes)
                oNode.ExpandAll();
        }

        /// <summary>
        /// Method that applies one GroupStyle object for the Group object and a 
        /// NodeStyle for the associated Nodes, including the child nodes recursively
        /// </summary>
        /// <param name="oGroupStyle">A Group object</param>
        /// <param name="oNodeStyle">A Node object</param>
        public void ApplyStyle(GroupStyle oGroupStyle, NodeStyle oNodeStyle)
        {
            // basically we need to apply the style to the inner group style,
            // which is represented with the class instance and to all nodes in
            // the currrent group and subnodes

            // this should not be needed for direct API based added nodes
            // as there is no GroupStyle so it is checked not to be null
            if (this.GroupStyle != null)
                this.GroupStyle.ApplyStyle(oGroupStyle);

            // now continue with the node styles for the nodes
            // in the current group including recursive subnodes
            foreach (Node oTempNode in this.Nodes)
                oTempNode.ApplyStyle(oNodeStyle);
        }

        /// <summary>
        /// Method that applies one GroupStyle object for the Group object, when
        /// the Group does not use the default style
        /// </summary>
        /// <param name="oGroupStyle">GroupStyle object</param>
        public void ApplyStyle(GroupStyle oGroupStyle)
        {
            // basically we need to apply the style to the inner group style,
            // which is represented with the class instance

            // this should not be needed for direct API based added nodes
            // as there is no GroupStyle so it is checked not to be null
            if (this.GroupStyle != null && !UseDefaultStyle)
                this.GroupStyle.ApplyStyle(oGroupStyle);
        }

        /// <summary>
        /// Copies the Group properties, without the styles and the inner nodes
        /// </summary>
        /// <param name="oGroup">The group to be copied</param>
        internal void Copy(Group oGroup)
        {
            // basically we need to copy each inner property
            // of the group to the current one
            // we can assume that the style is already copied as we are
            // working with session objects which always have styles

            // context menu properties
            this.ContextMenu = oGroup.ContextMenu;
            this.ContextMenuSource = oGroup.ContextMenuSource;

            this.Image = oGroup.Image;
            this.ImageIndex = oGroup.ImageIndex;
            this.Text = oGroup.Text;
        }

        /// <summary>
        /// Returns the effective menu for the group, according to the
        /// group requirements
        /// </summary>
        /// <returns></returns>
        internal ContextMenu GetContextMenu()
        {
            // None yields no menu, Local the group's own menu, any other source the navigator's
            // menu.
            if (this.ContextMenuSource == ContextMenuSource.None) return null;
            else if (this.ContextMenuSource == ContextMenuSource.Local) return this.ContextMenu;
            else return this.Navigator.ContextMenu;
        }

        /// <summary>
        /// Prepares the nodes for drawing by supplying a required Navigator instance
        /// to every node in the current group and through its subnotes
        /// </summary>
        internal void PrepareNodeDrawing()
        {
            // assign the Navigator,so the style objects get ready
            // for the visual process
            this.Navigator.Style.DefaultGroupStyle.Navigator = this.Navigator;
            // The default style is linked to the navigator before nodes prepare, since nodes may
            // fall back to it.
            this.Navigator.Style.DefaultGroupStyle.TreeStyle.Navigator = this.Navigator;

            if (this.GroupStyle != null)
            {
                this.GroupStyle.Navigator = this.Navigator;
                this.GroupStyle.TreeStyle.Navigator = this.Navigator;
            }

            foreach (Node oNode in this.Nodes)
                oNode.PrepareNodeDrawing(this);
        }

        /// <summary>
        /// Gets the node by NodeOrder
        /// </summary>
        /// <param name="nOrder">Number that represents node order</param>
        /// <returns>Node or null if not found</returns>
        internal Node GetNodeByOrder(int nOrder)
        {
            // Search is depth-first: a node is checked before its subtree, and the first match
            // wins.
            foreach (Node it in Nodes)
            {
                // check whether the current node is matter
                if (it.NodeOrder == nOrder) return it;

                // check if the child nodes leads somewhere
                Node oSubNode = it.GetNodeByOrder(nOrder);
                if (oSubNode != null) return oSubNode;
            }

            // not found
            return null;
        }

        /// <summary>
        /// Returns a collection of all nodes in the current group and nested levels
        /// that carry the specified Tag object
        /// </summary>
        /// <param name="oTag">A Tag object</param>
        /// <returns>A Node array containing all found nodes, empty if there
        /// aren't such</returns>
        public Node[] GetNodesByTag(object oTag)
        {
            // Matches are gathered from each top-level node's own search; an empty array, never
            // null, is returned when nothing matches.
            ArrayList aNodes = new ArrayList();

            foreach(Node oNode in Nodes)
            {
                Node[] aNodes2 = oNode.GetNodesByTag(oTag);
                if (aNodes2 != null && aNodes2.Length > 0)
                    aNodes.AddRange(aNodes2);
            }

            Node[] aNode = new Node[aNodes.Count];
            aNodes.CopyTo(aNode);
            return aNode;
        }

        public GroupStyle GetGroupStyle()
        {
            // A group flagged to use its own style but with none assigned, as after
            // deserialization, falls back to the default group style.
            if (this.UseDefaultStyle) return m_oNavigator.Style.DefaultGroupStyle;
            // special check, for deserialization
            else if (this.GroupStyle == null) return m_oNavigator.Style.DefaultGroupStyle;
            else return this.GroupStyle;
        }

        /// <summary>
        /// Determines the BackColor to use in drawing
        /// user interface
        /// </summary>
        /// <returns></returns>
        internal Color GetBackColor()
        {
            // Hover wins over selection for background colour, while GetForeColor checks selection
            // first.
            if (this.IsHover) return GetHoverBackColor();
            // The selected colour comes from the group's style, not from the unselected resolution
            // below.
            if(this.IsSelected) return GetSelectedBackColor();   
            else if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.BackColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.Beige;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.BackColor;
            }
            else return this.GroupStyle.BackColor;
        }

        /// <summary>
        /// Determines the BackFadeColor to use in drawing
        /// user interface
        /// </summary>
        /// <returns></returns>
        internal Color GetBackFadeColor()
        {
            if (this.IsHover) return GetHoverBackFadeColor();
            if(this.IsSelected) return GetSelectedBackFadeColor();
            else if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.BackFadeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.BackFadeColor;
            }
            else return this.GroupStyle.BackFadeColor;
        }

        internal Color GetTreeBackColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.BackColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.BackColor;
            }
            else return this.GroupStyle.TreeStyle.BackColor;
        }

        internal UnderlineStyle GetUnderlineStyle()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.UnderlineStyle;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return UnderlineStyle.Solid;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.UnderlineStyle;
            }
            else return this.GroupStyle.UnderlineStyle;
        }

        internal Color GetUnderlineColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.UnderlineColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.Red;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.UnderlineColor;
            }
            else return this.GroupStyle.UnderlineColor;
        }

        internal Color GetHoverBackColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.HoverBackColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return this.IsSelected ? this.GetSelectedBackColor() : Color.Beige;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.HoverBackColor;
            }
            else return this.GroupStyle.HoverBackColor;
        }

        internal Color GetHoverBackFadeColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.HoverBackFadeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return this.IsSelected ? this.GetSelectedBackFadeColor() : Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.HoverBackFadeColor;
            }
            else return this.GroupStyle.HoverBackFadeColor;
        }

        internal Color GetHoverForeColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.HoverForeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.Black;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.HoverForeColor;
            }
            else return this.GroupStyle.HoverForeColor;
        }

        internal Color GetSelectedBackColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.SelectedBackColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.SelectedBackColor;
            }
            else return this.GroupStyle.SelectedBackColor;
        }

        internal Color GetSelectedBackFadeColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.SelectedBackFadeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.SelectedBackFadeColor;
            }
            else return this.GroupStyle.SelectedBackFadeColor;
        }

        internal Color GetIconColor()
        {
            if (this.IsHover) return GetHoverIconColor();
            else if (this.IsSelected) return GetSelectedIconColor();
            else if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.IconBackColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.IconBackColor;
            }
            else return this.GroupStyle.IconBackColor;
        }

        internal Color GetHoverIconColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.IconHoverBackColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.IconHoverBackColor;
            }
            else return this.GroupStyle.IconHoverBackColor;
        }

        internal Color GetSelectedIconColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.IconSelectedBackColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.IconSelectedBackColor;
            }
            else return this.GroupStyle.IconSelectedBackColor;
        }

        internal Color GetIconFadeColor()
        {
            if (this.IsHover) return GetHoverIconFadeColor();
            else if (this.IsSelected) return GetSelectedIconFadeColor();
            else if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.IconBackFadeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.IconBackFadeColor;
            }
            else return this.GroupStyle.IconBackFadeColor;
        }

        internal Color GetHoverIconFadeColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.IconHoverBackFadeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.IconHoverBackFadeColor;
            }
            else return this.GroupStyle.IconHoverBackFadeColor;
        }

        internal Color GetSelectedIconFadeColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.IconSelectedBackFadeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null || this.m_oNavigator.Style.DefaultGroupStyle == null)
                    return Color.White;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.IconSelectedBackFadeColor;
            }
            else return this.GroupStyle.IconSelectedBackFadeColor;
        }

        internal Color GetForeColor()
        {
            // Selection takes priority over hover for text colour, unlike the background getters.
            if (this.IsSelected) return GetSelectedForeColor();
            else if (this.IsHover) return GetHoverForeColor();
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.ForeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null)
                    return Color.Black;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.ForeColor;
            }
            else return this.GroupStyle.ForeColor;
        }

        internal Color GetSelectedForeColor()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.SelectedForeColor;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null)
                    return Color.Black;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.SelectedForeColor;
            }
            else return this.GroupStyle.SelectedForeColor;
        }

        internal bool GetShowPlusMinus()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.ShowPlusMinus;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null)
                    return true;
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.TreeStyle.ShowPlusMinus;
            }
            else return this.GroupStyle.TreeStyle.ShowPlusMinus;
        }

        internal Font GetFont()
        {
            if (this.UseDefaultStyle) return this.m_oNavigator.Style.DefaultGroupStyle.Font;
            else if (this.GroupStyle == null)
            {
                // special check, for deserialization
                if (this.m_oNavigator == null)
                    return new Font("MS Sans Serif", 10.25f, FontStyle.Bold);
                else
                    return this.m_oNavigator.Style.DefaultGroupStyle.Font;
            }
            else return this.GroupStyle.Font;
        }

        /// <summary>
        /// Single point of control for all Draw operations
        /// </summary>
        internal void Draw()
        {
            // if there is no Navigator, we can't draw
            if (this.m_oNavigator == null) return;

            // refresh the owner Navigator
            this.m_oNavigator.Invalidate();

            // show also the Panel if there is one and the group is expanded
            if (this.m_bIsSelected) this.ShowPanel();
        }

        /// <summary>
        /// Clears the DesignHighlight flag
        /// </summary>
        internal void ClearDesignHighlight()
        {
            // clear the current flag
            DesignHighlighted = false;

            // clear nested ndoes
            foreach (Node oNode in this.Nodes)
                oNode.ClearDesignHighlight();
        }

        /// <summary>
        /// Clears the DesignSelected flag
        /// </summary>
        internal void ClearDesignSelection()
        {
            // this prevents draw events
            DesignSelected = false;

            // clear nested ndoes
            foreach (Node oNode in this.Nodes)
                oNode.ClearDesignSelection();
        }

        /// <summary>
        /// Clears the selection state of current group
        /// </summary>
        internal void ClearSelection()
        {
            // Draw shows the panel only when selected, so clearing the flag first keeps the panel
            // from reappearing.
            this.m_bIsSelected = false;
            
            // change the view
            this.Draw();
        }

        /// <summary>
        /// Checks whether a specific handle represents a sub control of the
        /// attached panel
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        internal bool IsPanelSubControlHandle(IntPtr handle)
        {
            if (this.Panel == null)
                return false;
            else
            {
                foreach (Control oChild in Panel.Controls)
                {
                    // Reading Handle forces creation of the child's window handle if it does not
                    // exist yet.
                    if (oChild.Handle == handle)
                        return true;
                    else
                    {
                        if (oChild.Controls.Count > 0)
                        {
                            // Children with their own controls are searched recursively through
                            // the overload.
                            if (IsPanelSubControlHandle(oChild, handle)) return true;
                        }
                    }
                }
            }

            // not found
            return false;
        }

        /// <summary>
        /// Checks whether a specific handle represents a sub control of the
        /// specified control
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        internal bool IsPanelSubControlHandle(Control control, IntPtr handle)
        {
            // Depth-first search over the whole control tree beneath the given control.
            foreach (Control oChild in control.Controls)
            {
                if (oChild.Handle == handle)
                    return true;
                else
                {
                    if (oChild.Controls.Count > 0)
                    {
                        if (IsPanelSubControlHandle(oChild, handle)) return true;
                    }
                }
            }

            // not found
            return false;
        }

        /// <summary>
        /// Removes the new separator from the group text and all nodes so existing names cannot
        /// contain it.
        /// </summary>
        internal void UpdateNodeGroupTextSeparator(string sNewSeparator)
        {
            // update the group text
            if (m_sText != null && sNewSeparator != null && sNewSeparator.Length > 0)
                m_sText = m_sText.Replace(sNewSeparator, "");

            // update the nodes in the group
            foreach (Node it in Nodes)
                it.UpdateNodeGroupTextSeparator(sNewSeparator);
        }

        internal void DestroyComponent(IDesignerHost oDesignerHost)
        {
            // forward to the inner nodes and then remove the curent group
            while (Nodes.Count > 0) Nodes[0].DestroyComponent(oDesignerHost);
            // The group itself is destroyed only after its nodes.
            oDesignerHost.DestroyComponent(this);
        }

        internal void DestroyComponentNoRemove(IDesignerHost oDesignerHost)
        {
            // forward to the inner nodes and then remove the curent group
            Node[] aNodes = Nodes.ToNodeArray();
            foreach (Node it in aNodes) it.DestroyComponentNoRemove(oDesignerHost);
            oDesignerHost.DestroyComponent(this);
        }

        #endregion

        #region Public Properties

        [Browsable(false)]
        public Navigator Navigator
        {
            set
            {
                m_oNavigator = value;
                // Attaching a navigator repaints unless drawing is suspended.
                if (!CancelDraw) Draw();
            }
            get { return m_oNavigator; }
        }

        /// <summary>
        /// Inner GroupStyle object
        /// </summary>
        [Description("Represents the visual style of the Group."),
        Category("Appearance")]
        public GroupStyle GroupStyle
        {
            get { return m_oGroupStyle; }
            set { 
                // Assigning any style, even null, switches the group off the default style; the
                // style getters then fall back to the default when the field is null.
                m_bDefaultStyle = false;
                m_oGroupStyle = value;
                // Draw is skipped while CancelDraw is set so property assignments during
                // construction or deserialization do not paint a half-built group.
                if (!CancelDraw) Draw();    // required for draw before the object is created
            }
        }

        private void ResetGroupStyle()
        {
            // Restoring the default clears the custom style completely, so a later UseDefaultStyle
            // = false builds a fresh one from the defaults.
            m_oGroupStyle = null;
            m_bDefaultStyle = true;
            if (!CancelDraw) Draw();        // required for draw before the object is created
        }

        /// <summary>
        /// Defines whether the group should be underlined.
        /// </summary>
        [Description("Defines whether the Group should be underlined."),
        Category("Appearance")]
        public bool Underline
        {
            set { 
                m_bIsUnderline = value;
                // Underline and Image always repaint, even when CancelDraw is set; Draw is a no-op
                // without a navigator.
                Draw();
            }
            get { return m_bIsUnderline; }
        }

        /// <summary>
        /// Determines the source of the ContextMenu object
        /// </summary>
        [Description("Defines the source of the ContextMenu object.")]
        public ContextMenuSource ContextMenuSource
        {
            set { m_eMenuSource = value; }
            get { return m_eMenuSource; }
        }

        /// <summary>
        /// Determines the source of the ContextMenu object
        /// </summary>
        [Description("Direct ContextMenu accessor.")]
        public ContextMenu ContextMenu
        {
            set { m_oMenu = value; }
            get { return m_oMenu; }
        }

        /// <summary>
        /// Accesses the collection of nodes within the current group
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),Browsable(false)]
        public NodeCollection Nodes
        {
            get { return m_aNodes; }
        }

        /// <summary>
        /// Returns the collection of groups the current group belongs to
        /// </summary>
        [Browsable(false)]
        public GroupCollection Collection
        {
            // Requires an attached navigator; Collection, MoveTop and the hover setter throw
            // without one.
            get { return this.m_oNavigator.Groups; }
        }
        
        /// <summary>
        /// Determines whether the group is selected
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
        public bool IsSelected
        {
            set {
                // expand it once and for all until collapsed programatically or interactively
                if (value && !m_bIsSelected)
                {
                    this.Select();
                    if (!m_bIsSelected && m_oNavigator != null) return;
                }

                // keep the requirenment for single current node selected
                if (value && this.Navigator != null && 
                    this.Navigator.SelectedGroup != null &&
                    this.Navigator.SelectedGroup != this)
                {
                    // Enforces a single selected group when the flag is set on a group the
                    // navigator does not yet record as selected.
                    this.Navigator.SelectedGroup.ClearSelection();
                    this.Navigator.SetSelectedGroup(this);
                }

                // Assigning false only clears this flag; no collapse events fire and the
                // navigator's recorded selection is not changed.
                m_bIsSelected = value;
            }
            get { return m_bIsSelected; }
        }

        /// <summary>
        /// Gets the image list to use
        /// This is a local interface for the Navigator.Groupimage
        /// </summary>
        [Browsable(false)]
        public ImageList ImageList
        {
            get
            {
                // Group images come from the navigator's shared list, so this also needs an
                // attached navigator.
                return this.Navigator.GroupImageList;
            }
        }

        /// <summary>
        /// Sets the image index where to take the displayed image from
        /// </summary>
        [DefaultValue(-1), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Description("When GroupImageList in Navigator is set, you can choose the image from the List here."),
        Category("Appearance"),
        TypeConverter(typeof(ObriRex.Navigator.Design.ImageIndexConverter))]
        [Editor(typeof(ObriRex.Navigator.Design.ImageIndexEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public int ImageIndex
        {
            set {
                m_nImageIndex = value;
                if (!CancelDraw) Draw();    // required for draw before the object is created
            }
            get { return m_nImageIndex; }
        }

        /// <summary>
        /// Direct Image accessor
        /// This has priority over the ImageIndex
        /// </summary>
        [Description("Direct image accessor."),
        Category("Appearance")]
        public Image Image
        {
            set { 
                m_oImage = value;
                Draw();
            }
            get { return m_oImage; }
        }

        /// <summary>
        /// Resets the image
        /// </summary>
        private void ResetImage()
        {
            // reset the inner image
            m_oImage = null;

            // repaint it
            Draw();
        }

        /// <summary>
        /// Gets the order of the groups in the Navigator
        /// </summary>
        [Browsable(false)]
        public int Index
        {
            get
            {
                // if sorted
                if (this.m_oNavigator != null && this.m_oNavigator.Sorted == true)
                {
                    // When the navigator is sorted, the reported index is the position in a sorted
                    // copy, not in the underlying collection; Collection.Insert and Remove still
                    // use raw positions, so MoveUp/MoveDown act on the raw order.
                    ArrayList oTempArr = new ArrayList();
                    foreach (Group oTempGroup in this.Collection) oTempArr.Add(oTempGroup);
                    oTempArr.Sort();
                    // IndexOf on the sorted copy returns the first equal entry, so two groups with
                    // the same text (ignoring case) can report the same index.
                    return oTempArr.IndexOf(this);
                }

                return Collection.IndexOf(this);
            }
        }

        /// <summary>
        /// The current Tag object
        /// </summary>
        [Description("The Tag value associated with the Group."),
        TypeConverter(typeof(StringConverter))]
        public object Tag
        {
            get { return m_oTag; }
            set { m_oTag = value; }
        }

        /// <summary>
        /// Text from within the child node
        /// </summary>
        [Description("Text representing the Group."),
        Category("Appearance")]
        public string Text
        {
            get { return m_sText; }
            set
            {
                // The navigator's path separator is stripped from the text so a group name cannot
                // split a path; with no navigator yet the text is stored as given.
                if (value != null && this.m_oNavigator != null)
                    m_sText = value.Replace(this.m_oNavigator.PathSeparator, "");
                else
                    m_sText = value;
                if (!CancelDraw) Draw();    // required for draw before the object is created
            }
        }

        /// <summary>
        /// The IsHover flag is used to indicate that the mouse cursor is currently
        /// over the group node
        /// </summary>
        internal bool IsHover
        {
            set
            {
                // first cancel all the existing hover flags from all the groups
                foreach (Group oGroup in this.Collection) oGroup.SetHover(false);

                // set IsHover flag now 
                m_bHover = value;

                if (!CancelDraw) Draw();  // required for draw before the object is created
            }
            get { return m_bHover; }
        }

        /// <summary>
        /// Determines whether we use the default style or our own
        /// </summary>
        [Description("When True style for the Group is taken from Navigator, when False, the style in the Style property is used."),
        Category("Appearance")]
        public bool UseDefaultStyle
        {
            set {
                m_bDefaultStyle = value;
                // Switching to a custom style when none exists creates one seeded from the
                // navigator's default group style, so the group starts looking unchanged.
                if (this.GroupStyle == null && !value)
                {
                    m_oGroupStyle = new GroupStyle(this);
                    // Without a navigator the new style stays unseeded and unlinked; it is not
                    // linked later by this setter.
                    if (this.m_oNavigator != null)
                    {
                        m_oGroupStyle.ApplyStyle(this.m_oNavigator.Style.DefaultGroupStyle);
                        m_oGroupStyle.Parent = this;
                        m_oGroupStyle.TreeStyle.Parent = this;
                        m_oGroupStyle.Navigator = this.m_oNavigator;
                        m_oGroupStyle.TreeStyle.Navigator = this.m_oNavigator;
                    }
                }
                Draw();
            }
            get { return m_bDefaultStyle; }
        }

        /// <summary>
        /// Gets/Sets the node image list
        /// </summary>
        [Description("Defines the image list for subsequent nodes."),
        Category("Appearance")]
        public ImageList NodeImageList
        {
            get { return m_aImages; }
            set
            {
                m_aImages = value;
                if (!CancelDraw) Draw();    // required for draw before the object is created
            }
        }

        /// <summary>
        /// Sets the panel as being the parent for the Group
        /// </summary>
        [Browsable(false)]
        public GroupPanel Panel
        {
            set
            {
                // Assigning null routes through RemovePanel, which detaches the current panel from
                // the navigator's controls and nulls the field through SetPanel, avoiding
                // recursion into this setter.
                if (value == null)
                    RemovePanel();

                m_Panel = value;
                if (m_Panel != null)
                {
                    m_Panel.Group = this;
                    m_Panel.Parent = m_oNavigator;
                }
                // A new SizeChanged handler is attached on every non-null assignment; assigning
                // the same panel twice subscribes twice, and replacing a panel does not
                // unsubscribe from the old one.
                if (m_Panel != null) m_Panel.SizeChanged += new EventHandler(OnPanelSizeChanged);
                Draw();
            }
            get { return m_Panel; }
        }

        /// <summary>
        /// Forcefully sets the Panel value without 
        /// sending the panel's event handlers for
        /// removal
        /// </summary>
        /// <param name="panel"></param>
        internal void SetPanel(GroupPanel panel)
        {
            // Bypasses the Panel setter so no RemovePanel recursion, no Draw and no handler
            // subscription happen.
            m_Panel = panel;
        }

        private void OnPanelSizeChanged(object sender, EventArgs e)
        {
            // Any panel resize repaints the navigator so group layout follows the panel.
            if (this.Navigator != null)
                this.Navigator.Invalidate();
        }
        #endregion
    }
}
