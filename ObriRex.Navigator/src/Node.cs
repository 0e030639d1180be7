/*
 * Node and NodeCollection build the tree inside a Navigator group. NodeCollection attaches each
 * added node to its owning node, group and Navigator, and registers it in the Navigator's NodePool
 * and key map. Select, Expand, Collapse and the Move methods first raise a cancellable Before
 * event, then change state, raise the After event and invalidate. Moves run inside NodeMoving, so
 * the Navigator keeps its selected node and the Parent setter does not add the node again. Style
 * and context menu are resolved on each call by walking from the node to its parent, the Navigator
 * default and the group.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ObriRex.Navigator
{
	/// <summary>
	/// A node of a group's tree: text, image, key and tag, sub nodes that expand and collapse, and a
	/// selection that raises the Navigator's before/after select events.
	/// </summary>
	[DesignTimeVisible(false), ToolboxItem(false)]
	public class Node : System.ComponentModel.Component, IComparable
	{
		private Navigator m_oNavigator = null;
		private Group m_oGroup = null;
		private Node m_oParent = null;
		private NodeCollection m_aNodes = null;
		private string m_sText = null;
		private string m_sKey = null;
		private object m_oTag = null;
		private Image m_oImage = null;
		private int m_nImageIndex = -1;
		private bool m_bUnderline = false;
		private bool m_bVisible = true;
		private bool m_bExpanded = false;
		private bool m_bSelected = false;
		private ContextMenu m_oMenu = null;
		private ContextMenuSource m_eMenuSource = ContextMenuSource.Parent;
		private NodeStyle m_oNodeStyle = null;
		private NodeStyleSource m_eNodeStyleSource = NodeStyleSource.Group;

		// state read by the painter, the flash thread, the tooltip and the designer
		internal bool Flash = false;
		internal bool TextTruncated = false;
		/// <summary>
		/// While true, NodeCollection.Remove keeps the Navigator's selected node and the Parent
		/// setter does not add the node to the new parent's collection.
		/// </summary>
		internal bool NodeMoving = false;
		internal bool DesignHighlighted = false;
		internal bool DesignSelected = false;
		/// <summary>
		/// Row number in drawing order, set by RecalcNodeOrder; -1 marks a node that is hidden or
		/// lies under a collapsed node.
		/// </summary>
		internal int NodeOrder = -1;
		/// <summary>
		/// Position in the collection, set by NodeCollection.Add and renumbered after MoveTo;
		/// designer serialization uses it through _Order.
		/// </summary>
		internal int m_nCollectionOrder = 0;

		public Node()
		{
			// The sub node collection has no group of its own; ParentNode makes this node the
			// parent of every added node and the source of the collection's Group and Navigator.
			m_aNodes = new NodeCollection(null);
			m_aNodes.ParentNode = this;
		}

		public Node(Group oGroup) : this()
		{
			m_oGroup = oGroup;
			if (oGroup != null)
				m_oNavigator = oGroup.Navigator;
		}

		/// <summary>
		/// Only the parent's group is taken; the node is not added to oParent.Nodes here, so
		/// callers add it themselves, as CreateSubNode does.
		/// </summary>
		public Node(Node oParent) : this(oParent == null ? null : oParent.Group)
		{
			m_oParent = oParent;
		}

		//
		// Public methods
		//

		public int CompareTo(object obj)
		{
			// Anything that is not a Node compares equal; texts are lowered and a null text counts
			// as empty, so "apple" sorts before "Banana".
			Node oNode = obj as Node;
			if (oNode == null)
				return 0;
			return String.Compare(Text == null ? "" : Text.ToLower(), oNode.Text == null ? "" : oNode.Text.ToLower());
		}

		public void Select()
		{
			if (m_bSelected)
				return;

			Navigator oNavigator = Navigator;
			// Without a Navigator only this flag is set: no events fire and other nodes keep their
			// selection.
			if (oNavigator == null)
			{
				m_bSelected = true;
				return;
			}

			CancelEventArgs e = new CancelEventArgs(false);
			oNavigator.InvokeBeforeNodeSelect(this, e);
			if (e.Cancel)
				return;

			// one selected node in the whole Navigator
			foreach (Group oGroup in oNavigator.Groups)
				foreach (Node oNode in oGroup.Nodes)
					oNode.ClearSelection();
			// Set after the loop, since clearing the groups also clears this node.
			m_bSelected = true;
			oNavigator.SetSelectedNode(this);

			if (Group != null && !Group.IsSelected)
				Group.Select();

			// AutoCollapse keeps only the selected node's path open
			if (Group != null && Group.GetGroupStyle().TreeStyle.AutoCollapse)
			{
				// Every node of the group that is neither this node nor one of its ancestors is
				// collapsed; each collapse raises its own cancellable events.
				foreach (Node oNode in Group.Nodes)
					oNode.CollapseOutsidePath(this);
				if (Nodes.Count > 0)
					Expand();
			}

			oNavigator.InvokeAfterNodeSelect(this);
			Draw();
		}

		public void Expand()
		{
			if (m_bExpanded)
				return;
			// Without a Navigator the node expands silently; a cancelled BeforeNodeExpand leaves
			// it collapsed and unredrawn.
			Navigator oNavigator = Navigator;
			if (oNavigator != null)
			{
				CancelEventArgs e = new CancelEventArgs(false);
				oNavigator.InvokeBeforeNodeExpand(this, e);
				if (e.Cancel)
					return;
			}
			m_bExpanded = true;
			if (oNavigator != null)
				oNavigator.InvokeAfterNodeExpand(this);
			Draw();
		}

		public void Collapse()
		{
			if (!m_bExpanded)
				return;
			Navigator oNavigator = Navigator;
			if (oNavigator != null)
			{
				CancelEventArgs e = new CancelEventArgs(false);
				oNavigator.InvokeBeforeNodeCollapse(this, e);
				if (e.Cancel)
					return;
			}
			m_bExpanded = false;
			if (oNavigator != null)
				oNavigator.InvokeAfterNodeCollapse(this);
			Draw();
		}

		public void ExpandAll()
		{
			// Pre-order: a cancel on this node does not stop the recursion into its sub nodes.
			Expand();
			foreach (Node oNode in Nodes)
				oNode.ExpandAll();
		}

		public void CollapseAll()
		{
			// Post-order: the deepest nodes collapse first and this node last.
			foreach (Node oNode in Nodes)
				oNode.CollapseAll();
			Collapse();
		}

		public void MoveTop()
		{
			// A node outside any collection, or already in place, returns before any
			// position-change event is raised.
			if (Collection == null || Index <= 0)
				return;
			MoveTo(0);
		}

		public void MoveBottom()
		{
			if (Collection == null || Index == Collection.Count - 1)
				return;
			MoveTo(Collection.Count - 1);
		}

		public void MoveUp()
		{
			if (Collection == null || Index <= 0)
				return;
			MoveTo(Index - 1);
		}

		public void MoveDown()
		{
			if (Collection == null || Index == Collection.Count - 1)
				return;
			MoveTo(Index + 1);
		}

		// one level out: the node follows its parent in the parent's collection
		public void MoveLeft()
		{
			if (m_oParent == null)
				return;
			// Read before the removal, because Collection changes once the parent is reset; a node
			// whose parent is top-level lands in the group's Nodes.
			Node oOldParent = m_oParent;
			NodeCollection oTarget = oOldParent.Collection;
			if (oTarget == null)
				return;

			InvokePositionChange(true);
			NodeMoving = true;
			Collection.Remove(this);
			SetParent(oOldParent.Parent);
			// Placed just after the old parent: a parent at index 2 puts the node at index 3.
			oTarget.Insert(oOldParent.Index + 1, this);
			NodeMoving = false;
			InvokePositionChange(false);
		}

		// one level in: the node becomes the last child of the sibling before it
		public void MoveRight()
		{
			if (Collection == null || Index <= 0)
				return;
			// The sibling just before becomes the new parent, so the first node of a collection
			// cannot move right.
			Node oNewParent = Collection[Index - 1];

			InvokePositionChange(true);
			NodeMoving = true;
			Collection.Remove(this);
			SetParent(oNewParent);
			oNewParent.Nodes.Add(this);
			// Opened so the moved node stays visible, unless a BeforeNodeExpand handler cancels.
			oNewParent.Expand();
			NodeMoving = false;
			InvokePositionChange(false);
		}

		// the style is applied to the node's own style, which the node then uses, and to the sub nodes
		public void ApplyStyle(NodeStyle oStyle)
		{
			if (oStyle == null)
				return;
			// The NodeStyle getter creates the node's own style if needed, and the Local source
			// makes GetNodeStyle return it; the recursion does the same for every descendant.
			NodeStyle.ApplyStyle(oStyle);
			m_eNodeStyleSource = NodeStyleSource.Local;
			foreach (Node oNode in Nodes)
				oNode.ApplyStyle(oStyle);
			Draw();
		}

		public Node CreateSubNode()
		{
			Node oNode = new Node(this);
			// Add attaches the node under this one and, when a Navigator is known, registers it
			// and raises NodeAdded.
			oNode.Navigator = Navigator;
			Nodes.Add(oNode);
			return oNode;
		}

		public Node[] GetNodesByTag(object oTag)
		{
			ArrayList aNodes = new ArrayList();
			// Pre-order, starting with this node; matching calls the stored tag's Equals, so a
			// node with a null tag never matches.
			if (m_oTag != null && m_oTag.Equals(oTag))
				aNodes.Add(this);
			foreach (Node oNode in Nodes)
				aNodes.AddRange(oNode.GetNodesByTag(oTag));
			Node[] aResult = new Node[aNodes.Count];
			aNodes.CopyTo(aResult);
			return aResult;
		}

		// the style the node is drawn with, after NodeStyleSource is resolved
		public NodeStyle GetNodeStyle()
		{
			// A top-level node with source Parent, or Local with no own style yet, falls through
			// to its group's style; failing that, the node's own style is created, so the result
			// is never null.
			NodeStyle oStyle = null;
			if (m_eNodeStyleSource == NodeStyleSource.Local)
				oStyle = m_oNodeStyle;
			else if (m_eNodeStyleSource == NodeStyleSource.Parent && m_oParent != null)
				oStyle = m_oParent.GetNodeStyle();
			else if (m_eNodeStyleSource == NodeStyleSource.Default && Navigator != null && Navigator.Style.DefaultGroupStyle != null)
				oStyle = Navigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle;
			if (oStyle == null && Group != null && Group.Navigator != null)
				oStyle = Group.GetGroupStyle().TreeStyle.NodeStyle;
			if (oStyle == null)
				oStyle = NodeStyle;
			return oStyle;
		}

		//
		// Internal methods
		//

		internal void Draw()
		{
			// Draw only invalidates, so painting happens later; Redraw calls Refresh and paints at
			// once.
			Navigator oNavigator = Navigator;
			if (oNavigator != null)
				oNavigator.Invalidate();
		}

		internal void Redraw()
		{
			Navigator oNavigator = Navigator;
			if (oNavigator != null)
				oNavigator.Refresh();
		}

		internal void Copy(Node oNode)
		{
			// Copies appearance only: key, parent, group, sub nodes and expanded or selected state
			// stay as they are.
			Text = oNode.Text;
			Tag = oNode.Tag;
			Image = oNode.Image;
			ImageIndex = oNode.ImageIndex;
			Underline = oNode.Underline;
			Visible = oNode.Visible;
			ContextMenu = oNode.ContextMenu;
			ContextMenuSource = oNode.ContextMenuSource;
			if (oNode.m_oNodeStyle != null)
				NodeStyle.ApplyStyle(oNode.m_oNodeStyle);
			NodeStyleSource = oNode.NodeStyleSource;
		}

		// sets the parent without touching any collection
		internal void SetParent(Node oParent)
		{
			m_oParent = oParent;
			if (oParent != null && oParent.Group != null)
				m_oGroup = oParent.Group;
		}

		// true when this node is oNode or one of its parents
		internal bool IsSomeParent(Node oNode)
		{
			// Walks up from oNode: for A > B > C, A.IsSomeParent(C) is true and C.IsSomeParent(A)
			// is false.
			for (Node n = oNode; n != null; n = n.Parent)
				if (n == this)
					return true;
			return false;
		}

		internal void ClearSelection()
		{
			m_bSelected = false;
			foreach (Node oNode in Nodes)
				oNode.ClearSelection();
		}

		internal void ClearDesignHighlight()
		{
			DesignHighlighted = false;
			foreach (Node oNode in Nodes)
				oNode.ClearDesignHighlight();
		}

		internal void ClearDesignSelection()
		{
			DesignSelected = false;
			foreach (Node oNode in Nodes)
				oNode.ClearDesignSelection();
		}

		internal void DestroyComponent(IDesignerHost oDesignerHost)
		{
			// Always Nodes[0]: each child's call removes it from this collection, so the count
			// drops until the loop ends.
			while (Nodes.Count > 0)
				Nodes[0].DestroyComponent(oDesignerHost);
			if (Collection != null)
				Collection.Remove(this);
			oDesignerHost.DestroyComponent(this);
		}

		internal void DestroyComponentNoRemove(IDesignerHost oDesignerHost)
		{
			// Iterates over a copy and removes nothing, so every collection keeps its contents.
			foreach (Node oNode in Nodes.ToNodeArray())
				oNode.DestroyComponentNoRemove(oDesignerHost);
			oDesignerHost.DestroyComponent(this);
		}

		// row height: the text or the image, whichever is higher, plus 4 pixels
		internal int GetHeight(Graphics oGraphics)
		{
			if (!m_bVisible)
				return 0;
			// "Wg" covers ascender and descender. Example: 13.2 px rounds up to 14, an image
			// raises it to 16, and the row is 20.
			int nHeight = (int)Math.Ceiling(oGraphics.MeasureString("Wg", GetNodeStyle().Font).Height);
			if (GetImage() != null)
				nHeight = Math.Max(nHeight, 16);
			return nHeight + 4;
		}

		internal int GetNodeSpace()
		{
			if (!m_bVisible || Group == null || Group.Navigator == null)
				return 0;
			return Group.GetGroupStyle().TreeStyle.NodeSpace;
		}

		internal bool GetHighlightSelectedPath()
		{
			if (Group == null || Group.Navigator == null)
				return false;
			return Group.GetGroupStyle().TreeStyle.HighlightSelectedPath;
		}

		internal bool IsInSelectedPath()
		{
			Navigator oNavigator = Navigator;
			if (oNavigator == null || oNavigator.m_oSelectedNode == null)
				return false;
			// True when this node is the selected node or one of its ancestors.
			return IsSomeParent(oNavigator.m_oSelectedNode);
		}

		internal Node GetSelectedNode()
		{
			if (m_bSelected)
				return this;
			foreach (Node oNode in Nodes)
			{
				Node oSelected = oNode.GetSelectedNode();
				if (oSelected != null)
					return oSelected;
			}
			return null;
		}

		internal int GetMaxSubNodeOrder()
		{
			int nOrder = NodeOrder;
			foreach (Node oNode in Nodes)
				nOrder = Math.Max(nOrder, oNode.GetMaxSubNodeOrder());
			return nOrder;
		}

		internal Node GetNodeByOrder(int nOrder)
		{
			// Looks only at descendants, never at this node itself.
			foreach (Node oNode in Nodes)
			{
				if (oNode.NodeOrder == nOrder)
					return oNode;
				Node oSubNode = oNode.GetNodeByOrder(nOrder);
				if (oSubNode != null)
					return oSubNode;
			}
			return null;
		}

		// numbers the visible rows in drawing order; rows hidden under a collapsed node get -1
		internal void RecalcNodeOrder(ref int nOrder)
		{
			// A hidden node and its subtree use no number. Example: expanded A with sub nodes B
			// and C, starting at 0, gives A=0, B=1, C=2 and leaves nOrder at 3; collapsed A gives
			// A=0, B and C -1, nOrder 1.
			if (!m_bVisible)
			{
				ClearNodeOrder();
				return;
			}
			NodeOrder = nOrder++;
			foreach (Node oNode in Nodes.GetNodesCollectionSorted())
			{
				if (m_bExpanded)
					oNode.RecalcNodeOrder(ref nOrder);
				else
					oNode.ClearNodeOrder();
			}
		}

		internal void ClearNodeOrder()
		{
			NodeOrder = -1;
			foreach (Node oNode in Nodes)
				oNode.ClearNodeOrder();
		}

		internal ContextMenu GetContextMenu()
		{
			// None gives no menu, and Local gives the node's own menu even when null; any other
			// source asks the parent, then the group for a top-level node, then the Navigator.
			if (m_eMenuSource == ContextMenuSource.None)
				return null;
			if (m_eMenuSource == ContextMenuSource.Local)
				return m_oMenu;
			if (m_oParent != null)
				return m_oParent.GetContextMenu();
			if (Group != null && Group.Navigator != null)
				return Group.GetContextMenu();
			return Navigator == null ? null : Navigator.ContextMenu;
		}

		internal void PrepareNodeDrawing(Group oGroup)
		{
			// An existing group is kept, while the Navigator is always taken from oGroup for the
			// whole subtree and the node's own style.
			if (m_oGroup == null)
				m_oGroup = oGroup;
			m_oNavigator = oGroup.Navigator;
			if (m_oNodeStyle != null)
				m_oNodeStyle.Navigator = m_oNavigator;
			foreach (Node oNode in Nodes)
				oNode.PrepareNodeDrawing(oGroup);
		}

		internal void UpdateNodeGroupTextSeparator(string sNewSeparator)
		{
			// Strips the new separator from the stored text of the subtree, so "/" turns "a/b"
			// into "ab"; the field is written directly, so nothing is redrawn.
			if (m_sText != null && sNewSeparator != null && sNewSeparator.Length > 0)
				m_sText = m_sText.Replace(sNewSeparator, "");
			foreach (Node oNode in Nodes)
				oNode.UpdateNodeGroupTextSeparator(sNewSeparator);
		}

		internal Image GetImage()
		{
			// ImageIndex is used only while it lies inside the group's NodeImageList.
			if (m_oImage != null)
				return m_oImage;
			ImageList oList = Group == null ? null : Group.NodeImageList;
			if (oList != null && m_nImageIndex >= 0 && m_nImageIndex < oList.Images.Count)
				return oList.Images[m_nImageIndex];
			return null;
		}

		private void CollapseOutsidePath(Node oSelected)
		{
			// Recursion continues below collapsed nodes, so deeper branches are closed as well.
			if (!IsSomeParent(oSelected))
				Collapse();
			foreach (Node oNode in Nodes)
				oNode.CollapseOutsidePath(oSelected);
		}

		private void MoveTo(int nIndex)
		{
			// Captured before Remove; Insert clamps the index to the shrunken count.
			NodeCollection oCollection = Collection;
			InvokePositionChange(true);
			NodeMoving = true;
			oCollection.Remove(this);
			oCollection.Insert(nIndex, this);
			NodeMoving = false;
			// Renumbers every sibling: moving C to the top of [A, B, C] gives [C, A, B] with
			// orders 0, 1, 2.
			foreach (Node oNode in oCollection)
				oNode.m_nCollectionOrder = oNode.Index;
			InvokePositionChange(false);
		}

		private void InvokePositionChange(bool bBefore)
		{
			Navigator oNavigator = Navigator;
			if (oNavigator == null)
				return;
			if (bBefore)
				oNavigator.InvokeBeforeNodePositionChange(this);
			else
			{
				oNavigator.InvokeAfterNodePositionChange(this);
				oNavigator.Invalidate();
			}
		}

		//
		// Properties
		//

		[Description("Text representing the Node."), Category("Appearance")]
		public string Text
		{
			get { return m_sText; }
			set
			{
				// the path separator cannot be part of a node name
				if (value != null && Navigator != null)
					m_sText = value.Replace(Navigator.PathSeparator, "");
				else
					m_sText = value;
				Draw();
			}
		}

		[Browsable(false)]
		public Group Group
		{
			get { return m_oGroup; }
			set
			{
				m_oGroup = value;
				if (value != null && m_oNavigator == null)
					m_oNavigator = value.Navigator;
			}
		}

		// setting the parent also adds the node to the parent's sub nodes, unless the node is being moved
		[Browsable(false)]
		public Node Parent
		{
			get { return m_oParent; }
			set
			{
				SetParent(value);
				if (value != null && !NodeMoving && !value.Nodes.Contains(this))
					value.Nodes.Add(this);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Browsable(false)]
		public NodeCollection Nodes
		{
			get { return m_aNodes; }
		}

		[Browsable(false)]
		public Navigator Navigator
		{
			get
			{
				if (m_oNavigator == null && m_oGroup != null)
					return m_oGroup.Navigator;
				return m_oNavigator;
			}
			set { m_oNavigator = value; }
		}

		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public Navigator _Navigator
		{
			get { return Navigator; }
			set { Navigator = value; }
		}

		// the place of the node in its collection, kept for designer serialization
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public int _Order
		{
			get { return m_nCollectionOrder; }
			set { m_nCollectionOrder = value; }
		}

		[Description("The Tag value associated with the Node."), TypeConverter(typeof(StringConverter))]
		public object Tag
		{
			get { return m_oTag; }
			set { m_oTag = value; }
		}

		// unique within the Navigator; the Navigator keeps the key to node map
		[Description("Unique key of the Node within the Navigator.")]
		public string Key
		{
			get { return m_sKey; }
			set
			{
				Navigator oNavigator = Navigator;
				if (oNavigator != null)
				{
					// The new key is registered before the old one is cleared. Without a Navigator
					// only the field changes, and NodeCollection.Added registers the key later.
					oNavigator.SetNodeKey(this, value);
					if (m_sKey != value)
						oNavigator.ClearNodeKey(m_sKey);
				}
				m_sKey = value;
			}
		}

		[Description("Direct image accessor."), Category("Appearance")]
		public Image Image
		{
			get { return m_oImage; }
			set
			{
				m_oImage = value;
				Draw();
			}
		}

		[DefaultValue(-1), Description("When NodeImageList in the Group is set, you can choose the image from the List here."), Category("Appearance")]
		public int ImageIndex
		{
			get { return m_nImageIndex; }
			set
			{
				m_nImageIndex = value;
				Draw();
			}
		}

		[Description("Defines whether the Node should be underlined."), Category("Appearance")]
		public bool Underline
		{
			get { return m_bUnderline; }
			set
			{
				m_bUnderline = value;
				Draw();
			}
		}

		[Description("Defines whether the Node is shown.")]
		public bool Visible
		{
			get { return m_bVisible; }
			set
			{
				m_bVisible = value;
				Draw();
			}
		}

		[Description("Direct ContextMenu accessor.")]
		public ContextMenu ContextMenu
		{
			get { return m_oMenu; }
			set { m_oMenu = value; }
		}

		[Description("Defines the source of the ContextMenu object.")]
		public ContextMenuSource ContextMenuSource
		{
			get { return m_eMenuSource; }
			set { m_eMenuSource = value; }
		}

		[Description("The node's own style, used when NodeStyleSource is Local."), Category("Appearance")]
		public NodeStyle NodeStyle
		{
			get
			{
				if (m_oNodeStyle == null)
				{
					m_oNodeStyle = new NodeStyle(this);
					m_oNodeStyle.Navigator = Navigator;
				}
				return m_oNodeStyle;
			}
			set
			{
				m_oNodeStyle = value;
				Draw();
			}
		}

		[Description("Defines where the NodeStyle is taken from."), Category("Appearance")]
		public NodeStyleSource NodeStyleSource
		{
			get { return m_eNodeStyleSource; }
			set
			{
				m_eNodeStyleSource = value;
				Draw();
			}
		}

		[Browsable(false)]
		public bool IsExpanded
		{
			get { return m_bExpanded; }
			set
			{
				// Goes through Expand and Collapse, so the events fire and can cancel the change.
				if (value)
					Expand();
				else
					Collapse();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public bool IsSelected
		{
			get { return m_bSelected; }
			set
			{
				// False only clears this flag: no events are raised and the Navigator keeps its
				// selected node.
				if (value)
					Select();
				else
					m_bSelected = false;
			}
		}

		// the collection that holds the node: its parent's sub nodes or its group's nodes
		[Browsable(false)]
		public NodeCollection Collection
		{
			get
			{
				if (m_oParent != null)
					return m_oParent.Nodes;
				if (m_oGroup != null)
					return m_oGroup.Nodes;
				return null;
			}
		}

		[Browsable(false)]
		public int Index
		{
			get { return Collection == null ? -1 : Collection.IndexOf(this); }
		}
	}

	/// <summary>
	/// The nodes of a group or the sub nodes of a node.
	/// </summary>
	public class NodeCollection : CollectionBase
	{
		private Group m_oGroup = null;
		/// <summary>
		/// Set for a node's sub node collection; Group and Navigator then come from that node
		/// instead of m_oGroup.
		/// </summary>
		internal Node ParentNode = null;

		public NodeCollection(Group oGroup)
		{
			m_oGroup = oGroup;
		}

		internal Group Group
		{
			get { return ParentNode != null ? ParentNode.Group : m_oGroup; }
		}

		internal Navigator Navigator
		{
			get
			{
				if (ParentNode != null)
					return ParentNode.Navigator;
				return m_oGroup == null ? null : m_oGroup.Navigator;
			}
		}

		public Node this[int index]
		{
			get { return (Node)List[index]; }
			set { List[index] = value; }
		}

		// a node that is already in the collection is not added twice
		public int Add(Node value)
		{
			// A duplicate returns its current index without attaching again or raising NodeAdded.
			if (List.Contains(value))
				return List.IndexOf(value);
			Attach(value);
			int nIndex = List.Add(value);
			value.m_nCollectionOrder = nIndex;
			Added(value);
			return nIndex;
		}

		public void AddRange(Node[] value)
		{
			foreach (Node oNode in value)
				Add(oNode);
		}

		public void Insert(int index, Node value)
		{
			// An existing entry leaves the list directly, so no NodeRemoved fires; Insert(10, n)
			// on three nodes appends at 3.
			if (List.Contains(value))
				List.Remove(value);
			Attach(value);
			List.Insert(Math.Min(index, List.Count), value);
			Added(value);
		}

		public void Remove(Node value)
		{
			if (!List.Contains(value))
				return;
			List.Remove(value);
			Navigator oNavigator = Navigator;
			if (oNavigator == null)
				return;
			oNavigator.NodePool.Remove(value);
			// Clears the Navigator's selection when the removed node is or contains the selected
			// node, except during a move.
			if (oNavigator.m_oSelectedNode != null && value.IsSomeParent(oNavigator.m_oSelectedNode) && !value.NodeMoving)
				oNavigator.SetSelectedNode(null);
			oNavigator.InvokeNodeRemoved(value);
			oNavigator.Invalidate();
		}

		public bool Contains(Node value)
		{
			return List.Contains(value);
		}

		public int IndexOf(Node value)
		{
			return List.IndexOf(value);
		}

		public void CopyTo(Node[] array, int index)
		{
			((ICollection)List).CopyTo(array, index);
		}

		public Node[] ToNodeArray()
		{
			Node[] aNodes = new Node[List.Count];
			((ICollection)List).CopyTo(aNodes, 0);
			return aNodes;
		}

		// the drawing order: by text when the Navigator is sorted, else the collection order
		internal Node[] GetNodesCollectionSorted()
		{
			Node[] aNodes = ToNodeArray();
			Navigator oNavigator = Navigator;
			if (oNavigator != null && oNavigator.Sorted)
				Array.Sort(aNodes);
			return aNodes;
		}

		private void Attach(Node oNode)
		{
			// Nodes of a group's top-level collection get a null parent; the Navigator is set only
			// when missing.
			oNode.SetParent(ParentNode);
			if (Group != null)
				oNode.Group = Group;
			if (oNode.Navigator == null)
				oNode.Navigator = Navigator;
		}

		private void Added(Node oNode)
		{
			Navigator oNavigator = Navigator;
			if (oNavigator == null)
				return;
			// Pooled once; the key is registered again so lookups by key find the node.
			if (!oNavigator.NodePool.Contains(oNode))
				oNavigator.NodePool.Add(oNode);
			if (oNode.Key != null)
				oNavigator.SetNodeKey(oNode, oNode.Key);
			oNavigator.InvokeNodeAdded(oNode);
			oNavigator.Invalidate();
		}
	}
}
