/*
 * Design-time support for GroupPanel. It hides the panel's DockPadding, Dock and Visible
 * properties, lets the panel be resized only from its bottom edge, and adds a "Fit Panel" verb.
 * That verb places the panel inside its parent Navigator based on the theme and border style, then
 * raises change notifications so the designer picks up the new bounds. Initialize must run first,
 * because it stores the panel that OnFitPanel moves.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ObriRex.Navigator.Design
{
	internal class GroupPanelDesigner : ParentControlDesigner
	{
		#region Private Properties

		/// <summary>
		/// Set in Initialize from the designed component, then read and repositioned by OnFitPanel.
		/// </summary>
		private GroupPanel m_Panel;

		private DesignerVerbCollection m_Verbs;

		#endregion

		#region Public Constructors

		public GroupPanelDesigner ()
		{
			this.m_Verbs = new DesignerVerbCollection();
			// The verb list is built once per designer and returned by Verbs, so the designer's
			// verb menu shows "Fit Panel", which calls OnFitPanel.
			this.m_Verbs.Add(new DesignerVerb ("Fit Panel" , new EventHandler (OnFitPanel)));
		}

		#endregion

		#region Public Methods

		public override void Initialize(IComponent component) 
		{
			base.Initialize(component);

			// The as cast yields null when the component is not a GroupPanel.
			m_Panel = component as GroupPanel;
		}

		#endregion

		#region Protected Methods

		protected override void PostFilterProperties(IDictionary properties) 
		{
			base.PostFilterProperties(properties);

			// Removing these entries hides them from the property grid; names that are absent are
			// skipped by the Contains check.
			string[] propsToRemove = new string[] {"DockPadding", "Dock", "Visible"};

			foreach(string prop in propsToRemove) 
			{
				if(properties.Contains(prop))
					properties.Remove(prop);
			}
		}

		#endregion

		#region Public Events

		public void OnFitPanel (object sender , System.EventArgs e)
		{
			Navigator nav = m_Panel.Parent as Navigator;
			
			if (nav.Theme == NavigatorTheme.WindowsXP)
			{
				// WindowsXP leaves a one-pixel inset on each side, so a navigator 200 wide gives
				// left 1 and width 198, with the top starting below the selected group's header
				// rectangle.
				m_Panel.Left = 1;
                m_Panel.Width = nav.Width - 2;
				m_Panel.Top = nav.GetGroupRect(nav.SelectedGroup).Bottom;
                m_Panel.Height = nav.GetGroupDrawingHeight(nav.SelectedGroup) + 1;
			}
			else if (nav.Theme == NavigatorTheme.Classic)
			{
				// Classic starts one pixel right of GroupSize. Width subtracts 3 extra pixels for
				// sunken or raised borders, none for no border, and 1 otherwise; for example,
				// width 200 with GroupSize 30 and a sunken border gives 167.
				m_Panel.Left = nav.GroupSize + 1;

				if (m_Panel.Group.Navigator.Style.BorderStyle == BorderStyle.Sunken || m_Panel.Group.Navigator.Style.BorderStyle == BorderStyle.Raised)
					m_Panel.Width = m_Panel.Group.Navigator.Width - 1  - m_Panel.Group.Navigator.GroupSize - 2;
				else if (m_Panel.Group.Navigator.Style.BorderStyle == BorderStyle.None)
					m_Panel.Width = m_Panel.Group.Navigator.Width - m_Panel.Group.Navigator.GroupSize;
                else
                    m_Panel.Width = m_Panel.Group.Navigator.Width - 1 - m_Panel.Group.Navigator.GroupSize;

				m_Panel.Top = nav.GetGroupRect(nav.SelectedGroup).Bottom;

				// We do our + 2 so that the panel has one pixel to cover the menu and then sits one "spacing" line above the bottom of the form/control.	
				if (nav.Style.BorderStyle == BorderStyle.Sunken || nav.Style.BorderStyle == BorderStyle.Raised)
					m_Panel.Height = nav.GetGroupDrawingHeight(nav.SelectedGroup); 
				else if (nav.Style.BorderStyle == BorderStyle.None)
                    m_Panel.Height = nav.GetGroupDrawingHeight(nav.SelectedGroup) + 3;
				else
                    m_Panel.Height = nav.GetGroupDrawingHeight(nav.SelectedGroup) + 2;
            }
			else if (nav.Theme == NavigatorTheme.Messenger)
			{
				// Messenger uses fixed offsets, so a 200 by 300 navigator gives a panel at (31,26)
				// sized 168 by 272.
				m_Panel.Left = 31;
				m_Panel.Width = nav.Width - 32;
				m_Panel.Top = 26;
				m_Panel.Height = nav.Height - 28;
			}

			// Anchoring to all four sides makes the panel follow later navigator resizes.
			m_Panel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			// Have do do the following merely so that the designer updates its objects to allow fixing this panel.
			RaiseComponentChanging(TypeDescriptor.GetProperties (typeof (GroupPanel))["Left"]);
			RaiseComponentChanged(TypeDescriptor.GetProperties (typeof (GroupPanel))["Left"],null,null);

			// Each property gets a changing/changed pair with null old and new values, and the
			// same pattern repeats for Width, Top, Height and Anchor.
			RaiseComponentChanging(TypeDescriptor.GetProperties (typeof (GroupPanel))["Width"]);
			RaiseComponentChanged(TypeDescriptor.GetProperties (typeof (GroupPanel))["Width"],null,null);

			RaiseComponentChanging(TypeDescriptor.GetProperties (typeof (GroupPanel))["Top"]);
			RaiseComponentChanged(TypeDescriptor.GetProperties (typeof (GroupPanel))["Top"],null,null);

			RaiseComponentChanging(TypeDescriptor.GetProperties (typeof (GroupPanel))["Height"]);
			RaiseComponentChanged(TypeDescriptor.GetProperties (typeof (GroupPanel))["Height"],null,null);

			RaiseComponentChanging(TypeDescriptor.GetProperties (typeof (GroupPanel))["Anchor"]);
			RaiseComponentChanged(TypeDescriptor.GetProperties (typeof (GroupPanel))["Anchor"],null,null);
		}

		/// <summary>
		/// Moveable is not included, so the panel cannot be dragged, only shown and stretched
		/// downward.
		/// </summary>
		public override SelectionRules SelectionRules 
		{
			get 
			{
				// This designer only supports sizing from the bottom edge
				return SelectionRules.Visible | SelectionRules.BottomSizeable;
			}
		}

		public override DesignerVerbCollection Verbs 
		{
			get
			{
				return m_Verbs;
			}
		}
		#endregion
	}
}
