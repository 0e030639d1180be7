/*
 * Gives a Navigator control its design-time behavior: WndProc turns raw mouse messages into
 * clicking, hovering, dragging and Ctrl-drag copying of groups and nodes on the surface, and
 * pushes each choice into the host's selection service. Initialize gathers host services, replaces
 * the standard Copy and Paste commands with its own handlers, builds three action menus and hooks
 * component add and remove events. Dispose reverses the command swap and the hooks.
 * m_oSelectedGroup and m_oSelectedNode hold the design selection that verbs, menu items and paste
 * act on. m_bSkipSelectionChange mutes the selection handler whenever the designer sets the
 * selection itself.
 */
#region using directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.ComponentModel.Design.Serialization;
using System.Threading;
using System.Reflection;

#endregion

namespace ObriRex.Navigator.Design
{
	#region NavigatorDesigner class

	/// <summary>
	/// Designer for Navigator. Deriving from ParentControlDesigner lets the navigator host child
	/// controls at design time, such as the GroupPanel instances that OnAddPanel adds to its
	/// Controls collection.
	/// </summary>
	internal class NavigatorDesigner : ParentControlDesigner
	{
		#region Constants

		/// <summary>
		/// Win32 message identifiers, compared against Message.Msg in WndProc to decide which
		/// messages the designer handles itself and which go to the base designer.
		/// </summary>
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_MOUSEENTER = 0x02A1;
		private const int WM_MOUSELEAVE = 0x02A3;
		private const int WM_MOUSEWHEEL = 0x020A;
		private const int WM_LBUTTONDOWN  = 0x0201;
		private const int WM_LBUTTONUP	 = 0x0202;
		private const int WM_LBUTTONDBLCLK= 0x0203;
		private const int WM_RBUTTONDOWN  = 0x0204;
		private const int WM_RBUTTONUP	 = 0x0205;
		private const int WM_RBUTTONDBLCLK= 0x0206;
		/// <summary>
		/// Key-state bits carried in the wParam of mouse messages. WndProc reads MK_CONTROL to
		/// choose copy (held) or move (not held) on drop, and MK_LBUTTON to tell whether the left
		/// button is still down while the mouse moves.
		/// </summary>
		private const int MK_CONTROL	 = 0x0008;
		private const int MK_LBUTTON	 = 0x0001;
		private const int WM_SIZE		 = 0x0005;
		private const int WM_MOVE		 = 0x0003;
		private const int WM_KEYDOWN	 = 0x0100;

		private const string REGKEY = @"Software\ObriRex\Components\Navigator\Designer";

		#endregion

		#region Private members

		/// <summary>
		/// Host services fetched in Initialize; they stay null for a component that is not a
		/// Navigator. Dispose dereferences the selection, menu and change services without checks,
		/// so it relies on Initialize having set them.
		/// </summary>
		private ISelectionService			m_oSelectionService = null;
		private IDesignerSerializationService m_oDesignerSerializationService = null;
		private IToolboxService				m_oToolboxService = null;
		private IUIService					m_oUIService = null;
		private IComponentChangeService		m_oComponentChangeService = null;

		/// <summary>
		/// The handler delegates are kept in fields so that Dispose can unsubscribe exactly the
		/// instances that Initialize subscribed.
		/// </summary>
		private ComponentEventHandler		m_oComponentAddedHandler = null;
		private ComponentEventHandler		m_oComponentRemovingHandler = null;
		private ComponentEventHandler		m_oComponentRemovedHandler = null;
		/// <summary>
		/// Value-changed callbacks that OnComponentAdded attaches to each new Node's Parent
		/// property and each new Group's Navigator property. Each callback detaches itself once it
		/// has put the object into the right collection.
		/// </summary>
		private EventHandler				m_oGroupNavigatorChanged = null;
		private EventHandler				m_oNodeParentChanged = null;

		private IMenuCommandService			m_oMenuService = null;

		private Point						m_oContextMenuPoint = Point.Empty;

		/// <summary>
		/// One action menu per kind of object: node, group and navigator. Their menu-group titles
		/// and item texts are compared as literal strings in the three ItemClicked handlers, so a
		/// rename in Initialize must be mirrored in those handlers.
		/// </summary>
		private ActionMenuNative			m_oActionMenuNode = null;
		private ActionMenuNative			m_oActionMenuGroup = null;
		private ActionMenuNative			m_oActionMenuNavigator = null;
		/// <summary>
		/// The host's own commands, captured in Initialize before Copy and Paste are replaced.
		/// Dispose restores Copy and Paste. The other captured commands stay registered with the
		/// host and are invoked from the navigator action menu, while the old Copy and Paste are
		/// still invoked by OnMenuCopy and OnMenuPaste.
		/// </summary>
		private MenuCommand					m_oOldCmdCopy = null;
		private MenuCommand					m_oNewCmdCopy = null;
		private MenuCommand					m_oOldCmdPaste = null;
		private MenuCommand					m_oNewCmdPaste = null;
		private MenuCommand					m_oOldCmdCut = null;
		private MenuCommand					m_oOldBringFront = null;
		private MenuCommand					m_oOldSendBack = null;
		private MenuCommand					m_oOldAlignGrid = null;
		private MenuCommand					m_oOldLockControls = null;
		private MenuCommand					m_oOldDelete = null;

		private IDesignerHost				m_oDesignerHost = null;

		/// <summary>
		/// Designer verbs built in the constructor and stored in m_aVerbs; each is bound to one
		/// handler in the Designer verbs region.
		/// </summary>
		private DesignerVerb				m_oVerbAddGroup = null;
		private DesignerVerb				m_oVerbDeleteGroup = null;
		private DesignerVerb				m_oVerbAddNode = null;
		private DesignerVerb				m_oVerbDeleteNode = null;
		private DesignerVerb				m_oVerbColorScheme = null;
		private DesignerVerb				m_oVerbGroupNodeColorScheme = null;

		/// <summary>
		/// Small popup that follows the cursor while a group or node is dragged. It is created when
		/// a drag starts, and every path that ends a drag closes it, disposes it and sets it back
		/// to null.
		/// </summary>
		private DragDropPopup				m_oDragDropPop = null;
		/// <summary>
		/// Background thread that auto-scrolls the selected group while a node is dragged near the
		/// top or bottom of its area. Only one runs at a time: a new one is started only after the
		/// previous one has been aborted.
		/// </summary>
		private Thread						m_oDragScrollThread = null;
		private Navigator					m_oNavigator = null;

		/// <summary>
		/// Cleared while a whole navigator is being destroyed, so that OnComponentRemoving does not
		/// remove each destroyed group or node from its collection one by one.
		/// </summary>
		private bool				m_bCanRemoveGrupNode = true;
		/// <summary>
		/// Set around every SetSelectedComponents call that the designer makes itself.
		/// OnSelectionServiceChanged returns at once while it is true, so the designer's own
		/// selection changes are not processed a second time.
		/// </summary>
		private bool				m_bSkipSelectionChange = false;
		/// <summary>
		/// Set by OnComponentRemoved and used once. If the next selection change selects only a
		/// GroupPanel, the selection is moved to the removed panel's group and this field is
		/// cleared.
		/// </summary>
		private GroupPanel			m_oRemovedPanel = null;
		private DesignerVerbCollection m_aVerbs = new DesignerVerbCollection();

		/// <summary>
		/// Color scheme dialog. OnColorScheme creates a new one only when none exists or the last
		/// one is no longer visible.
		/// </summary>
		private ColorSchemePickerForm  m_oColorPickerForm = null;

		/// <summary>
		/// Current design selection. A selected node always comes with its group set here as well,
		/// but a selected group has m_oSelectedNode set to null. Verbs, action-menu items, paste
		/// and text import all act on these two fields.
		/// </summary>
		private Group				m_oSelectedGroup = null;
		private Node				m_oSelectedNode = null;

		/// <summary>
		/// Drag state. m_bMouseDown and m_oMouseDown are set on left button down. m_bIsDragging
		/// becomes true once the pointer moves more than 3 pixels from that point over a group or
		/// node. m_oDragNode or m_oDragGroup is the item being carried.
		/// </summary>
		private bool				m_bIsDragging = false;
		private bool				m_bMouseDown = false;
		private Point				m_oMouseDown = Point.Empty;
		private Node				m_oDragNode = null;
		private Group				m_oDragGroup = null;

		/// <summary>
		/// Initialize calls OnComponentCreated only while this is true, then clears it.
		/// </summary>
		private bool				m_bFirstTime = true;
		/// <summary>
		/// Cursor to restore when the pointer leaves a group or node, or when a drag is cancelled.
		/// </summary>
		private Cursor				m_oLastCursor = System.Windows.Forms.Cursors.Arrow;

		#endregion

		#region Constructors / Destructor

		/// <summary>
		/// Builds the six verbs and collects them in m_aVerbs in the order they were created.
		/// </summary>
		public NavigatorDesigner()
		{
			m_oVerbAddGroup = new DesignerVerb("Add Group",  new EventHandler(OnAddGroup));
			m_oVerbDeleteGroup = new DesignerVerb("Delete group",  new EventHandler(OnDeleteGroup));
			m_oVerbAddNode = new DesignerVerb("Add node",  new EventHandler(OnAddNode));
			m_oVerbDeleteNode = new DesignerVerb("Delete node",  new EventHandler(OnDeleteNode));
			m_oVerbColorScheme  = new DesignerVerb("Navigator color scheme",  new EventHandler(OnColorScheme));
			m_oVerbGroupNodeColorScheme = new DesignerVerb("Apply color scheme",  new EventHandler(OnApplyColorScheme));

			m_aVerbs.Add(m_oVerbAddGroup);
			m_aVerbs.Add(m_oVerbDeleteGroup);
			m_aVerbs.Add(m_oVerbAddNode);
			m_aVerbs.Add(m_oVerbDeleteNode);
			m_aVerbs.Add(m_oVerbColorScheme);
			m_aVerbs.Add(m_oVerbGroupNodeColorScheme);
		}
		
		/// <summary>
		/// Undoes Initialize when disposing. The designer's Copy and Paste are removed before the
		/// originals are re-added, because a menu service can refuse a second command with an ID
		/// that is already registered. Each re-add is wrapped so that a failure is ignored and the
		/// event unhooking still runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_oMenuService.RemoveCommand(m_oNewCmdCopy);
				m_oMenuService.RemoveCommand(m_oNewCmdPaste);
				try
				{
					m_oMenuService.AddCommand(m_oOldCmdCopy);
				}
				catch{}
				try
				{
					m_oMenuService.AddCommand(m_oOldCmdPaste);
				}
				catch{}

				m_oComponentChangeService.ComponentAdded -= m_oComponentAddedHandler;
				m_oComponentChangeService.ComponentRemoving -= m_oComponentRemovingHandler;
				m_oComponentChangeService.ComponentRemoved -= m_oComponentRemovedHandler;
				// A fresh delegate unsubscribes correctly because delegates compare equal by
				// target object and method.
				m_oSelectionService.SelectionChanged -= new EventHandler(OnSelectionServiceChanged);
			}

			base.Dispose (disposing);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Initializes the designer with the specified component.
		/// </summary>
		/// <param name="component">The IComponent to associate 
		/// the navigator with</param>
		public override void Initialize(IComponent component)
		{
			 // The base call must come first: it attaches the designer to the component, which is
			 // what makes Control available to the checks below.
			 base.Initialize (component);

			// All setup is done only when the designed control is a Navigator. For any other
			// control the services, menus and drag support are left unset.
			if (Control is Navigator)
			{
				m_oSelectionService = (ISelectionService)GetService(typeof(ISelectionService));
				m_oSelectionService.SelectionChanged += new EventHandler(OnSelectionServiceChanged);

				m_oDesignerHost = (IDesignerHost)GetService(typeof(IDesignerHost));
				m_oMenuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
				m_oDesignerSerializationService = (IDesignerSerializationService)GetService(typeof(IDesignerSerializationService));
				m_oToolboxService = (IToolboxService)GetService(typeof(IToolboxService));
				m_oUIService = (IUIService)GetService(typeof(IUIService));

				// The navigator is told it is in design mode and given the host, and all of its
				// selection state is cleared before the designer starts to track selection.
				m_oNavigator = (Navigator)this.Control;
				m_oNavigator.m_bIU = true;
				m_oNavigator.m_bFocus = true;

				m_oNavigator.Groups.Parent = m_oNavigator;
				m_oNavigator.ClearAllSelection();
				m_oNavigator.DesignerHost = m_oDesignerHost;
				m_oNavigator.IsDesignMode = true;

				// Copies the design root's BackColor onto the navigator the first time Initialize
				// runs for this designer.
				if (m_bFirstTime)
				{
					OnComponentCreated(m_oNavigator);
					m_bFirstTime = false;
				}

				// Add, removing and removed notifications keep the navigator's collections in step
				// with the components the host creates and destroys, for example during undo,
				// delete or deserialization.
				m_oComponentChangeService = (IComponentChangeService)GetService(typeof(IComponentChangeService));
				m_oComponentAddedHandler = new ComponentEventHandler(OnComponentAdded);
				m_oComponentRemovingHandler = new ComponentEventHandler(OnComponentRemoving);
				m_oComponentRemovedHandler = new ComponentEventHandler(OnComponentRemoved);
				m_oComponentChangeService.ComponentAdded += m_oComponentAddedHandler;
				m_oComponentChangeService.ComponentRemoving += m_oComponentRemovingHandler;
				m_oComponentChangeService.ComponentRemoved += m_oComponentRemovedHandler;
			
				// Created once here and attached per component in OnComponentAdded, so that the
				// same instance can later be removed from each property.
				m_oNodeParentChanged = new EventHandler(this.OnNodeParentChanged);
				m_oGroupNavigatorChanged = new EventHandler(this.OnGroupNavigatorChanged);

				// Captured before anything is replaced. FindCommand returns null for a command the
				// host does not offer, and these fields are later invoked without a check.
				m_oOldCmdCopy = m_oMenuService.FindCommand(StandardCommands.Copy);
				m_oOldCmdPaste = m_oMenuService.FindCommand(StandardCommands.Paste);
				m_oOldCmdCut = m_oMenuService.FindCommand(StandardCommands.Cut);
				m_oOldBringFront = m_oMenuService.FindCommand(StandardCommands.BringToFront);
				m_oOldSendBack = m_oMenuService.FindCommand(StandardCommands.SendToBack);
				m_oOldAlignGrid = m_oMenuService.FindCommand(StandardCommands.AlignToGrid);
				m_oOldLockControls = m_oMenuService.FindCommand(StandardCommands.LockControls);
				m_oOldDelete = m_oMenuService.FindCommand(StandardCommands.Delete);

				// New commands carry the same standard IDs, so Ctrl+C, Ctrl+V and the host's Edit
				// menu reach OnMenuCopy and OnMenuPaste. The old commands are removed first so
				// that the IDs do not collide, and each add is guarded.
				m_oNewCmdCopy = new MenuCommand(new EventHandler(OnMenuCopy), StandardCommands.Copy);
				m_oNewCmdPaste = new MenuCommand(new EventHandler(OnMenuPaste), StandardCommands.Paste);
				m_oMenuService.RemoveCommand(m_oOldCmdCopy);
				m_oMenuService.RemoveCommand(m_oOldCmdPaste);

				try
				{
					m_oMenuService.AddCommand(m_oNewCmdCopy);
				}
				catch
				{}

				try
				{
					m_oMenuService.AddCommand(m_oNewCmdPaste);
				}
				catch
				{}


				// Clears any selection marks saved with the groups so that the surface opens with
				// nothing shown as selected.
				foreach(Group oGroup in m_oNavigator.Groups)
					oGroup.ClearSelection();

				m_oNavigator.Invalidate();

				// Node action menu. Only the Editing group starts expanded. The seventeen color
				// scheme texts must match the keys of the table in OnActionMenuNodeItemClicked,
				// which turns each text into a case number.
				m_oActionMenuNode = new ActionMenuNative();
				m_oActionMenuNode.Width = 170;
				m_oActionMenuNode.Title = "Node Action Menu";
				ActionMenuGroup oGroup2 = m_oActionMenuNode.AddMenuGroup("Editing");
				oGroup2.Expanded = true;
				m_oActionMenuNode.AddMenuItem(oGroup2, "Add Node");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Delete Node");
				m_oActionMenuNode.AddMenuItem(oGroup2, "-");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Copy");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Paste");
				m_oActionMenuNode.AddMenuItem(oGroup2, "-");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Properties");

				oGroup2 = m_oActionMenuNode.AddMenuGroup("Arranging");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Move Top");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Move Bottom");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Move Up");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Move Down");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Move Left");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Move Right");
				
				oGroup2 = m_oActionMenuNode.AddMenuGroup("Color Schemes");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Default");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Forest");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Forest");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Gold");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Gold");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Ocean");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Ocean");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Rose");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Rose");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Silver");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Silver");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Sky");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Sky");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Sunset");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Sunset");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Wood");
				m_oActionMenuNode.AddMenuItem(oGroup2, "Dark Wood");
				m_oActionMenuNode.ItemClick+=new ObriRex.Navigator.ActionMenuNative.ItemClickEventHandler(OnActionMenuNodeItemClicked);

				// Group action menu. It has the same structure as the node menu, plus Add Group,
				// Add Panel and Delete Group, and only four Arranging moves, because groups form a
				// flat list.
				m_oActionMenuGroup = new ActionMenuNative();
				m_oActionMenuGroup.Width = 170;
				m_oActionMenuGroup.Title = "Group Action Menu";
				oGroup2 = m_oActionMenuGroup.AddMenuGroup("Editing");
				oGroup2.Expanded = true;
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Add Group");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Add Node");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Add Panel");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Delete Group");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "-");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Copy");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Paste");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "-");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Properties");

				oGroup2 = m_oActionMenuGroup.AddMenuGroup("Arranging");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Move Top");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Move Bottom");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Move Up");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Move Down");

				oGroup2 = m_oActionMenuGroup.AddMenuGroup("Color Schemes");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Default");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Forest");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Forest");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Gold");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Gold");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Ocean");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Ocean");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Rose");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Rose");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Silver");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Silver");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Sky");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Sky");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Sunset");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Sunset");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Wood");
				m_oActionMenuGroup.AddMenuItem(oGroup2, "Dark Wood");
				m_oActionMenuGroup.ItemClick+=new ObriRex.Navigator.ActionMenuNative.ItemClickEventHandler(OnActionMenuGroupItemClicked);

				// Navigator action menu. The Layout items and Delete Navigator run the host
				// commands captured above, so they behave exactly as the host's own commands for
				// the navigator.
				m_oActionMenuNavigator = new ActionMenuNative();
				m_oActionMenuNavigator.Width = 170;
				m_oActionMenuNavigator.Title = "Navigator Action Menu";
				
				oGroup2 = m_oActionMenuNavigator.AddMenuGroup("Layout");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Bring to Front");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Send to Back");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Align to Grid");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Lock Controls");

				oGroup2 = m_oActionMenuNavigator.AddMenuGroup("Editing");
				oGroup2.Expanded = true;
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Add Group");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Color Scheme Picker...");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "-");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Delete Navigator");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "-");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Copy");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Paste");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "-");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "Properties");
				m_oActionMenuNavigator.AddMenuItem(oGroup2, "About Navigator...");
				m_oActionMenuNavigator.ItemClick+=new ObriRex.Navigator.ActionMenuNative.ItemClickEventHandler(OnActionMenuNavigatorItemClicked);	
			
				// Makes the navigator a drop target so that OnDragEnter and OnDragDrop receive
				// objects dragged onto it, such as serialized TreeView controls.
				m_oNavigator.AllowDrop = true;
				EnableDragDrop(true);
			}
		}

		/// <summary>
		/// Runs when the host adds the component in a non-default way, such as a paste. If the
		/// shared DataObject holds navigator data, the first deserialized navigator is copied onto
		/// this one, its groups get fresh node components, and this navigator is placed on the
		/// design root and selected. Otherwise only the nodes of the existing groups are re-created
		/// as new components. Exceptions are written to the console and swallowed.
		/// </summary>
		public override void InitializeNonDefault()
		{
			try
			{
				Navigator oNavigator = m_oNavigator;

				if (DataObject != null && DataObject.GetDataPresent("ObriRex.Navigator.Design.NavigatorData"))
				{
					ICollection aComponents = (ICollection)m_oDesignerSerializationService.Deserialize(DataObject.GetData("ObriRex.Navigator.Design.NavigatorData"));
					
					Navigator oNewNav = null;
					// Only the first deserialized component is used; the loop exists to read one
					// item from an ICollection.
					foreach(Navigator oTmpNav in aComponents)
					{
						oNewNav = oTmpNav;
						break;
					}
					// CloneGroup looks up this navigator's group with the same Index as each
					// source group and replaces its nodes, so Copy must already have produced
					// matching groups.
					oNavigator.Copy(oNewNav);
					foreach(Group oGrp in oNewNav.Groups)
						CloneGroup(oGrp);

					// Assumes the design root is a Control, because the navigator is added to its
					// Controls collection.
					Control oControl = (Control)m_oDesignerHost.RootComponent;
					oControl.Controls.Add(oNavigator);

					m_bSkipSelectionChange = true;
					m_oSelectionService.SetSelectedComponents(new Navigator[] { oNavigator }, SelectionTypes.Click);
					m_bSkipSelectionChange = false;
					oNavigator.Invalidate();
				}
				else
				{
					foreach(Group oGroup in m_oNavigator.Groups)
						CloneGroup(oGroup);

					m_oNavigator.Invalidate();
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}
		}

		/// <summary>
		/// Removes the listed inherited properties from the property grid before the base designer
		/// processes the list. Names that are absent are skipped.
		/// </summary>
		protected override void PreFilterProperties(IDictionary properties)
		{
			string[] aProps = { "BackgroundImage" , "Cursor", "Font",
								  "ForeColor", "RightToLeft", "Text", "ImeMode", "CausesValidation" };
		
			foreach(string sName in aProps)
				if (properties.Contains(sName))
					properties.Remove(sName);

			base.PreFilterProperties (properties);
		}

		/// <summary>
		/// The WindowProc of the navigator.
		/// We intercept certain messages here to change behavior
		/// we need for the designer.
		/// </summary>
		/// <param name="m">Windows Message</param>
		protected override void WndProc(ref Message m)
		{		
			// Messages for child windows are not given designer treatment. The navigator's scroll
			// bar goes straight to default window processing so that it still scrolls at design
			// time, and any other child window gets the base designer's handling.
			if (m.HWnd != m_oNavigator.Handle)
			{
				if (m.HWnd == m_oNavigator.m_oScrollBar.Handle)
				{
					base.DefWndProc(ref m);
				}
				else
					base.WndProc(ref m);

				return;
			}
			
			try
			{
				// For mouse messages lParam packs the client coordinates, x in the low 16 bits and
				// y in the high 16 bits, for example 0x00280014 gives (20, 40). For WM_MOVE and
				// WM_SIZE the value means something else, but those are passed to the base handler
				// without using it.
				Point oPoint = new Point(m.LParam.ToInt32());
				bool bCtrlDown = ((m.WParam.ToInt32() & MK_CONTROL) != 0);
				bool bMouseDown = ((m.WParam.ToInt32() & MK_LBUTTON) != 0);

				if (m.Msg == WM_MOUSEWHEEL)
					base.WndProc(ref m);

				// Mouse messages are handled here and not passed to the base designer, so the
				// usual click-to-select and drag-to-move of the whole control does not apply
				// inside the navigator. WM_MOVE, WM_SIZE and unlisted messages keep the base
				// behavior.
				switch ( m. Msg )
				{
					case WM_MOVE:
					case WM_SIZE:
						base.WndProc(ref m);
						break;
						
					// Left button down records the drag origin, clears all design marks, then
					// hit-tests the point. A group, a node, the Messenger header strip or empty
					// space each produce a different selection.
					case WM_LBUTTONDOWN:
						m_bMouseDown = true;
						m_oMouseDown = oPoint;

						m_oNavigator.ClearDesignSelection();
						m_oNavigator.ClearDesignHighlight();

						Component oGrandChildComponent = m_oNavigator.GetSubObjectAtPoint(oPoint);
						if (oGrandChildComponent != null)
						{
							// A group was clicked. The panel of the previously selected group is
							// hidden, the clicked group is selected, expanded and its panel shown,
							// the layout is recalculated, and the group becomes both the design
							// selection and the drag candidate.
							if (oGrandChildComponent is Group)
							{
								// Reads SelectedGroup without a null check, so a navigator that
								// has no selected group is not expected here.
								if (m_oNavigator.SelectedGroup.Panel != null)
									m_oNavigator.SelectedGroup.Panel.Hide();

								m_oNavigator.ClearNodeSelection();
								m_oNavigator.ClearDesignSelection();
								m_oNavigator.ClearDesignHighlight();

								Group oGroup = oGrandChildComponent as Group;
								oGroup.Navigator = m_oNavigator;
								oGroup.DesignSelected = true;
								oGroup.ExpandAll();
								oGroup.Select();

								if (oGroup.Panel != null)
									oGroup.ShowPanel();

								m_oNavigator.RecalcLayout();

								m_oSelectedGroup = oGroup;
								m_oSelectedNode = null;
								m_oDragGroup = oGroup;
								m_bSkipSelectionChange = true;
								m_oSelectionService.SetSelectedComponents(new Component[] { oGroup }, SelectionTypes.Click);
								m_oNavigator.Invalidate();
								m_bSkipSelectionChange = false;
							}

							// A node was clicked. The node becomes the design selection and the
							// drag candidate; m_oSelectedGroup is left unchanged here and is
							// updated by drag or selection-service paths.
							if (oGrandChildComponent is Node)
							{
								m_oNavigator.ClearNodeSelection();
								m_oNavigator.ClearDesignSelection();
								m_oNavigator.ClearDesignHighlight();

								Node oNode = oGrandChildComponent as Node;
								oNode.Navigator = m_oNavigator;
								oNode.Select();
								oNode.DesignSelected = true;

								m_oDragNode = oNode;
								m_oSelectedNode = oNode;
								m_bSkipSelectionChange = true;
								m_oSelectionService.SetSelectedComponents(new Component[] { oNode}, SelectionTypes.Click);
								m_oNavigator.Invalidate();
								m_bSkipSelectionChange = false;
							}
						}
						else
							if (m_oNavigator.Theme == NavigatorTheme.Messenger)
						{
							if (oPoint.X > 31 && oPoint.X < m_oNavigator.Width &&
								oPoint.Y > 0 && oPoint.Y < 26 && m_oNavigator.SelectedGroup != null)
							{
								if (m_oNavigator.SelectedGroup.Panel != null)
									m_oNavigator.SelectedGroup.Panel.Hide();

								m_oNavigator.ClearNodeSelection();
								m_oNavigator.ClearDesignSelection();
								m_oNavigator.ClearDesignHighlight();

								Group oGroup = m_oNavigator.SelectedGroup;
								oGroup.Navigator = m_oNavigator;
								oGroup.DesignSelected = true;
								oGroup.ExpandAll();
								oGroup.Select();

								if (oGroup.Panel != null)
									oGroup.ShowPanel();

								m_oNavigator.RecalcLayout();

								m_oSelectedGroup = oGroup;
								m_oSelectedNode = null;
								m_oDragGroup = oGroup;
								m_bSkipSelectionChange = true;
								m_oSelectionService.SetSelectedComponents(new Component[] { oGroup }, SelectionTypes.Click);
								m_oNavigator.Invalidate();
								m_bSkipSelectionChange = false;
							}
							else
							{
								m_bSkipSelectionChange = true;
								m_oSelectionService.SetSelectedComponents(new Component[] { m_oNavigator }, SelectionTypes.Click);
								m_bSkipSelectionChange = false;
							}
						}
						else
						{
							// Empty space on any other theme selects the navigator itself.
							m_bSkipSelectionChange = true;
							m_oSelectionService.SetSelectedComponents(new Component[] { m_oNavigator }, SelectionTypes.Click);
							m_bSkipSelectionChange = false;
						}
						break;

					// Mouse move first updates the hovered node and repaints only when it changes.
					// Then it either cancels a finished drag, cancels at the control's edge, or
					// continues hover, drag start, drop-target tracking and auto-scroll.
					case WM_MOUSEMOVE:
						Component oChildComponent = m_oNavigator.GetSubObjectAtPoint(oPoint);
						if (oChildComponent is Node)
						{
							if (m_oNavigator.HighlightedNode != (Node)oChildComponent)
							{
								m_oNavigator.HighlightedNode = (Node)oChildComponent as Node;
								m_oNavigator.Invalidate();
							}
						}
						else
						{
							m_oNavigator.HighlightedNode = null;
							m_oNavigator.Invalidate();
						}


						// A drag is active but wParam shows the left button is no longer down,
						// which happens when the button was released where this window did not get
						// WM_LBUTTONUP. The drag is cancelled and nothing is moved.
						if (m_bIsDragging && !bMouseDown)
						{
							m_oNavigator.DragDropNode = null;
							m_oNavigator.DragDropGroup = null;
							m_bMouseDown = false;
							m_bIsDragging = false;
							m_oDragNode = null;

							if (m_oDragDropPop != null)
							{
								m_oDragDropPop.Close();
								m_oDragDropPop.Dispose();
								m_oDragDropPop = null;
							}

							m_oNavigator.ClearDesignHighlight();
							m_oNavigator.Invalidate();
							Cursor.Current = m_oLastCursor;
						}
						else if (oPoint.X <= 4 || oPoint.Y <= 4 ||
							oPoint.X >= (m_oNavigator.Width - 8) || oPoint.Y >= (m_oNavigator.Height - 3))
						{
							m_oNavigator.DragDropNode = null;
							m_oNavigator.DragDropGroup = null;
							m_bMouseDown = false;
							m_bIsDragging = false;
							m_oDragNode = null;

							if (m_oDragDropPop != null)
							{
								m_oDragDropPop.Close();
								m_oDragDropPop.Dispose();
								m_oDragDropPop = null;
							}

							foreach(Group oGr in m_oNavigator.Groups)
								oGr.IsHover = false;

							m_oNavigator.ClearDesignHighlight();
							m_oNavigator.Invalidate();
							Cursor.Current = m_oLastCursor;
						}
						else
						{
							// Forces the arrow cursor over a group or node, saving whatever cursor
							// was current so that it can be restored over empty space.
							if (oChildComponent != null)
							{
								m_oLastCursor = Cursor.Current;
								Cursor.Current = System.Windows.Forms.Cursors.Arrow;
							}
							else
								Cursor.Current = m_oLastCursor;

							// Setup the Drag drop popup form
							if (!m_bIsDragging && m_bMouseDown)
								if (oChildComponent is Node || oChildComponent is Group)
									if (m_oMouseDown != oPoint)
										if (m_oDragDropPop == null || !m_oDragDropPop.Visible)
											if (Math.Abs(m_oMouseDown.X - oPoint.X) > 3 ||
												Math.Abs(m_oMouseDown.Y - oPoint.Y) > 3)
									{	
										m_bIsDragging = true;
										m_oDragNode = oChildComponent as Node;
										m_oDragGroup = oChildComponent as Group;

										if (m_oDragNode != null)
										{
											// For a node drag, the source node's group becomes
											// m_oSelectedGroup so that the auto-scroll zone below
											// is measured against the group that holds the node.
											m_oDragDropPop = new DragDropPopup(m_oDragNode);
											m_oSelectedGroup = m_oDragNode.Group;
											m_oDragDropPop.Show();
											m_oNavigator.Focus();
										}
										if (m_oDragGroup != null)
										{
											m_oDragDropPop = new DragDropPopup(m_oDragGroup );
											m_oDragDropPop.Show();
											m_oNavigator.Focus();
										}
									}


							// Moves the popup 10 pixels right of and below the cursor in screen
							// coordinates, and shows a copy mark when Ctrl is held. Dropping is
							// allowed over any group, or over a node for which the dragged node's
							// IsSomeParent returns false.
							if (m_bIsDragging && m_bMouseDown && m_oMouseDown != oPoint &&
								m_oDragDropPop != null)
							{
								m_oDragDropPop.CanDrop = false;
								m_oDragDropPop.IsCopy = bCtrlDown;
								m_oDragDropPop.Left = m_oNavigator.PointToScreen(oPoint).X + 10;
								m_oDragDropPop.Top = m_oNavigator.PointToScreen(oPoint).Y + 10;

								Node oParentNodeNode = m_oNavigator.GetSubObjectAtPoint(oPoint) as Node;
								Group oParentNodeGroup = m_oNavigator.GetSubObjectAtPoint(oPoint) as Group;
			
								if (oParentNodeGroup != null)
									m_oDragDropPop.CanDrop = true;

								if (oParentNodeNode != null && m_oDragNode != null &&
									!m_oDragNode.IsSomeParent(oParentNodeNode))
									m_oDragDropPop.CanDrop = true;

								m_oDragDropPop.Refresh();
							}


							// Scrolling
							if (m_bIsDragging && m_oNavigator.Controls.Contains(m_oNavigator.m_oScrollBar))
								if (m_oSelectedGroup != null && m_oDragNode != null)
							{
								int nGroupsBelow = m_oNavigator.Groups.Count - m_oSelectedGroup.GroupOrder - 1;
								int nTop = m_oSelectedGroup.GroupOrder * (int)m_oNavigator.Style.GroupSize;
								int nBottom = m_oNavigator.Height - ((int)m_oNavigator.Style.GroupSize * nGroupsBelow);

								if (oPoint.Y < nBottom && nBottom - oPoint.Y < 10)
								{
									// The running scroll thread is aborted before a new one is
									// started, so two threads never change the same offset. An
									// exception from Abort is ignored.
									if (m_oDragScrollThread != null)
									{
										try { m_oDragScrollThread.Abort(); }
										catch{}
									}

									m_oDragScrollThread = new Thread(new ThreadStart(this.OnDragScrollDown));
									m_oDragScrollThread.Start();
								}
								else if (oPoint.Y < nBottom && oPoint.Y > nTop && oPoint.Y < (nTop + (int)m_oNavigator.Style.GroupSize + 10))
								{
									if (m_oDragScrollThread != null)
									{
										try { m_oDragScrollThread.Abort(); }
										catch{}
									}

									m_oDragScrollThread = new Thread(new ThreadStart(this.OnDragScrollUp));
									m_oDragScrollThread.Start();
								}
								else if (m_oDragScrollThread != null)
								{
									try { m_oDragScrollThread.Abort(); }
									catch{}
								}
							}

					
							// Hover and drop-target marks are rebuilt from scratch on each move
							// over a group or node, then set for the current case.
							if (oChildComponent != null)
							{
								m_oNavigator.ClearDesignHighlight();

								// While a node is dragged over a group, that group is expanded and
								// selected so that its nodes become visible as drop targets. It
								// also becomes m_oSelectedGroup, which moves auto-scroll to that
								// group.
								if (oChildComponent is Group && m_oDragNode != null)
								{
									Group oGroup = oChildComponent as Group;

									if (m_bIsDragging && m_bMouseDown && m_oMouseDown != oPoint)
									{
										oGroup.ExpandAll();
										oGroup.Select();
										m_oSelectedGroup = oGroup;
									}

									oGroup.DesignHighlighted = true;
									oGroup.IsHover = true;
									m_oNavigator.Invalidate();
								}
								else if (oChildComponent is Group && m_oDragNode == null)
								{
									Group oGroup = oChildComponent as Group;
									oGroup.DesignHighlighted = true;
									oGroup.IsHover = true;
									m_oNavigator.Invalidate();
								}

								// Hovering the dragged node over itself leaves the switch early,
								// so no drop target is set for it.
								if (oChildComponent is Node && m_oDragNode != null)
								{
									Node oNode = oChildComponent as Node;
									if (oNode == m_oDragNode)
										break;

									if (!m_bIsDragging)
									{
										oNode.DesignHighlighted = true;
										m_oNavigator.Invalidate();
									}
									else
									{
										// A drop mode is chosen from the pointer's place in the
										// node's row. In the upper half it drops in front, in the
										// lower half it drops after, and either half becomes drop
										// under (child) when the pointer is more than 3 pixels
										// right of where the drag began. With a row at top 100 and
										// height 20 and a drag that began at x 50: (52, 105) is in
										// front, (52, 115) is after, (60, 115) is under.
										Rectangle rcNode = m_oNavigator.GetNodeRect(oNode);

										if (oPoint.Y >= rcNode.Top && oPoint.Y < rcNode.Top + (float)rcNode.Height / 2)
											if (oPoint.X > m_oMouseDown.X + 3)
												// Drop under
												m_oNavigator.DragDropNode = new NodeDragDrop(m_oDragNode, oNode, NodeDropMode.DropUnder);
											else
												// Drop infront
												m_oNavigator.DragDropNode = new NodeDragDrop(m_oDragNode, oNode, NodeDropMode.DropInfront);
										else if (oPoint.Y >= rcNode.Top + (float)rcNode.Height / 2 &&  oPoint.Y <rcNode.Bottom)
											if (oPoint.X > m_oMouseDown.X + 3)
												// Drop under
												m_oNavigator.DragDropNode = new NodeDragDrop(m_oDragNode, oNode, NodeDropMode.DropUnder);
											else
												// Drop after
												m_oNavigator.DragDropNode = new NodeDragDrop(m_oDragNode, oNode, NodeDropMode.DropAfter);
									}
								}

								if (oChildComponent is Group && m_oDragGroup != null)
								{
									Group oGroup = oChildComponent as Group;
									if (oGroup == m_oDragGroup)
										break;

									if (!m_bIsDragging)
									{
										oGroup.DesignHighlighted = true;
										oGroup.IsHover = true;
										m_oNavigator.Invalidate();
									}
									else
									{
										// Group drops use only the vertical halves of the header:
										// upper half in front, lower half after. The design
										// highlight is cleared so that the drop marker drawn for
										// DragDropGroup is what shows.
										Rectangle rcGroup = m_oNavigator.GetGroupRect(oGroup);

										if (oPoint.Y >= rcGroup.Top && oPoint.Y < rcGroup.Top + (float)rcGroup.Height / 2)
											// Drop infront
											m_oNavigator.DragDropGroup = new GroupDragDrop(m_oDragGroup, oGroup, GroupDropMode.DropInfront);
										else if (oPoint.Y >= rcGroup.Top + (float)rcGroup.Height / 2 &&  oPoint.Y <rcGroup.Bottom)
											// Drop after
											m_oNavigator.DragDropGroup = new GroupDragDrop(m_oDragGroup, oGroup, GroupDropMode.DropAfter);

										oGroup.DesignHighlighted = false;
									}
								}

								// With no node being dragged, hovering a node clears group hover
								// and marks that node as highlighted.
								if (oChildComponent is Node && m_oDragNode == null)
								{
									Node oNode = oChildComponent as Node;

									foreach(Group oGr in m_oNavigator.Groups)
										oGr.IsHover = false;
				
									oNode.DesignHighlighted = true;
									m_oNavigator.HighlightedNode = oNode;
									m_oNavigator.Invalidate();
								}
							}
							else
							{
								foreach(Group oGr in m_oNavigator.Groups)
									oGr.IsHover = false;
				
								m_oNavigator.ClearDesignHighlight();
								m_oNavigator.Invalidate();
							}
						}
						break;

					// Button up first stops auto-scroll, then ends in one of three ways: nothing
					// was being dragged, the popup reports that no drop is allowed, or the drop is
					// performed. Each way resets the drag state and disposes the popup.
					case WM_LBUTTONUP:
						if (m_oDragScrollThread != null)
						{
							try { m_oDragScrollThread.Abort(); }
							catch{}
						}

						if ((m_oDragNode == null && m_oDragGroup == null) || !m_bIsDragging)
						{
							m_bMouseDown = false;
							m_bIsDragging = false;
							m_oDragNode = null;

							if (m_oDragDropPop != null)
							{
								m_oDragDropPop.Close();
								m_oDragDropPop.Dispose();
								m_oDragDropPop = null;
							}
							m_oNavigator.DragDropNode = null;
							m_oNavigator.DragDropGroup = null;
							m_oNavigator.Invalidate();
						}
						else if (m_bIsDragging  && !m_oDragDropPop.CanDrop)
						{
							m_bMouseDown = false;
							m_bIsDragging = false;
							m_oDragNode = null;
							m_oNavigator.DragDropNode = null;
							m_oNavigator.DragDropGroup = null;
							m_oDragDropPop.Close();
							m_oDragDropPop.Dispose();
							m_oDragDropPop = null;
							m_oNavigator.Invalidate();
						}
						else
						{
							Node oTmpNode1 = m_oNavigator.GetSubObjectAtPoint(oPoint) as Node;
							Group oTmpGroup1 = m_oNavigator.GetSubObjectAtPoint(oPoint) as Group;

							// Releasing a node over itself performs no change.
							if (oTmpNode1 != null && m_oDragNode != null && oTmpNode1 == m_oDragNode)
							{
								m_bMouseDown = false;
								m_bIsDragging = false;
								if (m_oDragDropPop != null)
								{
									m_oDragDropPop.Close();
									m_oDragDropPop.Dispose();
									m_oDragDropPop = null;
								}
								m_oNavigator.DragDropNode = null;
								m_oNavigator.DragDropGroup = null;
								m_oNavigator.Invalidate();
							}
							else
							{
								// Dropped on a node. Without Ctrl the dragged node is taken out of
								// its collection and reinserted (a move). With Ctrl a clone with
								// new components is inserted and the source stays (a copy).
								if (oTmpNode1 != null)
								{
									// Cut node
									if (!bCtrlDown)
										m_oDragNode.Collection.Remove(m_oDragNode);
									Node oNewNode = m_oDragNode ;

									// Paste node
									if (bCtrlDown)
										oNewNode = CloneNode(m_oDragNode);

									if (m_oNavigator.DragDropNode != null &&
										m_oNavigator.DragDropNode.NodeDropMode == NodeDropMode.DropUnder)
									{
										// Drop under makes the node the first child of the target
										// and expands the target's group so the result is visible.
										oNewNode.Group = oTmpNode1.Group;
										oNewNode.SetParent(oTmpNode1 );
										oTmpNode1.Nodes.Insert(0, oNewNode);
										oTmpNode1.Group.ExpandAll();
									}
									else if (m_oNavigator.DragDropNode != null &&
										m_oNavigator.DragDropNode.NodeDropMode == NodeDropMode.DropAfter)
									{
										// Drop after uses Add when the target is the last item of
										// its collection and Insert at Index + 1 otherwise. In
										// both cases the new node takes the target's parent and
										// group.
										Node oRealNode = m_oNavigator.DragDropNode.DropNode;
										if (oRealNode.Collection.Count - 1 == oRealNode.Index)
										{
											oNewNode.Group = oRealNode.Group;
											oNewNode.NodeMoving = true;
											oNewNode.Parent = oRealNode.Parent;
											oRealNode.Collection.Add(oNewNode);
											oNewNode.NodeMoving = false;

										}
										else
										{
											oNewNode.Group = oRealNode.Group;
											oNewNode.NodeMoving = true;
											oNewNode.Parent = oRealNode.Parent;
											oRealNode.Collection.Insert(oRealNode.Index + 1, oNewNode);
											oNewNode.NodeMoving = false;
										}
									}
									else if (m_oNavigator.DragDropNode != null &&
										m_oNavigator.DragDropNode.NodeDropMode == NodeDropMode.DropInfront)
									{
										// Drop in front inserts at the target's own index, which
										// moves the target one place down.
										Node oRealNode = m_oNavigator.DragDropNode.DropNode;
										oNewNode.Group = oRealNode.Group;
										oNewNode.NodeMoving = true;
										oNewNode.Parent = oRealNode.Parent;
										oRealNode.Collection.Insert(oRealNode.Index, oNewNode);
										oNewNode.NodeMoving = false;
									}

									// Renumbers m_nCollectionOrder to match each sibling's
									// position after the insert, so the stored order agrees with
									// the collection.
									foreach(Node nNode in oNewNode.Collection)
										nNode.m_nCollectionOrder = nNode.Index;

									// Fire change events to keep the designer in sync
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(oNewNode)["Parent"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(oNewNode)["Parent"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(oTmpNode1)["Nodes"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(oTmpNode1)["Nodes"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["NodeStyle"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["NodeStyle"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["NodeStyleSource"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["NodeStyleSource"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Text"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["Text"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["ContextMenu"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["ContextMenu"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["ContextMenuSource"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["ContextMenuSource"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Image"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["Image"], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Imageindex"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["ImageIndex" ], null, null);
									this.RaiseComponentChanging(TypeDescriptor.GetProperties(m_oDragNode.Group)["Nodes"]);
									this.RaiseComponentChanged(TypeDescriptor.GetProperties(m_oDragNode.Group )["Nodes"], null, null);
								}
				
								// Dropped on a group header. A dragged node becomes a top-level
								// node appended to that group, moved or copied by the same Ctrl
								// rule as for a node drop.
								if (oTmpGroup1 != null)
								{
									if (m_oDragNode != null)
									{
										// Cut node
										if (!bCtrlDown)
											m_oDragNode.Collection.Remove(m_oDragNode);
										Node oNewNode = m_oDragNode  ;

										// Paste node
										if (bCtrlDown)
											oNewNode = CloneNode(m_oDragNode);

										oNewNode.NodeMoving = true;
										oNewNode.Parent = null;
										oNewNode.Group = oTmpGroup1;
										oTmpGroup1.Nodes.Add(oNewNode);
										oTmpGroup1.ExpandAll();
										oNewNode.NodeMoving = false;

										foreach(Node nNode in oNewNode.Collection)
											nNode.m_nCollectionOrder = nNode.Index;

										// Fire change events to keep the designer in sync
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Parent"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["Parent"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Nodes"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["Nodes"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["NodeStyle"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["NodeStyle"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["NodeStyleSource"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["NodeStyleSource"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Text"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["Text"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["ContextMenu"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["ContextMenu"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["ContextMenuSource"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["ContextMenuSource"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Image"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["Image"], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Imageindex"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["ImageIndex" ], null, null);
										this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Group))["Nodes"]);
										this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Group))["Nodes" ], null, null);
									}
				
									// A group drop needs a drop target that differs from the
									// dragged group. The target is read from DragDropGroup, as set
									// during the last mouse move, not from the header under the
									// release point.
									if (m_oDragGroup != null && m_oNavigator.DragDropGroup != null &&
										m_oNavigator.DragDropGroup.DragGroup != m_oNavigator.DragDropGroup.DropGroup)
									{
										oTmpGroup1 = m_oNavigator.DragDropGroup.DropGroup;

										// Move: the dragged group is removed first, so the
										// target's Index is read after removal. With groups A, B,
										// C, dragging A after C leaves [B, C], C is last so A is
										// added, giving [B, C, A]. Dragging C in front of A leaves
										// [A, B] and C is inserted at 0, giving [C, A, B].
										if (!bCtrlDown)
										{
											m_oDragGroup.Remove();

											if (m_oNavigator.DragDropGroup.GroupDropMode == GroupDropMode.DropAfter)
											{
												if (oTmpGroup1.Index < m_oNavigator.Groups.Count - 1)
													m_oNavigator.Groups.Insert(oTmpGroup1.Index + 1, m_oDragGroup);
												else
													m_oNavigator.Groups.Add(m_oDragGroup);
											}
											else
											{
												if (oTmpGroup1.Index > 0)
													m_oNavigator.Groups.Insert(oTmpGroup1.Index, m_oDragGroup);
												else
													m_oNavigator.Groups.Insert(0, m_oDragGroup);
											}

											// The moved group becomes the navigator's selected
											// group, the navigator repaints, the Groups change is
											// reported, and the selection service is updated, so
											// that the property grid and serialization both see
											// the new order.
											m_oNavigator.SetSelectedGroup2(m_oDragGroup);
											m_oNavigator.SelectedGroup = m_oDragGroup;
											m_oNavigator.Refresh();
											this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Navigator))["Groups"]);
											this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Navigator))["Groups"], null, null);
											m_bSkipSelectionChange = true;
											m_oSelectionService.SetSelectedComponents(new Component[] { m_oDragGroup }, SelectionTypes.Click);
											m_bSkipSelectionChange = false;

											m_oDragGroup.ShowPanel();
										}
										else
										{
											// Paste group
											Group oNewGroup = CloneGroupFull(m_oDragGroup );
											oNewGroup.ExpandAll();

											if (oTmpGroup1.Index < m_oNavigator.Groups.Count - 1)
												m_oNavigator.Groups.Insert(oTmpGroup1.Index + 1, oNewGroup );
											else
												m_oNavigator.Groups.Add(oNewGroup );
					
											m_oNavigator.SetSelectedGroup2(oNewGroup );
											m_oNavigator.SelectedGroup = oNewGroup ;
											m_oNavigator.Refresh();
											this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Navigator))["Groups"]);
											this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Navigator))["Groups"], null, null);
											m_bSkipSelectionChange = true;
											m_oSelectionService.SetSelectedComponents(new Component[] { oNewGroup }, SelectionTypes.Click);
											m_bSkipSelectionChange = false;

											oNewGroup.ShowPanel();
										}
									}
								}

								// Every completed drop ends by clearing all drag state and the
								// drop markers and by disposing the popup.
								m_bMouseDown = false;
								m_bIsDragging = false;
								m_oDragNode = null;
								m_oDragGroup = null;
								m_oNavigator.DragDropNode = null;
								m_oNavigator.DragDropGroup = null;
								m_oNavigator.Invalidate();

								if (m_oDragDropPop != null)
								{
									m_oDragDropPop.Close();
									m_oDragDropPop.Dispose();
									m_oDragDropPop = null;
								}
							}
						}
						break;

					// Leaving the window cancels any drag and clears all hover and highlight marks
					// without moving anything.
					case WM_MOUSELEAVE:
						foreach(Group oGr in m_oNavigator.Groups)
							oGr.IsHover = false;

						m_oNavigator.DragDropNode = null;
						m_oNavigator.DragDropGroup = null;
						m_bMouseDown = false;
						m_bIsDragging = false;
						m_oDragNode = null;

						if (m_oDragDropPop != null)
						{
							m_oDragDropPop.Close();
							m_oDragDropPop.Dispose();
							m_oDragDropPop = null;
						}

						m_oNavigator.ClearDesignHighlight();
						m_oNavigator.Invalidate();
						break;
					default:
						base.WndProc(ref m);
						break;
				}
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}

		#endregion

		#region Designer events

		/// <summary>
		/// Keeps the navigator's own marks in step with selections made outside it, for example in
		/// the component tray or the property grid. Changes the designer made itself are skipped
		/// through m_bSkipSelectionChange.
		/// </summary>
		protected void OnSelectionServiceChanged(System.Object sender, EventArgs args)
		{
			if (m_bSkipSelectionChange)
				return;

			ICollection aComponents = (ICollection)m_oSelectionService.GetSelectedComponents();
			Object[] values = new Object[aComponents.Count];
			aComponents.CopyTo (values, 0);

			// After a group panel has been removed, the host may select another GroupPanel. That
			// selection is replaced by the removed panel's group, and m_oRemovedPanel is cleared
			// so the redirection happens only once.
			if (m_oRemovedPanel != null && aComponents.Count == 1 &&
				values[0] is GroupPanel)
			{
				m_bSkipSelectionChange = true;
				m_oSelectionService.SetSelectedComponents(new Group[] { m_oRemovedPanel.Group }, SelectionTypes.Click);
				m_bSkipSelectionChange = false;

				m_oSelectedGroup = m_oRemovedPanel.Group;
				m_oSelectedNode = null;
				m_oNavigator.SetSelectedGroup2(m_oRemovedPanel.Group);
				m_oRemovedPanel = null;
				m_oNavigator.Invalidate();

				return;
			}

			// When a group or node is among the selected components, FindAndSelectComponent marks
			// it, and the node, if any, is scrolled into view. For a group the node field is null
			// at this point.
			if (aComponents.Count > 0 && FindAndSelectComponent(aComponents))
				m_oNavigator.SetNodeScrollVisible(m_oSelectedNode, true);
			else
			{
				// Otherwise the tracked group and node are dropped only when neither they nor the
				// navigator itself remain selected. A node that is still selected gets its design
				// mark back.
				if (m_oSelectedGroup != null && !m_oSelectionService.GetComponentSelected(m_oSelectedGroup) &&
					!m_oSelectionService.GetComponentSelected(m_oNavigator))
				{
					m_oSelectedGroup = null;
					m_oNavigator.ClearDesignSelection();
					m_oNavigator.ClearDesignHighlight();
					m_oNavigator.Invalidate();
				}

				if (m_oSelectedNode != null)
					if (!m_oSelectionService.GetComponentSelected(m_oSelectedNode) &&
						!m_oSelectionService.GetComponentSelected(m_oNavigator))
					{
						m_oSelectedNode = null;
						m_oNavigator.ClearDesignSelection();
						m_oNavigator.ClearDesignHighlight();
						m_oNavigator.Invalidate();
					}
					else
					{
						m_oSelectedNode.DesignSelected = true;
						m_oNavigator.Invalidate();
					}
			}
		}

		/// <summary>
		/// Matches the new navigator's BackColor to the design root's. Any failure, such as a root
		/// that is not a Control, is ignored.
		/// </summary>
		private void OnComponentCreated(Navigator oNavigatorCmp)
		{
			try
			{
				Control oControl = (Control)m_oDesignerHost.RootComponent;
				oNavigatorCmp.BackColor = oControl.BackColor;
			}
			catch{}
		}

		/// <summary>
		/// Watches a new Node's Parent property and a new Group's Navigator property. When
		/// deserialized code later sets them, the callbacks put the object into the matching
		/// collection.
		/// </summary>
		private void OnComponentAdded(object sender, ComponentEventArgs e)
		{
			Node oNode = e.Component as Node;
			if (oNode != null)
			{
				PropertyDescriptor moProperty = TypeDescriptor.GetProperties(oNode).Find("Parent", false);
				moProperty.AddValueChanged(oNode, m_oNodeParentChanged);
			}

			Group oGroup = e.Component as Group;
			if (oGroup != null)
			{
				PropertyDescriptor moProperty = TypeDescriptor.GetProperties(oGroup).Find("Navigator", false);
				moProperty.AddValueChanged(oGroup, m_oGroupNavigatorChanged);
			}
		}

		/// <summary>
		/// One-shot callback. A node with a parent is added to that parent's Nodes and takes the
		/// parent's group's navigator if it has none. A top-level node is added to its group's
		/// Nodes and takes that group's navigator. The node is then expanded and the callback
		/// removes itself.
		/// </summary>
		private void OnNodeParentChanged(object sender, EventArgs e)
		{
			// Reorder the node when Parent has been set
			Node oNode = sender as Node;
			
			if (oNode == null)
				return;

			if (oNode.Parent != null)
			{
				// Contains guards against adding twice when the node was already inserted, as the
				// designer's own drop and paste code does.
				if (!oNode.Parent.Nodes.Contains(oNode))
					oNode.Parent.Nodes.Add(oNode);

				if (oNode.Navigator == null)
					oNode.Navigator = ((Node)oNode.Parent).Group.Navigator;
			}
			else
			{
				if (oNode.Group != null && !oNode.Group.Nodes.Contains(oNode))
					oNode.Group.Nodes.Add(oNode);

				if (oNode.Navigator == null)
					oNode.Navigator = oNode.Group.Navigator;
			}

			oNode.Expand();
			oNode.ExpandAll();

			PropertyDescriptor moProperty = TypeDescriptor.GetProperties(oNode).Find("Parent", false);
			moProperty.RemoveValueChanged(oNode, m_oNodeParentChanged);
		}

		/// <summary>
		/// Adds the group to its navigator's Groups the first time it points at a navigator that
		/// does not contain it, then detaches. A null navigator, or one that already holds the
		/// group, leaves the callback attached.
		/// </summary>
		private void OnGroupNavigatorChanged(object sender, EventArgs e)
		{
			Group oGroup= sender as Group;
			
			if (oGroup.Navigator != null && !oGroup.Navigator.Groups.Contains(oGroup))
			{
				oGroup.Navigator.Groups.Add(oGroup);
				PropertyDescriptor moProperty = TypeDescriptor.GetProperties(oGroup).Find("Navigator", false);
				moProperty.RemoveValueChanged(oGroup, m_oGroupNavigatorChanged);
			}
		}

		/// <summary>
		/// Records the removed component only when it is a GroupPanel. Any other removal sets the
		/// field back to null.
		/// </summary>
		private void OnComponentRemoved(object sender, ComponentEventArgs e)
		{
			m_oRemovedPanel = e.Component as GroupPanel;
		}

		/// <summary>
		/// Runs before the host destroys a component. A panel is detached from every group that
		/// uses it. A node or group is taken out of its collection, unless a whole navigator is
		/// being destroyed, and its child nodes, plus a group's panel, are destroyed as well. A
		/// navigator destroys all its groups while removal from the collection is suppressed.
		/// </summary>
		private void OnComponentRemoving (object sender, ComponentEventArgs e)
		{
			if (e.Component is GroupPanel)
			{
				GroupPanel oPanel = e.Component as GroupPanel;

				foreach(Group oGroup in m_oNavigator.Groups)
					if (oGroup.Panel == oPanel)
						oGroup.SetPanel(null);

				m_oNavigator.Invalidate();
			}
			else
			{
				Node oNode = e.Component as Node;
				Group oGroup = e.Component as Group;
				Navigator oNavigator = e.Component as Navigator;

				// Delete node
				if (oNode != null && oNode.Collection.Contains(oNode))
				{
					if (m_bCanRemoveGrupNode)
						oNode.Collection.Remove(oNode);

					// ToNodeArray takes a snapshot first, because destroying a child can change
					// the Nodes collection that is being walked.
					foreach(Node oChild in oNode.Nodes.ToNodeArray())
						oChild.DestroyComponent(m_oDesignerHost);

					m_oNavigator.Invalidate();
				}
				else if (oGroup != null && oGroup.Collection.Contains(oGroup))
				{
					if (m_bCanRemoveGrupNode)
						oGroup.Collection.Remove(oGroup);

					foreach(Node oChild in oGroup.Nodes.ToNodeArray())
						oChild.DestroyComponent(m_oDesignerHost);

					if (oGroup.Panel != null)
						m_oDesignerHost.DestroyComponent(oGroup.Panel);

					m_oNavigator.Invalidate();
				}
				else
				{
					try
					{
						if (oNavigator != null && oNavigator.Groups != null)
						{
							// Cleared for the whole loop so that each group's own removal does not
							// change the Groups collection from which the array was taken. The
							// catch swallows any failure, so the flag is set back only after a
							// loop that succeeded.
							m_bCanRemoveGrupNode = false;
							Group[] aGroups = oNavigator.Groups.ToGroupArray();
							foreach(Group grp in aGroups)
								grp.DestroyComponentNoRemove(m_oDesignerHost);
							m_bCanRemoveGrupNode = true;
						}
					}
					catch(Exception ex)
					{
						string sTmp = ex.ToString();
					}
				}
			}
		}

		#endregion

		#region Designer verbs

		/// <summary>
		/// Adds a group inside one host transaction, so that undo removes it in one step. All
		/// selection is cleared first, and the new group is selected and appended to Groups before
		/// the commit.
		/// </summary>
		protected void OnAddGroup (object sender, EventArgs e)
		{
			using (DesignerTransaction t = m_oDesignerHost.CreateTransaction ("Adding new Group"))
			{
				m_oNavigator.ClearAllSelection();
				m_oSelectedGroup = null;
				m_oSelectedNode = null;

				Group oGroup = CreateGroupComponent();
				oGroup.Select();
				oGroup.Navigator = m_oNavigator;
				m_bSkipSelectionChange = true;
				m_oSelectionService.SetSelectedComponents(new Component[] { oGroup }, SelectionTypes.Click);
				m_bSkipSelectionChange = false;

				m_oNavigator.Groups.Add(oGroup);
				m_oSelectedGroup = oGroup;

				t.Commit();
			}
		}

		/// <summary>
		/// Needs a selected group and does nothing when that group already has a panel. The panel's
		/// bounds depend on the theme. WindowsXP on a 200-wide navigator gives left 1 and width
		/// 198, just below the group header. Classic starts at GroupSize: with GroupSize 25 the
		/// width is 172 for sunken or raised borders, 175 with no border and 174 otherwise.
		/// Messenger uses left 31, top 28, width − 32 and height / 2 + 1, which is 151 for a height
		/// of 300.
		/// </summary>
		protected void OnAddPanel(object sender, EventArgs e)
		{
			if (m_oSelectedGroup.Panel != null)
				return;

			using (DesignerTransaction t = m_oDesignerHost.CreateTransaction ("Adding new Group Panel"))
			{
				GroupPanel oPanel = CreatePanelComponent();
				oPanel.Parent = m_oNavigator;

				if (m_oNavigator.Theme == NavigatorTheme.WindowsXP)
				{
					oPanel.Left = 1;
					oPanel.Width = m_oNavigator.Width - 2;
					oPanel.Top = m_oNavigator.GetGroupRect(m_oSelectedGroup).Bottom + 2;
					oPanel.Height = m_oNavigator.GetGroupDrawingHeight(m_oSelectedGroup)/2 - 1;
				}
				else if (m_oNavigator.Theme == NavigatorTheme.Classic)
				{
					oPanel.Left = m_oNavigator.GroupSize;

					if (m_oNavigator.Style.BorderStyle == BorderStyle.Sunken ||
						m_oNavigator.Style.BorderStyle == BorderStyle.Raised)
						oPanel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize - 2;
					else if (m_oNavigator.Style.BorderStyle == BorderStyle.None)
						oPanel.Width = m_oNavigator.Width - m_oNavigator.GroupSize;
					else
						oPanel.Width = m_oNavigator.Width - 1 - m_oNavigator.GroupSize;

					oPanel.Top = m_oNavigator.GetGroupRect(m_oSelectedGroup).Bottom;
					oPanel.Height = m_oNavigator.GetGroupDrawingHeight(m_oSelectedGroup)/2 + 1;
				}
				else if (m_oNavigator.Theme == NavigatorTheme.Messenger)
				{
					oPanel.Left = 31;
					oPanel.Width = m_oNavigator.Width - 32;
					oPanel.Top = 28;
					oPanel.Height = m_oNavigator.Height/2 + 1;
				}

				// The panel takes the group's tree background color with a flat fill, and is
				// anchored top, left and right so that it widens with the navigator.
				oPanel.BackColor = m_oSelectedGroup.GetGroupStyle().TreeStyle.BackColor;
				oPanel.FillStyle = GroupPanelFillStyle.Flat;
				oPanel.Anchor =  AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

				m_oNavigator.Controls.Add(oPanel);
				m_oSelectedGroup.Panel = oPanel;
				// The Panel change is reported inside the transaction. The panel is then selected
				// after the commit, so the property grid shows the new panel.
				this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Group))["Panel"]);
				this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Group))["Panel"], null, oPanel);

				t.Commit();
				m_bSkipSelectionChange = true;
				m_oSelectionService.SetSelectedComponents(new Component[] { oPanel }, SelectionTypes.Click);
				m_bSkipSelectionChange = false;
			}

			m_oNavigator.Invalidate();
		}

		/// <summary>
		/// Destroying through the host raises ComponentRemoving, where OnComponentRemoving removes
		/// the group from Groups and destroys its nodes and panel. This method only clears the
		/// selection afterwards.
		/// </summary>
		protected void OnDeleteGroup (object sender, EventArgs e)
		{
			if (m_oSelectedGroup == null)
				return;

			m_oSelectedGroup.DestroyComponent(m_oDesignerHost);

			m_oNavigator.ClearAllSelection();
			m_oNavigator.Invalidate();
			m_oSelectedGroup = null;
		}

		/// <summary>
		/// Needs a selected group. CreateNodeComponent places the new node under the selected node,
		/// or at the top level of the group when no node is selected. The new node then becomes the
		/// selected node, so choosing Add Node again nests one level deeper each time.
		/// </summary>
		protected void OnAddNode (object sender, EventArgs e)
		{
			if (m_oSelectedGroup == null)
				return;

			using (DesignerTransaction t = m_oDesignerHost.CreateTransaction ("Adding new Node"))
			{
				Node oParentNode = m_oSelectedNode;

				Node oNode = CreateNodeComponent();
				oNode.Expand();

				m_oNavigator.ClearNodeSelection();
				m_oNavigator.ClearDesignSelection();
				m_oNavigator.ClearDesignHighlight();

				oNode.Select();
				oNode.DesignSelected = true;
				m_oSelectedNode = oNode;
				m_bSkipSelectionChange = true;
				m_oSelectionService.SetSelectedComponents(new Component[] { oNode }, SelectionTypes.Click);
				m_bSkipSelectionChange = false;

				if (oNode.Parent != null)
					oNode.Parent.Nodes.Add(oNode);
				else
					oNode.Group.Nodes.Add(oNode);

				t.Commit();
			}
		}

		/// <summary>
		/// Needs both a selected group and a selected node. As for groups, removal from the
		/// collection and destruction of the children happen in OnComponentRemoving.
		/// </summary>
		protected void OnDeleteNode (object sender, EventArgs e)
		{
			if (m_oSelectedGroup == null)
				return;

			Node oNode = m_oSelectedNode;
			if (oNode == null)
				return;

			oNode.DestroyComponent(m_oDesignerHost);

			m_oNavigator.Invalidate();
			m_oSelectedNode = null;
		}

		/// <summary>
		/// Hides the navigator action menu and shows the picker as a modal dialog, passing this
		/// designer to it. A new picker is not opened while one is still visible, and any exception
		/// is only written to the console.
		/// </summary>
		protected void OnColorScheme (object sender, EventArgs e)
		{
			if (m_oColorPickerForm == null || !m_oColorPickerForm.Visible)
			{
				m_oColorPickerForm = new ColorSchemePickerForm(m_oNavigator, m_oDesignerHost, this);
				try
				{
					m_oActionMenuNavigator.Hide();
					m_oColorPickerForm.ShowDialog();
				}
				catch(Exception ex)
				{
					Console.Out.WriteLine(ex.ToString());
				}
			}
		}

		protected void OnApplyColorScheme (object sender, EventArgs e){}

		#endregion

		#region ActionMenu event handlers

		/// <summary>
		/// Handles the node action menu by comparing the clicked item's menu-group title. For Color
		/// Schemes, the item text is mapped to a case number and the chosen style is applied in one
		/// transaction. Arranging moves the selected node, and Editing calls the matching verb,
		/// copy, paste or property browser. The menu is hidden at the end whatever item was
		/// clicked.
		/// </summary>
		protected void OnActionMenuNodeItemClicked(ActionMenuItem oItem)
		{
			// Maps the item texts to case numbers. Each of the seventeen items in the Color
			// Schemes menu group is a key here, so the unboxing lookup below always finds a value
			// for those items.
			Hashtable tblColorSchemes = new Hashtable(36, .5f);
			tblColorSchemes.Add("Default", 0);
			tblColorSchemes.Add("Forest", 1);
			tblColorSchemes.Add("Dark Forest", 2);
			tblColorSchemes.Add("Gold", 3);
			tblColorSchemes.Add("Dark Gold", 4);
			tblColorSchemes.Add("Ocean", 5);
			tblColorSchemes.Add("Dark Ocean", 6);
			tblColorSchemes.Add("Rose", 7);
			tblColorSchemes.Add("Dark Rose", 8);
			tblColorSchemes.Add("Silver", 9);
			tblColorSchemes.Add("Dark Silver", 10);
			tblColorSchemes.Add("Sky", 11);
			tblColorSchemes.Add("Dark Sky", 12);
			tblColorSchemes.Add("Sunset", 13);
			tblColorSchemes.Add("Dark Sunset", 14);
			tblColorSchemes.Add("Wood", 15);
			tblColorSchemes.Add("Dark Wood", 16);

			NavigatorStyleFactory oStyleFactory = NavigatorStyleFactory.GetInstance();
			GroupStyle oStyle = oStyleFactory.GetDefaultGroupStyle();

			// Applying style to Node
			if (oItem.MenuGroup.Title == "Color Schemes")
			{
				m_oActionMenuNode.Hide();
				switch((int)tblColorSchemes[oItem.Text])
				{
					case 0:
						oStyle = oStyleFactory.GetDefaultGroupStyle();
						break;
					case 1:
						oStyle = oStyleFactory.GetForestGroupStyle();
						break;
					case 2:
						oStyle = oStyleFactory.GetDarkForestGroupStyle();
						break;
					case 3:
						oStyle = oStyleFactory.GetGoldGroupStyle();
						break;
					case 4:
						oStyle = oStyleFactory.GetDarkGoldGroupStyle();
						break;
					case 5:
						oStyle = oStyleFactory.GetOceanGroupStyle();
						break;
					case 6:
						oStyle = oStyleFactory.GetDarkOceanGroupStyle();
						break;
					case 7:
						oStyle = oStyleFactory.GetRoseGroupStyle();
						break;
					case 8:
						oStyle = oStyleFactory.GetDarkRoseGroupStyle();
						break;
					case 9:
						oStyle = oStyleFactory.GetSilverGroupStyle();
						break;
					case 10:
						oStyle = oStyleFactory.GetDarkSilverGroupStyle();
						break;
					case 11:
						oStyle = oStyleFactory.GetSkyGroupStyle();
						break;
					case 12:
						oStyle = oStyleFactory.GetDarkSkyGroupStyle();
						break;
					case 13:
						oStyle = oStyleFactory.GetSunsetGroupStyle();
						break;
					case 14:
						oStyle = oStyleFactory.GetDarkSunsetGroupStyle();
						break;
					case 15:
						oStyle = oStyleFactory.GetWoodGroupStyle();
						break;
					case 16:
						oStyle = oStyleFactory.GetDarkWoodGroupStyle();
						break;
					default:
						oStyle = oStyleFactory.GetDefaultGroupStyle();
						break;
				}

				// The transaction description names the node when one is selected, because the
				// node check comes second and overwrites the group text.
				DesignerTransaction oTransaction = null;
				string sDesc = "Applying style";
				if (m_oSelectedGroup != null)
					sDesc = "Applying style to Group [" + m_oSelectedGroup.Text + "]";
				
				if (m_oSelectedNode != null)
					sDesc = "Applying style to Node [" + m_oSelectedNode.Text + "]";

				try
				{
					oTransaction = m_oDesignerHost.CreateTransaction(sDesc);
					
					// A selected node receives only the NodeStyle part of the chosen scheme. The
					// value is set through the property descriptor, with the old values taken
					// first, so that the host records the change for undo.
					if (m_oSelectedNode != null)
					{
						NodeStyle oOldNodeStyle = m_oSelectedNode.GetNodeStyle();
						NodeStyleSource oOldNodeStyleSource = m_oSelectedNode.NodeStyleSource;

						PropertyDescriptorCollection tmpPdc = TypeDescriptor.GetProperties(m_oSelectedNode);
						PropertyDescriptor tmpPd1 = tmpPdc.Find("NodeStyle", false);
						PropertyDescriptor tmpPd2 = tmpPdc.Find("NodeStyleSource", false);

						RaiseComponentChanging(tmpPd1);
						RaiseComponentChanging(tmpPd2);

						tmpPd1.SetValue(m_oSelectedNode, oStyle.TreeStyle.NodeStyle);

						RaiseComponentChanged(tmpPd1, oOldNodeStyle, m_oSelectedNode.NodeStyle);
						RaiseComponentChanged(tmpPd2, oOldNodeStyleSource, m_oSelectedNode.NodeStyleSource);
					}
					else if (m_oSelectedGroup != null)
					{
						// Save the old values
						GroupStyle oOldColor = m_oSelectedGroup.GetGroupStyle ();
						bool bOldFlag = m_oSelectedGroup.UseDefaultStyle;

						PropertyDescriptorCollection tmpPdc = TypeDescriptor.GetProperties(m_oSelectedGroup);
						PropertyDescriptor tmpPd1 = tmpPdc.Find("GroupStyle", false);
						PropertyDescriptor tmpPd2 = tmpPdc.Find("UseDefaultStyle", false);

						RaiseComponentChanging(tmpPd1);
						RaiseComponentChanging(tmpPd2);

						tmpPd1.SetValue(m_oSelectedGroup, oStyle);

						RaiseComponentChanged(tmpPd1, oOldColor, m_oSelectedGroup.GroupStyle);
						RaiseComponentChanged(tmpPd2, bOldFlag, m_oSelectedGroup.UseDefaultStyle);
					}

					oTransaction.Commit();
				}
				finally
				{
					if (oTransaction != null)
						((IDisposable)oTransaction).Dispose();
				}
			}

			// Moveing node
			if (oItem.MenuGroup.Title == "Arranging")
			{
				PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(m_oSelectedNode);
				PropertyDescriptor pd1 = pdc.Find("Parent", false);
				RaiseComponentChanging(pd1);
				switch (oItem.Text)
				{
					case "Move Top":
						m_oActionMenuNode.Hide();
						m_oSelectedNode.MoveTop();
						break;
					case "Move Bottom":
						m_oActionMenuNode.Hide();
						m_oSelectedNode.MoveBottom();
						break;
					case "Move Down":
						m_oActionMenuNode.Hide();
						m_oSelectedNode.MoveDown();
						break;
					case "Move Up":
						m_oActionMenuNode.Hide();
						m_oSelectedNode.MoveUp();
						break;
					case "Move Left":
						m_oActionMenuNode.Hide();
						m_oSelectedNode.MoveLeft();
						break;
					case "Move Right":
						m_oActionMenuNode.Hide();
						m_oSelectedNode.MoveRight();
						break;
				}

				RaiseComponentChanged(pd1, null, m_oNavigator.Groups);
			}

			// Editing node
			if (oItem.MenuGroup.Title == "Editing")
			{
				switch (oItem.Text)
				{
					case "Add Node":
						m_oActionMenuNode.Hide();
						OnAddNode(null, EventArgs.Empty);
						break;
					case "Delete Node":
						m_oActionMenuNode.Hide();
						OnDeleteNode(null, EventArgs.Empty);
						break;
					case "Properties":
						m_oActionMenuNode.Hide();
						m_oUIService.ShowToolWindow(StandardToolWindows.PropertyBrowser);
						break;
					case "Copy":
						m_oActionMenuNode.Hide();
						this.OnMenuCopy(this, EventArgs.Empty);
						break;
					case "Paste":
						m_oActionMenuNode.Hide();
						this.OnMenuPaste(this, EventArgs.Empty);
						break;
				}
			}
			m_oActionMenuNode.Hide();
		}

		/// <summary>
		/// Group counterpart of the node handler with the same scheme table. As there, a node that
		/// is still selected receives the scheme instead of the group. Each of the four group moves
		/// is bracketed by a change of the navigator's Groups property.
		/// </summary>
		protected void OnActionMenuGroupItemClicked(ActionMenuItem oItem)
		{
			Hashtable tblColorSchemes = new Hashtable(36, .5f);
			tblColorSchemes.Add("Default", 0);
			tblColorSchemes.Add("Forest", 1);
			tblColorSchemes.Add("Dark Forest", 2);
			tblColorSchemes.Add("Gold", 3);
			tblColorSchemes.Add("Dark Gold", 4);
			tblColorSchemes.Add("Ocean", 5);
			tblColorSchemes.Add("Dark Ocean", 6);
			tblColorSchemes.Add("Rose", 7);
			tblColorSchemes.Add("Dark Rose", 8);
			tblColorSchemes.Add("Silver", 9);
			tblColorSchemes.Add("Dark Silver", 10);
			tblColorSchemes.Add("Sky", 11);
			tblColorSchemes.Add("Dark Sky", 12);
			tblColorSchemes.Add("Sunset", 13);
			tblColorSchemes.Add("Dark Sunset", 14);
			tblColorSchemes.Add("Wood", 15);
			tblColorSchemes.Add("Dark Wood", 16);

			NavigatorStyleFactory oStyleFactory = NavigatorStyleFactory.GetInstance();
			GroupStyle oStyle = oStyleFactory.GetDefaultGroupStyle();

			// Applying style to Group
			if (oItem.MenuGroup.Title == "Color Schemes")
			{
				m_oActionMenuGroup.Hide();
				switch((int)tblColorSchemes[oItem.Text])
				{
					case 0:
						oStyle = oStyleFactory.GetDefaultGroupStyle();
						break;
					case 1:
						oStyle = oStyleFactory.GetForestGroupStyle();
						break;
					case 2:
						oStyle = oStyleFactory.GetDarkForestGroupStyle();
						break;
					case 3:
						oStyle = oStyleFactory.GetGoldGroupStyle();
						break;
					case 4:
						oStyle = oStyleFactory.GetDarkGoldGroupStyle();
						break;
					case 5:
						oStyle = oStyleFactory.GetOceanGroupStyle();
						break;
					case 6:
						oStyle = oStyleFactory.GetDarkOceanGroupStyle();
						break;
					case 7:
						oStyle = oStyleFactory.GetRoseGroupStyle();
						break;
					case 8:
						oStyle = oStyleFactory.GetDarkRoseGroupStyle();
						break;
					case 9:
						oStyle = oStyleFactory.GetSilverGroupStyle();
						break;
					case 10:
						oStyle = oStyleFactory.GetDarkSilverGroupStyle();
						break;
					case 11:
						oStyle = oStyleFactory.GetSkyGroupStyle();
						break;
					case 12:
						oStyle = oStyleFactory.GetDarkSkyGroupStyle();
						break;
					case 13:
						oStyle = oStyleFactory.GetSunsetGroupStyle();
						break;
					case 14:
						oStyle = oStyleFactory.GetDarkSunsetGroupStyle();
						break;
					case 15:
						oStyle = oStyleFactory.GetWoodGroupStyle();
						break;
					case 16:
						oStyle = oStyleFactory.GetDarkWoodGroupStyle();
						break;
					default:
						oStyle = oStyleFactory.GetDefaultGroupStyle();
						break;
				}

				DesignerTransaction oTransaction = null;
				string sDesc = "Applying style";
				if (m_oSelectedGroup != null)
					sDesc = "Applying style to Group [" + m_oSelectedGroup.Text + "]";
				
				if (m_oSelectedNode != null)
					sDesc = "Applying style to Node [" + m_oSelectedNode.Text + "]";

				try
				{
					oTransaction = m_oDesignerHost.CreateTransaction(sDesc);
					
					if (m_oSelectedNode != null)
					{
						NodeStyle oOldNodeStyle = m_oSelectedNode.GetNodeStyle();
						NodeStyleSource oOldNodeStyleSource = m_oSelectedNode.NodeStyleSource;

						PropertyDescriptorCollection tmpPdc = TypeDescriptor.GetProperties(m_oSelectedNode);
						PropertyDescriptor tmpPd1 = tmpPdc.Find("NodeStyle", false);
						PropertyDescriptor tmpPd2 = tmpPdc.Find("NodeStyleSource", false);

						RaiseComponentChanging(tmpPd1);
						RaiseComponentChanging(tmpPd2);

						tmpPd1.SetValue(m_oSelectedNode, oStyle.TreeStyle.NodeStyle);

						RaiseComponentChanged(tmpPd1, oOldNodeStyle, m_oSelectedNode.NodeStyle);
						RaiseComponentChanged(tmpPd2, oOldNodeStyleSource, m_oSelectedNode.NodeStyleSource);
					}
					else if (m_oSelectedGroup != null)
					{
						// Save the old values
						GroupStyle oOldColor = m_oSelectedGroup.GetGroupStyle ();
						bool bOldFlag = m_oSelectedGroup.UseDefaultStyle;

						PropertyDescriptorCollection tmpPdc = TypeDescriptor.GetProperties(m_oSelectedGroup);
						PropertyDescriptor tmpPd1 = tmpPdc.Find("GroupStyle", false);
						PropertyDescriptor tmpPd2 = tmpPdc.Find("UseDefaultStyle", false);

						RaiseComponentChanging(tmpPd1);
						RaiseComponentChanging(tmpPd2);

						tmpPd1.SetValue(m_oSelectedGroup, oStyle);

						RaiseComponentChanged(tmpPd1, oOldColor, m_oSelectedGroup.GroupStyle);
						RaiseComponentChanged(tmpPd2, bOldFlag, m_oSelectedGroup.UseDefaultStyle);
					}

					oTransaction.Commit();
				}
				finally
				{
					if (oTransaction != null)
						((IDisposable)oTransaction).Dispose();
				}
			}

			// Moveing group
			if (oItem.MenuGroup.Title == "Arranging")
			{
				switch (oItem.Text)
				{
					case "Move Top":
						m_oActionMenuGroup.Hide();
						PropertyDescriptorCollection pdl = TypeDescriptor.GetProperties(m_oNavigator);
						PropertyDescriptor pdl1 = pdl.Find("Groups", false);
						RaiseComponentChanging(pdl1);
						m_oSelectedGroup.MoveTop();
						RaiseComponentChanged(pdl1, null, m_oNavigator.Groups);
						break;
					case "Move Bottom":
						m_oActionMenuGroup.Hide();
						pdl = TypeDescriptor.GetProperties(m_oNavigator);
						pdl1 = pdl.Find("Groups", false);
						RaiseComponentChanging(pdl1);
						m_oSelectedGroup.MoveBottom();
						RaiseComponentChanged(pdl1, null, m_oNavigator.Groups);
						break;
					case "Move Down":
						m_oActionMenuGroup.Hide();
						pdl = TypeDescriptor.GetProperties(m_oNavigator);
						pdl1 = pdl.Find("Groups", false);
						RaiseComponentChanging(pdl1);
						m_oSelectedGroup.MoveDown();
						RaiseComponentChanged(pdl1, null, m_oNavigator.Groups);
						break;
					case "Move Up":
						m_oActionMenuGroup.Hide();
						pdl = TypeDescriptor.GetProperties(m_oNavigator);
						pdl1 = pdl.Find("Groups", false);
						RaiseComponentChanging(pdl1);
						m_oSelectedGroup.MoveUp();
						RaiseComponentChanged(pdl1, null, m_oNavigator.Groups);
						break;
				}
			}

			// Editing group
			if (oItem.MenuGroup.Title == "Editing")
			{
				switch (oItem.Text)
				{
					case "Add Group":
						m_oActionMenuGroup.Hide();
						OnAddGroup(null, EventArgs.Empty);
						break;
					case "Add Panel":
						m_oActionMenuGroup.Hide();
						OnAddPanel(null, EventArgs.Empty);
						break;
					case "Delete Group":
						m_oActionMenuGroup.Hide();
						OnDeleteGroup(null, EventArgs.Empty);
						break;
					case "Add Node":
						m_oActionMenuGroup.Hide();
						OnAddNode(null, EventArgs.Empty);
						break;
					case "Properties":
						m_oActionMenuGroup.Hide();
						m_oUIService.ShowToolWindow(StandardToolWindows.PropertyBrowser);
						break;
					case "Copy":
						m_oActionMenuGroup.Hide();
						this.OnMenuCopy(this, EventArgs.Empty);
						break;
					case "Paste":
						m_oActionMenuGroup.Hide();
						this.OnMenuPaste(this, EventArgs.Empty);
						break;
				}
			}
			m_oActionMenuGroup.Hide();
		}

		/// <summary>
		/// Navigator action menu. Layout items and Delete Navigator run the host commands captured
		/// in Initialize, which assumes each of them was found. The other items open the color
		/// picker, the property browser or the info dialog, or reuse the designer's copy and paste.
		/// </summary>
		protected void OnActionMenuNavigatorItemClicked(ActionMenuItem oItem)
		{
			if (oItem.MenuGroup.Title == "Editing")
			{
				switch (oItem.Text)
				{
					case "Add Group":
						m_oActionMenuNavigator.Hide();
						OnAddGroup(null, EventArgs.Empty);
						break;
					case "Color Scheme Picker...":
						m_oActionMenuNavigator.Hide();
						OnColorScheme(null, EventArgs.Empty);
						break;
					case "Properties":
						m_oActionMenuNavigator.Hide();
					    this.m_oUIService.ShowToolWindow(StandardToolWindows.PropertyBrowser);
						break;
					case "About Navigator...":
						m_oActionMenuNavigator.Hide();
						NavigatorInfo oInfo = new NavigatorInfo();
						oInfo.ShowDialog2();
						break;
					case "Copy":
						m_oActionMenuNavigator.Hide();
						this.OnMenuCopy(this, EventArgs.Empty);
						break;
					case "Paste":
						m_oActionMenuNavigator.Hide();
						this.OnMenuPaste(this, EventArgs.Empty);
						break;
					case "Delete Navigator":
						m_oActionMenuNavigator.Hide();
						m_oOldDelete.Invoke();
						break;
				}
			}

			if (oItem.MenuGroup.Title == "Layout")
			{
				switch (oItem.Text)
				{
					case "Bring to Front":
						m_oActionMenuNavigator.Hide();
						m_oOldBringFront.Invoke();
						break;
					case "Send to Back":
						m_oActionMenuNavigator.Hide();
						m_oOldSendBack.Invoke();
						break;
					case "Align to Grid":
						m_oActionMenuNavigator.Hide();
						m_oOldAlignGrid.Invoke();
						break;
					case "Lock Controls":
						m_oActionMenuNavigator.Hide();
						m_oOldLockControls.Invoke();
						break;
				}
			}

			m_oActionMenuNavigator.Hide();
		}
		#endregion

		#region Internal methods

		/// <summary>
		/// Gives other types in the assembly access to the protected change notification of the
		/// base designer.
		/// </summary>
		internal void InvokeComponentChanging(MemberDescriptor member)
		{
			RaiseComponentChanging(member);
		}

		internal void InvokeComponentChanged(MemberDescriptor member, object oldValue, object newValue)
		{
			RaiseComponentChanged(member, oldValue, newValue);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Runs on the auto-scroll thread until it is aborted or a bound is reached. Every 150 ms
		/// the group's stored offset, zero or below, drops by SmallChange. With SmallChange 10,
		/// m_nGroupScrollSize 100 and GroupSize 25, starting at −20 it stores −30 and so on down to
		/// −120, and then stops, because −130 is at or beyond −125. A value past a bound ends the
		/// loop before it is stored.
		/// </summary>
		private void OnDragScrollDown()
		{
			while(true)
			{
				m_oNavigator.Invalidate();
				int nScrollValue = m_oNavigator.m_oScrollBar.Value;
				Group oScrollGroup = m_oSelectedGroup;

				// The per-group offset in m_mapScrollPos wins over the scroll bar's current value,
				// so each group keeps its own scroll position.
				if (m_oNavigator.m_mapScrollPos.Contains(oScrollGroup))
					nScrollValue = (int)m_oNavigator.m_mapScrollPos[oScrollGroup];

				nScrollValue -= m_oNavigator.m_oScrollBar.SmallChange;

				if (nScrollValue <= -(m_oNavigator.m_nGroupScrollSize + (int)m_oNavigator.GroupSize))
				{
					nScrollValue = -m_oNavigator.m_nGroupScrollSize;
					break;
				}
				else if (nScrollValue > 0)
				{
					nScrollValue = 0;
					break;
				}
				
				// The old entry is removed before the new one is added, because Hashtable.Add
				// throws when the key already exists.
				if (m_oNavigator.m_mapScrollPos.Contains(oScrollGroup))
					m_oNavigator.m_mapScrollPos.Remove(oScrollGroup);
	
				m_oNavigator.m_mapScrollPos.Add(oScrollGroup, nScrollValue);
				m_oNavigator.Invalidate();
				Thread.Sleep(150);
			}
		}

		/// <summary>
		/// Same loop with the offset rising by SmallChange. With SmallChange 10 and a start at −30,
		/// it stores −20, −10 and 0, then stops because 10 is above zero.
		/// </summary>
		private void OnDragScrollUp()
		{
			while(true)
			{
				m_oNavigator.Invalidate();
				int nScrollValue = m_oNavigator.m_oScrollBar.Value;
				Group oScrollGroup = m_oSelectedGroup;

				if (m_oNavigator.m_mapScrollPos.Contains(oScrollGroup))
					nScrollValue = (int)m_oNavigator.m_mapScrollPos[oScrollGroup];

				nScrollValue += m_oNavigator.m_oScrollBar.SmallChange;
				
				if (nScrollValue < -(m_oNavigator.m_nGroupScrollSize))
				{
					nScrollValue = -m_oNavigator.m_nGroupScrollSize;
					break;
				}
				else if (nScrollValue > 0)
				{
					nScrollValue = 0;
					break;
				}

				if (m_oNavigator.m_mapScrollPos.Contains(oScrollGroup))
					m_oNavigator.m_mapScrollPos.Remove(oScrollGroup);
	
				m_oNavigator.m_mapScrollPos.Add(oScrollGroup, nScrollValue);
				m_oNavigator.Invalidate();
				Thread.Sleep(150);
			}
		}

		/// <summary>
		/// Each Create method asks the host to create the component, so that it is sited, named and
		/// serialized, using a name that GenerateNewName has checked to be free in the container.
		/// </summary>
		protected Navigator CreateNavigatorComponent()
		{
			string sName = this.GenerateNewNavigatorName();
			Navigator moNav = (Navigator)m_oDesignerHost.CreateComponent(typeof(Navigator), sName);
			return moNav;
		}

		protected Group CreateGroupComponent()
		{
			string sName = this.GenerateNewGroupName();
			Group moGrp = (Group)m_oDesignerHost.CreateComponent(typeof(Group), sName);
			moGrp.Navigator = m_oNavigator;
			moGrp.Text = sName;
			return moGrp;
		}

		protected GroupPanel CreatePanelComponent()
		{
			string sName = this.GenerateNewPanelName();
			GroupPanel moPanel = (GroupPanel)m_oDesignerHost.CreateComponent(typeof(GroupPanel), sName);
			return moPanel;
		}

		/// <summary>
		/// A new node joins the currently selected group and hangs under the selected node, or
		/// under none when no node is selected. Its text starts as its generated name.
		/// </summary>
		protected Node CreateNodeComponent()
		{
			string sName = this.GenerateNewNodeName();
			Node moNode = (Node)m_oDesignerHost.CreateComponent(typeof(Node), sName);
			moNode.Navigator = m_oNavigator;
			moNode.Group = m_oSelectedGroup;
			moNode.SetParent(m_oSelectedNode);
			moNode.Text = sName;
			return moNode;
		}

		/// <summary>
		/// Creates a node with no group or parent. BuildFromString, the only caller shown, sets
		/// both depending on indentation.
		/// </summary>
		protected Node CreateNodeComponentBulk()
		{
			string sName = this.GenerateNewNodeName();
			Node moNode = (Node)m_oDesignerHost.CreateComponent(typeof(Node), sName);
			moNode.Text = sName;
			moNode.Navigator = m_oNavigator;
			return moNode;
		}

		protected string GenerateNewNavigatorName()
		{
			return this.GenerateNewName("Navigator");
		}

		protected string GenerateNewGroupName()
		{
			return this.GenerateNewName("Group");
		}

		protected string GenerateNewPanelName()
		{
			return this.GenerateNewName("Panel");
		}

		protected string GenerateNewNodeName()
		{
			return this.GenerateNewName("Node");
		}

		/// <summary>
		/// Tries the template followed by 1, 2, 3 and so on until no component in the host's
		/// container has that name, comparing without regard to case. With Node1 and node2 present,
		/// the result is Node3. The reference service supplies each component's name.
		/// </summary>
		protected string GenerateNewName(string sTmpl)
		{
			bool bFound = true;
			int nIndex = 1;
			bool bExists;

			IReferenceService oRefServ = GetService(typeof(IReferenceService)) as IReferenceService;

			string sName;

			do 
			{
				sName = sTmpl + nIndex;

				ComponentCollection components = m_oDesignerHost.Container.Components;

				bExists = false;
				foreach(IComponent comp in components)
				{
					string sCompName = oRefServ.GetName(comp);
					if( sCompName.ToLower() == sName.ToLower())
						bExists |= bFound;
				}

				nIndex++;
			} 
			while (bExists);

			return sName;
		}



		/// <summary>
		/// Re-creates every top-level node of a group, with all its descendants, as new unexpanded
		/// node components bound to that group. These replace the nodes of this navigator's group
		/// at the same Index. Nothing is replaced when the group has no index or this navigator has
		/// no groups.
		/// </summary>
		protected void CloneGroup(Group oGroup)
		{
			ArrayList aNodes = new ArrayList();
			foreach(Node nNode in oGroup.Nodes)
			{
				Node oNode = CloneNode(nNode, false);
				oNode.Navigator = oGroup.Navigator;
				oNode.Group = oGroup;
				oNode.Nodes.ParentNode = oNode;
				aNodes.Add(oNode);
			}
			
			if (oGroup.Index > -1 && m_oNavigator.Groups.Count > 0)
			{
				Group oGroup2 = m_oNavigator.Groups[oGroup.Index];
				oGroup2.Nodes.Clear();

				foreach(Node nNode in aNodes)
					oGroup2.Nodes.Add(nNode);
			}
		}

		/// <summary>
		/// Builds an independent copy: a new group component with the source's settings, and a new
		/// node component for every node in its tree, so that the copy shares no components with
		/// the source.
		/// </summary>
		protected Group CloneGroupFull(Group oGroup)
		{
			Group oNewGroup = CreateGroupComponent();
			oNewGroup.Navigator = m_oNavigator;
			oNewGroup.Copy(oGroup);

			ArrayList aNodes = new ArrayList();
			foreach(Node nNode in oGroup.Nodes)
			{
				Node oNode = CloneNode(nNode, false);
				oNode.Navigator = m_oNavigator;
				oNode.Group = oNewGroup;
				oNode.Nodes.ParentNode = oNode;
				oNewGroup.Nodes.Add(oNode);
			}
			
			return oNewGroup;
		}

		protected Node CloneNode(Node oNode)
		{
			return CloneNode(oNode, true);
		}

		/// <summary>
		/// Depth-first clone. The new node component is detached from the parent that
		/// CreateNodeComponent gave it, takes the source's settings through Copy, and gets each of
		/// the source's children cloned and given the clone as Parent. NodeMoving stays true until
		/// all children are attached.
		/// </summary>
		protected Node CloneNode(Node oNode, bool bExpand)
		{
			Node oClone = CreateNodeComponent();
			oClone.NodeMoving = true;
			oClone.Parent = null;
			oClone.Copy(oNode);

			if (bExpand)
				oClone.Expand();
			
			foreach(Node oChild in oNode.Nodes.ToNodeArray())
			{
				Node oChildClone = CloneNode(oChild, bExpand);
				oChildClone.Parent = oClone;
			}
			
			oClone.NodeMoving = false;
			return oClone;
		}

		/// <summary>
		/// Turns a TreeView node and its subtree into new designer nodes, copying Text and Tag.
		/// Children are built before the node itself is added to the group.
		/// </summary>
		protected void CopyTreeViewNode(Group oGroup, TreeNode oTreeNode)
		{
			Node oDesNode = CreateNodeComponent();
			oDesNode.Text = oTreeNode.Text;
			oDesNode.Tag = oTreeNode.Tag;

			foreach(TreeNode nChild in oTreeNode.Nodes)
				CopyTreeViewNode(oDesNode, nChild);

			oGroup.Nodes.Add(oDesNode);
		}

		/// <summary>
		/// Same recursion for nodes below the top level, adding the built node to the given parent
		/// node.
		/// </summary>
		protected void CopyTreeViewNode(Node oNode, TreeNode oTreeNode)
		{
			Node oDesNode = CreateNodeComponent();
			oDesNode.Text = oTreeNode.Text;
			oDesNode.Tag = oTreeNode.Tag;

			foreach(TreeNode nChild in oTreeNode.Nodes)
				CopyTreeViewNode(oDesNode, nChild);

			oNode.Nodes.Add(oDesNode);
		}

		/// <summary>
		/// Builds groups and nodes from indented text, one item per line. Each leading tab or space
		/// adds one level. A level-0 line makes a new group only when nothing was selected when the
		/// import began; other lines make nodes. Text "Fruits", "\tApple", "\tPear", "\t\tSeed",
		/// "Veg" with nothing selected makes group Fruits with Apple and Pear, Seed under Pear,
		/// then group Veg.
		/// </summary>
		protected void BuildFromString(string sData)
		{
			// Splitting on both \r and \n leaves an empty string between each CR and LF, and those
			// empty lines are skipped below.
			string[] aLines = sData.Split("\n\r".ToCharArray());
			Group oParentGroup = m_oSelectedGroup;
			Node oParentNode = m_oSelectedNode;
			int nLastLevel = 0;
			Hashtable msLevels = new Hashtable();

			foreach(string sLine in aLines)
			{
				if (sLine.Length == 0)
					continue;

				int i = 0;
				char[] aChars = sLine.ToCharArray();
				int nLevel = 0;
				
				for(i = 0; i < aChars.Length; i++)
					if (aChars[i] == '\t' || aChars[i] == ' ')
						nLevel ++;
					else
						break;

				// Add new group
				if (nLevel == 0 && m_oSelectedGroup == null && m_oSelectedNode == null)
				{
					Group oNewGroup = CreateGroupComponent();
					oNewGroup.Text = sLine;
					m_oNavigator.Groups.Add(oNewGroup);

					oParentGroup = oNewGroup;
					oParentNode = null;
					nLastLevel = 0;
				}
				else
				{
					// Add new node
					Node oNewNode = CreateNodeComponentBulk();
					oNewNode.Text = sLine.Substring(nLevel);

					// After the first node, a deeper line becomes a child of the previous node. A
					// line at the same or a lower level is placed by the search below. The first
					// node after a group or selection is added at the top level of the group.
					if (oParentNode != null)
					{
						if (nLevel > nLastLevel)
						{
							oNewNode.Navigator = m_oNavigator;
							oNewNode.Group = oParentGroup;
							oParentNode.Nodes.Add(oNewNode);
							oNewNode.Parent = oParentNode;
						}
						else
						{
							oNewNode.Group = oParentGroup;
							oNewNode.Navigator = m_oNavigator;

							// The search starts at the previous node's parent, or at the selected
							// node when there is one. Equal levels keep that start point.
							// Otherwise the search climbs recorded ancestors until one has a level
							// no deeper than the new line, then uses that ancestor's parent. After
							// Seed (level 2), "\tPlum" (level 1) starts at Pear (level 1), which
							// matches, so Plum goes to Pear's parent, the group's top level.
							Node oTmp = oParentNode.Parent;
							if (m_oSelectedNode != null)
								oTmp = m_oSelectedNode;

							if( nLevel != nLastLevel)
							{
								bool bFound = false;
								while (oTmp != null && !bFound)
								{
									if (!msLevels.ContainsKey(oTmp))
										bFound = true;
									else
									{
										int nTmpLevel = (int)msLevels[oTmp];
										if (nTmpLevel <= nLevel)
										{
											bFound = true;
											oTmp = oTmp.Parent;
										}
										else
											oTmp = oTmp.Parent;
									}
								}
							}
							if (oTmp != null)
								oTmp.Nodes.Add(oNewNode);
							else
								oParentGroup.Nodes.Add(oNewNode);

							oNewNode.Parent = oTmp;
						}
					}
					else
						oParentGroup.Nodes.Add(oNewNode);

					oNewNode.ExpandAll();

					oParentNode = oNewNode;
					nLastLevel = nLevel;
					// Records each node's level for the ancestor search. Every node is new, so the
					// Hashtable key is never repeated.
					msLevels.Add(oNewNode, nLevel);
				}
			}
		}


		/// <summary>
		/// Marks the first Group or Node found among the given components. A group is selected. A
		/// node also selects and expands its group so that it can be seen. Both design-selection
		/// fields are updated, and false is returned when no group or node is in the collection.
		/// </summary>
		protected bool FindAndSelectComponent(ICollection aComponents)
		{
			m_oNavigator.ClearDesignHighlight();
			m_oNavigator.ClearDesignSelection();

			// If the components passed in are a valid type, then find and
			// select the original component.
			foreach (Component tmp in aComponents)
			{
				
				if (tmp is Group)
				{
					Group oGroup = tmp as Group;
					oGroup.Select();
					oGroup.DesignSelected = true;
					m_oSelectedGroup = oGroup;
					m_oSelectedNode = null;
					m_oNavigator.Invalidate();
					return true;
				}

				if (tmp is Node)
				{
					Node oNode = tmp as Node;
					m_oNavigator.ClearAllSelection();
					m_oNavigator.ClearDesignHighlight();
					m_oNavigator.ClearDesignSelection();

					oNode.Group.Select();
					oNode.Group.ExpandAll();
					oNode.Select();

					oNode.DesignSelected = true;
					m_oSelectedGroup = oNode.Group;
					m_oSelectedNode = oNode;
					m_oNavigator.Invalidate();
					return true;
				}
			}

			// otherwise we've failed and return back false
			return false;
		}

		/// <summary>
		/// Serializes only the first selected component, under a format named for its type
		/// (navigator, group or node), and keeps it in the shared DataObject and on the clipboard
		/// without persisting it after exit. The host's original Copy is then run as well. An empty
		/// selection clears the shared DataObject.
		/// </summary>
		private void OnMenuCopy(object sender, EventArgs e)
		{
			object oCopyData = null;
			DataObject oDataObject = null;
			
			ICollection aComponents = m_oSelectionService.GetSelectedComponents();
			if(aComponents.Count == 0)
				DataObject = null;
			else
			{
				Object[] values = new Object[aComponents.Count];
				aComponents.CopyTo (values, 0);
			
				Component oCmp = values[0] as Component;
			
				if (oCmp is Navigator)
				{
					oCopyData = m_oDesignerSerializationService.Serialize(new Navigator[] { oCmp as Navigator});
					oDataObject = new DataObject("ObriRex.Navigator.Design.NavigatorData", oCopyData);
				}

				if (oCmp is Group)
				{
					oCopyData = m_oDesignerSerializationService.Serialize(new Group[] { oCmp as Group});
					oDataObject = new DataObject("ObriRex.Navigator.Design.GroupData", oCopyData);
				}

				if (oCmp is Node)
				{
					oCopyData = m_oDesignerSerializationService.Serialize(new Node[] { oCmp as Node});
					oDataObject = new DataObject("ObriRex.Navigator.Design.NodeData", oCopyData);
				}

				if (oDataObject != null)
				{
					DataObject = oDataObject;
					Clipboard.SetDataObject(oDataObject, false);
				}

				m_oOldCmdCopy.Invoke();
			}
		}


		/// <summary>
		/// Paste tries, in order: plain clipboard text (imported by BuildFromString), then the
		/// shared DataObject as node data, then group data, then navigator data. Anything else, and
		/// any exception, falls back to the host's original Paste. Node, group and navigator data
		/// are read from the static DataObject, not from the clipboard.
		/// </summary>
		private void OnMenuPaste(object sender, EventArgs e)
		{
			try
			{
				IDataObject oData = Clipboard.GetDataObject();
				
				if (oData.GetDataPresent(DataFormats.Text))
				{  	
					object oRawData = oData.GetData(DataFormats.Text);
					string sData = oRawData.ToString();
					
					BuildFromString(sData);

					return;
				}

				// Check to see if we can paste node
				if (DataObject != null && DataObject.GetDataPresent("ObriRex.Navigator.Design.NodeData"))
				{
					// A node cannot be pasted while the navigator itself is selected, or when
					// neither a node nor a group is tracked. A message explains this and nothing
					// is pasted.
					ICollection aComponents = m_oSelectionService.GetSelectedComponents();
					if (aComponents.Count > 0)
						foreach (Component oTmpCmp in aComponents)
							if (oTmpCmp is Navigator)
							{
								MessageBox.Show(m_oNavigator, "Cannot paste data here, " +
									"please select Node or Group object first and try pasting data again.", 
									"Navigator Designer - Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
								return;
							}

					if (m_oSelectedNode == null && m_oSelectedGroup == null)
					{
						MessageBox.Show(m_oNavigator, "Cannot paste data here, " +
							"please select Node or Group object first and try pasting data again.", 
							"Navigator Designer - Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return;
					}
					
					ICollection aComponents1 = (ICollection)m_oDesignerSerializationService.Deserialize(DataObject.GetData("ObriRex.Navigator.Design.NodeData"));

					object[] values = new Object[1];
					aComponents1.CopyTo (values, 0);
					Node oNode10 = values[0] as Node;

					// The pasted node is cloned into new components. It goes under the selected
					// node when there is one, and otherwise it is appended to the selected group's
					// top level.
					Node oNewNode1 = this.CloneNode(oNode10, false);
					oNewNode1.ExpandAll();

					if (m_oSelectedNode != null)
						oNewNode1.Parent = m_oSelectedNode;
					else
						m_oSelectedGroup.Nodes.Add(oNewNode1);
					
					return;
				}

				// Check to see if we can paste group
				if (DataObject != null && DataObject.GetDataPresent("ObriRex.Navigator.Design.GroupData"))
				{
					ICollection aComponents1 = (ICollection)m_oDesignerSerializationService.Deserialize(DataObject.GetData("ObriRex.Navigator.Design.GroupData"));

					object[] values = new Object[1];
					aComponents1.CopyTo (values, 0);
					Group oGroup10 = values[0] as Group;

					// A pasted group is fully cloned and appended at the end of Groups.
					Group oNewGroup = this.CloneGroupFull(oGroup10);
					m_oNavigator.Groups.Add(oNewGroup);
					
					return;
				}

				// Check to see if we can paste navigator
				if (DataObject != null && DataObject.GetDataPresent("ObriRex.Navigator.Design.NavigatorData"))
				{
					ICollection aComponents1 = (ICollection)m_oDesignerSerializationService.Deserialize(DataObject.GetData("ObriRex.Navigator.Design.NavigatorData"));

					Navigator oNavigator1 = null;
					// A pasted navigator becomes a new component. It copies the first deserialized
					// navigator's settings and receives full clones of its groups, is placed on
					// the design root, and takes the source's navigator, default group and node
					// styles before it is selected.
					Navigator oNewNavigator = this.CreateNavigatorComponent();

					foreach(Navigator oTmpNav in aComponents1)
					{
						oNavigator1 = oTmpNav;
						break;
					}
					oNewNavigator.Copy(oNavigator1);

					foreach(Group oGrp in oNavigator1.Groups)
					{
						Group oNewGroup = CloneGroupFull(oGrp);
						oNewGroup.Copy(oGrp);
						oNewNavigator.Groups.Add(oNewGroup);
					}

					Control oControl = (Control) m_oDesignerHost.RootComponent;
					oControl.Controls.Add(oNewNavigator);

					oNewNavigator.Style.ApplyStyle(oNavigator1.Style);
					oNewNavigator.Style.DefaultGroupStyle.ApplyStyle(oNavigator1.Style.DefaultGroupStyle);
					oNewNavigator.Style.DefaultGroupStyle.TreeStyle.NodeStyle.ApplyStyle(oNavigator1.Style.DefaultGroupStyle.TreeStyle.NodeStyle);

					m_bSkipSelectionChange = true;
					m_oSelectionService.SetSelectedComponents(new Navigator[] { oNewNavigator }, SelectionTypes.Click);
					m_bSkipSelectionChange = false;

					oNewNavigator.Invalidate();
					return;
				}
				
				m_oOldCmdPaste.Invoke();
			}
			catch
			{
				m_oOldCmdPaste.Invoke();
			}
		}

		#endregion

		#region DragDrop Events

		/// <summary>
		/// Any drag entering the navigator is offered the Copy effect, whatever data it carries.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs de)
		{
			base.OnDragEnter (de);
			de.Effect = DragDropEffects.Copy;
		}

		/// <summary>
		/// Only the first format with non-null data is tried. It is deserialized with the designer
		/// serialization service, and the loop stops after that attempt whether it worked or not.
		/// Each TreeView found becomes a new group named after the tree, holding a copy of its node
		/// hierarchy. Failures are written to the console.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs de)
		{
			base.OnDragDrop (de);

			string[] sFormats = de.Data.GetFormats();

			foreach(string sFormat in sFormats)
			{
				object oRawData = de.Data.GetData(sFormat);
				if (oRawData != null)
				{
					try
					{
						ICollection aComponents = (ICollection)m_oDesignerSerializationService.Deserialize(oRawData);

						foreach(object data in aComponents)
						{
							if (data is TreeView)
							{
								TreeView moTree = data as TreeView;
							
								// OnAddGroup leaves the new group in m_oSelectedGroup, which is
								// how the group is found here.
								this.OnAddGroup(this, EventArgs.Empty);
								Group oGroup = m_oSelectedGroup;
								oGroup.Text = moTree.Name;
			
								foreach(TreeNode moNode in moTree.Nodes)
									this.CopyTreeViewNode(oGroup, moNode);

								oGroup.ExpandAll();

								// Fire change events to keep the designer in sync
								this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Navigator))["Groups"]);
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Navigator))["Groups"], null, null);
								this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Group))["Nodes"]);
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Group))["Nodes"], null, null);
								this.RaiseComponentChanging(TypeDescriptor.GetProperties(typeof(Node))["Parent"]);
								this.RaiseComponentChanged(TypeDescriptor.GetProperties(typeof(Node))["Parent"], null, null);
							}
						}
					}
					catch(Exception ex)
					{
						Console.Out.WriteLine(ex.ToString());
					}
					break;
				}
			}
		}

		#endregion

		/// <summary>
		/// Turns off the designer grid inside the navigator; values written to the setter are
		/// ignored.
		/// </summary>
		protected override bool DrawGrid
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		#region Public DataObject static member

		/// <summary>
		/// Static, so every navigator designer in the process shares it. A navigator, group or node
		/// copied in one designer can therefore be pasted, or applied by InitializeNonDefault, in
		/// another.
		/// </summary>
		internal static DataObject DataObject = null;

		#endregion
	}

	#endregion
}
