using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

namespace ObriRex.Navigator
{
	/// <summary>
	/// The designer's action menu: a titled list of named item groups that can be expanded; a click
	/// on an item raises ItemClick with the item.
	/// </summary>
	internal class ActionMenuNative
	{
		public delegate void ItemClickEventHandler(ActionMenuItem oItem);
		public event ItemClickEventHandler ItemClick;

		private ArrayList m_aGroups = new ArrayList();
		public int Width = 150;
		public string Title = "";
		public bool Visible = false;

		public ActionMenuGroup AddMenuGroup(string sTitle)
		{
			ActionMenuGroup oGroup = new ActionMenuGroup();
			oGroup.Title = sTitle;
			m_aGroups.Add(oGroup);
			return oGroup;
		}

		// "-" adds a separator
		public ActionMenuItem AddMenuItem(ActionMenuGroup oGroup, string sText)
		{
			ActionMenuItem oItem = new ActionMenuItem();
			oItem.Text = sText;
			oItem.MenuGroup = oGroup;
			oGroup.Items.Add(oItem);
			return oItem;
		}

		public void Hide()
		{
			Visible = false;
		}
	}

	internal class ActionMenuGroup
	{
		public string Title = "";
		public bool Expanded = false;
		internal ArrayList Items = new ArrayList();
	}

	internal class ActionMenuItem
	{
		public string Text = "";
		public ActionMenuGroup MenuGroup = null;
	}

	/// <summary>
	/// The small window that follows the mouse while a node or group is dragged in the designer:
	/// it shows the dragged text, a plus sign for a copy and a gray look where it cannot be dropped.
	/// </summary>
	internal class DragDropPopup : Form
	{
		private string m_sText;
		public bool CanDrop = false;
		public bool IsCopy = false;

		public DragDropPopup(Node oNode) : this(oNode.Text)
		{
		}

		public DragDropPopup(Group oGroup) : this(oGroup.Text)
		{
		}

		private DragDropPopup(string sText)
		{
			m_sText = sText == null ? "" : sText;
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TopMost = true;
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.DoubleBuffer, true);
			using (Graphics g = CreateGraphics())
				Size = new Size((int)g.MeasureString(m_sText, Font).Width + 24, Font.Height + 6);
		}

		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.Clear(CanDrop ? SystemColors.Info : SystemColors.Control);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			Brush oBrush = CanDrop ? SystemBrushes.InfoText : SystemBrushes.GrayText;
			e.Graphics.DrawString(IsCopy ? "+" : "", Font, oBrush, 3, 3);
			e.Graphics.DrawString(m_sText, Font, oBrush, 16, 3);
		}
	}

	/// <summary>
	/// The "About Navigator..." box: product, version and copyright from the assembly, and the
	/// licence state, which is never licensed in this build.
	/// </summary>
	internal class NavigatorInfo : Form
	{
		public NavigatorInfo()
		{
			Assembly oAssembly = typeof(Navigator).Assembly;
			Text = "About Navigator";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(320, 120);

			Label oLabel = new Label();
			oLabel.SetBounds(10, 10, 300, 70);
			oLabel.Text = GetAttribute(oAssembly, typeof(AssemblyTitleAttribute)) + "\n" +
				"Version " + oAssembly.GetName().Version + "\n" +
				GetAttribute(oAssembly, typeof(AssemblyCopyrightAttribute)) + "\n" +
				LF.Notice;
			Button oButton = new Button();
			oButton.Text = "OK";
			oButton.DialogResult = DialogResult.OK;
			oButton.SetBounds(235, 88, 75, 24);
			Controls.Add(oLabel);
			Controls.Add(oButton);
			AcceptButton = oButton;
		}

		public DialogResult ShowDialog2()
		{
			return ShowDialog();
		}

		private static string GetAttribute(Assembly oAssembly, Type oType)
		{
			object[] aAttributes = oAssembly.GetCustomAttributes(oType, false);
			if (aAttributes.Length == 0)
				return "";
			if (aAttributes[0] is AssemblyTitleAttribute)
				return ((AssemblyTitleAttribute)aAttributes[0]).Title;
			return ((AssemblyCopyrightAttribute)aAttributes[0]).Copyright;
		}
	}
}

namespace ObriRex.Navigator.Design
{
	/// <summary>
	/// Offers the indexes of the image list the edited object draws from (the Navigator's
	/// GroupImageList for a group, the group's NodeImageList for a node), and -1 for none.
	/// </summary>
	internal class ImageIndexConverter : Int32Converter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			ArrayList aValues = new ArrayList();
			aValues.Add(-1);
			ImageList oList = ImageIndexEditor.GetImageList(context);
			if (oList != null)
				for (int i = 0; i < oList.Images.Count; i++)
					aValues.Add(i);
			return new StandardValuesCollection(aValues);
		}
	}

	/// <summary>
	/// Draws the image of the index beside the value in the property grid.
	/// </summary>
	internal class ImageIndexEditor : UITypeEditor
	{
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs e)
		{
			ImageList oList = GetImageList(e.Context);
			if (oList == null || !(e.Value is int))
				return;
			int nIndex = (int)e.Value;
			if (nIndex >= 0 && nIndex < oList.Images.Count)
				e.Graphics.DrawImage(oList.Images[nIndex], e.Bounds);
		}

		internal static ImageList GetImageList(ITypeDescriptorContext context)
		{
			if (context == null)
				return null;
			Group oGroup = context.Instance as Group;
			if (oGroup != null)
				return oGroup.Navigator == null ? null : oGroup.Navigator.GroupImageList;
			Node oNode = context.Instance as Node;
			if (oNode != null && oNode.Group != null)
				return oNode.Group.NodeImageList;
			return null;
		}
	}
}
