// Replacement for DevExpress XtraGrid written for this project.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
	// Shows the rows of DataSource (DataView, DataTable or DataSet + DataMember) through its MainView.
	public class GridControl : Control, ISupportInitialize, IPrintable
	{
		private object dataSource;
		private string dataMember = string.Empty;
		private BaseView mainView;

		public GridControl() { Size = new Size(200, 150); }

		public object DataSource { get { return dataSource; } set { dataSource = value; mainView?.Bind(); } }
		public string DataMember { get { return dataMember; } set { dataMember = value ?? string.Empty; mainView?.Bind(); } }
		public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
		public StyleCollection Styles { get; } = new StyleCollection();

		public BaseView MainView
		{
			get { return mainView; }
			set
			{
				if (mainView == value)
					return;
				if (mainView != null)
					Controls.Remove(mainView.Display);
				mainView = value;
				if (value != null)
				{
					value.Display.Dock = DockStyle.Fill;
					Controls.Add(value.Display);
					value.GridControl = this;
					value.Bind();
				}
			}
		}

		public void BeginInit() { }
		public void EndInit() { mainView?.Bind(); }

		internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }
		internal void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }
		internal void RaiseMouseMove(MouseEventArgs e) { OnMouseMove(e); }
		internal void RaiseClick() { OnClick(EventArgs.Empty); }

		string[] IPrintable.GetPrintCaptions() { return ((ColumnView)mainView).PrintCaptions(); }
		int[] IPrintable.GetPrintWidths() { return ((ColumnView)mainView).PrintWidths(); }
		string[][] IPrintable.GetPrintRows() { return ((ColumnView)mainView).PrintRows(); }
	}

	/// <summary>
	/// The navigator is an empty control that is never added to the grid, so no navigator ever
	/// appears. In DevExpress the embedded navigator is shown below the rows when the grid's
	/// UseEmbeddedNavigator is set.
	/// </summary>
	public class ControlNavigator : Control { }

	public class SelectionChangedEventArgs : EventArgs { }

	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Columns
{
	// Own bit values, chosen so the designers' raw values (424, 446, 447, 922, 926, 927) keep moving, resizing
	// and the column chooser on, leave sorting, grouping and filtering off only for the link column (424), and
	// make the log grids' columns 447/927 read-only. Bits 32 and 512 of those values carry no meaning here.
	[Flags]
	public enum ColumnOptions
	{
		ReadOnly = 1, CanSorted = 2, CanGrouped = 4, CanMoved = 8, CanFiltered = 16, FixedWidth = 64, CanResized = 128,
		ShowInCustomizationForm = 256
	}

	public enum FixedStyle { None, Left, Right }

	public class GridColumn
	{
		private string caption = string.Empty, fieldName = string.Empty;
		private int visibleIndex = -1, width = 75, sortIndex = -1;
		private DevExpress.Data.ColumnSortOrder sortOrder;
		private RepositoryItem columnEdit;
		private ColumnOptions options = ColumnOptions.CanSorted | ColumnOptions.CanGrouped | ColumnOptions.CanMoved
			| ColumnOptions.CanFiltered | ColumnOptions.CanResized | ColumnOptions.ShowInCustomizationForm;

		internal ColumnView View;

		private void changed() { View?.ColumnChanged(); }

		public string Name { get; set; }
		public string Caption { get { return caption; } set { caption = value ?? string.Empty; changed(); } }
		public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; changed(); } }
		public int Width { get { return width; } set { width = value; changed(); } }
		public int MinWidth { get; set; }
		public int SortIndex { get { return sortIndex; } set { sortIndex = value; changed(); } }
		public DevExpress.Data.ColumnSortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; changed(); } }
		public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; changed(); } }
		public ColumnOptions Options { get { return options; } set { options = value; changed(); } }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public int ImageIndex { get; set; }
		public FixedStyle Fixed { get; set; }
		public StringAlignment ImageAlignment { get; set; }

		// -1 hides the column; the shown columns are ordered by VisibleIndex
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; changed(); } }
		public bool Visible
		{
			get { return visibleIndex >= 0; }
			set
			{
				if (value == Visible)
					return;
				// a column shown goes after the last shown one, in a place of its own
				GridColumnReadOnlyCollection shown = View == null ? null : View.VisibleColumns;
				VisibleIndex = !value ? -1 : shown == null || shown.Count == 0 ? 0 : shown[shown.Count - 1].VisibleIndex + 1;
			}
		}
		internal void SetLayout(int index, int w) { visibleIndex = index; width = w; }
		internal bool Has(ColumnOptions o) { return (options & o) == o; }
	}

	public class GridColumnCollection : CollectionBase
	{
		private readonly ColumnView view;

		internal GridColumnCollection(ColumnView view) { this.view = view; }

		public GridColumn this[int index] { get { return (GridColumn)InnerList[index]; } }
		public GridColumn this[string fieldName]
		{
			get
			{
				foreach (GridColumn c in InnerList)
					if (c.FieldName == fieldName)
						return c;
				return null;
			}
		}

		public void Add(GridColumn column) { List.Add(column); }
		public void AddRange(GridColumn[] columns) { view.BeginUpdate(); foreach (GridColumn c in columns) List.Add(c); view.EndUpdate(); }

		protected override void OnInsertComplete(int index, object value) { ((GridColumn)value).View = view; view.ColumnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { ((GridColumn)value).View = null; view.ColumnChanged(); }
		protected override void OnClear() { foreach (GridColumn c in InnerList) c.View = null; }
		protected override void OnClearComplete() { view.ColumnChanged(); }
	}

	public class GridColumnReadOnlyCollection : ReadOnlyCollectionBase
	{
		internal GridColumnReadOnlyCollection(ICollection columns) { InnerList.AddRange(columns); }

		public GridColumn this[int index] { get { return (GridColumn)InnerList[index]; } }
	}
}

namespace DevExpress.XtraGrid.Export
{
	public abstract class BaseExportLink
	{
		public abstract void ExportTo(bool showProgress);
	}

	// Writes the view's visible columns and the rows' display texts through the export provider.
	public class GridViewExportLink : BaseExportLink
	{
		private readonly ColumnView view;
		private readonly IExportProvider provider;

		internal GridViewExportLink(ColumnView view, IExportProvider provider) { this.view = view; this.provider = provider; }

		public bool ExpandAll { get; set; }

		/// <summary>
		/// The showProgress argument and ExpandAll are both ignored. The export is only the visible
		/// columns' captions plus each row's display text. No progress window is shown and no
		/// grouped rows are expanded, as DevExpress would do.
		/// </summary>
		public override void ExportTo(bool showProgress) { provider.Export(view.PrintCaptions(), view.PrintRows()); }
	}
}
