// Replacement for DevExpress XtraGrid written for this project.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraExport;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
	public abstract class BaseView : Component, ISupportInitialize
	{
		private GridControl gridControl;
		protected int updating;

		public string Name { get; set; }
		public string ViewCaption { get; set; }
		public event EventHandler DoubleClick;
		public event EventHandler Layout;

		public GridControl GridControl
		{
			get { return gridControl; }
			set
			{
				if (gridControl == value)
					return;
				gridControl = value;
				if (value != null)
					value.MainView = this;
			}
		}

		internal abstract Control Display { get; }
		internal abstract void Bind();

		public void BeginUpdate() { updating++; }
		public void EndUpdate() { if (--updating <= 0) { updating = 0; Bind(); } }
		public void BeginInit() { BeginUpdate(); }
		public void EndInit() { EndUpdate(); }

		protected void OnDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); }
		protected void OnLayout() { Layout?.Invoke(this, EventArgs.Empty); }

		// Passes the mouse on to the GridControl in its own coordinates, where 002 handles it.
		protected void HookMouse(Control c)
		{
			c.MouseDown += delegate(object s, MouseEventArgs e) { gridControl?.RaiseMouseDown(translate(s, e)); };
			c.MouseUp += delegate(object s, MouseEventArgs e) { gridControl?.RaiseMouseUp(translate(s, e)); };
			c.MouseMove += delegate(object s, MouseEventArgs e) { gridControl?.RaiseMouseMove(translate(s, e)); };
			c.Click += delegate { gridControl?.RaiseClick(); };
		}

		private MouseEventArgs translate(object sender, MouseEventArgs e)
		{
			Point p = e.Location;
			for (Control c = (Control)sender; c != null && c != gridControl; c = c.Parent)
				p.Offset(c.Left, c.Top);
			return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
		}
	}

	// Rows are addressed by row handle = index in the bound DataView.
	public abstract class ColumnView : BaseView
	{
		protected int focused;

		protected ColumnView() { Columns = new GridColumnCollection(this); }

		public GridColumnCollection Columns { get; private set; }
		/// <summary>
		/// This setting is kept but never read by the grid view, so the DataGridView's scroll bars
		/// follow their own defaults. In DevExpress, Never hides the vertical scroll bar and Always
		/// keeps it shown.
		/// </summary>
		public ScrollVisibility VertScrollVisibility { get; set; }

		public event CancelEventHandler ShowingEditor;
		public event EventHandler HiddenEditor;
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event SelectionChangedEventHandler SelectionChanged;

		public GridColumnReadOnlyCollection VisibleColumns
		{
			get
			{
				ArrayList shown = new ArrayList();
				foreach (GridColumn c in Columns)
					if (c.Visible)
						shown.Add(c);
				GridColumn[] a = (GridColumn[])shown.ToArray(typeof(GridColumn));
				int[] keys = new int[a.Length];
				for (int i = 0; i < a.Length; i++)
					keys[i] = a[i].VisibleIndex * 1000 + i;
				Array.Sort(keys, a);
				return new GridColumnReadOnlyCollection(a);
			}
		}

		internal DataView DataView
		{
			get
			{
				object ds = GridControl?.DataSource;
				DataSet set = ds as DataSet;
				if (set != null)
				{
					string m = GridControl.DataMember;
					DataTable t = m.Length > 0 && set.Tables.Contains(m) ? set.Tables[m] : set.Tables.Count > 0 ? set.Tables[0] : null;
					return t?.DefaultView;
				}
				DataTable table = ds as DataTable;
				return table != null ? table.DefaultView : ds as DataView;
			}
		}

		public int RowCount { get { DataView v = DataView; return v == null ? 0 : v.Count; } }

		public DataRow GetDataRow(int rowHandle)
		{
			DataView v = DataView;
			return v != null && rowHandle >= 0 && rowHandle < v.Count ? v[rowHandle].Row : null;
		}

		public object GetRowCellValue(int rowHandle, GridColumn column)
		{
			DataRow r = GetDataRow(rowHandle);
			return r != null && r.Table.Columns.Contains(column.FieldName) ? r[column.FieldName] : null;
		}

		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			DataRow r = GetDataRow(rowHandle);
			if (r != null)
				r[column.FieldName] = value ?? DBNull.Value;
		}

		public string GetRowCellDisplayText(int rowHandle, GridColumn column)
		{
			object v = GetRowCellValue(rowHandle, column);
			RepositoryItem item = GetRowCellEdit(rowHandle, column);
			if (item != null)
				return item.GetDisplayText(v is DBNull ? null : v);
			return v is byte[] ? string.Empty : column.DisplayFormat.GetDisplayText(v);
		}

		internal virtual RepositoryItem GetRowCellEdit(int rowHandle, GridColumn column) { return column.ColumnEdit; }

		public int FocusedRowHandle
		{
			get { return focused; }
			set
			{
				if (value == focused)
					return;
				int prev = focused;
				focused = value;
				MoveFocus();
				OnFocusedRowChanged(prev);
			}
		}

		/// <summary>
		/// This returns null in any view that does not override it, so a CardView never reports a
		/// focused column. In a DevExpress card view, the focused field of the card is its
		/// FocusedColumn.
		/// </summary>
		public virtual GridColumn FocusedColumn { get { return null; } }
		public virtual int SelectedRowsCount { get { return GetDataRow(focused) != null ? 1 : 0; } }
		public virtual int[] GetSelectedRows() { return GetDataRow(focused) != null ? new int[] { focused } : null; }
		/// <summary>
		/// SelectRow and ClearSelection are empty bodies here, so in a CardView they change
		/// nothing. In DevExpress they select the given row (with multiple selection on) and
		/// deselect every row.
		/// </summary>
		public virtual void SelectRow(int rowHandle) { }
		public virtual void ClearSelection() { }
		/// <summary>
		/// This is empty unless overridden, so in a CardView pending edits are not posted. In
		/// DevExpress, UpdateCurrentRow saves the focused row's changes to the data source.
		/// </summary>
		public virtual void UpdateCurrentRow() { }
		protected abstract void MoveFocus();

		protected void OnFocusedRowChanged(int prev) { FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused)); }
		protected void OnSelectionChanged() { SelectionChanged?.Invoke(this, new SelectionChangedEventArgs()); }
		protected bool OnShowingEditor() { CancelEventArgs e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }
		protected void OnHiddenEditor() { HiddenEditor?.Invoke(this, EventArgs.Empty); }
		protected bool HasCustomDraw { get { return CustomDrawCell != null; } }
		protected void OnCustomDrawCell(RowCellCustomDrawEventArgs e) { CustomDrawCell?.Invoke(this, e); }

		internal void ColumnChanged() { if (updating == 0) Bind(); }

		public BaseExportLink CreateExportLink(IExportProvider provider) { return new GridViewExportLink(this, provider); }

		internal string[] PrintCaptions()
		{
			GridColumnReadOnlyCollection cols = VisibleColumns;
			string[] a = new string[cols.Count];
			for (int i = 0; i < a.Length; i++)
				a[i] = cols[i].Caption;
			return a;
		}

		internal int[] PrintWidths()
		{
			GridColumnReadOnlyCollection cols = VisibleColumns;
			int[] a = new int[cols.Count];
			for (int i = 0; i < a.Length; i++)
				a[i] = cols[i].Width;
			return a;
		}

		internal string[][] PrintRows()
		{
			GridColumnReadOnlyCollection cols = VisibleColumns;
			string[][] rows = new string[RowCount][];
			for (int r = 0; r < rows.Length; r++)
			{
				rows[r] = new string[cols.Count];
				for (int i = 0; i < cols.Count; i++)
					rows[r][i] = GetRowCellDisplayText(r, cols[i]);
			}
			return rows;
		}

		// One value per column under HKEY_CURRENT_USER\<path>: "visibleIndex;width;sortIndex;sortOrder".
		public void SaveLayoutToRegistry(string path)
		{
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(path.TrimStart('\\')))
				foreach (GridColumn c in Columns)
					k.SetValue(c.FieldName, string.Format(CultureInfo.InvariantCulture, "{0};{1};{2};{3}", c.VisibleIndex, c.Width, c.SortIndex, (int)c.SortOrder));
		}

		public void RestoreLayoutFromRegistry(string path)
		{
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(path.TrimStart('\\')))
			{
				if (k == null)
					return;
				BeginUpdate();
				foreach (GridColumn c in Columns)
				{
					string[] p = (k.GetValue(c.FieldName) as string ?? string.Empty).Split(';');
					if (p.Length != 4)
						continue;
					c.SetLayout(int.Parse(p[0], CultureInfo.InvariantCulture), int.Parse(p[1], CultureInfo.InvariantCulture));
					c.SortIndex = int.Parse(p[2], CultureInfo.InvariantCulture);
					c.SortOrder = (DevExpress.Data.ColumnSortOrder)int.Parse(p[3], CultureInfo.InvariantCulture);
				}
				EndUpdate();
			}
			OnLayout();
		}

		// DataView.Sort from the columns' SortIndex/SortOrder, when any column sorts.
		protected void ApplySort(DataView v)
		{
			List<GridColumn> sorted = new List<GridColumn>();
			foreach (GridColumn c in Columns)
				if (c.SortIndex >= 0 && v.Table.Columns.Contains(c.FieldName))
					sorted.Add(c);
			if (sorted.Count == 0)
				return;
			sorted.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
			string sort = string.Empty;
			foreach (GridColumn c in sorted)
				sort += (sort.Length > 0 ? ", [" : "[") + c.FieldName + (c.SortOrder == DevExpress.Data.ColumnSortOrder.Descending ? "] DESC" : "] ASC");
			if (v.Sort != sort)
				v.Sort = sort;
		}
	}

	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; private set; }
		public int FocusedRowHandle { get; private set; }
	}

	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class RowCellCustomDrawEventArgs : EventArgs
	{
		internal RowCellCustomDrawEventArgs(Graphics g, Rectangle bounds, GridColumn column, int rowHandle, object cellValue)
		{
			Graphics = g; Bounds = bounds; Column = column; RowHandle = rowHandle; CellValue = cellValue;
		}
		public Graphics Graphics { get; private set; }
		public Rectangle Bounds { get; private set; }
		public GridColumn Column { get; private set; }
		public int RowHandle { get; private set; }
		public object CellValue { get; private set; }
		public bool Handled { get; set; }
	}

	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

	public enum ScrollVisibility { Never, Auto, Always }
}

namespace DevExpress.XtraGrid.Views.Grid
{
	using DevExpress.XtraGrid.Views.Base;

	// Table view on a DataGridView bound to the same DataView, so grid row index = row handle.
	public class GridView : ColumnView
	{
		private readonly DataGridView grid;
		private bool rebuilding, cellMoved;
		private BaseEdit editor;
		private int editRow;
		private GridColumn editColumn;

		public GridView()
		{
			grid = new KeyGrid(this);
			grid.AllowUserToAddRows = grid.AllowUserToDeleteRows = grid.AllowUserToResizeRows = false;
			grid.AutoGenerateColumns = false;
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			grid.RowHeadersWidth = 22;
			grid.BackgroundColor = SystemColors.Window;
			grid.BorderStyle = BorderStyle.None;
			// Every column can be dragged to a new place, whatever its CanMoved option. Bind
			// applies only CanResized, FixedWidth, CanSorted and ReadOnly. CanGrouped and
			// CanFiltered have no effect, as this view has no grouping or filter row.
			grid.AllowUserToOrderColumns = true;
			HookMouse(grid);
			grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			grid.CurrentCellChanged += delegate
			{
				closeEditor(true);
				cellMoved = true;
				if (!rebuilding && grid.CurrentCell != null && grid.CurrentCell.RowIndex != focused)
					focusCurrentRow();
			};
			grid.SelectionChanged += delegate { if (!rebuilding) OnSelectionChanged(); };
			grid.CellFormatting += new DataGridViewCellFormattingEventHandler(cellFormatting);
			grid.CellPainting += new DataGridViewCellPaintingEventHandler(cellPainting);
			grid.CellBeginEdit += new DataGridViewCellCancelEventHandler(cellBeginEdit);
			grid.CellEndEdit += delegate { OnHiddenEditor(); };
			grid.MouseDown += delegate(object s, MouseEventArgs e)
			{
				closeEditor(true);
				cellMoved = false;
				if (e.Button == MouseButtons.Right && onHeaders(e.X, e.Y))
					showCustomization();
			};
			// with every column hidden the header band stays, for the chooser
			grid.Paint += delegate(object s, PaintEventArgs e)
			{
				if (grid.Columns.Count == 0 && grid.ColumnHeadersVisible)
					ControlPaint.DrawButton(e.Graphics, new Rectangle(0, 0, grid.ClientSize.Width, grid.ColumnHeadersHeight), ButtonState.Normal);
			};
			// a click on the focused cell opens its editor
			grid.CellClick += delegate(object s, DataGridViewCellEventArgs e)
			{
				if (!cellMoved && e.RowIndex >= 0 && !grid.IsCurrentCellInEditMode && editor == null)
					grid.BeginEdit(true);
				cellMoved = false;
			};
			grid.CellDoubleClick += delegate(object s, DataGridViewCellEventArgs e) { if (e.RowIndex >= 0) OnDoubleClick(); };
			grid.Scroll += delegate(object s, ScrollEventArgs e)
			{
				closeEditor(true);
				if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
					TopRowChanged?.Invoke(this, EventArgs.Empty);
			};
			grid.ColumnWidthChanged += delegate(object s, DataGridViewColumnEventArgs e)
			{
				if (rebuilding)
					return;
				GridColumn c = (GridColumn)e.Column.Tag;
				c.SetLayout(c.VisibleIndex, e.Column.Width);
				OnLayout();
			};
			grid.ColumnDisplayIndexChanged += delegate(object s, DataGridViewColumnEventArgs e)
			{
				if (rebuilding)
					return;
				foreach (DataGridViewColumn gc in grid.Columns)
					((GridColumn)gc.Tag).SetLayout(gc.DisplayIndex, gc.Width);
				OnLayout();
			};
		}

		/// <summary>
		/// Of the option sets below, this view reads only Editable and MultiSelect. No group panel,
		/// column filter or incremental search appears, even though ShowGroupPanel defaults to true
		/// as in DevExpress, where the group panel is then shown above the headers.
		/// </summary>
		public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public string ChildGridLevelName { get; set; }
		public string GroupFormat { get; set; }
		public string GroupPanelText { get; set; }
		public string PaintStyleName { get; set; }
		public string PreviewFieldName { get; set; }
		public string VertScrollTipFieldName { get; set; }
		public Form CustomizationForm { get; private set; }

		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event EventHandler ShowCustomizationForm;
		public event EventHandler TopRowChanged;

		internal override Control Display { get { return grid; } }

		private GridColumn column(int index) { return index >= 0 && index < grid.Columns.Count ? (GridColumn)grid.Columns[index].Tag : null; }

		internal override void Bind()
		{
			if (updating > 0 || GridControl == null)
				return;
			DataView v = DataView;
			if (v != null && v.Table == null)
				v = null;
			if (v != null && Columns.Count == 0)
			{
				BeginUpdate();
				foreach (DataColumn dc in v.Table.Columns)
					Columns.Add(new GridColumn { FieldName = dc.ColumnName, Name = dc.ColumnName, Caption = dc.Caption, VisibleIndex = Columns.Count });
				updating--;
			}
			closeEditor(false);
			bool rowShown = grid.CurrentCell != null;
			rebuilding = true;
			try
			{
				// no cell is current while the columns change (an edit in progress is dropped, as the item editor's above)
				grid.CancelEdit();
				grid.CurrentCell = null;
				grid.MultiSelect = OptionsSelection.MultiSelect;
				if (v != null)
					ApplySort(v);
				if (grid.DataSource != v)
					grid.DataSource = v;
				grid.Columns.Clear();
				foreach (GridColumn c in VisibleColumns)
				{
					DataColumn dc = v != null && v.Table.Columns.Contains(c.FieldName) ? v.Table.Columns[c.FieldName] : null;
					DataGridViewColumn gc = dc != null && dc.DataType == typeof(bool) && c.ColumnEdit == null
						? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
					gc.Tag = c;
					gc.Name = c.Name;
					gc.HeaderText = c.Caption.Length > 0 ? c.Caption : c.FieldName;
					gc.DataPropertyName = dc != null ? dc.ColumnName : null;
					gc.MinimumWidth = Math.Max(c.MinWidth, 5);
					gc.Width = Math.Max(c.Width, gc.MinimumWidth);
					gc.Resizable = c.Has(ColumnOptions.CanResized) && !c.Has(ColumnOptions.FixedWidth) ? DataGridViewTriState.True : DataGridViewTriState.False;
					gc.SortMode = c.Has(ColumnOptions.CanSorted) ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
					gc.ReadOnly = c.Has(ColumnOptions.ReadOnly);
					grid.Columns.Add(gc);
				}
				MoveFocus();
			}
			finally
			{
				rebuilding = false;
			}
			// a grid that comes to show rows has its focused row, as a click gives it
			if (!rowShown && grid.CurrentCell != null)
			{
				focusCurrentRow();
				OnSelectionChanged();
			}
		}

		// The current cell's row becomes the focused row, and FocusedRowChanged says so.
		private void focusCurrentRow()
		{
			int prev = focused;
			focused = grid.CurrentCell.RowIndex;
			OnFocusedRowChanged(prev);
		}

		protected override void MoveFocus()
		{
			if (focused >= 0 && focused < grid.Rows.Count && grid.Columns.Count > 0 && (grid.CurrentCell == null || grid.CurrentCell.RowIndex != focused))
				grid.CurrentCell = grid.Rows[focused].Cells[grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0];
		}

		public override GridColumn FocusedColumn { get { return grid.CurrentCell == null ? null : column(grid.CurrentCell.ColumnIndex); } }
		public override int SelectedRowsCount { get { return grid.SelectedRows.Count; } }

		public override int[] GetSelectedRows()
		{
			if (grid.SelectedRows.Count == 0)
				return null;
			int[] a = new int[grid.SelectedRows.Count];
			for (int i = 0; i < a.Length; i++)
				a[i] = grid.SelectedRows[i].Index;
			Array.Sort(a);
			return a;
		}

		public override void SelectRow(int rowHandle) { if (rowHandle >= 0 && rowHandle < grid.Rows.Count) grid.Rows[rowHandle].Selected = true; }
		public override void ClearSelection() { grid.ClearSelection(); }

		// Ends the edit of the focused row, so the values reach the DataRow.
		public override void UpdateCurrentRow()
		{
			grid.EndEdit();
			DataView v = DataView;
			if (v != null && grid.BindingContext != null)
				((CurrencyManager)grid.BindingContext[v]).EndCurrentEdit();
			DataRow r = GetDataRow(focused);
			if (r != null && r.HasVersion(DataRowVersion.Proposed))
				r.EndEdit();
		}

		public GridHitInfo CalcHitInfo(Point pt)
		{
			DataGridView.HitTestInfo h = grid.HitTest(pt.X, pt.Y);
			bool inRow = h.RowIndex >= 0 && (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader);
			return new GridHitInfo(inRow, onHeaders(pt.X, pt.Y), inRow ? h.RowIndex : int.MinValue, column(h.ColumnIndex));
		}

		// On a column header, or on the header band that stays when every column is hidden.
		private bool onHeaders(int x, int y)
		{
			return grid.HitTest(x, y).Type == DataGridViewHitTestType.ColumnHeader || grid.Columns.Count == 0 && grid.ColumnHeadersVisible && y < grid.ColumnHeadersHeight;
		}

		internal override RepositoryItem GetRowCellEdit(int rowHandle, GridColumn column)
		{
			if (CustomRowCellEdit == null)
				return column.ColumnEdit;
			CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column, column.ColumnEdit);
			CustomRowCellEdit(this, e);
			return e.RepositoryItem;
		}

		private void cellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			GridColumn c = column(e.ColumnIndex);
			if (e.RowIndex < 0 || c == null || grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn || e.RowIndex >= RowCount)
				return;
			e.Value = GetRowCellDisplayText(e.RowIndex, c);
			e.FormattingApplied = true;
		}

		// CustomDrawCell paints over the cell's background; an image combo's cell shows its item's picture, then its
		// text, a picture editor's cell its picture fitted to the cell.
		private void cellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			GridColumn c = column(e.ColumnIndex);
			if (e.RowIndex < 0 || c == null || e.RowIndex >= RowCount)
				return;
			object value = GetRowCellValue(e.RowIndex, c);
			RepositoryItem item = GetRowCellEdit(e.RowIndex, c);
			RepositoryItemImageComboBox images = item as RepositoryItemImageComboBox;
			Image image = images != null ? images.GetImage(value) : item is RepositoryItemPictureEdit ? ((RepositoryItemPictureEdit)item).GetImage(value) : null;
			if (!HasCustomDraw && image == null)
				return;
			RowCellCustomDrawEventArgs a = new RowCellCustomDrawEventArgs(e.Graphics, e.CellBounds, c, e.RowIndex, value);
			e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
			OnCustomDrawCell(a);
			if (!a.Handled && image == null)
				e.PaintContent(e.ClipBounds);
			else if (!a.Handled)
			{
				float scale = Math.Min((e.CellBounds.Height - 2f) / image.Height, (e.CellBounds.Width - 4f) / image.Width);
				if (images != null)
					scale = Math.Min(scale, 1);
				Size size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
				e.Graphics.DrawImage(image, e.CellBounds.X + 2, e.CellBounds.Y + (e.CellBounds.Height - size.Height) / 2, size.Width, size.Height);
				Rectangle text = new Rectangle(e.CellBounds.X + size.Width + 4, e.CellBounds.Y, Math.Max(e.CellBounds.Width - size.Width - 4, 0), e.CellBounds.Height);
				TextRenderer.DrawText(e.Graphics, e.FormattedValue as string, e.CellStyle.Font, text, (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			}
			e.Handled = true;
		}

		// ShowingEditor may cancel; a cell with a repository item is edited by the item's editor placed over it,
		// other cells by the DataGridView's own editing control.
		private void cellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			GridColumn c = column(e.ColumnIndex);
			if (!OptionsBehavior.Editable || c == null || !OnShowingEditor())
			{
				e.Cancel = true;
				return;
			}
			RepositoryItem item = grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? null : GetRowCellEdit(e.RowIndex, c);
			if (item == null)
			{
				// its value goes into the row's edit, as an item editor's does (closeEditor)
				GetDataRow(e.RowIndex)?.BeginEdit();
				return;
			}
			e.Cancel = true;
			closeEditor(true);
			BaseEdit ed = item.CreateEditor();
			object v = GetRowCellValue(e.RowIndex, c);
			ed.EditValue = v is DBNull ? null : v;
			Rectangle r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
			ed.SetBounds(r.X, r.Y, r.Width, Math.Max(r.Height, ed.Height));
			editor = ed;
			editRow = e.RowIndex;
			editColumn = c;
			ed.Leave += delegate { if (editor == ed && !ed.ContainsFocus) closeEditor(true); };
			hookKeys(ed, ed);
			grid.Controls.Add(ed);
			ed.Focus();
		}

		// Enter posts the value, Escape drops it, from the editor or any of its parts.
		private void hookKeys(BaseEdit ed, Control c)
		{
			c.KeyDown += delegate(object s, KeyEventArgs k)
			{
				if (editor == ed && (k.KeyCode == Keys.Enter || k.KeyCode == Keys.Escape))
					closeEditor(k.KeyCode == Keys.Enter);
			};
			foreach (Control child in c.Controls)
				hookKeys(ed, child);
		}

		// Writes the editor's value into the bound row's edit (converted to the column's type), then raises
		// HiddenEditor, whose UpdateCurrentRow ends the row's edit.
		private void closeEditor(bool post)
		{
			BaseEdit ed = editor;
			if (ed == null)
				return;
			editor = null;
			DataRow row = GetDataRow(editRow);
			if (post && row != null && row.Table.Columns.Contains(editColumn.FieldName))
			{
				DataColumn dc = row.Table.Columns[editColumn.FieldName];
				object v = ed.EditValue ?? DBNull.Value;
				try
				{
					if (!(v is DBNull) && dc.DataType != typeof(object) && !dc.DataType.IsInstanceOfType(v))
						v = v is string && ((string)v).Length == 0 ? DBNull.Value : Convert.ChangeType(v, dc.DataType, CultureInfo.CurrentCulture);
					if (!Equals(row[dc], v))
					{
						row.BeginEdit();
						row[dc] = v;
					}
				}
				catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException)
				{
				}
			}
			grid.Controls.Remove(ed);
			ed.Dispose();
			if (grid.Visible)
				grid.Focus();
			grid.InvalidateRow(editRow);
			OnHiddenEditor();
		}

		// Enter ends the edit in the cell where it is (the DataGridView would commit it while moving down a row);
		// Enter and Escape from an item's editor, or any of its parts, close it.
		private class KeyGrid : DataGridView
		{
			private readonly GridView view;

			internal KeyGrid(GridView view) { this.view = view; }

			// Only the left button sorts by a header (Mono's DataGridView sorts on any button; the right one opens the chooser).
			protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
					base.OnColumnHeaderMouseClick(e);
			}

			// A click on a row's indicator focuses its row, as one on a cell does (Mono's grid only selects it); a
			// ctrl+click toggles its row and keeps the others selected (Mono's move of the current row selects it alone).
			protected override void OnMouseDown(MouseEventArgs e)
			{
				HitTestInfo h = HitTest(e.X, e.Y);
				bool onRow = h.RowIndex >= 0 && (h.Type == DataGridViewHitTestType.Cell || h.Type == DataGridViewHitTestType.RowHeader);
				List<DataGridViewRow> selected = onRow && e.Button == MouseButtons.Left && MultiSelect && (ModifierKeys & Keys.Control) != 0 ? new List<DataGridViewRow>(System.Linq.Enumerable.Cast<DataGridViewRow>(SelectedRows)) : null;
				if (onRow && h.Type == DataGridViewHitTestType.RowHeader && ColumnCount > 0)
					CurrentCell = Rows[h.RowIndex].Cells[CurrentCell != null ? CurrentCell.ColumnIndex : 0];
				base.OnMouseDown(e);
				if (selected != null)
					foreach (DataGridViewRow r in Rows)
						r.Selected = selected.Contains(r) != (r.Index == h.RowIndex);
			}

			protected override bool ProcessDialogKey(Keys keyData)
			{
				if (view.editor != null && (keyData == Keys.Enter || keyData == Keys.Escape))
					view.closeEditor(keyData == Keys.Enter);
				else if (keyData == Keys.Enter && IsCurrentCellInEditMode)
					EndEdit();
				else
					return base.ProcessDialogKey(keyData);
				return true;
			}
		}

		// Column chooser: lists the columns allowed in it; checking one shows it.
		private void showCustomization()
		{
			// This chooser lists shown and hidden columns alike, each with a check box that
			// toggles its visibility. The DevExpress customization form lists only the hidden
			// columns, which are dragged onto the header to show them.
			if (CustomizationForm == null)
			{
				Form f = new Form { Text = "Customization", ShowInTaskbar = false, Size = new Size(180, 250), StartPosition = FormStartPosition.Manual };
				f.Location = grid.PointToScreen(new Point(grid.Width - f.Width, grid.ColumnHeadersHeight));
				f.Owner = grid.FindForm();
				CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
				foreach (GridColumn c in Columns)
					if (c.Has(ColumnOptions.ShowInCustomizationForm))
						list.Items.Add(new ColumnItem(c), c.Visible);
				list.ItemCheck += delegate(object s, ItemCheckEventArgs e)
				{
					GridColumn c = ((ColumnItem)list.Items[e.Index]).Column;
					f.BeginInvoke(new MethodInvoker(delegate { c.Visible = e.NewValue == CheckState.Checked; OnLayout(); }));
				};
				f.Controls.Add(list);
				f.FormClosed += delegate { CustomizationForm = null; };
				CustomizationForm = f;
				ShowCustomizationForm?.Invoke(this, EventArgs.Empty);
			}
			CustomizationForm.Show();
		}

		private class ColumnItem
		{
			public readonly GridColumn Column;
			public ColumnItem(GridColumn c) { Column = c; }
			public override string ToString() { return Column.Caption.Length > 0 ? Column.Caption : Column.FieldName; }
		}
	}

	public class GridOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool AllowIncrementalSearch { get; set; }
		public bool UseNewCustomFilterDialog { get; set; }
	}

	public class GridOptionsCustomization
	{
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
	}

	public class GridOptionsSelection
	{
		public bool MultiSelect { get; set; }
	}

	public class GridOptionsView
	{
		public bool ShowGroupPanel { get; set; } = true;
	}

	public class CustomRowCellEditEventArgs : EventArgs
	{
		internal CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem item) { RowHandle = rowHandle; Column = column; RepositoryItem = item; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public RepositoryItem RepositoryItem { get; set; }
	}

	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public class GridHitInfo
	{
		internal GridHitInfo(bool inRow, bool inColumnPanel, int rowHandle, GridColumn column)
		{
			InRow = inRow; InColumnPanel = inColumnPanel; RowHandle = rowHandle; Column = column;
		}
		public bool InRow { get; private set; }
		public bool InColumnPanel { get; private set; }
		/// <summary>
		/// InGroupPanel and InGroupColumn are always false, because this view draws no group panel.
		/// In DevExpress they are true when the point lies over the group panel or over a column
		/// header placed in it.
		/// </summary>
		public bool InGroupPanel { get { return false; } }
		public bool InGroupColumn { get { return false; } }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
	}
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
	// Shown as a plain grid view.
	public class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView { }
}
