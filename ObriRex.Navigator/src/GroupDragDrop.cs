/*
 * Holds one drag state: the group being dragged, the group under it, and whether it would land
 * before or after that group. Paint draws the matching gray insertion marker on the Navigator, and
 * only for DropInfront or DropAfter.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using System.Windows.Forms;

namespace ObriRex.Navigator
{
	internal class GroupDragDrop
	{
		Group m_oDragGroup;
		Group m_oDropGroup;
		GroupDropMode m_eDropMode;

		public GroupDragDrop(Group oDragGroup, Group oDropGroup, GroupDropMode eDropMode)
		{
			m_oDragGroup = oDragGroup;
			m_oDropGroup = oDropGroup;
			m_eDropMode = eDropMode;
		}

		internal void Paint(Navigator oNavigator, Graphics oGraphics)
		{
			Region oCurrentClip = oGraphics.Clip;
			// Widens the clip to the whole control so the marker is not cut off; the caller's clip
			// is restored at the end.
			oGraphics.SetClip(new Rectangle(0, 0, oNavigator.Width, oNavigator.Height));

			if (m_eDropMode == GroupDropMode.DropInfront)
			{
				Rectangle oRect = oNavigator.GetGroupRect(m_oDropGroup);
				int nWidth = oRect.Right;
				// Stops the marker short of a visible scroll bar. A group right edge of 200 with a
				// 17 pixel bar gives 183, so the line ends at x 180.
				if (oNavigator.Controls.Contains(oNavigator.m_oScrollBar)) nWidth -= oNavigator.m_oScrollBar.Width;
				oGraphics.DrawLine(Pens.Gray, oNavigator.GroupSize + 3, oRect.Top + 3, nWidth - 3, oRect.Top + 3);
				// Three vertical strokes of 7, 5 and 3 pixels, at x 180, 179 and 178 in that
				// example, form a small triangle centred on the line that narrows to the left.
				oGraphics.DrawLine(Pens.Gray, nWidth - 3, oRect.Top, nWidth - 3, oRect.Top + 6);
				oGraphics.DrawLine(Pens.Gray, nWidth - 4, oRect.Top + 1, nWidth - 4, oRect.Top + 5);
				oGraphics.DrawLine(Pens.Gray, nWidth - 5, oRect.Top + 2, nWidth - 5, oRect.Top + 4);
			}
			if (m_eDropMode == GroupDropMode.DropAfter)
			{
				Rectangle oRect = oNavigator.GetGroupRect(m_oDropGroup);
				int nWidth = oRect.Right;
				if (oNavigator.Controls.Contains(oNavigator.m_oScrollBar)) nWidth -= oNavigator.m_oScrollBar.Width;
				// The same marker, placed 3 pixels above the group's bottom edge.
				oGraphics.DrawLine(Pens.Gray, oNavigator.GroupSize + 3, oRect.Bottom - 3, nWidth - 3, oRect.Bottom - 3);
				oGraphics.DrawLine(Pens.Gray, nWidth - 3, oRect.Bottom - 6, nWidth - 3, oRect.Bottom);
				oGraphics.DrawLine(Pens.Gray, nWidth - 4, oRect.Bottom - 5, nWidth - 4, oRect.Bottom - 1);
				oGraphics.DrawLine(Pens.Gray, nWidth - 5, oRect.Bottom - 4, nWidth - 5, oRect.Bottom - 2);
			}
			oGraphics.Clip = oCurrentClip;
		}

		internal Group DragGroup
		{
			get{return(m_oDragGroup);} 
		}

		internal Group DropGroup
		{
			get{return(m_oDropGroup);} 
		}

		internal GroupDropMode GroupDropMode
		{
			get{return(m_eDropMode);} 
		}
	}
}
