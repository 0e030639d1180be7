using System;
using System.Drawing;

namespace ObriRex.Navigator
{
	internal class NodeDragDrop
	{
		Node m_oDragNode;
		Node m_oDropNode;
		NodeDropMode m_eDropMode;

		public NodeDragDrop(Node oDragNode, Node oDropNode, NodeDropMode eDropMode)
		{
			m_oDragNode = oDragNode;
			m_oDropNode = oDropNode;
			m_eDropMode = eDropMode;
		}

		/// <summary>
		/// Draws a gray line with a small arrowhead at the right end where the dragged node will
		/// land: over the target for DropInfront, under it for DropAfter, and under it one level
		/// further right for DropUnder.
		/// </summary>
		internal void Paint(Navigator oNavigator, Graphics oGraphics)
		{
			Rectangle oRect = oNavigator.GetNodeRect(m_oDropNode);
			if (oRect == Rectangle.Empty)
				return;

			Region oCurrentClip = oGraphics.Clip;
			oGraphics.SetClip(new Rectangle(0, 0, oNavigator.Width, oNavigator.Height));

			int nLeft = oRect.Left;
			int nY = oRect.Top + 1;
			if (m_eDropMode == NodeDropMode.DropAfter)
				nY = oRect.Bottom - 2;
			else if (m_eDropMode == NodeDropMode.DropUnder)
			{
				nY = oRect.Bottom - 2;
				nLeft += 16;
			}
			int nRight = oRect.Right - 3;

			oGraphics.DrawLine(Pens.Gray, nLeft, nY, nRight, nY);
			oGraphics.DrawLine(Pens.Gray, nRight, nY - 3, nRight, nY + 3);
			oGraphics.DrawLine(Pens.Gray, nRight - 1, nY - 2, nRight - 1, nY + 2);
			oGraphics.DrawLine(Pens.Gray, nRight - 2, nY - 1, nRight - 2, nY + 1);
			oGraphics.Clip = oCurrentClip;
		}

		internal Node DragNode
		{
			get{return(m_oDragNode);}
		}

		internal Node DropNode
		{
			get{return(m_oDropNode);}
		}

		internal NodeDropMode NodeDropMode
		{
			get{return(m_eDropMode);}
		}
	}
}
