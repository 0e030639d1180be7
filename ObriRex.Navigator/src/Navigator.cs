/*
 * Paints a navigation control of stacked groups: the selected group is drawn expanded with its
 * node tree, the others as closed headers, and mouse, keyboard, wheel and drag input become
 * selection, expansion, scrolling and events. OnPaint drives each pass: it makes sure a group is
 * selected, clears the six rectangle maps, then paints background, groups, design-time drop lines
 * and border, while PaintGroups also adds, sizes or removes the scroll bar. Mouse and drag
 * handlers hit-test against those maps, so they reflect the last paint. Per-group scroll offsets,
 * zero or negative, live in m_mapScrollPos and are changed by the scroll bar, wheel, page keys and
 * drag-scroll threads.
 */
namespace ObriRex.Navigator {

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

	/// <summary>
	/// Navigator wire component
	/// </summary>
	[Designer(typeof(ObriRex.Navigator.Design.NavigatorDesigner))]
	[DefaultProperty(""), DefaultMember(""), DefaultEvent("")]
	[ToolboxBitmap(typeof(ObriRex.Navigator.Navigator),"ObriRex.Navigator.bmp")]
	public class Navigator : System.Windows.Forms.Control
	{
		//
		// Painting
		//
		private bool m_bPaintLocked = false;

		//
		// Mouse Events Support
		//
		private MouseButtons m_oButtonClicked;

		//
		// Drag and Drop
		//
		private Thread m_oDragScrollThread = null;

		//
		// Licensing
		//
		private bool m_isLicense;

		//
		// Brush for painting
		//
		private SolidBrush m_oBrush = new SolidBrush(Color.White);
		/// <summary>
		/// Shared pen whose Color is reassigned before every line in the two border painters, so
		/// each DrawLine uses the color set just above it.
		/// </summary>
		private Pen m_oPen = new Pen(Brushes.White);

		//
		// Constants
		//
		internal int GroupSize = 26;

		//
		// Storing Rectangles and Nodes
		//
		internal Hashtable m_mapRectToGroup = new Hashtable();
		/// <summary>
		/// These maps come in pairs, object to rectangle and rectangle to object, for group
		/// headers, node text areas ("sub items") and the node boxes whose click toggles expansion
		/// ("item boxes"). OnPaint and every scroll bar add or remove clear all six;
		/// GetSubObjectAtPoint and the click handlers scan the rectangle-keyed ones, while
		/// GetGroupRect, GetNodeRect and GetNodeBoxRect read the object-keyed ones and return
		/// Rectangle.Empty for anything missing from the last pass.
		/// </summary>
		internal Hashtable m_mapGroupToRect = new Hashtable();
		internal Hashtable m_mapSubItemToRect = new Hashtable();
		internal Hashtable m_mapRectToSubItem = new Hashtable();
		internal Hashtable m_mapRectToItemBox = new Hashtable();
		internal Hashtable m_mapItemBoxToRect = new Hashtable();

		//
		// Controls
		//
		internal VScrollBar m_oScrollBar = new VScrollBar();

		//
		// Selected items and paths
		//
		internal int m_nGroupScrollSize = 0;
		/// <summary>
		/// Height left for the expanded group's nodes, computed by PaintGroups. m_nGroupScrollSize
		/// on the line above is node height minus this plus GroupSize, and its negative is the
		/// lowest scroll offset the wheel, page keys and drag-scroll loops allow.
		/// </summary>
		internal int m_nGroupDrawingSize = 0;
		internal int m_nScrollPos = 0;
		internal Group m_oSelectedGroup = null;
		internal Node m_oSelectedNode = null;
		/// <summary>
		/// Node whose chain of ancestors blinks during Flash; every flash method clears the Flash
		/// flag along the old chain before replacing it.
		/// </summary>
		internal Node FlashingNode = null;
		internal Group HoverGroup = null;
		internal Node HighlightedNode = null;
		internal Node MouseOverNode = null;
		internal Group MouseOverGroup = null;
		/// <summary>
		/// Drop-line markers that PaintDropLines draws, and only in design mode.
		/// </summary>
		internal NodeDragDrop DragDropNode = null;
		internal GroupDragDrop DragDropGroup = null;
		/// <summary>
		/// Background thread running OnFlashImpl; Flash aborts the previous thread, ignoring any
		/// exception, before starting another.
		/// </summary>
		private Thread m_oFlashThread = null;
		/// <summary>
		/// Point of the last mouse press in client coordinates; OnClick and OnDoubleClick hit-test
		/// it and set it to (-1, -1) once they act on a click.
		/// </summary>
		private Point m_oMouseClickPoint = Point.Empty;

		//
		// Navigator Properties
		//
		internal Hashtable m_mapScrollPos = new Hashtable();
		/// <summary>
		/// True while the pointer is over the control or its scroll bar; GetNodeAlpha dims nodes
		/// only when it is false. Tab or Shift+Tab past the last or first group also clears it.
		/// </summary>
		internal bool m_bFocus = false;
		private Node m_oDragOverNode = null;
		private Group m_oDragOverGroup = null;
		/// <summary>
		/// Each drag-scroll loop sets both flags, so OnDragOver starts no further loop of either
		/// direction; they are cleared only when OnDragOver finds the pointer outside both scroll
		/// zones.
		/// </summary>
		private bool m_bDragScrollDownRunning = false;
		private bool m_bDragScrollUpRunning = false;
		/// <summary>
		/// Keyboard focus flag, set by OnGotFocus and cleared by OnLostFocus.
		/// </summary>
		internal bool m_bUserFocus = false;
		/// <summary>
		/// Static, so shared by every Navigator in the process: while any instance is handling a
		/// mouse move, OnPaint of every instance returns without painting.
		/// </summary>
		static bool m_bMouseMoveLocked = false;
		/// <summary>
		/// Boxed bool caching the BFound result for the whole process; null means the resource scan
		/// has not run yet.
		/// </summary>
		static object m_OFound = null;
		internal IDesignerHost DesignerHost = null;
		internal bool IsDesignMode = false;
		/// <summary>
		/// When false, GroupAdded, GroupRemoved, NodeAdded and NodeRemoved are not raised and the
		/// SelectedGroup setter stores a group without calling Select; the Sorted setter turns it
		/// off around each re-add.
		/// </summary>
		internal bool CanFireNodeEvent = true;

		//
		// Node pooling
		//
		private Hashtable m_mapNodeKey = new Hashtable();
		/// <summary>
		/// Nodes checked by ContainsNode. The key map on the line above maps Node.Key strings to
		/// nodes and is kept by SetNodeKey, ClearNodeKey and ClearNodeKeys.
		/// </summary>
		internal ArrayList NodePool = new ArrayList();

		//
		// Tooltip
		//
		private NodeTooltipWnd m_Tooltip = new NodeTooltipWnd();
		/// <summary>
		/// Node under the pointer when the tooltip timer was last started; OnTooltipTimer shows a
		/// tooltip only if the pointer is still over this node.
		/// </summary>
		internal Node TooltipNode = null;
		private System.Timers.Timer m_TooltipTimer = null;

		//
		// Items Property Support
		//
		internal bool m_bIU = false;
		/// <summary>
		/// Created on the first read of Groups; the Sorted setter replaces it with a new, reordered
		/// collection.
		/// </summary>
		private GroupCollection m_aGroups = null;
		/// <summary>
		/// Splits paths for AddNodeByPath and GetNodeByPath; the PathSeparator getter turns null or
		/// empty back into a single backslash.
		/// </summary>
		private string m_sPathSeparator = "\\";
		private int m_TooltipPopDelay = 1000;
		private NavigatorStyle m_oStyle = null;
		/// <summary>
		/// When true, PaintGroups paints groups in sorted order and RecalcNodeOrder leaves node
		/// order alone.
		/// </summary>
		internal bool m_bSorted = false;
		private NavigatorTheme m_Theme = NavigatorTheme.Classic;

		//
		// Image support
		//
		protected ImageList m_aImages;


		///////////////////////////////////////////////////////////////////////////////////////////////////////
		//   METHODS
		///////////////////////////////////////////////////////////////////////////////////////////////////////


		public  Navigator() : base()
		{
			// With the default GroupSize of 26 the control starts 280 + 26 + 2 = 308 pixels wide.
			Width = 280 + this.GroupSize + 2;
			Height = 240;
			Left = 2;
			Top = 2;
			// Double buffering lets each pass of many separate DrawLine calls reach the screen at
			// once.
			SetStyle(ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor,true);
			
			m_oStyle = new NavigatorStyle(this);

			// Scrolling the bar stores a new offset for the selected group; entering or leaving
			// the bar keeps m_bFocus in step with the pointer.
			m_oScrollBar.Scroll += new ScrollEventHandler(OnScrollItems);
			m_oScrollBar.MouseEnter += new EventHandler(OnScrollMouseEnter);
			m_oScrollBar.MouseLeave += new EventHandler(OnScrollMouseLeave);
			BackColor = Color.LightGray;

			// Any exception from CheckTrialLicense is swallowed, leaving m_isLicense false.
			try 
			{
				m_isLicense = CheckTrialLicense(); 
			}
			catch
			{
			}
			
		}

		//
		// Overidden Methods
		//

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
			
			try 
			{
				// Re-entrancy guard: while a paint is in progress a nested call returns at once.
				if (m_bPaintLocked)
					if (m_isLicense || !m_isLicense)
						return;
			
				// Painting is also skipped while OnMouseMove holds the static lock, which may
				// belong to another Navigator instance.
				if (m_bMouseMoveLocked)
					return;

				// From here every exit, normal, early or through the catch, clears m_bPaintLocked
				// again. The pixel size of a group follows Style.GroupSize: Large 34, Normal 26,
				// Small 18; any other value keeps the previous size.
				m_bPaintLocked = true;
				
				//determine group size according to selected value
				if(Style.GroupSize == ObriRex.Navigator.GroupSize.Large) { this.GroupSize = 34;}
				else if(Style.GroupSize == ObriRex.Navigator.GroupSize.Small) { this.GroupSize = 18;}
				else if(Style.GroupSize == ObriRex.Navigator.GroupSize.Normal) { this.GroupSize = 26;}

				//groups can't be empty and one must be selected
				bool bSelect = true;
				// If no group reports IsSelected, the first group is selected, and in design mode
				// all its nodes are expanded, so an expanded group exists before layout; with no
				// groups nothing is selected.
				foreach (Group oGroup in this.Groups)
				{
					if (oGroup.IsSelected)
					{
						bSelect = false;
						break;
					}
				}
				
				if (bSelect)
				{
					if (Groups.Count > 0)
					{
						this.m_oSelectedGroup = Groups[0];
						CancelEventArgs oEventArgs = new CancelEventArgs(false);
						oEventArgs.Cancel = false;
						if (!Groups[0].IsSelected)
							Groups[0].Select();
						if (this.IsDesignMode)
							Groups[0].ExpandAll();
					}
					
					//recalculate the size of the navigator
					this.RecalcLayout();
				}
				
				//singleton HashTables contains calculated rects that are needed for painting and clicking
				m_mapGroupToRect.Clear();
				m_mapRectToGroup.Clear();
				m_mapRectToSubItem.Clear();
				m_mapSubItemToRect.Clear();
				m_mapRectToItemBox.Clear();
				m_mapItemBoxToRect.Clear();


				//set NavigatorControl for print to handle proper rendering
				this.Style.Parent = this;

				//step 1 -- paint control background
				this.PaintBackground(pe.Graphics);

				// On a false result from ProcessPerformPainting, checked only while m_bIU is
				// false, every group panel is hidden, the lock released and painting ends after
				// the background.
				if (!m_bIU)
				if(!this.ProcessPerformPainting(pe.Graphics))
				{
					//hide the panels
					foreach (Group oGroup in Groups)
					{
						if (oGroup.Panel != null)
							oGroup.Panel.Hide();
					}

					m_bPaintLocked = false;
					return;
				}

				//messenger theme stuff
				if (Theme == NavigatorTheme.Messenger && Groups.Count > 0)
				{
					// Messenger theme: a dark blue vertical line at x = 30 from the top down to
					// Height - 5, drawn before the groups.
					Pen oPen = new Pen(Color.FromArgb(0,51,153));
					pe.Graphics.DrawLine(oPen,30,0,30,Height - 5);
					oPen.Dispose();
				}
				
				//step 2 calculate and draw groups
				this.PaintGroups(pe.Graphics);
				
				if (Theme == NavigatorTheme.Messenger && this.Groups.Count > 0)
				{
					// Messenger frame drawn over the groups: along the bottom from x = 34 to Width
					// - 5, up the right edge from Height - 5 to 4 and back along the top to x =
					// 31, with one- and two-pixel diagonal steps at the three corners.
					Pen oPen = new Pen(Color.FromArgb(0,51,153));
					pe.Graphics.DrawLine(oPen,31,Height - 4,31,Height - 3);
					pe.Graphics.DrawLine(oPen,32,Height - 2,33,Height - 2);
					pe.Graphics.DrawLine(oPen,34,Height - 1,Width - 5,Height - 1);
					pe.Graphics.DrawLine(oPen,Width - 4,Height - 2,Width - 3 ,Height - 2);
					pe.Graphics.DrawLine(oPen,Width - 2,Height - 3,Width - 2,Height - 4);
					pe.Graphics.DrawLine(oPen,Width - 1,Height - 5,Width - 1,4);
					pe.Graphics.DrawLine(oPen,Width - 2,3,Width - 2,2);
					pe.Graphics.DrawLine(oPen,Width - 3,1,Width - 4,1);
					pe.Graphics.DrawLine(oPen,Width - 5,0,31,0);
					oPen.Dispose();
				}
				
				//step 3a -- paint drop lines in IU
				this.PaintDropLines(pe.Graphics);
				
				//step 3b -- paint border
				if (Theme == NavigatorTheme.Classic)
				{
					// Raised and sunken borders are drawn only in the Classic theme; the Theme
					// setter forces Solid for the others.
					if (Style.BorderStyle == BorderStyle.Raised)
						PaintOutsetNavigatorBorder(pe.Graphics);

					if (Style.BorderStyle == BorderStyle.Sunken)
						PaintInsetNavigatorBorder(pe.Graphics);
				}

				// The scroll bar is a child control and is repainted here after the groups.
				if (Controls.Contains(m_oScrollBar))
					m_oScrollBar.Refresh();

				m_bPaintLocked = false;
			}
			catch (System.Exception)
			{
				// Any painting exception, for example from a border painter reading a null
				// m_oSelectedGroup, is dropped; the lock is released so the next paint can try
				// again.
				m_bPaintLocked = false;
				return;
			}
		}

		/// <summary>
		/// Computed once per process and cached in m_OFound. It walks every loaded assembly's
		/// manifest resource names, leaving the list empty for an assembly that throws, and looks
		/// for a name whose lower-case form contains a string produced by NodeFactory.Generate2. A
		/// matching resource is read whole, turned into ASCII text, passed through Generate2 and
		/// then ProcessInfoData; an exception from either marks the match as failed and the scan
		/// goes on. When nothing succeeds, an LF object is created and its StartThread called.
		/// </summary>
		private static bool BFound
		{
			get
			{
				if (m_OFound != null)
					return (bool)m_OFound;

				bool bFound = false;
				Assembly[] oAssemblies = AppDomain.CurrentDomain.GetAssemblies();
				foreach(Assembly oAssembly in oAssemblies)
				{
					if (bFound)
						break;
				
					string[] sResources = new string[0];
					try
					{
						sResources = oAssembly.GetManifestResourceNames();
					}
					catch{}
				
					foreach(string sResource in sResources)
					{
						NodeFactory oNF = NodeFactory.GetInstance();
						if(sResource.ToLower().IndexOf(oNF.Generate2("523CAJ54AE50AB4J5B5BA1305CAD5DB14H412J51A2B45BBDA5BDBA42415A54B0AG4JAAB5ABBC4CBE3B2FAG4F2F41B0AJ452JA44AA3453055AI33A4332F3B5D2FACB12JB0355A4A4J4C31B4ACA451BB5D444J50AJ41413H3H")) != -1)
							bFound = true;
						
						if (bFound)
						{
							Stream oStream = oAssembly.GetManifestResourceStream(sResource);
							byte[] byteArray = new byte[(int)(oStream.Length)];
							oStream.Read(byteArray,0,(int)oStream.Length);
							string sData = "";
							if (byteArray.Length > 0)
								sData = System.Text.Encoding.ASCII.GetString(byteArray);
						
							try
							{
								sData = oNF.Generate2(sData);
								Navigator.ProcessInfoData(sData);
							}
							catch
							{
								bFound = false;
								continue;
							}
							break;
						}
					}
				}
				m_OFound = bFound;
				if(!bFound) { LF oLF = new LF(); oLF.StartThread(); }
				return bFound;
			}
		}

		/// <summary>
		/// Reading BFound runs the one-time resource scan on the first paint; the method returns
		/// true in both branches.
		/// </summary>
		private bool ProcessPerformPainting(Graphics graphics)
		{
			if (BFound)
				return true;

			return true;
		}

		/// <summary>
		/// Draws a raised border: light lines along the top and left, darker ones along the right
		/// and bottom, and a left edge that steps inward beside the expanded group. Example with
		/// GroupSize 26, four groups, the second selected, Height 240: nBottomCount = 2, nBottomY =
		/// 240 - 5 - 52 = 183, nTopGroupBottom = 2 * 26 + 3 = 55, so the edge runs at x = 0..1 from
		/// the top to 55, at x = 23..24 from 55 to 183, and at x = 0..1 again below 183. It needs
		/// m_oSelectedGroup set.
		/// </summary>
		private void PaintOutsetNavigatorBorder(Graphics oGraphics)
		{
			oGraphics.SetClip(new Rectangle(0,0,Width,Height));
			if (this.Groups.Count == 0)
				return;

			//draw outside rectangle
			m_oPen.Color = Color.FromArgb(250,251,250);
			oGraphics.DrawLine(m_oPen,0,0,Width - 1,0);
			m_oPen.Color = Color.FromArgb(202,203,202);
			oGraphics.DrawLine(m_oPen,0,1,Width - 2,1);
			m_oPen.Color = Color.FromArgb(152,152,152);
			oGraphics.DrawLine(m_oPen,Width - 2,1,Width - 2,Height - 2);
			m_oPen.Color = Color.FromArgb(128,128,128);
			oGraphics.DrawLine(m_oPen,Width - 1,0,Width - 1,Height - 1);

			// When the selected group is last there are no closed headers below it, so the bottom
			// edge starts at x = GroupSize, the step back out to x = 0 is skipped, and the inner
			// vertical lines start two or three pixels below nBottomY.
			int nStart=2;
			if (this.m_oSelectedGroup.Index == this.Groups.Count - 1)
				nStart = this.GroupSize;

			m_oPen.Color = Color.FromArgb(152,152,152);
			oGraphics.DrawLine(m_oPen,nStart-1,Height - 2,Width - 2, Height - 2);
			m_oPen.Color = Color.FromArgb(128,128,128);
			oGraphics.DrawLine(m_oPen,nStart-2,Height - 1, Width - 1,Height - 1);
			
			int nSelectedIndex = this.m_oSelectedGroup.Index;
			int nBottomCount = this.Groups.Count - (nSelectedIndex + 1);
			
			//bottom panel
			int nBottomY = Height - 5 - nBottomCount * this.GroupSize;
			if (nStart != this.GroupSize)
			{
				m_oPen.Color = Color.FromArgb(250,251,250);
				oGraphics.DrawLine(m_oPen,nStart-2, Height - 1, nStart-2,nBottomY);
				m_oPen.Color = Color.FromArgb(202,203,202);
				oGraphics.DrawLine(m_oPen,nStart-1, Height - 2, nStart-1,nBottomY);
			}

			if (nStart != this.GroupSize)
			{
				m_oPen.Color = Color.FromArgb(250,251,250);
				oGraphics.DrawLine(m_oPen,0,nBottomY, this.GroupSize - 2,nBottomY);
				m_oPen.Color = Color.FromArgb(202,203,202);
				oGraphics.DrawLine(m_oPen,0,nBottomY - 1,this.GroupSize - 3, nBottomY - 1);
			}

			// top panel
			int nTopGroupBottom = (nSelectedIndex + 1) * this.GroupSize + 3;
			
			if (nStart != this.GroupSize)
			{
				m_oPen.Color = Color.FromArgb(202,203,202);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 3, nBottomY - 1,this.GroupSize - 3, nTopGroupBottom);
				m_oPen.Color = Color.FromArgb(250,251,250);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 2, nBottomY,this.GroupSize - 2, nTopGroupBottom);
			}
			else
			{
				m_oPen.Color = Color.FromArgb(202,203,202);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 3, nBottomY + 3, this.GroupSize - 3, nTopGroupBottom);
				m_oPen.Color = Color.FromArgb(250,251,250);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 2, nBottomY + 2, this.GroupSize - 2, nTopGroupBottom);
			}

			m_oPen.Color = Color.FromArgb(152,152,152);
			oGraphics.DrawLine(m_oPen,0,nTopGroupBottom,this.GroupSize - 2 ,nTopGroupBottom);
			m_oPen.Color = Color.FromArgb(128,128,128);
			oGraphics.DrawLine(m_oPen,0,nTopGroupBottom + 1,this.GroupSize - 3 ,nTopGroupBottom + 1);
			m_oPen.Color = Color.FromArgb(202,203,202);
			oGraphics.DrawLine(m_oPen,0,0,0,nTopGroupBottom + 1);
			m_oPen.Color = Color.FromArgb(250,251,250);
			oGraphics.DrawLine(m_oPen,1,1,1,nTopGroupBottom );

		}

		/// <summary>
		/// Same outline as PaintOutsetNavigatorBorder with light and dark shades swapped for a
		/// sunken look; the horizontal step near the bottom is drawn one pixel lower, at nBottomY +
		/// 1 and nBottomY instead of nBottomY and nBottomY - 1.
		/// </summary>
		private void PaintInsetNavigatorBorder(Graphics oGraphics)
		{
			oGraphics.SetClip(new Rectangle(0,0,Width,Height));
			if (this.Groups.Count == 0)
				return;

			//draw outside rectangle
			m_oPen.Color = Color.FromArgb(160,160,160);
			oGraphics.DrawLine(m_oPen,0,0,Width - 1,0);
			m_oPen.Color = Color.FromArgb(184,184,184);
			oGraphics.DrawLine(m_oPen,0,1,Width - 2,1);
			m_oPen.Color = Color.FromArgb(255,255,255);
			oGraphics.DrawLine(m_oPen,Width - 2,2,Width - 2,Height - 2);
			m_oPen.Color = Color.FromArgb(250,251,250);
			oGraphics.DrawLine(m_oPen,Width - 1,1,Width - 1,Height - 1);

			int nStart=2;
			if (this.m_oSelectedGroup.Index == this.Groups.Count - 1)
				nStart = this.GroupSize;

			m_oPen.Color = Color.FromArgb(202,203,202);
			oGraphics.DrawLine(m_oPen,nStart - 2,Height - 2,Width - 3, Height - 2);
			m_oPen.Color = Color.FromArgb(250,251,250);
			oGraphics.DrawLine(m_oPen,nStart-3,Height - 1, Width - 2,Height - 1);

			int nSelectedIndex = this.m_oSelectedGroup.Index;
			int nBottomCount = this.Groups.Count - (nSelectedIndex + 1);
			
			//bottom panel
			int nBottomY = Height - 5 - nBottomCount * this.GroupSize;
			if (nStart != this.GroupSize)
			{
				m_oPen.Color = Color.FromArgb(160,160,160);
				oGraphics.DrawLine(m_oPen,nStart-2, Height - 1, nStart-2,nBottomY);
				m_oPen.Color = Color.FromArgb(184,184,184);
				oGraphics.DrawLine(m_oPen,nStart-1, Height - 2, nStart-1,nBottomY);
			}
			
			if (nStart != this.GroupSize)
			{
				m_oPen.Color = Color.FromArgb(160,160,160);
				oGraphics.DrawLine(m_oPen,0,nBottomY + 1, this.GroupSize - 2,nBottomY + 1);
				m_oPen.Color = Color.FromArgb(184,184,184);
				oGraphics.DrawLine(m_oPen,0,nBottomY,this.GroupSize - 3, nBottomY);
			}

			// top panel
			int nTopGroupBottom = (nSelectedIndex + 1) * this.GroupSize + 3;

			if (nStart != this.GroupSize)
			{
				m_oPen.Color = Color.FromArgb(184,184,184);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 3, nBottomY - 1,this.GroupSize - 3, nTopGroupBottom);
				m_oPen.Color = Color.FromArgb(160,160,160);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 2, nBottomY,this.GroupSize - 2, nTopGroupBottom);
			}
			else
			{
				m_oPen.Color = Color.FromArgb(184,184,184);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 3, nBottomY + 3, this.GroupSize - 3, nTopGroupBottom);
				m_oPen.Color = Color.FromArgb(160,160,160);
				oGraphics.DrawLine(m_oPen,this.GroupSize - 2, nBottomY + 2, this.GroupSize - 2, nTopGroupBottom);
			}

			m_oPen.Color = Color.FromArgb(202,203,202);
			oGraphics.DrawLine(m_oPen,0,nTopGroupBottom,this.GroupSize - 2 ,nTopGroupBottom );
			m_oPen.Color = Color.FromArgb(250,251,250);
			oGraphics.DrawLine(m_oPen,0,nTopGroupBottom + 1,this.GroupSize - 3 ,nTopGroupBottom + 1 );
			m_oPen.Color = Color.FromArgb(184,184,184);
			oGraphics.DrawLine(m_oPen,0,0,0,nTopGroupBottom + 1 );
			m_oPen.Color = Color.FromArgb(160,160,160);
			oGraphics.DrawLine(m_oPen,1,1,1,nTopGroupBottom );

		}
		
		protected virtual void PaintDropLines(Graphics oGraphics)
		{
			if (!this.IsDesignMode)
				return;

			if (DragDropNode != null)
				DragDropNode.Paint(this,oGraphics);

			if (DragDropGroup != null)
				DragDropGroup.Paint(this,oGraphics);
		}

		/// <summary>
		/// Only an empty navigator gets a fill here: white from x = GroupSize to the right edge.
		/// With groups present this method paints nothing.
		/// </summary>
		protected virtual void PaintBackground(Graphics oGraphics)
		{
			Brush oBrush = Brushes.Transparent;
			
			if (Groups.Count == 0)
			{
				oBrush = Brushes.White;
				oGraphics.FillRectangle(oBrush,this.GroupSize,0,Width - this.GroupSize,Height);
			}
		}

		protected virtual void PaintGroups(Graphics oGraphics)
		{
			// At design time an empty navigator shows a gray hint, centered vertically in the area
			// right of x = GroupSize, instead of groups.
			if (IsDesignMode && (Groups.Count == 0))
			{
				string sHelpText = "Please, use right click mouse to add groups and nodes.";
				SizeF oSizeText = oGraphics.MeasureString(sHelpText, this.Font);
				oGraphics.DrawString(sHelpText,this.Font,Brushes.Gray, new Rectangle(this.GroupSize + 1, (int)(Height/2.0) - (int)(oSizeText.Height/2.0),Width - this.GroupSize - 1,(int)(Height/2.0)));
			}
			else
			{

				//step 1 -- calculate my borders
				int nBorderWidth =0 ;
				// The start offset of 2 leaves room for a Classic raised or sunken border. The
				// variable is passed by reference through every painter call, and its value just
				// before the selected group is kept as nExpandedGroupTop for the Messenger pass.
				if (Theme == NavigatorTheme.Classic)
					if (this.Style.BorderStyle == BorderStyle.Raised || Style.BorderStyle == BorderStyle.Sunken)
						nBorderWidth = 2;

				GroupPainter oPainter = new GroupPainter(this);
				int nExpandedGroupTop = -1;

				// paint sorted or not sorted
				int nOrder = 0;
				Group oExpandedGroup = null;
				// GroupOrder records each group's position in this pass, which differs from Index
				// when Sorted is on; the scroll bar code below finds the group after the expanded
				// one by GroupOrder + 1. Sorting uses ArrayList.Sort and so relies on Group's own
				// comparison.
				if (m_bSorted)
				{
					ArrayList sortedCollection= new ArrayList();
					foreach(Group oGroup in Groups)
					{
						sortedCollection.Add(oGroup);
					}
					sortedCollection.Sort();

					foreach(Group oGroup in sortedCollection)
					{
						if (oGroup == null)
							continue;

						//paint closed we always have to paint closed first
						oGroup.GroupOrder = nOrder;
						if (!oGroup.IsSelected)
							oPainter.PaintGroupClosed(oGroup,oGraphics,ref nBorderWidth);
						else
						{
							oExpandedGroup = oGroup;
							if (this.Theme == NavigatorTheme.Messenger)
							{
								nExpandedGroupTop = nBorderWidth;
								oPainter.PaintGroupExpandedTheme1(oGroup,oGraphics,ref nBorderWidth,false);
							}
							else
								oPainter.PaintGroupExpanded(oGroup,oGraphics,ref nBorderWidth);
						}
						nOrder ++;
					}
				}
				else
				{
					foreach(Group oGroup in Groups)
					{
						if (oGroup == null)
							continue;

						//paint closed we always have to paint closed first
						oGroup.GroupOrder = nOrder;
						if (!oGroup.IsSelected)
							oPainter.PaintGroupClosed(oGroup,oGraphics,ref nBorderWidth);
						else
						{
							oExpandedGroup = oGroup;
							if (this.Theme == NavigatorTheme.Messenger)
							{
								nExpandedGroupTop = nBorderWidth;
								oPainter.PaintGroupExpandedTheme1(oGroup,oGraphics,ref nBorderWidth,false);
							}
							else
								oPainter.PaintGroupExpanded(oGroup,oGraphics,ref nBorderWidth);
						}
						nOrder ++;
					}

				}

				// messenger theme stuff
				if (Theme == NavigatorTheme.Messenger && Groups.Count > 0)
				{
					// Messenger: closed groups are repainted from last to first at the rectangles
					// just recorded, then the expanded group is painted again with its last
					// argument true, so it is drawn after all of them.
					for (int i = Groups.Count - 1; i >=0 ; i--)
					{
						Group oGroup = this.Groups[i];
						if (oGroup == oExpandedGroup)
							continue;

						Rectangle oRect = GetGroupRect(oGroup);
						int nTop = oRect.Top;
						oPainter.PaintGroupClosedTheme1(oGroup,oGraphics,ref nTop);
					}
			
					oPainter.PaintGroupExpandedTheme1(oExpandedGroup,oGraphics,ref nExpandedGroupTop,true);
				}

				// The SelectedGroup getter falls back to the first group, so a panel is fitted
				// even when m_oSelectedGroup was null.
				this.SelectedGroup.FitPanelImpl();
				
				//if the setup is painted properly we add the scrollbar when necessery
				if (Theme == NavigatorTheme.Classic)
				//paint the scrollbar if needed
				if (oExpandedGroup == null || Groups.Count == 0)
				{
					// Classic theme: with no expanded group the scroll bar is removed and painting
					// ends.
					Controls.Remove(m_oScrollBar);
					return;
				}
				else
				{
					//calculate the expanded group height
					int nExpandedGroupHeight = this.CalcItemHeight(oExpandedGroup, oGraphics);
				
					//get available space in drawing rectangle
					Rectangle oExpandedGroupRect = (Rectangle)m_mapGroupToRect[oExpandedGroup];
					// The lower bound of the expanded area is the top of the group painted right
					// after it; for the last group in paint order a one-pixel strip at Height - 1
					// stands in. If that group or its rectangle cannot be found, layout stops and
					// the scroll bar keeps its previous state.
					Rectangle oNextGroupRect =  Rectangle.Empty;
					if (oExpandedGroup.GroupOrder == Groups.Count - 1)
						oNextGroupRect = new Rectangle(0,Height - 1,Width,1);
					else
					{
						//find actual drawing rect for the group
						Group oMapGroup = null;
						foreach(Group oGroup in Groups)
						{
							if (oGroup.GroupOrder == oExpandedGroup.GroupOrder + 1)
							{
								oMapGroup = oGroup;
								break;
							}
						}
					
						if (oMapGroup == null)
							return;

						Object oObject = m_mapGroupToRect[oMapGroup];
						
						if (oObject != null)
							oNextGroupRect = (Rectangle)oObject;
					
					}

					//if group is not selected oNextGroups Rect will be Rectangle.Empty and we can safely return
					if (oNextGroupRect == Rectangle.Empty)
						return;

					// Space for nodes is the gap between the expanded header's bottom and the next
					// header's top, less the panel height and 6 pixels when the group has a panel.
					// Example: header top 26 and height 26 (bottom 52), next header top 188: 136
					// pixels; with a 40-pixel panel, 136 - 46 = 90.
					int nSpace = oNextGroupRect.Top - (oExpandedGroupRect.Top + oExpandedGroupRect.Height);
					if (this.SelectedGroup.Panel != null)
						nSpace -= (this.SelectedGroup.Panel.Height + 6);

					//determine the visible height and scrollbar maxsize
					this.m_nGroupDrawingSize = nSpace;
					// With 300 pixels of nodes, 136 of space and GroupSize 26, the scroll size is
					// 300 - 136 + 26 = 190, so offsets may run from 0 down to -190.
					this.m_nGroupScrollSize  = nExpandedGroupHeight - nSpace + GroupSize;
					if (nExpandedGroupHeight > nSpace)
					{
						//if scrollbar is not in the controls we will refresh the oNavigator oGroup when we find it
						bool bInvalidateGroup = false;

						//show scrollbar
						if (!Controls.Contains(m_oScrollBar))
						{
							bInvalidateGroup = true;
							Controls.Add(m_oScrollBar);
						}
						
						// Raised and sunken borders take two extra pixels, so the bar sits 3
						// pixels from the right edge instead of 1.
						if (Style.BorderStyle == BorderStyle.Raised ||
							Style.BorderStyle == BorderStyle.Sunken)

							m_oScrollBar.Left = Width - m_oScrollBar.Width - 3;
						else
							m_oScrollBar.Left = Width - m_oScrollBar.Width - 1;
					
						m_oScrollBar.Height = nSpace;


						// The bar starts 4 pixels under the group's panel when it has one,
						// otherwise right under the expanded header.
						if (this.SelectedGroup.Panel != null)
							m_oScrollBar.Top = SelectedGroup.Panel.Bottom + 4;
						else
							m_oScrollBar.Top = oExpandedGroupRect.Top + oExpandedGroupRect.Height;

						// Maximum is the node height plus one GroupSize, e.g. 300 + 26 = 326.
						m_oScrollBar.Maximum =  nExpandedGroupHeight + this.GroupSize;

						if (m_oSelectedGroup == null)
						foreach(Group oGroup in Groups)
						{
							if (oGroup.IsSelected)
							{
								m_oSelectedGroup = oGroup;
								break;
							}
						}

						// Stored offsets are zero or negative while the bar's Value is positive,
						// hence the sign flips. A group with no stored offset makes the unboxing
						// of a null entry throw, leaving nScroll at 0. The negated offset is
						// clamped into the bar's range; LargeChange becomes the visible height and
						// SmallChange a fifth of it, e.g. 136 gives 27.
						if (m_oSelectedGroup != null && (nSpace > 0))
						{
							int nScroll = 0;
							try
							{
								nScroll = (int)m_mapScrollPos[m_oSelectedGroup];
							}
							catch {}

							if ((-nScroll < m_oScrollBar.Minimum))
								nScroll = -m_oScrollBar.Minimum;

							if (-nScroll > m_oScrollBar.Maximum)
								nScroll = -m_oScrollBar.Maximum;

							m_oScrollBar.Value = -nScroll;
							m_oScrollBar.LargeChange = nSpace;
							m_oScrollBar.SmallChange = (int)(m_oScrollBar.LargeChange / 5.0);
						}


						if (bInvalidateGroup)
						{
							//refresh singleton hashtables
							m_mapGroupToRect.Clear();
							m_mapRectToGroup.Clear();
							m_mapRectToSubItem.Clear();
							m_mapSubItemToRect.Clear();
							m_mapRectToItemBox.Clear();
							m_mapItemBoxToRect.Clear();
							this.PaintGroups(oGraphics);
						}
					}
					else if (Controls.Contains(m_oScrollBar))
					{
						//hide scrollbar
						Controls.Remove(m_oScrollBar);
						
						//refresh singleton hashtables
							m_mapGroupToRect.Clear();
							m_mapRectToGroup.Clear();
							m_mapRectToSubItem.Clear();
							m_mapSubItemToRect.Clear();
							m_mapRectToItemBox.Clear();
							m_mapItemBoxToRect.Clear();
						// Once the nodes fit again the bar is gone, and the groups are repainted
						// at full width after the maps are cleared.
						this.PaintGroups(oGraphics);
					}
				}

				//paint scrollbar for windows xp theme
				if (Theme == NavigatorTheme.WindowsXP || Theme == NavigatorTheme.Hotmail)
					if (oExpandedGroup == null || Groups.Count == 0)
					{
						Controls.Remove(m_oScrollBar);
						return;
					}
					else
					{
						//calculate the expanded group height
						int nExpandedGroupHeight = this.CalcItemHeight(oExpandedGroup, oGraphics);
				
						//get available space in drawing rectangle
						Rectangle oExpandedGroupRect = (Rectangle)m_mapGroupToRect[oExpandedGroup];
						Rectangle oNextGroupRect =  Rectangle.Empty;
						if (oExpandedGroup.GroupOrder == Groups.Count - 1)
							oNextGroupRect = new Rectangle(0,Height - 1,Width,1);
						else
						{
							//find actual drawing rect for the group
							Group oMapGroup = null;
							foreach(Group oGroup in Groups)
							{
								if (oGroup.GroupOrder == oExpandedGroup.GroupOrder + 1)
								{
									oMapGroup = oGroup;
									break;
								}
							}
					
							if (oMapGroup == null)
								return;

							Object oObject = m_mapGroupToRect[oMapGroup];
						
							if (oObject != null)
								oNextGroupRect = (Rectangle)oObject;
					
						}

						//if group is not selected oNextGroups Rect will be Rectangle.Empty and we can safely return
						if (oNextGroupRect == Rectangle.Empty)
							return;

						int nSpace = oNextGroupRect.Top - (oExpandedGroupRect.Top + oExpandedGroupRect.Height);
						if (this.SelectedGroup.Panel != null)
							nSpace -= (this.SelectedGroup.Panel.Height + 6);

						//determine the visible height and scrollbar maxsize

						m_nGroupDrawingSize = nSpace;
						m_nGroupScrollSize = nExpandedGroupHeight - nSpace + GroupSize;
						if (nExpandedGroupHeight > nSpace)
						{
							//if scrollbar is not in the controls we will refresh the oNavigator oGroup when we find it
							bool bInvalidateGroup = false;

							//show scrollbar
							if (!Controls.Contains(m_oScrollBar))
							{
								bInvalidateGroup = true;
								Controls.Add(m_oScrollBar);
							}

							// WindowsXP and Hotmail repeat the Classic calculation with fixed
							// placement: 1 pixel from the right whatever the border, 2 pixels
							// below the panel or header, and 2 pixels shorter than the free space.
							m_oScrollBar.Left = Width - m_oScrollBar.Width - 1;

							m_oScrollBar.Height = nSpace - 2;

							if (this.SelectedGroup.Panel != null)
								m_oScrollBar.Top = SelectedGroup.Panel.Bottom + 2;
							else
								m_oScrollBar.Top = oExpandedGroupRect.Top + oExpandedGroupRect.Height + 2;

							m_oScrollBar.Maximum =  nExpandedGroupHeight + this.GroupSize;

							if (m_oSelectedGroup == null)
								foreach(Group oGroup in Groups)
								{
									if (oGroup.IsSelected)
									{
										m_oSelectedGroup = oGroup;
										break;
									}
								}

							if (m_oSelectedGroup != null && (nSpace > 0))
							{
								int nScroll = 0;
								try
								{
									nScroll = (int)m_mapScrollPos[m_oSelectedGroup];
								}
								catch {}

								if ((-nScroll < m_oScrollBar.Minimum))
									nScroll = -m_oScrollBar.Minimum;

								if (-nScroll > m_oScrollBar.Maximum)
									nScroll = -m_oScrollBar.Maximum;

								m_oScrollBar.Value = -nScroll;
								m_oScrollBar.LargeChange = nSpace;
								m_oScrollBar.SmallChange = (int)(m_oScrollBar.LargeChange / 5.0);
							}


							if (bInvalidateGroup)
							{
								//refresh singleton hashtables
								m_mapGroupToRect.Clear();
								m_mapRectToGroup.Clear();
								m_mapRectToSubItem.Clear();
								m_mapSubItemToRect.Clear();
								m_mapRectToItemBox.Clear();
								m_mapItemBoxToRect.Clear();
								this.PaintGroups(oGraphics);
							}
						}
						else if (Controls.Contains(m_oScrollBar))
						{
							//hide scrollbar
							Controls.Remove(m_oScrollBar);
						
							//refresh singleton hashtables
							m_mapGroupToRect.Clear();
							m_mapRectToGroup.Clear();
							m_mapRectToSubItem.Clear();
							m_mapSubItemToRect.Clear();
							m_mapRectToItemBox.Clear();
							m_mapItemBoxToRect.Clear();
							this.PaintGroups(oGraphics);
						}
					}

				// paint scrollbar for messenger theme
				if (Theme == NavigatorTheme.Messenger)
					if (oExpandedGroup == null || Groups.Count == 0)
					{
						Controls.Remove(m_oScrollBar);
					}
					else
					{
						//calculate the expanded group height
						int nExpandedGroupHeight = this.CalcItemHeight(oExpandedGroup, oGraphics);
				
						//get available space in drawing rectangle
						Rectangle oExpandedGroupRect = (Rectangle)m_mapGroupToRect[oExpandedGroup];
						Rectangle oNextGroupRect =  Rectangle.Empty;
						if (oExpandedGroup.GroupOrder == Groups.Count - 1)
							oNextGroupRect = new Rectangle(0,Height - 1,Width,1);
						else
						{
							//find actual drawing rect for the group
							Group oMapGroup = null;
							foreach(Group oGroup in Groups)
							{
								if (oGroup.GroupOrder == oExpandedGroup.GroupOrder + 1)
								{
									oMapGroup = oGroup;
									break;
								}
							}
					
							if (oMapGroup == null)
								return;

							Object oObject = m_mapGroupToRect[oMapGroup];
						
							if (oObject != null)
								oNextGroupRect = (Rectangle)oObject;
					
						}

						//if group is not selected oNextGroups Rect will be Rectangle.Empty and we can safely return
						if (oNextGroupRect == Rectangle.Empty)
							return;

						// Messenger space does not use the next header: it is the control height
						// minus a fixed 34-pixel top, less panel height and 6 when there is a
						// panel. Example: Height 240 gives 206, and the bar appears once the nodes
						// are taller than 201 (nSpace - 5).
						int nSpace = Height - 34;
						if (this.SelectedGroup.Panel != null)
							nSpace -= (this.SelectedGroup.Panel.Height + 6);

						//determine the visible height and scrollbar maxsize
						this.m_nGroupDrawingSize = nSpace;
						this.m_nGroupScrollSize  = nExpandedGroupHeight - nSpace + GroupSize;
						if (nExpandedGroupHeight > (nSpace - 5))
						{
							//if scrollbar is not in the controls we will refresh the oNavigator oGroup when we find it
							bool bInvalidateGroup = false;

							//show scrollbar
							if (!Controls.Contains(m_oScrollBar))
							{
								bInvalidateGroup = true;
								Controls.Add(m_oScrollBar);
							}
				
							m_oScrollBar.Left = Width - m_oScrollBar.Width - 2;

							// Messenger bar: 3 pixels below the panel and nSpace + 1 tall, or from
							// y = 34 and nSpace - 5 tall without one; Maximum adds the fixed 34
							// instead of GroupSize.
							if (this.SelectedGroup.Panel != null)
							{
								m_oScrollBar.Top = SelectedGroup.Panel.Bottom + 3;
								m_oScrollBar.Height = nSpace + 1;
							}
							else
							{
								m_oScrollBar.Top = 34;
								m_oScrollBar.Height = nSpace - 5;
							}
						
							m_oScrollBar.Maximum =  nExpandedGroupHeight + 34;

							if (m_oSelectedGroup == null)
							foreach(Group oGroup in Groups)
							{
								if (oGroup.IsSelected)
								{
									m_oSelectedGroup = oGroup;
									break;
								}
							}

							if (m_oSelectedGroup != null && (nSpace > 0))
							{
								int nScroll = 0;
								try
								{
									nScroll = (int)m_mapScrollPos[m_oSelectedGroup];
								}
								catch {}

								if ((-nScroll < m_oScrollBar.Minimum))
									nScroll = -m_oScrollBar.Minimum;

								if (-nScroll > m_oScrollBar.Maximum)
									nScroll = -m_oScrollBar.Maximum;

								m_oScrollBar.Value = -nScroll;
								m_oScrollBar.LargeChange = nSpace;
								m_oScrollBar.SmallChange = (int)(m_oScrollBar.LargeChange / 5.0);
							}


							if (bInvalidateGroup)
							{
								//refresh singleton hashtables
								m_mapGroupToRect.Clear();
								m_mapRectToGroup.Clear();
								m_mapRectToSubItem.Clear();
								m_mapSubItemToRect.Clear();
								m_mapRectToItemBox.Clear();
								m_mapItemBoxToRect.Clear();
								this.PaintGroups(oGraphics);
								bInvalidateGroup = false;
							}
						}
						else if (Controls.Contains(m_oScrollBar))
						{
							//hide scrollbar
							Controls.Remove(m_oScrollBar);
						
							//refresh singleton hashtables
							m_mapGroupToRect.Clear();
							m_mapRectToGroup.Clear();
							m_mapRectToSubItem.Clear();
							m_mapSubItemToRect.Clear();
							m_mapRectToItemBox.Clear();
							m_mapItemBoxToRect.Clear();
							this.PaintGroups(oGraphics);
						}
					}
			}
		}
		
		//
		// Internal Methods

		internal void  RecalcLayout()
		{
		}
		
		//
		// this two methods calcs the hegiht of the expanded oGroup to fit in the rectangle

		internal int CalcItemHeight(Group oGroup, Graphics oGraphics)
		{
			// Total node height of a group: the recursive Node overload summed over its top-level
			// nodes.
			int nHeight = 0;
			foreach(Node oNode in oGroup.Nodes)
				nHeight += this.CalcItemHeight(oNode,oGraphics);
			return nHeight;
		}
		
		//
		// This is recursive method for sub nodes

		protected virtual int CalcItemHeight(Node oNode, Graphics oGraphics)
		{
			// A node counts its own height plus its spacing and adds its children only when
			// expanded. Example: a node of 18 + 2 with two leaf children of 18 + 2 gives 60 when
			// expanded and 20 when collapsed.
			int nHeight = oNode.GetHeight(oGraphics) + oNode.GetNodeSpace();
			
			if (!oNode.IsExpanded)
				return nHeight;
			
			if (oNode.Nodes.Count == 0)
				return nHeight;
			
			foreach (Node oChildNode in oNode.Nodes)
				nHeight += CalcItemHeight(oChildNode,oGraphics);
			
			return nHeight;
		}

		internal DashStyle GetBorderStyle(BorderStyle oBorderStyle)
		{
			// Outside the Classic theme lines are always solid. In Classic, None and Solid give
			// solid, while Dot and any other value, such as Raised or Sunken, give dotted.
			if (Theme != NavigatorTheme.Classic)
				return DashStyle.Solid;

			if (oBorderStyle == BorderStyle.Dot)
				return DashStyle.Dot;
			else if (oBorderStyle == BorderStyle.None)
				return DashStyle.Solid;
			else if (oBorderStyle == BorderStyle.Solid)
				return DashStyle.Solid;

			return DashStyle.Dot;
		}

		internal static DashStyle GetLineStyle(LineStyle oLineStyle)
		{
			// Solid maps to solid; Dot and any other value give dotted.
			if (oLineStyle == LineStyle.Dot)
				return DashStyle.Dot;
			else if (oLineStyle == LineStyle.Solid)
				return DashStyle.Solid;
			
			return DashStyle.Dot;
		}

		/// <summary>
		/// 255 is fully opaque. Nodes are dimmed to 100 only when they highlight the selected path,
		/// outside design mode, while the pointer is away from the control: nodes off the selected
		/// path always, and every node when a group is selected but no node is. Reading
		/// SelectedNode here may search all groups when no node is cached.
		/// </summary>
		internal int GetNodeAlpha(Node oNode)
		{
			int nAlpha = 255;
			if (!oNode.GetHighlightSelectedPath())
				return nAlpha;
			if (IsDesignMode)
				return nAlpha;

			if (!m_bFocus)
			{
				if (!oNode.IsInSelectedPath())
					return nAlpha = 100;
				if (this.SelectedGroup != null && this.SelectedNode == null)
					nAlpha = 100;
			}
			return nAlpha;
		}

		internal Rectangle GetNodeBoxRect(Node oNode)
		{
			if (oNode == null)
				return Rectangle.Empty;

			Object oObject = this.m_mapItemBoxToRect[oNode];
			if (oObject == null)
				return Rectangle.Empty;
			
			return (Rectangle)oObject;
		}
		/// <summary>
		/// Clears the selected group's IsSelected flag and the field, then the node selection
		/// through ClearNodeSelection.
		/// </summary>
		public void ClearAllSelection()
		{
			if (this.m_oSelectedGroup != null)
				this.m_oSelectedGroup.IsSelected = false;
			this.m_oSelectedGroup = null;
			ClearNodeSelection();
		}
		
		public void ClearNodeSelection()
		{
			if (this.m_oSelectedNode != null)
				if (this.m_oSelectedNode.IsSelected)
					this.m_oSelectedNode.IsSelected = false;
			this.m_oSelectedNode = null;
		}
		
		/// <summary>
		/// Selects the node's group, collects its ancestors with the root first, and expands them
		/// from the top down so each parent is open before its child; the node itself is not
		/// expanded.
		/// </summary>
		public void ExpandPath(Node oNode)
		{
			oNode.Group.Select();
			
			ArrayList oList = new ArrayList();
			while (oNode.Parent != null)
			{
				oList.Insert(0,oNode.Parent);
				oNode = oNode.Parent;
			}

			//now expand all
			foreach (Node o in oList)
				o.Expand();
		}

		/// <summary>
		/// Restarts blinking on the selected node without expanding its path; does nothing when no
		/// group or node is selected.
		/// </summary>
		public void Flash()
		{
			if (SelectedGroup == null)
				return;
			if (SelectedNode == null)
				return;

			for (Node n = FlashingNode; n != null;n = n.Parent)
				n.Flash = false;
			Invalidate();
			
			FlashingNode = SelectedNode;
			
			//show my oSelectedNode
			Flash(FlashingNode);
		}

		/// <summary>
		/// Drops any current blink and flashes oNode without expanding its ancestors.
		/// </summary>
		public void Flash(Node oNode)
		{
			//first drop the flashing
			for (Node n = FlashingNode; n != null; n = n.Parent)
				n.Flash = false;
			Invalidate();

			FlashingNode = oNode;
			Flash(FlashingNode,false);
		}

		/// <summary>
		/// Brings the node's group forward and scrolls the node into view before blinking,
		/// optionally expanding its ancestors. The previous flash thread is aborted, any exception
		/// ignored, and a background thread runs OnFlashImpl so its sleeps do not block the caller.
		/// </summary>
		public void Flash(Node oNode, bool bExpand)
		{
			if (m_oSelectedGroup != oNode.Group)
				oNode.Group.Select();

			SetNodeScrollVisible(oNode,false);

			//first drop the flashing
			for (Node n = FlashingNode; n != null; n = n.Parent)
				n.Flash = false;
			Invalidate();

			FlashingNode = oNode;

			if (bExpand)
				this.ExpandPath(oNode);

			try
			{
				if (m_oFlashThread != null)
					m_oFlashThread.Abort();
			}
			catch {}

			m_oFlashThread = new Thread(new ThreadStart(this.OnFlashImpl));
			m_oFlashThread.IsBackground = true;
			m_oFlashThread.Start();

		}
		
		/// <summary>
		/// Same as Flash() but passes bExpand through.
		/// </summary>
		public void Flash(bool bExpand)
		{
			if (SelectedGroup == null)
				return;
			if (SelectedNode == null)
				return;

			for (Node n = FlashingNode; n != null;n = n.Parent)
				n.Flash = false;
			
			Invalidate();
			
			FlashingNode = SelectedNode;
			
			//show my oSelectedNode
			Flash(FlashingNode,bExpand);
		}

		//
		// Simple flasher running on a background thread
		
		protected void OnFlashImpl()
		{
			// Runs 4 * 4 + 1 = 17 steps of 150 ms, about 2.5 seconds, setting Flash on the node
			// and every ancestor. The flag starts false, so odd steps show it set and the last
			// step, 16, leaves it clear; then FlashingNode is dropped and a final repaint
			// requested. This runs off the UI thread.
			bool bFlash = false;
			
			for (int i = 0; i < 4*4 + 1; i++)
			{
				for (Node n = FlashingNode; n != null; n = n.Parent)
					n.Flash = bFlash;
				this.Invalidate();
				Thread.Sleep(150);
				bFlash = !bFlash;
			}
			FlashingNode = null;
			this.Invalidate();
		}
		
		
		//style and apply my oGroup
		public void ApplyStyle(NavigatorStyle oStyle, GroupStyle oGroupDefaultStyle)
		{
			// Copies only the border color and style from oStyle, plus the default group style.
			this.Style.BorderColor = oStyle.BorderColor;
			this.Style.BorderStyle = oStyle.BorderStyle;
			
			this.Style.DefaultGroupStyle.ApplyStyle(oGroupDefaultStyle);
		}
		
		public bool AddNodeByPath(string sPath)
		{
			return AddNodeByPath(sPath,true);
		}
		
		/// <summary>
		/// The key is checked before anything is added, so a duplicate key throws with the tree
		/// unchanged. After adding, the node is found again by path to receive the key; if the path
		/// already existed, nothing new is added but that node still gets the key.
		/// </summary>
		public bool AddNodeByPath(string sPath, string sNodeKey)
		{
			//first check to see that key doesnt exists already
			if (GetNodeByKey(sNodeKey) != null)
				throw new Exception("Node with the specified key [" + sNodeKey + "] already exists. Node cannot be added.");

			//add node properly to the tree
			bool bAdded = AddNodeByPath(sPath,true);

			if (!bAdded)
				return bAdded;

			//retag the node
			Node oNode = GetNodeByPath(sPath);
			oNode.Key = sNodeKey;

			//everything went ok
			return true;
		}

		/// <summary>
		/// An absolute path starts with the separator and names a group: with "\" as separator,
		/// "\Mail\Inbox\Today" means group "Mail", and once that group is found the first 1 + 4 + 1
		/// = 6 characters are removed, leaving "Inbox\Today". A missing group is created only when
		/// bCreateStructure is true. A relative path such as "Inbox\Today" is resolved in
		/// SelectedGroup.
		/// </summary>
		public bool AddNodeByPath(string sPath, bool bCreateStructure)
		{
			
			Group oGroup = GetGroupFromPath(sPath);

			//no such oGroup and don't want do create it
			if ((oGroup == null) && (!bCreateStructure))
				return false;

			//there's no such oGroup but we will create it
			if (oGroup == null)
			{
				//check for absolute path
				if (sPath.IndexOf(this.PathSeparator) == 0)
				{
					oGroup = new Group(this.GetGroupNameFromPath(sPath),this); 
					Groups.Add(oGroup);
				}
			}

			if (oGroup == null)
				oGroup = this.SelectedGroup; //relative path to previously selected oGroup
			else
				sPath = sPath.Remove(0,oGroup.Text.Length + 2 * this.PathSeparator.Length);

			string[] sNodes = GetNodesFromPath(sPath);

			Node oCurNode = null;
			NodeCollection oCol = oGroup.Nodes;
			// In creating mode each segment reuses a child with the same text or creates one, at
			// top level for the first segment and under the current node afterwards, and the
			// result is true even when every segment already existed.
			if (bCreateStructure)
			{
				foreach (string s in sNodes)
				{
					Node oNode = this.GetCollectionNode(oCol,s);
					if (oNode == null && oCurNode == null)
					{
						oNode = new Node(oGroup);
						oNode.Text = s;
						oNode.Group = oGroup;
						oCol.Add(oNode);
					}
					if (oNode == null && oCurNode != null)
					{
						oNode = new Node(oCurNode);
						oNode.Text = s;
						oNode.Group = oGroup;
						oNode.Parent = oCurNode;
						oCol.Add(oNode);
					}
					oCol = oNode.Nodes;
					oCurNode = oNode;
				}

				return true;
			}
			else
			{
				// Without creation every segment but the last must already exist, and the last is
				// made through CreateSubNode on its parent; a single-segment path returns false
				// because there is no parent to add to.
				Node oCurrentNode = null;
				for (int i = 0; i < sNodes.Length - 1; i++)
				{
					string sCurrentNode = sNodes[i];
					oCurrentNode = GetCollectionNode(oCol,sCurrentNode);
					if (oCurrentNode == null)
						return false;

					//goto next
					oCol = oCurrentNode.Nodes;
				}
				
				if (oCurrentNode == null)
					return false;

				//now look for the new oNode in the current NodeCollection
				Node oNewNode = oCurrentNode.CreateSubNode();
				oNewNode.Text = sNodes[sNodes.Length - 1];
				oNewNode.Group = oGroup;
				oNewNode.Parent = oCurrentNode;
				return true;
			}
		}

		/// <summary>
		/// Same path rules as AddNodeByPath but read-only: each segment must match a child's text
		/// exactly, and the first missing one returns null, as does an absolute path naming an
		/// unknown group.
		/// </summary>
		public Node GetNodeByPath(string sPath)
		{
			if (sPath == null)
				return null;

			Group oGroup = GetGroupFromPath(sPath);

			//if we have absolute path we must have a oGroup
			if ((oGroup == null) && (sPath.IndexOf(this.PathSeparator) == 0))
				return null;

			if (oGroup == null)
				oGroup = this.SelectedGroup; //relative path to previously selected oGroup
			else
				sPath = sPath.Remove(0,oGroup.Text.Length + 2 * this.PathSeparator.Length);

			string[] sNodes = GetNodesFromPath(sPath);

			NodeCollection oCol = oGroup.Nodes;
			Node oCurrentNode = null;
			foreach (string oNode in sNodes)
			{
				oCurrentNode = GetCollectionNode(oCol,oNode);
				if (oCurrentNode == null)
					return null;
				oCol = oCurrentNode.Nodes;
			}
					
			return oCurrentNode;
		}

		public void ClearNodeKeys()
		{
			// The values are copied out and the map cleared before any node is touched, so the
			// loop that resets Key walks the copy rather than the hashtable.
			ArrayList oList = new ArrayList();
			foreach(Node oNode in m_mapNodeKey.Values)
				oList.Add(oNode);

			m_mapNodeKey.Clear();

			foreach(Node oNode in oList)
				oNode.Key = null;
		}

		public Node GetNodeByKey(string sKey)
		{
			// Hashtable rejects a null key, so a null sKey makes ContainsKey throw.
			if (!m_mapNodeKey.ContainsKey(sKey))
				return null;

			return m_mapNodeKey[sKey] as Node;
		}

		public Node[] GetNodesByTag(object oTag)
		{
			// Matches are gathered group by group in collection order; with none the result is an
			// empty array, not null.
			ArrayList oList = new ArrayList();
            
			foreach (Group oGroup in Groups)
			{
				Node[] oNode = oGroup.GetNodesByTag(oTag);
				
				if (oNode != null)
					if (oNode.Length > 0)
						oList.AddRange(oNode);
			}

			Node[] oNodes = new Node[oList.Count];
			oList.CopyTo(oNodes);
			return oNodes;
		}
		
		//
		// Trial version check
		
		DateTime GetTrialDate(System.TimeSpan trialDate)
		{
			long ticks = ((long)trialDate.TotalMilliseconds);			
			double tstamp = System.Math.Log10(ticks);

			if( tstamp > System.DateTime.Now.Ticks / System.Math.Log(ticks) )
				return DateTime.FromFileTime( (long) tstamp );
			else
				return DateTime.FromOADate( ticks );
		}		
		
		private bool CheckTrialLicense()
		{
			DateTime dt = GetTrialDate(DateTime.MaxValue - DateTime.Now);
			Random ri = new Random( (int) DateTime.Now.Ticks );
			int riVal = ri.Next(1000);

			if( dt == DateTime.MinValue )
					throw new LicenseException(typeof(Navigator));

			DateTime tsDate = dt;
			if( tsDate > DateTime.Now.AddDays(-14))
				return false;
			else
				return true;
		}

		
		//methods
		
		internal void Copy (Navigator oNavigator)
		{
			// Copies appearance and behavior from another navigator but no groups or nodes;
			// assigning Parent places this control in the same container. Theme is set last, after
			// both style copies, so its setter may still replace default group colors and, for any
			// theme but Classic, force a solid border.
			this.AllowDrop = oNavigator.AllowDrop;
			this.Anchor = oNavigator.Anchor;
			this.BackColor = oNavigator.BackColor;
			this.BackgroundImage = oNavigator.BackgroundImage;
			this.BindingContext = oNavigator.BindingContext;
			this.Capture = oNavigator.Capture;
			this.CausesValidation = oNavigator.CausesValidation;
			this.ContextMenu = oNavigator.ContextMenu;
			this.Cursor = oNavigator.Cursor;

			this.Style.DefaultGroupStyle.ApplyStyle(oNavigator.Style.DefaultGroupStyle);

			this.Enabled = oNavigator.Enabled;
			this.Font = oNavigator.Font;
			this.ForeColor = oNavigator.ForeColor;
			this.GroupImageList = oNavigator.GroupImageList;
			this.Height = oNavigator.Height;
			this.ImeMode = oNavigator.ImeMode;
			this.Parent = oNavigator.Parent;
			this.PathSeparator = oNavigator.PathSeparator;
			
			this.Sorted = oNavigator.Sorted;
			this.Style.ApplyStyle(oNavigator.Style);

			this.TabStop = oNavigator.TabStop;
			this.Visible = oNavigator.Visible;
			this.Width = oNavigator.Width;
			this.Theme = oNavigator.Theme;
		}
		
		internal bool ContainsNode(Node oNode)
		{
			return NodePool.Contains(oNode);
		}
		
		internal void SetSelectedGroup(Group oGroup)
		{
			m_oSelectedGroup = oGroup;
		}

		/// <summary>
		/// Clears IsSelected on every group, oGroup included, and only then stores oGroup, so no
		/// earlier group is left flagged.
		/// </summary>
		internal void SetSelectedGroup2(Group oGroup)
		{
			foreach(Group o in this.Groups)
				o.IsSelected = false;
			m_oSelectedGroup = oGroup;
		}

		internal void SetSelectedNode(Node oNode)
		{
			m_oSelectedNode = oNode;
		}

		/// <summary>
		/// Renumbers NodeOrder over the selected group's nodes in the order
		/// GetNodesCollectionSorted returns, with one counter passed by reference; Up and Down keys
		/// move by this order. Skipped when Sorted is on.
		/// </summary>
		internal void RecalcNodeOrder()
		{
			if (Sorted)
				return;

			int nOrder = 0;
			Node[] oList = SelectedGroup.Nodes.GetNodesCollectionSorted();
			foreach (Node oNode in oList)
				oNode.RecalcNodeOrder(ref nOrder);
		}
		
		internal void SetNodeScrollVisible(Node oNode)
		{
			this.SetNodeScrollVisible(oNode, false);
		}

		/// <summary>
		/// Acts only when the scroll bar is shown and the group has no panel, and outside design
		/// mode unless bIgnoreDesignMode is set. Refresh repaints at once first, so the maps hold
		/// the node's current rectangle.
		/// </summary>
		internal void SetNodeScrollVisible(Node oNode, bool bIgnoreDesignMode)
		{
			if (!Controls.Contains(m_oScrollBar))
				return;

			if (IsDesignMode && !bIgnoreDesignMode)
				return;

			if (oNode.Group.Panel != null)
				return;
			
			Refresh();
			Rectangle oRect;
			try
			{
				// A missing map entry unboxes null and throws, which falls back to the item box
				// rectangle; if that is missing too, the method gives up.
				oRect = (Rectangle)m_mapSubItemToRect[oNode];
			}
			catch
			{
				//try item box instead
				try
				{
					oRect = (Rectangle)m_mapItemBoxToRect[oNode];
				}
				catch
				{
					return;
				}
			}

			try
			{
				int nCurrentScroll = 0;
                
				// The visible window runs from (Index + 1) * GroupSize down by
				// m_nGroupDrawingSize. A node outside it has its unscrolled top recovered by
				// subtracting the negative offset. Example: GroupSize 26, first group, drawing
				// size 136, offset 0, node top 300: window 26 to 162, nNodeTop 300, new offset
				// -(300 - 68 - 0) = -232, which puts the node at y = 68. A node whose unscrolled
				// top is within the drawing size resets the offset to 0.
				int nTop = (oNode.Group.Index + 1)* this.GroupSize;
				int nBottom = nTop + m_nGroupDrawingSize;
				try
				{
					nCurrentScroll = (int)m_mapScrollPos[oNode.Group];
				}
				catch
				{}
                
				if ((oRect.Bottom >= nBottom) || (oRect.Top < nTop))
				{
					//set visible
					int nNodeTop = oRect.Top - nCurrentScroll;
					int nGroupHeight = m_nGroupDrawingSize;
					if (nNodeTop >= m_nGroupDrawingSize)
						nCurrentScroll = -(nNodeTop - (int)(nGroupHeight/2.0) - oNode.Group.Index * this.GroupSize);
					else
						nCurrentScroll = 0;
					
					//first remove if previous scroll size was saved
					this.m_mapScrollPos.Remove(oNode.Group);
					// Hashtable.Add throws on an existing key, hence the Remove just before it.
					this.m_mapScrollPos.Add(oNode.Group,nCurrentScroll);
                    
				}
			}
			catch {}
			Refresh();
		}

		/// <summary>
		/// A null key is ignored and registering a node again under its own key is allowed; the
		/// same key for a different node throws.
		/// </summary>
		internal void SetNodeKey(Node oNode, string sKey)
		{
			if (sKey == null)
				return;
			
			if (m_mapNodeKey.ContainsKey(sKey))
			{
				Node oFoundNode = m_mapNodeKey[sKey] as Node;
				if (oNode != oFoundNode)
					throw new Exception("Key '" + sKey + "' is already in the NodeKey dictionary, key cannot be added.");
			}
			else
				m_mapNodeKey.Add(sKey,oNode);
		}

		internal void ClearNodeKey(string sKey)
		{
			if (sKey == null)
				return;

			if (!m_mapNodeKey.ContainsKey(sKey))
				return;

			m_mapNodeKey.Remove(sKey);
		}
		
		//private methods

		private Node GetCollectionNode(NodeCollection oCollection, string sNode)
		{
			// First direct child whose text equals sNode exactly, case-sensitive; deeper nodes are
			// not searched.
			foreach (Node oNode in oCollection)
				if (oNode.Text == sNode)
					return oNode;
			return null;
		}

		/// <summary>
		/// Splits on the whole separator string. With "\": "Inbox\Today" gives ["Inbox", "Today"],
		/// "Inbox" gives ["Inbox"], "Inbox\" gives ["Inbox", ""] and an empty path gives [""].
		/// </summary>
		private string[] GetNodesFromPath(string sPath)
		{
			ArrayList oList = new ArrayList();
			int nIndex = 0; string sResult;
			while (nIndex != -1)
			{
				nIndex = sPath.IndexOf(PathSeparator);
				if (nIndex == -1)
					sResult = sPath;
				else
					sResult = sPath.Substring(0,nIndex);

				oList.Add(sResult);

				if (nIndex == -1)
					break;

				sPath = sPath.Substring(nIndex + PathSeparator.Length); //remove the part and the separator
			}
			
			//fixed size
			string[] sNodes = new string[oList.Count];
			oList.CopyTo(sNodes);
			return sNodes;
		}

		private Group GetGroupFromPath(string sPath)
		{
			string sGroup = this.GetGroupNameFromPath(sPath);
			
			foreach(Group oGroup in Groups)
			{
				if (oGroup.Text != sGroup)
					continue;
				return oGroup;
			}
			return null;
		}

		/// <summary>
		/// Returns null unless the path starts with the separator. "\Mail\Inbox" finds the second
		/// separator at 5 and returns Substring(1, 4) = "Mail"; "\Mail" has no second separator,
		/// the length comes out negative and Substring throws.
		/// </summary>
		private string GetGroupNameFromPath(string sPath)
		{
			//first check if the path is valid root path
			if (sPath.IndexOf(PathSeparator) != 0)
				return null;

			int nIndex = sPath.IndexOf(PathSeparator,1);
			return sPath.Substring(PathSeparator.Length,nIndex - PathSeparator.Length);
		}
		
		/// <summary>
		/// Group headers are tested before node rectangles, so a point inside both resolves to the
		/// group. Item boxes are not tested here; OnClick checks them itself.
		/// </summary>
		internal System.ComponentModel.Component GetSubObjectAtPoint(Point oPoint)
		{
			foreach(Rectangle oRect in m_mapRectToGroup.Keys)
				if (oRect.Contains(oPoint))
					return m_mapRectToGroup[oRect] as Group;

			foreach(Rectangle oRect in m_mapRectToSubItem.Keys)
				if (oRect.Contains(oPoint))
					return m_mapRectToSubItem[oRect] as Node;

			return null;
		}

		internal Rectangle GetNodeRect(Node oNode)
		{
			if (oNode == null)
				return Rectangle.Empty;
			if (!this.m_mapSubItemToRect.ContainsKey(oNode))
				return Rectangle.Empty;
			return (Rectangle)this.m_mapSubItemToRect[oNode];
		}

		internal Rectangle GetGroupRect(Group oGroup)
		{
			if (oGroup == null)
				return Rectangle.Empty;
			if (!m_mapGroupToRect.Contains(oGroup))
				return Rectangle.Empty;
			return (Rectangle)m_mapGroupToRect[oGroup];
		}

		/// <summary>
		/// Width left for painting once a visible scroll bar is subtracted.
		/// </summary>
		internal int GetDrawWidth()
		{
			if (this.Controls.Contains(this.m_oScrollBar))
				return this.Width - this.m_oScrollBar.Width;
			return this.Width;
		}

		/// <summary>
		/// Space between the selected group's bottom and the next group's top, less 2; "next"
		/// follows collection Index rather than paint order, and the last group uses a strip at
		/// Height - 1. Example: next top 188, selected bottom 52 gives 134.
		/// </summary>
		internal int GetGroupDrawingHeight(Group group)
		{
			Group oGroup = group;
			Rectangle oNextGroupRect = Rectangle.Empty;

			if (oGroup == Groups[Groups.Count - 1])
				oNextGroupRect = new Rectangle(0,Height - 1,Width,1);
			else
			{
				Object oObject = m_mapGroupToRect[Groups[oGroup.Index + 1]];
				if (oObject != null)
					oNextGroupRect = (Rectangle)m_mapGroupToRect[Groups[oGroup.Index + 1]];
			}


			return oNextGroupRect.Top - this.GetGroupRect(SelectedGroup).Bottom - 2;
		}

		internal void ClearDesignHighlight()
		{
			foreach(Group oGroup in Groups)
				oGroup.ClearDesignHighlight();
		}

		internal void ClearDesignSelection()
		{
			foreach(Group oGroup in Groups)
				oGroup.ClearDesignSelection();
		}

		
		internal int GetScrollBarWidth()
		{
			if (Controls.Contains(this.m_oScrollBar))
				return m_oScrollBar.Width;
			return 0;

		}

		internal void ClearHover()
		{
			foreach(Group oGroup in Groups)
				oGroup.IsHover = false;
			Invalidate();
		}

		//
		// Updates my Nodes and groups path/text 
		//

		private void UpdateNodeGroupTextSeparator(string sNewSeparator)
		{
			foreach (Group oGroup in Groups)
				oGroup.UpdateNodeGroupTextSeparator(sNewSeparator);
		}

		/// <summary>
		/// Drag auto-scroll loop, started by OnDragOver on its own thread. Each round reads the
		/// stored offset, or the bar's Value when none is stored, moves it down by SmallChange,
		/// stores it, repaints and sleeps 300 ms; with SmallChange 27 it goes 0, -27, -54 and so
		/// on. It stops once the offset reaches -(m_nGroupScrollSize + GroupSize) or when
		/// OnDragOver aborts the thread.
		/// </summary>
		private void OnDragScrollDown()
		{
			m_bDragScrollDownRunning = true;
			m_bDragScrollUpRunning = true;
			while (true)
			{
				int nScrollY = this.m_oScrollBar.Value;
				Group oScrollGroup = this.m_oSelectedGroup;
				
				if (this.m_mapScrollPos.Contains(oScrollGroup))
					nScrollY = (int)this.m_mapScrollPos[oScrollGroup];

				nScrollY = nScrollY - m_oScrollBar.SmallChange;
				
				if (nScrollY <= -(m_nGroupScrollSize + GroupSize))
				{
					nScrollY = - m_nGroupScrollSize; break;
				}
                
				if (nScrollY > 0)
				{
					nScrollY = 0; break;
				}

				if (m_mapScrollPos.Contains(oScrollGroup))
					m_mapScrollPos.Remove(oScrollGroup);

				m_mapScrollPos.Add(oScrollGroup,nScrollY);
				this.Invalidate();
				System.Threading.Thread.Sleep(300);
			}
		}
		
		/// <summary>
		/// Mirror of OnDragScrollDown: moves the offset toward 0 by SmallChange every 300 ms and
		/// stops when it would rise above 0 or fall below -m_nGroupScrollSize.
		/// </summary>
		private void OnDragScrollUp()
		{
			m_bDragScrollUpRunning = true;
			m_bDragScrollDownRunning = true;
			while (true)
			{
				int nScrollY = this.m_oScrollBar.Value;
				Group oScrollGroup = this.m_oSelectedGroup;

				if (this.m_mapScrollPos.Contains(oScrollGroup))
					nScrollY = (int)this.m_mapScrollPos[oScrollGroup];
				
				nScrollY = nScrollY + m_oScrollBar.SmallChange;
				
				if (nScrollY < -m_nGroupScrollSize)
				{
					nScrollY = - m_nGroupScrollSize; break;
				}
                
				if (nScrollY > 0)
				{
					nScrollY = 0; break;
				}

				if (m_mapScrollPos.Contains(oScrollGroup))
					m_mapScrollPos.Remove(oScrollGroup);

				m_mapScrollPos.Add(oScrollGroup,nScrollY);
				this.Invalidate();
				System.Threading.Thread.Sleep(300);
			}
		}

		/// <summary>
		/// Reads five tagged fields from the decoded resource text, the tag names coming from
		/// NodeFactory.Generate2. A key not starting with "NAVS20" throws LicenseException, which
		/// BFound treats as a failed match. It then probes ten registry keys under
		/// HKEY_LOCAL_MACHINE whose paths differ only in a minor version digit 0 to 9 and returns
		/// if none exists; otherwise it stores the company, name and key values in a writable
		/// subkey under Software, swallowing any registry error.
		/// </summary>
		private static void ProcessInfoData(string sData)
		{
			Assembly oAssembly = Assembly.GetEntryAssembly();
			NodeFactory oNF = NodeFactory.GetInstance();

			string sKey = GetInfoDataToken(sData,oNF.Generate2("4CAHA1B335AG4HB12F314F4B45AB4J44A4A2AJ5E30AFAG4B4C45AJ3ABCBD4I4H354F4CABA3AHB33D3344BBA45A4AAA3D414C4B4D5BAB3H3H"));
			string sName = GetInfoDataToken(sData,oNF.Generate2("B55A5DAD4JAAAC4A4BBEAD4HAC2J33BEADA14A55A2BC50AJ4J504D52AHBBAGBE5DAG314J3AAC2JAC304A50544J342J5A5A345A4H41413H3H"));
			string sEvalUntil = GetInfoDataToken(sData,oNF.Generate2("AG443AAD4IAA3A5CAC5AB4354F544BA4504GB15B3431B54I50BA454I5B5530A24C4B3A4G53BAB44B54B054434G5B3B5B4CAF3C3C33AB3H3H"));
			string sVersion = GetInfoDataToken(sData,oNF.Generate2("AGB042B5414F314ABC522JABBB43B43BA234AG51AC4D324F5C5A50B1415EBB2FA34BB1AJBE413250AI5E4E41315EA4344250A1AA5A513H3H"));
			string sCompany = GetInfoDataToken(sData,oNF.Generate2("AG443AAD4IAA3A5CAC5ABA4GA23A35305344B05BB1BC52454A3CAE3C4DB4A15D4C4G424F2F4H3BB52F4H4E324J5A42343BB24I2FAE513H3H"));

			if (sKey.IndexOf("NAVS20") != 0)
				throw new LicenseException(typeof(Navigator));

			//check for version

			bool bInstalled = false;
			for (int i = 0; i < 10; i++)
			{
				string sRegKey = "Software\\Microsoft\\VisualStudio\\7." + i.ToString() + "\\AssemblyFolders\\ObriRex Navigator v2.0";
				Microsoft.Win32.RegistryKey oTmpKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sRegKey);
				if (oTmpKey != null)
				{
					bInstalled = true;
					break;
				}
			}

			if (!bInstalled)
				return;
							
			//save key at HKEY_LOCAL_MACHINE\\Software\\ObriRex\\Navigator
			//true to writable
			try
			{
				Microsoft.Win32.RegistryKey oKey =
					Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\ObriRex\Components\Navigator",true);
                				
				// Each missing level under Software is created in turn, down to a Navigator key,
				// so a partly existing tree is completed.
				if (oKey == null)
				{
					//main key HKEY_LOCAL_MACHINE
					Microsoft.Win32.RegistryKey oMainKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software",true);
					oKey = oMainKey.OpenSubKey("ObriRex",true);
					if (oKey == null)
					{
						oKey = oMainKey.CreateSubKey("ObriRex");

						oKey = oKey.CreateSubKey("Components");
						oKey = oKey.CreateSubKey("Navigator");
					}
					else
					{
						Microsoft.Win32.RegistryKey oSubKey = oKey.OpenSubKey("Components",true);
						if (oSubKey == null)
						{
							oKey = oKey.CreateSubKey("Components");
							oKey = oKey.CreateSubKey("Navigator");
						}
						else 
						{
							Microsoft.Win32.RegistryKey oSubKey2 = oSubKey.OpenSubKey("Navigator",true);
							if (oSubKey2 == null)
								oKey = oSubKey.CreateSubKey("Navigator");
							else
								oKey = oSubKey2;
						}
					}
				}
				oKey.SetValue("Company",sCompany);
				oKey.SetValue("Name",sName);
				oKey.SetValue("Key",sKey);
				oKey.Close();
			}
			catch
			{}
		}

		/// <summary>
		/// Case-insensitive lookup of the text between &lt;token&gt; and &lt;/token&gt;. Example:
		/// data "&lt;A&gt;x&lt;/A&gt;" with token "a" gives "x".
		/// </summary>
		private static string GetInfoDataToken(string sData, string sToken)
		{
			string sBegToken = "<" + sToken.ToLower() + ">";
			string sEndToken = "</" + sToken.ToLower() + ">";

			int nBeg = sData.ToLower().IndexOf(sBegToken);
			int nEnd = sData.ToLower().IndexOf(sEndToken);
			return sData.Substring(nBeg + sBegToken.Length,nEnd - (nBeg + sBegToken.Length));
		}

		//
		//TOOLTIP METHODS
		//

        private void StartTooltipTimer()
		{
			// Every node enter restarts this: the old timer is stopped and disposed and any
			// tooltip hidden and its handle destroyed. A new 600 ms timer starts only when the
			// node's text is drawn truncated, so fully visible text gets no tooltip.
			if (m_TooltipTimer != null)
			{
				m_TooltipTimer.Enabled = false;
				m_TooltipTimer.Dispose();
			}

			//hide my tooltip window
			if (m_Tooltip != null)
			{
				m_Tooltip.Hide();
				m_Tooltip.DestroyHandle();
			}

			if (!TooltipNode.TextTruncated)
				return;

			//create and fire a new timer and set it to enabled
			m_TooltipTimer = new System.Timers.Timer(600);
			m_TooltipTimer.SynchronizingObject = this;
			m_TooltipTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnTooltipTimer);
			m_TooltipTimer.Enabled = true;
		}
		
		/// <summary>
		/// The timer's SynchronizingObject is this control, so Elapsed is raised on the UI thread.
		/// </summary>
		private void OnTooltipTimer(object sender, System.Timers.ElapsedEventArgs args)
		{

			System.Timers.Timer oTimer = sender as System.Timers.Timer;
			if (oTimer == null)
				return;

			// System.Timers.Timer repeats by default, so it is disabled and disposed on the first
			// tick to fire only once.
			m_TooltipTimer.Enabled = false;
			m_TooltipTimer.Dispose();

			if (TooltipNode == null)
				return;

			// A hit test at the current cursor position must still find TooltipNode, so moving
			// away during the 600 ms cancels the tooltip.
			Point oPoint = Cursor.Position;
			Node oNode = GetSubObjectAtPoint(PointToClient(oPoint)) as Node;
			
			if (oNode != TooltipNode)
				return;

			//everything is ok, so fire the tooltip window
			string sText = oNode.Text;

			if (sText != string.Empty)
			{
				//create a new tooltip window, and set the node style
				m_Tooltip = new NodeTooltipWnd();
                
				//fire the tooltip node
				Rectangle oRect = GetNodeRect(oNode);
				// Shown 20 pixels right of the cursor and level with the top of the node's painted
				// rectangle, in screen coordinates, with TooltipPopDelay passed along.
				Point oControlPoint = PointToScreen(oRect.Location);
				m_Tooltip.Show(oPoint.X + 20, oControlPoint.Y, new NodeTooltipStyle(), sText, TooltipPopDelay, false, false);
			}
		}
		
		//
		// Resizes my control to my parent contrl
		//

		protected override void OnResize(EventArgs e)
		{
			// Enforces a minimum height: Messenger needs 48 pixels per group (6 groups need 288),
			// other themes room for the groups plus three more GroupSize rows (5 groups at 26 need
			// 208). Raising Height causes another resize, so base.OnResize runs only once the
			// height is large enough.
			if (Theme == NavigatorTheme.Messenger)
			{
				if (Groups.Count * 48 > Height)
					Height = Groups.Count * 48;
				else
					base.OnResize (e);
			
				Invalidate();
			}
			else
			{
				if ((Groups.Count + 3) * this.GroupSize > Height)
					Height = (Groups.Count + 3) * this.GroupSize;
				else
					base.OnResize (e);
			
				Invalidate();
			}
		}

		//
		// Cleans up everything
		//

		protected override void Dispose(bool disposing)
		{
			// Exceptions during cleanup, including from base disposal, are written to the console
			// instead of propagating.
			try
			{
				//clean up
				m_mapGroupToRect.Clear();
				m_mapItemBoxToRect.Clear();
				m_mapNodeKey.Clear();
				m_mapRectToGroup.Clear();
				m_mapRectToItemBox.Clear();
				m_mapRectToSubItem.Clear();
				m_mapScrollPos.Clear();
				m_mapSubItemToRect.Clear();

				//dispose
				base.Dispose (disposing);
			}
			catch (Exception e)
			{
				Console.Out.WriteLine(e.ToString());
			}
		}
		

		///////////////////////////////////////////////////////////////////////////////////////////////////////
		//   EVENTS
		///////////////////////////////////////////////////////////////////////////////////////////////////////

		// AfterGroupExpand   
		public delegate void AfterGroupExpandEventHandler(Group oGroup);
		/// <summary>
		/// Every event below follows one pattern: a delegate, the event, a protected virtual On
		/// method that raises it only when handlers are attached, and an internal Invoke method for
		/// callers in this assembly. Before events pass a CancelEventArgs that handlers may set;
		/// acting on Cancel is up to the caller.
		/// </summary>
		public event AfterGroupExpandEventHandler AfterGroupExpand;
		protected virtual void OnAfterGroupExpand(Group oGroup)
		{
			if (AfterGroupExpand != null)
				AfterGroupExpand(oGroup);
		}
		internal void InvokeAfterGroupExpand(Group oGroup)
		{
			OnAfterGroupExpand(oGroup);
		}
		

		// BeforeGroupExpand   
		public delegate void BeforeGroupExpandEventHandler(Group oGroup, CancelEventArgs e);
		public event BeforeGroupExpandEventHandler BeforeGroupExpand;
		protected virtual void OnBeforeGroupExpand(Group oGroup, CancelEventArgs e)
		{
			if (BeforeGroupExpand != null)
				BeforeGroupExpand(oGroup, e);
		}
		internal void InvokeBeforeGroupExpand(Group oGroup, CancelEventArgs e)
		{
			OnBeforeGroupExpand(oGroup, e);
		}


		

		// AfterGroupCollapse   
		public delegate void AfterGroupCollapseEventHandler(Group oGroup);
		public event AfterGroupCollapseEventHandler AfterGroupCollapse;
		protected virtual void OnAfterGroupCollapse(Group oGroup)
		{
			if (AfterGroupCollapse != null)
				AfterGroupCollapse(oGroup);
		}
		internal void InvokeAfterGroupCollapse(Group oGroup)
		{
			OnAfterGroupCollapse(oGroup);
		}
		

		// BeforeGroupCollapse   
		public delegate void BeforeGroupCollapseEventHandler(Group oGroup, CancelEventArgs e);
		public event BeforeGroupCollapseEventHandler BeforeGroupCollapse;
		protected virtual void OnBeforeGroupCollapse(Group oGroup, CancelEventArgs e)
		{
			if (BeforeGroupCollapse != null)
				BeforeGroupCollapse(oGroup, e);
		}
		internal void InvokeBeforeGroupCollapse(Group oGroup, CancelEventArgs e)
		{
			OnBeforeGroupCollapse(oGroup, e);
		}
		
		
		// BeforeGroupPositionChange   
		public delegate void BeforeGroupPositionChangeEventHandler(Group oGroup);
		public event BeforeGroupPositionChangeEventHandler BeforeGroupPositionChange;
		protected virtual void OnBeforeGroupPositionChange(Group oGroup)
		{
			if (BeforeGroupPositionChange != null)
				BeforeGroupPositionChange(oGroup);
		}
		internal void InvokeBeforeGroupPositionChange(Group oGroup)
		{
			OnBeforeGroupPositionChange(oGroup);
		}


		// AfterGroupPositionChange   
		public delegate void AfterGroupPositionChangeEventHandler(Group oGroup);
		public event AfterGroupPositionChangeEventHandler AfterGroupPositionChange;
		protected virtual void OnAfterGroupPositionChange(Group oGroup)
		{
			if (AfterGroupPositionChange != null)
				AfterGroupPositionChange(oGroup);
		}
		internal void InvokeAfterGroupPositionChange(Group oGroup)
		{
			OnAfterGroupPositionChange(oGroup);
		}


		// GroupAdded
		public delegate void GroupAddedEventHandler(Group oGroup);
		public event GroupAddedEventHandler GroupAdded;
		protected virtual void OnGroupAdded(Group oGroup)
		{
			if (GroupAdded != null)
				GroupAdded(oGroup);
		}
		internal void InvokeGroupAdded(Group oGroup)
		{
			// Not raised while CanFireNodeEvent is false, as during the Sorted setter's rebuild.
			if (!this.CanFireNodeEvent)
				return;
			OnGroupAdded(oGroup);
		}


		// GroupRemoved
		public delegate void GroupRemovedEventHandler(Group oGroup);
		public event GroupRemovedEventHandler GroupRemoved;
		protected virtual void OnGroupRemoved(Group oGroup)
		{
			if (GroupRemoved != null)
				GroupRemoved(oGroup);
		}
		internal void InvokeGroupRemoved(Group oGroup)
		{
			if (!this.CanFireNodeEvent)
				return;
			OnGroupRemoved(oGroup);
		}
		
		
		// GroupMouseDown
		public delegate void GroupMouseDownEventHandler(MouseEventArgs e, Group oGroup);
		public event GroupMouseDownEventHandler GroupMouseDown;
		protected virtual void OnGroupMouseDown(MouseEventArgs e, Group oGroup)
		{
			if (GroupMouseDown != null)
				GroupMouseDown(e, oGroup);
		}
		internal void InvokeGroupMouseDown(MouseEventArgs e, Group oGroup)
		{
			OnGroupMouseDown(e, oGroup);
		}


		// GroupMouseUp
		public delegate void GroupMouseUpEventHandler(MouseEventArgs e, Group oGroup);
		public event GroupMouseUpEventHandler GroupMouseUp;
		protected virtual void OnGroupMouseUp(MouseEventArgs e, Group oGroup)
		{
			if (GroupMouseUp != null)
				GroupMouseUp(e, oGroup);
		}
		internal void InvokeGroupMouseUp(MouseEventArgs e, Group oGroup)
		{
			OnGroupMouseUp(e, oGroup);
		}


		// GroupMouseMove
		public delegate void GroupMouseMoveEventHandler(MouseEventArgs e, Group oGroup);
		public event GroupMouseMoveEventHandler GroupMouseMove;
		protected virtual void OnGroupMouseMove(MouseEventArgs e, Group oGroup)
		{
			if (GroupMouseMove != null)
				GroupMouseMove(e, oGroup);
		}
		internal void InvokeGroupMouseMove(MouseEventArgs e, Group oGroup)
		{
			OnGroupMouseMove(e, oGroup);
		}


		// GroupMouseEnter
		public delegate void GroupMouseEnterEventHandler(Group oGroup);
		public event GroupMouseEnterEventHandler GroupMouseEnter;
		protected virtual void OnGroupMouseEnter(Group oGroup)
		{
			if (GroupMouseEnter != null)
				GroupMouseEnter(oGroup);
		}
		internal void InvokeGroupMouseEnter(Group oGroup)
		{
			OnGroupMouseEnter(oGroup);
		}


		// GroupMouseLeave
		public delegate void GroupMouseLeaveEventHandler(Group oGroup);
		public event GroupMouseLeaveEventHandler GroupMouseLeave;
		protected virtual void OnGroupMouseLeave(Group oGroup)
		{
			if (GroupMouseLeave != null)
				GroupMouseLeave (oGroup);
		}
		internal void InvokeGroupMouseLeave(Group oGroup)
		{
			OnGroupMouseLeave(oGroup);
		}


		// GroupDragDrop
		public delegate void GroupDragDropEventHandler(DragEventArgs e, Group oGroup);
		public event GroupDragDropEventHandler GroupDragDrop;
		protected virtual void OnGroupDragDrop(DragEventArgs e, Group oGroup)
		{
			if (GroupDragDrop != null)
				GroupDragDrop(e, oGroup);
		}
		internal void InvokeGroupDragDrop(DragEventArgs e, Group oGroup)
		{
			OnGroupDragDrop(e, oGroup);
		}


		// GroupDragOver
		public delegate void GroupDragOverEventHandler(DragEventArgs e, Group oGroup);
		public event GroupDragOverEventHandler GroupDragOver;
		protected virtual void OnGroupDragOver(DragEventArgs e, Group oGroup)
		{
			if (GroupDragOver != null)
				GroupDragOver(e, oGroup);
		}
		internal void InvokeGroupDragOver(DragEventArgs e, Group oGroup)
		{
			OnGroupDragOver(e, oGroup);
		}


		// GroupDragEnter
		public delegate void GroupDragEnterEventHandler(DragEventArgs e, Group oGroup);
		public event GroupDragEnterEventHandler GroupDragEnter;
		protected virtual void OnGroupDragEnter(DragEventArgs e, Group oGroup)
		{
			if (GroupDragEnter != null)
				GroupDragEnter(e, oGroup);
		}
		internal void InvokeGroupDragEnter(DragEventArgs e, Group oGroup)
		{
			OnGroupDragEnter(e, oGroup);
		}


		// GroupDragLeave
		public delegate void GroupDragLeaveEventHandler(DragEventArgs e, Group oGroup);
		public event GroupDragLeaveEventHandler GroupDragLeave;
		protected virtual void OnGroupDragLeave(DragEventArgs e, Group oGroup)
		{
			if (GroupDragLeave != null)
				GroupDragLeave(e, oGroup);
		}
		internal void InvokeGroupDragLeave(DragEventArgs e, Group oGroup)
		{
			OnGroupDragLeave(e, oGroup);
		}


		// AfterNodeExpand
		public delegate void AfterNodeExpandEventHandler(Node oNode);
		public event AfterNodeExpandEventHandler AfterNodeExpand;
		protected virtual void OnAfterNodeExpand(Node oNode)
		{
			if (AfterNodeExpand != null)
				AfterNodeExpand(oNode);
		}
		internal void InvokeAfterNodeExpand(Node oNode)
		{
			OnAfterNodeExpand(oNode);
		}


		// AfterNodeCollapse
		public delegate void AfterNodeCollapseEventHandler(Node oNode);
		public event AfterNodeCollapseEventHandler AfterNodeCollapse;
		protected virtual void OnAfterNodeCollapse(Node oNode)
		{
			if (AfterNodeCollapse != null)
				AfterNodeCollapse(oNode);
		}
		internal void InvokeAfterNodeCollapse(Node oNode)
		{
			OnAfterNodeCollapse(oNode);
		}


		// AfterNodeSelect
		public delegate void AfterNodeSelectEventHandler(Node oNode);
		public event AfterNodeSelectEventHandler AfterNodeSelect;
		protected virtual void OnAfterNodeSelect(Node oNode)
		{
			if (AfterNodeSelect != null)
				AfterNodeSelect(oNode);
		}
		internal void InvokeAfterNodeSelect(Node oNode)
		{
			OnAfterNodeSelect(oNode);
		}


		// BeforeNodeExpand
		public delegate void BeforeNodeExpandEventHandler(Node oNode, CancelEventArgs e);
		public event BeforeNodeExpandEventHandler BeforeNodeExpand;
		protected virtual void OnBeforeNodeExpand(Node oNode, CancelEventArgs e)
		{
			if (BeforeNodeExpand != null)
				BeforeNodeExpand(oNode, e);
		}
		internal void InvokeBeforeNodeExpand(Node oNode, CancelEventArgs e)
		{
			OnBeforeNodeExpand(oNode, e);
		}


		// BeforeNodeCollapse
		public delegate void BeforeNodeCollapseEventHandler(Node oNode, CancelEventArgs e);
		public event BeforeNodeCollapseEventHandler BeforeNodeCollapse;
		protected virtual void OnBeforeNodeCollapse(Node oNode, CancelEventArgs e)
		{
			if (BeforeNodeCollapse != null)
				BeforeNodeCollapse(oNode, e);
		}
		internal void InvokeBeforeNodeCollapse(Node oNode, CancelEventArgs e)
		{
			OnBeforeNodeCollapse(oNode, e);
		}


		// BeforeNodeSelect
		public delegate void BeforeNodeSelectEventHandler(Node oNode, CancelEventArgs e);
		public event BeforeNodeSelectEventHandler BeforeNodeSelect;
		protected virtual void OnBeforeNodeSelect(Node oNode, CancelEventArgs e)
		{
			if (BeforeNodeSelect != null)
				BeforeNodeSelect(oNode, e);
		}
		internal void InvokeBeforeNodeSelect(Node oNode, CancelEventArgs e)
		{
			OnBeforeNodeSelect(oNode, e);
		}
	
		
		// BeforeNodePositionChange   
		public delegate void BeforeNodePositionChangeEventHandler(Node oNode);
		public event BeforeNodePositionChangeEventHandler BeforeNodePositionChange;
		protected virtual void OnBeforeNodePositionChange(Node oNode)
		{
			if (BeforeNodePositionChange != null)
				BeforeNodePositionChange(oNode);
		}
		internal void InvokeBeforeNodePositionChange(Node oNode)
		{
			OnBeforeNodePositionChange(oNode);
		}


		// AfterNodePositionChange   
		public delegate void AfterNodePositionChangeEventHandler(Node oNode);
		public event AfterNodePositionChangeEventHandler AfterNodePositionChange;
		protected virtual void OnAfterNodePositionChange(Node oNode)
		{
			if (AfterNodePositionChange != null)
				AfterNodePositionChange(oNode);
		}
		internal void InvokeAfterNodePositionChange(Node oNode)
		{
			OnAfterNodePositionChange(oNode);
		}


		// NodeAdded
		public delegate void NodeAddedEventHandler(Node oNode);
		public event NodeAddedEventHandler NodeAdded;
		protected virtual void OnNodeAdded(Node oNode)
		{
			if (NodeAdded != null)
				NodeAdded(oNode);
		}
		internal void InvokeNodeAdded(Node oNode)
		{
			if (!this.CanFireNodeEvent)
				return;
			// Nodes with null or empty text, or with CanFireNodeEvent off, do not raise NodeAdded.
			if (oNode != null)
			if (oNode.Text != null)
				if (oNode.Text != "")
					OnNodeAdded(oNode);
		}


		// NodeRemoved
		public delegate void NodeRemovedEventHandler(Node oNode);
		public event NodeRemovedEventHandler NodeRemoved;
		protected virtual void OnNodeRemoved(Node oNode)
		{
			if (NodeRemoved != null)
				NodeRemoved(oNode);
		}
		internal void InvokeNodeRemoved(Node oNode)
		{
			if (!this.CanFireNodeEvent)
				return;
			// Same rule as NodeAdded: nodes with null or empty text raise no NodeRemoved.
			if (oNode != null)
			if (oNode.Text != null)
				if (oNode.Text != "")
					OnNodeRemoved(oNode);
		}


		// NodeMouseClick
		public delegate void NodeMouseClickEventHandler(System.EventArgs e, Node oNode);
		public event NodeMouseClickEventHandler NodeMouseClick;
		protected virtual void OnNodeMouseClick(System.EventArgs e, Node oNode)
		{
			if (NodeMouseClick != null)
				NodeMouseClick(e, oNode);
		}
		internal void InvokeNodeMouseClick(System.EventArgs e, Node oNode)
		{
			OnNodeMouseClick(e, oNode);
		}


		// NodeMouseDblClick
		public delegate void NodeMouseDblClickEventHandler(System.EventArgs e, Node oNode);
		public event NodeMouseDblClickEventHandler NodeMouseDblClick;
		protected virtual void OnNodeMouseDblClick(System.EventArgs e, Node oNode)
		{
			if (NodeMouseDblClick != null)
				NodeMouseDblClick(e, oNode);
		}
		internal void InvokeNodeMouseDblClick(System.EventArgs e, Node oNode)
		{
			OnNodeMouseDblClick(e, oNode);
		}


		// NodeMouseDown
		public delegate void NodeMouseDownEventHandler(MouseEventArgs e, Node oNode);
		public event NodeMouseDownEventHandler NodeMouseDown;
		protected virtual void OnNodeMouseDown(MouseEventArgs e, Node oNode)
		{
			if (NodeMouseDown != null)
				NodeMouseDown(e, oNode);
		}
		internal void InvokeNodeMouseDown(MouseEventArgs e, Node oNode)
		{
			OnNodeMouseDown(e, oNode);
		}


		// NodeMouseUp
		public delegate void NodeMouseUpEventHandler(MouseEventArgs e, Node oNode);
		public event NodeMouseUpEventHandler NodeMouseUp;
		protected virtual void OnNodeMouseUp(MouseEventArgs e, Node oNode)
		{
			if (NodeMouseUp != null)
				NodeMouseUp (e, oNode);
		}
		internal void InvokeNodeMouseUp(MouseEventArgs e, Node oNode)
		{
			OnNodeMouseUp(e, oNode);
		}


		// NodeMouseMove
		public delegate void NodeMouseMoveEventHandler(MouseEventArgs e, Node oNode);
		public event NodeMouseMoveEventHandler NodeMouseMove;
		protected virtual void OnNodeMouseMove(MouseEventArgs e, Node oNode)
		{
			if (NodeMouseMove != null)
				NodeMouseMove(e, oNode);
		}
		internal void InvokeNodeMouseMove(MouseEventArgs e, Node oNode)
		{
			OnNodeMouseMove(e, oNode);
		}


		// NodeMouseEnter
		public delegate void NodeMouseEnterEventHandler(Node oNode);
		public event NodeMouseEnterEventHandler NodeMouseEnter;
		protected virtual void OnNodeMouseEnter(Node oNode)
		{
			if (NodeMouseEnter != null)
				NodeMouseEnter(oNode);
		}
		internal void InvokeNodeMouseEnter(Node oNode)
		{
			// Entering a node also records it as the tooltip candidate and restarts the tooltip
			// timer before handlers run.
			this.TooltipNode = oNode;
			this.StartTooltipTimer();
			OnNodeMouseEnter(oNode);
		}


		// NodeMouseLeave
		public delegate void NodeMouseLeaveEventHandler(Node oNode);
		public event NodeMouseLeaveEventHandler NodeMouseLeave;
		protected virtual void OnNodeMouseLeave(Node oNode)
		{
			if (NodeMouseLeave != null)
				NodeMouseLeave(oNode);
		}
		internal void InvokeNodeMouseLeave(Node oNode)
		{
			OnNodeMouseLeave(oNode);
		}


		// NodeDragDrop
		public delegate void NodeDragDropEventHandler(DragEventArgs e, Node oNode);
		public event NodeDragDropEventHandler NodeDragDrop;
		protected virtual void OnNodeDragDrop(DragEventArgs e, Node oNode)
		{
			if (NodeDragDrop != null)
				NodeDragDrop(e, oNode);
		}
		internal void InvokeNodeDragDrop(DragEventArgs e, Node oNode)
		{
			OnNodeDragDrop(e, oNode);
		}


		// NodeDragOver
		public delegate void NodeDragOverEventHandler(DragEventArgs e, Node oNode);
		public event NodeDragOverEventHandler NodeDragOver;
		protected virtual void OnNodeDragOver(DragEventArgs e, Node oNode)
		{
			if (NodeDragOver != null)
				NodeDragOver(e, oNode);
		}
		internal void InvokeNodeDragOver(DragEventArgs e, Node oNode)
		{
			OnNodeDragOver(e, oNode);
		}


		// NodeDragEnter
		public delegate void NodeDragEnterEventHandler(DragEventArgs e, Node oNode);
		public event NodeDragEnterEventHandler NodeDragEnter;
		protected virtual void OnNodeDragEnter(DragEventArgs e, Node oNode)
		{
			if (NodeDragEnter != null)
				NodeDragEnter(e, oNode);
		}
		internal void InvokeNodeDragEnter(DragEventArgs e, Node oNode)
		{
			OnNodeDragEnter(e, oNode);
		}


		// NodeDragLeave
		public delegate void NodeDragLeaveEventHandler(DragEventArgs e, Node oNode);
		public event NodeDragLeaveEventHandler NodeDragLeave;
		protected virtual void OnNodeDragLeave(DragEventArgs e, Node oNode)
		{
			if (NodeDragLeave != null)
				NodeDragLeave(e, oNode);
		}
		internal void InvokeNodeDragLeave(DragEventArgs e, Node oNode)
		{
			OnNodeDragLeave(e, oNode);
		}

		//
		// PROPERTIES
		//

		[Category("Behavior")]
		[Description("The tooltip pop delay in milliseconds.")]
		public int TooltipPopDelay
		{
			get
			{
				return m_TooltipPopDelay;
			}
			set
			{
				m_TooltipPopDelay = value;
			}
		}

		/// <summary>
		/// Hidden from the property grid and editors; it only forwards to Theme.
		/// </summary>
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never),CLSCompliant(false)]
		public NavigatorTheme _Theme
		{
			get
			{
				return Theme;
			}
			set
			{
				Theme = value;
			}
		}


		[Category("Appearance")]
		[Description("The Navigator theme.")]
		public NavigatorTheme Theme
		{
			get
			{
				return m_Theme;
			}
			// Switching theme rewrites default group colors. The branches are exclusive and tested
			// in order: entering WindowsXP sets gray, blue and white text; entering Messenger sets
			// white-to-light-blue selection and orange text; leaving WindowsXP for another theme
			// restores the factory defaults, as does entering Classic from another theme. So
			// WindowsXP to Messenger applies only the Messenger colors.
			set
			{
				//switch the default group colors to match the new theme
				if (m_Theme != NavigatorTheme.WindowsXP && value == NavigatorTheme.WindowsXP)
				{
					this.Style.DefaultGroupStyle.ForeColor = Color.Gainsboro;
					this.Style.DefaultGroupStyle.SelectedForeColor = Color.RoyalBlue;
					this.Style.DefaultGroupStyle.HoverForeColor = Color.White;
				}
				else if (m_Theme != NavigatorTheme.Messenger && value == NavigatorTheme.Messenger)
				{
					this.Style.DefaultGroupStyle.SelectedBackColor = Color.White;
					this.Style.DefaultGroupStyle.SelectedBackFadeColor = Color.LightBlue;
					this.Style.DefaultGroupStyle.SelectedForeColor = Color.DarkOrange;
					this.Style.DefaultGroupStyle.HoverBackFadeColor = Color.SkyBlue;
					this.Style.DefaultGroupStyle.HoverForeColor = Color.DarkOrange;
					this.Style.DefaultGroupStyle.HoverBackColor = Color.White;

				}
				else if (m_Theme == NavigatorTheme.WindowsXP && value != NavigatorTheme.WindowsXP)
				{
					this.Style.DefaultGroupStyle.HoverForeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().HoverForeColor;
					this.Style.DefaultGroupStyle.HoverBackColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().HoverBackColor;
					this.Style.DefaultGroupStyle.HoverBackFadeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().HoverBackFadeColor;
					this.Style.DefaultGroupStyle.ForeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().ForeColor;
					this.Style.DefaultGroupStyle.SelectedForeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().SelectedForeColor;
					this.Style.DefaultGroupStyle.BackColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().BackColor;
					this.Style.DefaultGroupStyle.BackFadeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().BackFadeColor;
					this.Style.DefaultGroupStyle.SelectedBackColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().SelectedBackColor;
					this.Style.DefaultGroupStyle.SelectedBackFadeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().SelectedBackFadeColor;
				}
				else if (m_Theme != NavigatorTheme.Classic && value == NavigatorTheme.Classic)
				{
					this.Style.DefaultGroupStyle.HoverForeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().HoverForeColor;
					this.Style.DefaultGroupStyle.HoverBackColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().HoverBackColor;
					this.Style.DefaultGroupStyle.HoverBackFadeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().HoverBackFadeColor;
					this.Style.DefaultGroupStyle.ForeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().ForeColor;
					this.Style.DefaultGroupStyle.SelectedForeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().SelectedForeColor;
					this.Style.DefaultGroupStyle.BackColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().BackColor;
					this.Style.DefaultGroupStyle.BackFadeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().BackFadeColor;
					this.Style.DefaultGroupStyle.SelectedBackColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().SelectedBackColor;
					this.Style.DefaultGroupStyle.SelectedBackFadeColor = NavigatorStyleFactory.GetInstance().GetDefaultGroupStyle().SelectedBackFadeColor;
				}
				m_Theme = value;
				
				// Any theme but Classic forces a solid border; Refresh repaints at once so the
				// selected group's panel is fitted against the new layout.
				if (value != NavigatorTheme.Classic)
					Style.BorderStyle = BorderStyle.Solid;
				this.Refresh();
				if (m_oSelectedGroup != null)
				m_oSelectedGroup.FitPanelImpl();
			}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GroupCollection Groups
		{
			get
			{
				if (m_aGroups == null)
					m_aGroups = new GroupCollection(this);
				return m_aGroups;
			}
			set
			{
				m_aGroups = value;
			}
		}

		[Category("Appearance")]
		[Description("Defines the image list for subsequent Groups.")]
		public System.Windows.Forms.ImageList GroupImageList
		{
			get
			{
				return m_aImages;
			}
			set
			{
				m_aImages = value;

				Invalidate();
			}
		}

		[Description("Character or string defining the separator for url-like path to Node or Group, default is \\.")]
		public string PathSeparator
		{
			get
			{
				if (m_sPathSeparator == null)
					m_sPathSeparator = "\\";
				if (m_sPathSeparator.Length == 0)
					m_sPathSeparator = "\\";
				return m_sPathSeparator;
			}
			set
			{
				// The groups are updated while PathSeparator still returns the old value, before
				// the new one is stored.
				this.UpdateNodeGroupTextSeparator(value);
				m_sPathSeparator = value;
				Invalidate();
			}
		}

		[Category("Appearance")]
		[Description("The Style object defines the visual atributes for Navigator painting functions.")]
		public NavigatorStyle Style
		{
			get
			{
				return m_oStyle;
			}
			set
			{
				m_oStyle = value;
				Invalidate();
			}
		}


		[Description("When True Group and Node objects will be sorted (caseinsensitive) in their collections when being painted.")]
		public bool Sorted
		{
			get
			{
				return m_bSorted;
			}
			// Turning sorting on replaces Groups with a new collection holding the same groups in
			// sorted order, added with CanFireNodeEvent off so no GroupAdded fires. Turning it off
			// keeps the current, already sorted, order.
			set
			{
				m_bSorted = value;

				if (m_bSorted)
				{
					//get all objects in the collection
					ArrayList list= new ArrayList();
					foreach(Group oGroup in Groups)
						list.Add(oGroup);

					//sort the collection
					list.Sort();

					//create a new group collection and store it
					GroupCollection oCol = new GroupCollection(this);
					for (int i = 0; i < list.Count; i++)
					{
						Group oGroup = list[i] as Group;
						if (oGroup == null)
							continue;
						CanFireNodeEvent = false;
						oCol.Add(oGroup);
						CanFireNodeEvent = true;
					}
					Groups = oCol;
				}

				Invalidate();
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
		public Group SelectedGroup
		{
			get
			{
				// With no stored selection the first group is taken; the result is null only when
				// there are no groups.
				if ((m_oSelectedGroup == null) && (Groups.Count > 0))
					m_oSelectedGroup = Groups[0];	
				return m_oSelectedGroup;
			}
			set
			{
				// Null selects the first group instead; Select is skipped while CanFireNodeEvent
				// is false, but the field is stored either way.
				if (value == null)
					if (Groups.Count > 0)
					value = Groups[0];
				if (value != null && CanFireNodeEvent)
					value.Select();
				m_oSelectedGroup = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Node SelectedNode
		{
			get
			{
				// With nothing cached, groups are searched in order and each top-level node is
				// asked for a selected node in its subtree; the first hit is cached. A fruitless
				// search leaves the field null, so the next read searches again.
				if (m_oSelectedNode == null)
				{
					foreach (Group oGroup in this.Groups)
					{
						foreach (Node oNode in oGroup.Nodes)
						{
							m_oSelectedNode = oNode.GetSelectedNode();
							if (m_oSelectedNode != null)
								return m_oSelectedNode;
						}
					}
				}
				return m_oSelectedNode;
			}
			set
			{
				// Null clears the old node's flag first. A node being moved is stored without
				// calling Select.
				if (value == null)
					ClearNodeSelection();
				m_oSelectedNode = value;
				
				if (value != null && !m_oSelectedNode.NodeMoving)
					value.Select();

				Invalidate();
			}
		}

		/// <summary>
		/// Keys are handled only when a group is selected and the message does not come from a
		/// control on that group's panel. Arrow and Tab keys return true, consuming them, except
		/// Tab past the last group or Shift+Tab before the first: these return false with m_bFocus
		/// cleared so normal key processing continues.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			//check if we have any selected oGroup
			if (m_oSelectedGroup == null)
				return base.ProcessCmdKey (ref msg, keyData);

			//we selected scrollbar so we forget
			if (m_oSelectedGroup.IsPanelSubControlHandle(msg.HWnd))
				return base.ProcessCmdKey (ref msg, keyData);

			if (keyData == Keys.Up || keyData == Keys.Down)
			{
				Node oNode = this.SelectedNode;

				// With nothing selected, Down picks the first top-level node and Up the node whose
				// order equals the last top-level node's largest sub-node order.
				if (oNode == null)
				{
					//select the first available oNode
					if (m_oSelectedGroup.Nodes.Count == 0)
						return true;

					if (keyData == Keys.Up)
					{
						oNode = m_oSelectedGroup.Nodes[m_oSelectedGroup.Nodes.Count - 1];
						//return the maximum suboder
						oNode = m_oSelectedGroup.GetNodeByOrder(oNode.GetMaxSubNodeOrder());
					}
					else
						oNode = m_oSelectedGroup.Nodes[0];
					oNode.Select();
					oNode.Draw();
					return true;
				}
				
				//get the next order for the current oNode
				int nOrder = oNode.NodeOrder;
				if (keyData == Keys.Up)
					nOrder -= 1;
				else
					nOrder += 1;

				//first determine whether the new order may exist
				if (nOrder < 0)
					return true;

				//look for the new oNode
				Node oNextNode = m_oSelectedGroup.GetNodeByOrder(nOrder);

				//no such oNode, while it's out of range
				if (oNextNode == null)
					return true;

				//found so select it
				oNextNode.Select();
				oNextNode.Draw();
				return true;
			}

			if (keyData == Keys.Left)
			{
				Node oNode = this.SelectedNode;

				if (oNode == null)
					return true;

				// Left only collapses an expanded node with children and Right below only expands
				// a collapsed one with children; neither moves the selection.
				if (!oNode.IsExpanded || oNode.Nodes.Count == 0)
					return true;

				//collapse the oNode
				oNode.Collapse();
				oNode.Draw();
				return true;
			}

			if (keyData == Keys.Right)
			{
				Node oNode = this.SelectedNode;

				if (oNode == null)
					return true;

				if (oNode.IsExpanded || oNode.Nodes.Count == 0)
					return true;

				//expand the oNode
				oNode.Expand();
				oNode.Draw();
				return true;
			}

			if (keyData == (Keys.Tab | Keys.Shift))
			{
				//selected first one?
				if (m_oSelectedGroup.Index == 0)
				{
					m_bFocus = false;
					return false;
				}
				Group oPreviousGroup = Groups[m_oSelectedGroup.Index - 1];
				oPreviousGroup.Select();
				Invalidate();
				return true;
			}
			if (keyData == Keys.Tab)
			{
				//selected last one
				if (m_oSelectedGroup.Index == Groups.Count - 1)
				{
					m_bFocus = false;
					return false;
				}
				Group oNextGroup = Groups[m_oSelectedGroup.Index + 1];
				oNextGroup.Select();
				Invalidate();
				return true;
			}

			// Page keys move the selected group's offset by LargeChange within -m_nGroupScrollSize
			// to 0. Example: offset -100, LargeChange 136, scroll size 190: PageDown gives -236,
			// clamped to -190. Unlike the other keys these go on to base.ProcessCmdKey.
			if (keyData == Keys.PageDown || keyData == Keys.PageUp)
			{
				if (!Controls.Contains(m_oScrollBar))
					return true;
				
				int nScrollY = this.m_oScrollBar.Value;
				if (this.m_mapScrollPos.Contains(this.m_oSelectedGroup))
					nScrollY = (int)this.m_mapScrollPos[this.m_oSelectedGroup];
				if (keyData == Keys.PageDown)
					nScrollY -= m_oScrollBar.LargeChange;
				else
					nScrollY += m_oScrollBar.LargeChange;

				if (nScrollY < -m_nGroupScrollSize)
					nScrollY = - m_nGroupScrollSize;
                
				if (nScrollY > 0)
					nScrollY = 0;

				if (m_mapScrollPos.Contains(m_oSelectedGroup))
					m_mapScrollPos.Remove(m_oSelectedGroup);
				m_mapScrollPos.Add(m_oSelectedGroup,nScrollY);
				Invalidate();
			}


			return base.ProcessCmdKey (ref msg, keyData);
		}



		///////////////////////////////////////////////////////////////////////////////////////////////////////
		//   MOUSE EVENTS
		///////////////////////////////////////////////////////////////////////////////////////////////////////

		
		protected override void OnClick(System.EventArgs e)
		{
			// Right clicks are ignored here because OnMouseDown already handled the context menu.
			// Clicking a closed group selects it and shows its panel; clicking a node only raises
			// NodeMouseClick, since OnMouseDown already selected it; clicking an item box toggles
			// a node that has children.
			base.OnClick(e);
			if (m_oButtonClicked == MouseButtons.Right)
				return;

			Component oSub = GetSubObjectAtPoint(m_oMouseClickPoint);
			
			//click on oGroup
			if (oSub is Group)
			{
				Group oGroup = oSub as Group;
				if (oGroup == null)
					return;
				if (oGroup.IsSelected)
					return;

				oGroup.Select();
				oGroup.ShowPanel();

				//select the clicked one
				m_oMouseClickPoint.X = -1;
				m_oMouseClickPoint.Y = -1;
				m_oButtonClicked = MouseButtons.None;
				return;
			}

			//click on oNode
			if (oSub is Node)
			{
				Node oNode = oSub as Node;
				InvokeNodeMouseClick(e,oNode);
				return;
			}
			
			//clicked on oBox
			foreach(Rectangle oRect in m_mapItemBoxToRect.Values)
			{
				if (!oRect.Contains(m_oMouseClickPoint.X,m_oMouseClickPoint.Y))
					continue;
				Node oNode = m_mapRectToItemBox[oRect] as Node;
				if (oNode.Nodes.Count > 0)
				{
					if (oNode.IsExpanded)
						oNode.Collapse();
					else
						oNode.Expand();
				}
				oNode.Draw();
				//select the clicked one
				m_oMouseClickPoint.X = -1;
				m_oMouseClickPoint.Y = -1;
				m_oButtonClicked = MouseButtons.None;
				return;
			}
			m_oMouseClickPoint.X = -1;
			m_oMouseClickPoint.Y = -1;
			m_oButtonClicked = MouseButtons.None;
			Invalidate();
		}
		
		/// <summary>
		/// Only node text areas react: NodeMouseDblClick is raised first, then a node with children
		/// toggles between expanded and collapsed.
		/// </summary>
		protected override void OnDoubleClick(System.EventArgs e)
		{
			base.OnDoubleClick (e);

			//first check subitems:
			foreach (Rectangle oRect in m_mapRectToSubItem.Keys)
			{
				if (!oRect.Contains(m_oMouseClickPoint.X,m_oMouseClickPoint.Y))
					continue;
				
				//found so exit loop
				Node oNode = m_mapRectToSubItem[oRect] as Node;
				this.InvokeNodeMouseDblClick(e,oNode);
				
				//toggle state
				if (oNode.IsExpanded && oNode.Nodes.Count > 0)
					oNode.Collapse();
				else if (!oNode.IsExpanded && oNode.Nodes.Count > 0)
					oNode.Expand();

				oNode.Draw();
					
				//select the clicked one
				m_oMouseClickPoint.X = -1;
				m_oMouseClickPoint.Y = -1;
				m_oButtonClicked = MouseButtons.None;
				return;
			}
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// Taking focus on any press lets ProcessCmdKey handle the keys that follow.
			if (!Focused)
				Focus();

			m_oMouseClickPoint.X = e.X;
			m_oMouseClickPoint.Y = e.Y;
			// Point and button are kept for the OnClick or OnDoubleClick that follows. Any button
			// selects a node under the pointer; the right button also shows that node's or group's
			// context menu, if it has one, at the press point.
			m_oButtonClicked = e.Button;

			//determine what was clicked
			Component oClickedObject = GetSubObjectAtPoint(m_oMouseClickPoint);
			if (oClickedObject is Node)
				InvokeNodeMouseDown(e,oClickedObject as Node);

			if (oClickedObject is Group)
				InvokeGroupMouseDown(e,oClickedObject as Group);
				
			//select the clicked node
			if (oClickedObject is Node)
			{
				Node oNode = oClickedObject as Node;
				oNode.Select();
				oNode.Draw();
			}

			if (m_oButtonClicked == MouseButtons.Right)
			{
				if (oClickedObject is Node)
				{
					Node oNode = oClickedObject as Node;
					ContextMenu oMenu = oNode.GetContextMenu();
					if (oMenu == null)
						return;
					oMenu.Show(this,m_oMouseClickPoint);
				}
				else if (oClickedObject is Group)
				{
					Group oGroup = oClickedObject as Group;
					ContextMenu oMenu = oGroup.GetContextMenu();
					if (oMenu == null)
						return;
					oMenu.Show(this,m_oMouseClickPoint);
				}
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			//determine what was clicked
			base.OnMouseUp (e);
			// Hit-tests the release point, which may differ from the press point.
			Component oClickedObject = GetSubObjectAtPoint(new Point(e.X,e.Y));
			if (oClickedObject is Node)
				InvokeNodeMouseUp(e, oClickedObject as Node);
			if (oClickedObject is Group)
				InvokeGroupMouseUp(e, oClickedObject as Group);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// The static lock also makes OnPaint of every Navigator skip painting while a move is
			// handled; each path below releases it before returning. HoverGroup and
			// HighlightedNode start cleared on every move.
			if (m_bMouseMoveLocked)
				return;
			m_bMouseMoveLocked = true;

			HoverGroup = null;
			HighlightedNode = null;
			// Headers are checked first. Over the selected group, it becomes MouseOverGroup with
			// IsHover set, so the selected header paints as hovered. Over a group already hovered,
			// only GroupMouseMove is raised. Over another group, the previous one gets
			// GroupMouseLeave and loses hover, and the new one becomes HoverGroup and gets
			// GroupMouseEnter.
			foreach (Rectangle oRect in m_mapRectToGroup.Keys)
			{
				if (!oRect.Contains(e.X, e.Y))
					continue;

				Group oGroup = m_mapRectToGroup[oRect] as Group;

				if (oGroup == null)
				{
					m_bMouseMoveLocked = false;
					base.OnMouseMove(e);
					return;
				}

				if (oGroup.IsSelected)
				{
					m_bMouseMoveLocked = false;
					//invoke mouse leave on previous group
					if (MouseOverGroup != null)
						if (MouseOverGroup != oGroup)
						{
							MouseOverGroup.IsHover = false;
							this.InvokeGroupMouseLeave(MouseOverGroup);
						}

					if ((MouseOverGroup == null) || (MouseOverGroup != oGroup))
					{
						//if has empty reference and has mouseover group then
						//the group was previously selected by keyboard
						//so set the hover bool to false
						if (MouseOverGroup != null)
							MouseOverGroup.IsHover = false;
						MouseOverGroup = oGroup;
						
						oGroup.IsHover = true; // this is because we repaint hover when group is selected

						this.InvokeGroupMouseEnter(MouseOverGroup);
					}
					base.OnMouseMove(e);
					this.InvokeGroupMouseMove(e, oGroup);
					return;
				}
				else if (oGroup.IsHover)
				{
					m_bMouseMoveLocked = false;
					base.OnMouseMove(e);
					this.InvokeGroupMouseMove(e, oGroup);
					return;
				}

				
				if (MouseOverGroup != null)
				if (MouseOverGroup != oGroup)
				{
					this.InvokeGroupMouseLeave(MouseOverGroup);
					MouseOverGroup.IsHover = false;
				}

				m_bMouseMoveLocked = false;
				HoverGroup = oGroup;
				
				
				if (MouseOverGroup != oGroup)
				{
					MouseOverGroup = oGroup;
					oGroup.IsHover = true;

					this.InvokeGroupMouseEnter(oGroup);
				}

				base.OnMouseMove(e);
				this.InvokeGroupMouseMove(e, oGroup);
				return;
			}


			//first check subitems:
			if (this.Style.TrackNodeHover)
			{
				// With TrackNodeHover the node under the pointer becomes HighlightedNode and the
				// control repaints only when that node changes. Coming from a group, the group
				// gets GroupMouseLeave and MouseOverNode is set before NodeMouseEnter, so the
				// check further down does not raise enter a second time.
				foreach (Rectangle oRect in m_mapRectToSubItem.Keys)
				{
					if (!oRect.Contains(e.X, e.Y))
						continue;
					
					//found so exit loop
					Node oNode = m_mapRectToSubItem[oRect] as Node;

					if (oNode == null)
					{
						base.OnMouseMove(e);
						m_bMouseMoveLocked = false;
						return;
					}
					
					if (HighlightedNode == oNode)
					{
						m_bMouseMoveLocked = false;
						base.OnMouseMove(e);
						this.InvokeNodeMouseMove(e, oNode);
						return;
					}

					HighlightedNode = oNode;
					m_bMouseMoveLocked = false;
					
					//IMPORTANT!!!
					this.Invalidate();

					if (MouseOverNode != null)
						if (MouseOverNode != oNode)
							this.InvokeNodeMouseLeave(MouseOverNode);

					if (MouseOverGroup != null)
					{
						MouseOverNode = oNode;
						InvokeGroupMouseLeave(MouseOverGroup);
						this.InvokeNodeMouseEnter(MouseOverNode);
						MouseOverGroup.IsHover = false;
						MouseOverGroup = null;
					}
					
					if (MouseOverNode != oNode)
					{
						MouseOverNode = oNode;
						this.InvokeNodeMouseEnter(MouseOverNode);
					}
						
					base.OnMouseMove(e);
					this.InvokeNodeMouseMove(e, oNode);
					
					//IMPORTANT!!!
					this.Invalidate();
					return;
				}
			}
			else
			{
				//first check subitems:
				foreach (Rectangle oRect in m_mapRectToSubItem.Keys)
				{
					if (!oRect.Contains(e.X, e.Y))
						continue;
					
					//found so exit loop
					Node oNode = m_mapRectToSubItem[oRect] as Node;

					if (oNode == null)
					{
						base.OnMouseMove(e);
						m_bMouseMoveLocked = false;
						return;
					}
					
					m_bMouseMoveLocked = false;
					
					if (MouseOverNode != null)
						if (MouseOverNode != oNode)
							this.InvokeNodeMouseLeave(MouseOverNode);
				
					if (MouseOverGroup != null)
					{
						MouseOverNode = oNode;
						InvokeGroupMouseLeave(MouseOverGroup);
						this.InvokeNodeMouseEnter(MouseOverNode);
						MouseOverGroup.IsHover = false;
						MouseOverGroup = null;
					}
					
					
					if (MouseOverNode != oNode)
					{
						MouseOverNode = oNode;
						this.InvokeNodeMouseEnter(MouseOverNode);
					}
						
					base.OnMouseMove(e);
					this.InvokeNodeMouseMove(e, oNode);
					
					//IMPORTANT!!!
					this.Invalidate();
					return;
				}
			}



			// Over neither a header nor a node: pending node and group leave events are raised and
			// hover cleared, repainting only if a node was left.
			m_bMouseMoveLocked = false;
			bool bInvalidate = false;

			HoverGroup = null;
			HighlightedNode = null;
			if (MouseOverNode != null)
			{
				this.InvokeNodeMouseLeave(MouseOverNode);
				bInvalidate = true;
			}
			MouseOverNode = null;

			if (MouseOverGroup != null)
			{
				this.InvokeGroupMouseLeave(MouseOverGroup);
				MouseOverGroup.IsHover = false;
			}
			MouseOverGroup = null;

			if (bInvalidate)
				Invalidate();
		}

		protected override void OnMouseLeave (EventArgs e)
		{
			// Leaving the control ends all hover, highlight and drag-over tracking and clears
			// m_bFocus, so GetNodeAlpha may dim nodes again.
			base.OnMouseLeave (e);
			ClearDesignHighlight();
			ClearHover();
			m_bFocus = false;
			if (MouseOverNode != null)
				this.InvokeNodeMouseLeave(MouseOverNode);
			MouseOverNode = null;

			if (MouseOverGroup != null)
				this.InvokeGroupMouseLeave(MouseOverGroup);
			MouseOverGroup = null;

			HighlightedNode = null;
			m_oDragOverGroup = null;
			m_oDragOverNode = null;
			this.Invalidate();
		}

		protected override void OnMouseEnter (EventArgs e)
		{
			//during invalidate the focus will be painted
			base.OnMouseEnter (e);
			// Sets m_bFocus so nodes paint at full opacity while the pointer is over the control.
			m_bFocus = true;
			this.Invalidate();
		}


		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (m_oSelectedGroup == null)
				return;
			
			// A positive delta moves the offset toward 0 by SmallChange and a negative one away
			// from it, within -m_nGroupScrollSize to 0. Example: offset -27, SmallChange 27,
			// positive delta gives 0.
			int nScrollY = this.m_oScrollBar.Value;
			if (this.m_mapScrollPos.Contains(this.m_oSelectedGroup))
				nScrollY = (int)this.m_mapScrollPos[this.m_oSelectedGroup];
                
			if (e.Delta > 0)
				nScrollY += m_oScrollBar.SmallChange;
			else nScrollY -= m_oScrollBar.SmallChange;
                
			if (nScrollY < -m_nGroupScrollSize)
				nScrollY = - m_nGroupScrollSize;
                
			if (nScrollY > 0)
				nScrollY = 0;

			if (m_mapScrollPos.Contains(m_oSelectedGroup))
				m_mapScrollPos.Remove(m_oSelectedGroup);
			m_mapScrollPos.Add(m_oSelectedGroup,nScrollY);
			Invalidate();
		
		}
		


		///////////////////////////////////////////////////////////////////////////////////////////////////////
		//   CONTROL RELATED STUFF
		///////////////////////////////////////////////////////////////////////////////////////////////////////
		
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			Invalidate();
		}

		//
		//DRAG AND DROP
		//

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			// Drag events report screen coordinates, hence PointToClient before the hit test;
			// drag-over tracking is cleared after the drop event.
			Component oClickedObject = GetSubObjectAtPoint(PointToClient(new Point(drgevent.X,drgevent.Y)));
			if (oClickedObject is Node)
				this.InvokeNodeDragDrop(drgevent, oClickedObject as Node);

			if (oClickedObject is Group)
				this.InvokeGroupDragDrop(drgevent, oClickedObject as Group);

			m_oDragOverGroup = null;
			m_oDragOverNode = null;
			Invalidate();
			base.OnDragDrop (drgevent);
		}

		/// <summary>
		/// Tracks the node or group under the drag: the previous target gets a leave event, a new
		/// target an enter event, and the current one an over event on every call; with
		/// TrackNodeHover the node is also highlighted. Off any target, both leave events fire and
		/// tracking resets.
		/// </summary>
		protected override void OnDragOver(DragEventArgs drgevent)
		{
			Point oClient = PointToClient(new Point(drgevent.X,drgevent.Y));
			Component oClickedObject = GetSubObjectAtPoint(oClient);
			
			if (oClickedObject is Node)
			{
				if (m_oDragOverGroup != null)
					this.InvokeGroupDragLeave(drgevent, m_oDragOverGroup);
				
				m_oDragOverGroup = null;

				if (m_oDragOverNode != oClickedObject as Node)
				{
					if (m_oDragOverNode != null)
						this.InvokeNodeDragLeave(drgevent, m_oDragOverNode);

					this.InvokeNodeDragEnter(drgevent, oClickedObject as Node);
				}

				//first make the drag over to avoid the drag leave
				InvokeNodeDragOver(drgevent, oClickedObject as Node);

				//set the rectangle for the paiting of the drop lines in the groupold
				m_oDragOverNode = oClickedObject as Node;

				if (this.Style.TrackNodeHover)
					HighlightedNode = m_oDragOverNode;
				Invalidate();
			}

			if (oClickedObject is Group)
			{
				if (m_oDragOverNode != null)
					this.InvokeNodeDragLeave(drgevent, m_oDragOverNode);
				
				m_oDragOverNode = null;
				HighlightedNode = null;

				if (m_oDragOverGroup != oClickedObject as Group)
				{
					if (m_oDragOverGroup != null)
						this.InvokeGroupDragLeave(drgevent, m_oDragOverGroup);

					this.InvokeGroupDragEnter(drgevent, oClickedObject as Group);
				}

				//first make the drag over to avoid the drag leave
				m_oDragOverGroup = oClickedObject as Group;
				InvokeGroupDragOver(drgevent, oClickedObject as Group);

			}

			//this is needed if we move over the groups!!!
			if (oClickedObject == null)
			{
				if (m_oDragOverNode != null)
					this.InvokeNodeDragLeave(drgevent, m_oDragOverNode);
				if (m_oDragOverGroup != null)
					this.InvokeGroupDragLeave(drgevent, m_oDragOverGroup);
				
				m_oDragOverGroup = null;
				m_oDragOverNode = null;
				HighlightedNode = null;
				Invalidate();
			}

			//check for cursor for drag and drop
			if (Controls.Contains(m_oScrollBar))
				if (m_oSelectedGroup != null)
				{
					// Auto-scroll while dragging with the bar shown; nAfter counts groups painted
					// below the selected one. Within 10 pixels above nOptimalHi a scroll-down
					// thread starts, and between nOptimalLo and nOptimalLo + (int)Style.GroupSize
					// + 10 a scroll-up thread; each starts only when its running flag is false,
					// after aborting any old thread. Elsewhere the thread is aborted and both
					// flags cleared so a later hover can start one again.
					int nAfter = Groups.Count - this.m_oSelectedGroup.GroupOrder - 1;
					
					int nOptimalLo = this.m_oSelectedGroup.GroupOrder * (int)this.Style.GroupSize;
					int nOptimalHi = this.Height - (int)this.Style.GroupSize * nAfter ;

					if (oClient.Y < nOptimalHi && nOptimalHi - oClient.Y < 10 && !this.m_bDragScrollDownRunning)
					{
						if (this.m_oDragScrollThread != null)
							try
							{
								this.m_oDragScrollThread.Abort();
							}
							catch {}

						m_oDragScrollThread = new Thread(new ThreadStart(this.OnDragScrollDown));
						m_oDragScrollThread.Start();
					}
					else if (oClient.Y < nOptimalHi && 
						oClient.Y > nOptimalLo &&
						oClient.Y < nOptimalLo + (int)this.Style.GroupSize + 10 && !this.m_bDragScrollUpRunning)
					{
						if (this.m_oDragScrollThread != null)
							try
							{
								this.m_oDragScrollThread.Abort();
							}
							catch {}

						m_oDragScrollThread = new Thread(new ThreadStart(this.OnDragScrollUp));
						m_oDragScrollThread.Start();
					}
					else
					{
						//cancel the thread
						if (this.m_oDragScrollThread != null)
						try
						{
							this.m_oDragScrollThread.Abort();
						}
						catch {}
						this.m_bDragScrollDownRunning = false;
						this.m_bDragScrollUpRunning = false;
					}
				}

			base.OnDragOver(drgevent);
		}

		protected override void OnDragEnter (DragEventArgs drgevent)
		{
			base.OnDragEnter (drgevent);
		}

		protected override void OnDragLeave(EventArgs e)
		{
			base.OnDragLeave(e);
			// Leave events here pass null instead of DragEventArgs, so handlers must accept a null
			// argument.
			if (m_oDragOverGroup != null)
				this.InvokeGroupDragLeave(null, m_oDragOverGroup);
			if (m_oDragOverNode != null)
				this.InvokeNodeDragLeave(null, m_oDragOverNode);
			m_oDragOverGroup = null;
			m_oDragOverNode = null;
			MouseOverGroup = null;
			MouseOverNode = null;
			HighlightedNode = null;
			Invalidate();
		}

		protected override void OnParentBackColorChanged (EventArgs e)
		{
			// Keeps BackColor equal to the parent's whenever the parent's changes.
			BackColor = Parent.BackColor;
		}

		//
		// Scrolls the items whithin the groups
		//
		private void OnScrollItems(Object sender, ScrollEventArgs e)
		{
			if (m_oSelectedGroup == null)
				return;
			
			// The stored offset is the negated bar value: Value 54 becomes -54.
			int nScrollY = -e.NewValue;
			if (m_mapScrollPos.Contains(m_oSelectedGroup))
				m_mapScrollPos.Remove(m_oSelectedGroup);
			m_mapScrollPos.Add(m_oSelectedGroup,nScrollY);
			Invalidate();
		}
		
		private void OnScrollMouseEnter(object sender, EventArgs e)
		{
			// The scroll bar is a separate child control, so these keep m_bFocus set while the
			// pointer is over it and nodes stay undimmed.
			m_bFocus = true;
			Invalidate();
		}

		private void OnScrollMouseLeave(object sender, EventArgs e)
		{
			m_bFocus = false;
			Invalidate();
		}

		//
		//FOCUS/NOT FOCUS
		//

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			// m_bUserFocus follows keyboard focus; both handlers repaint so focus-dependent
			// drawing is updated.
			m_bUserFocus = true;
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus (e);
			m_bUserFocus = false;
			Invalidate();
		}
	}
}
