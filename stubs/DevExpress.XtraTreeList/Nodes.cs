// Replacement for the DevExpress XtraTreeList library written for this project.
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
	[Flags]
	public enum ColumnOptions
	{
		None = 0, ReadOnly = 1, CanSorted = 2, CanMoved = 4, CanResized = 8, ShowInCustomizationForm = 16, FixedWidth = 32
	}

	// One column of the tree list: the row field it shows (FieldName), where (VisibleIndex, -1 hides it) and how.
	public class TreeListColumn
	{
		private string caption = string.Empty, fieldName = string.Empty;
		private int visibleIndex = -1, width = 75;
		private SortOrder sortOrder;
		private RepositoryItem columnEdit;
		private ColumnOptions options = ColumnOptions.CanSorted | ColumnOptions.CanMoved | ColumnOptions.CanResized | ColumnOptions.ShowInCustomizationForm;

		internal TreeList TreeList;

		private void changed() { TreeList?.ColumnChanged(false); }

		public string Name { get; set; }
		public string Caption { get { return caption; } set { caption = value ?? string.Empty; changed(); } }
		public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; changed(); } }
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; changed(); } }
		public int Width { get { return width; } set { width = Math.Max(value, 0); changed(); } }
		public ColumnOptions Options { get { return options; } set { options = value; changed(); } }
		public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; changed(); } }
		public FormatInfo Format { get; } = new FormatInfo();

		// the nodes of each level are ordered by the first column (in Columns order) that has a sort order
		public SortOrder SortOrder
		{
			get { return sortOrder; }
			set { if (sortOrder != value) { sortOrder = value; TreeList?.ColumnChanged(true); } }
		}

		public bool AllNodesSummary { get; set; }
		public SummaryItemType RowFooterSummary { get; set; }
		public string RowFooterSummaryStrFormat { get; set; }
		public SummaryItemType SummaryFooter { get; set; }
		public string SummaryFooterStrFormat { get; set; }

		internal string GetDisplayText(object value)
		{
			if (columnEdit != null)
				return columnEdit.GetDisplayText(value is DBNull ? null : value);
			return value is byte[] ? string.Empty : Format.GetDisplayText(value);
		}
	}

	public class TreeListColumnCollection : CollectionBase
	{
		private readonly TreeList treeList;

		internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

		public TreeListColumn this[int index] { get { return (TreeListColumn)InnerList[index]; } }
		public void AddRange(TreeListColumn[] columns) { foreach (TreeListColumn c in columns) List.Add(c); }

		protected override void OnInsertComplete(int index, object value) { ((TreeListColumn)value).TreeList = treeList; treeList.ColumnChanged(true); }
		protected override void OnRemoveComplete(int index, object value) { ((TreeListColumn)value).TreeList = null; treeList.ColumnChanged(true); }
		protected override void OnClear() { foreach (TreeListColumn c in InnerList) c.TreeList = null; }
		protected override void OnClearComplete() { treeList.ColumnChanged(true); }
	}
}

namespace DevExpress.XtraTreeList.Nodes
{
	// A node shows one row of the bound table; its values are that row's fields.
	public class TreeListNode
	{
		internal readonly TreeList tree;
		internal readonly DataRow row;
		internal TreeListNode parent;
		internal object key, parentKey;
		internal bool expanded;
		internal int generation;

		internal TreeListNode(TreeList tree, DataRow row)
		{
			this.tree = tree;
			this.row = row;
		}

		public TreeListNodes Nodes { get; } = new TreeListNodes();
		public TreeListNode ParentNode { get { return parent; } }
		/// <summary>
		/// HasChildren in this stub is read-only and only reports whether Nodes holds any node,
		/// unlike DevExpress, where the property can also be set so a node shows its expand button
		/// before its children are loaded.
		/// </summary>
		public bool HasChildren { get { return Nodes.Count > 0; } }
		internal int Level { get { int l = 0; for (TreeListNode p = parent; p != null; p = p.parent) l++; return l; } }

		public bool Expanded
		{
			get { return expanded; }
			set { if (expanded != value) { expanded = value; tree.NodeExpandedChanged(this); } }
		}

		// column: a field name, a TreeListColumn or a column index
		public object GetValue(object column) { return tree.GetNodeValue(this, column); }
		public void SetValue(object column, object value) { tree.SetNodeValue(this, column, value); }
	}

	public class TreeListNodes : ReadOnlyCollectionBase
	{
		public TreeListNode this[int index] { get { return index >= 0 && index < InnerList.Count ? (TreeListNode)InnerList[index] : null; } }
		public TreeListNode FirstNode { get { return this[0]; } }
		public int IndexOf(TreeListNode node) { return InnerList.IndexOf(node); }

		internal ArrayList Items { get { return InnerList; } }
	}
}

namespace DevExpress.XtraTreeList.ViewInfo
{
	// Where the parts of a node's cell lie; used for painting, hit-testing and placing the editor.
	public sealed class NodeCellLayout
	{
		internal Rectangle Bounds, Button, Image, Text;
	}
}

namespace DevExpress.XtraTreeList.Handler
{
	// What a node drag carries in its data object.
	public sealed class TreeListDragData
	{
		internal TreeListDragData(TreeList treeList, Nodes.TreeListNode node) { TreeList = treeList; Node = node; }

		internal TreeList TreeList { get; }
		internal Nodes.TreeListNode Node { get; }
	}
}
