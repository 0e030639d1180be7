/*
 * Decides whether the current user may act on entity rows, builds the edit control for an entity
 * type, and handles custom fields, clipboard reading, printing and export for the workspace. Most
 * Allow methods follow one pattern: reject a row that fails okRow, require CurrentUserEntity, then
 * ask HasPermission for one permission level on every row of the selection. The paste checks read
 * the clipboard through CopiedEntities, CopiedCSV and CopiedFile, and each of these returns null
 * when the clipboard holds nothing of its kind. The field helpers work on the Fields, FieldTypes,
 * FieldTypeChoices and EntityTypeFields tables of Data and delete child rows before their parent.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Collections;
using System.Data;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Export;
using DevExpress.XtraExport;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid;
using ObriRex.NicePanel;
using Aspose.Excel;
using Aspose.Project;

namespace EvtaTra
{
	public partial class Util
	{
		/// <summary>
		/// Maps an entity type to a new edit control for that type. A type with no case returns
		/// null, and in that case no styling is applied.
		/// </summary>
		public static Control CreateEdit(EntityType entityType)
		{
			Control c = null;
			switch (entityType)
			{
				case EntityType.Account: c = new UserControlEditAccount(); break;
				case EntityType.Project: c = new UserControlEditProject(); break;
				case EntityType.Task: c = new UserControlEditTask(); break;
				case EntityType.Note: c = new UserControlEditNote(); break;
				case EntityType.Issue: c = new UserControlEditIssue(); break;
				case EntityType.Event: c = new UserControlEditEvent(); break;
				case EntityType.Document: c = new UserControlEditDocument(); break;
				case EntityType.Contact: c = new UserControlEditContact(); break;
				case EntityType.Company: c = new UserControlEditCompany(); break;
				case EntityType.Folder: c = new UserControlEditFolder(); break;
				case EntityType.Holiday: c = new UserControlEditHoliday(); break;
				case EntityType.DocumentVersion: c = new UserControlEditDocumentVersion(); break;
				case EntityType.TaskVersion: c = new UserControlEditTaskVersion(); break;
				case EntityType.IssueVersion: c = new UserControlEditIssueVersion(); break;
				case EntityType.User: c = new UserControlEditUser(); break;
				case EntityType.UserGroup: c = new UserControlEditUserGroup(); break;
			}
			if (c != null)
			{
				// Styling is applied only to a created control. It fills its host and uses the
				// light control color.
				c.BackColor = SystemColors.ControlLightLight;
				c.Dock = DockStyle.Fill;
			}
			return c;
		}

		public static Control CreateEdit(DataSetOnProject.EntitiesRow entity)
		{
			// The stored integer IDEntityType is cast straight to EntityType. An unknown number
			// falls through the switch and gives null.
			return CreateEdit((EntityType)(entity.IDEntityType));
		}

		public static Control CreateEdit(DataRow gridRow)
		{
			return CreateEdit((EntityType)(gridRow["IDEntityType"]));
		}

		/// <summary>
		/// The typed entity row takes precedence over the grid row. With both null, the result is
		/// null.
		/// </summary>
		public static Control CreateEdit(DataSetOnProject.EntitiesRow entity, DataRow gridRow)
		{
			if (entity != null)
				return CreateEdit(entity);
			if (gridRow != null)
				return CreateEdit(gridRow);
			return null;
		}

		/// <summary>
		/// Uses the same mapping as CreateEdit but returns the control's Type without creating an
		/// instance. An unmapped type gives null.
		/// </summary>
		public static Type GetCreateEditType(EntityType entityType)
		{
			switch (entityType)
			{
				case EntityType.Account: return typeof(UserControlEditAccount);
				case EntityType.Project: return typeof(UserControlEditProject);
				case EntityType.Task: return typeof(UserControlEditTask);
				case EntityType.Note: return typeof(UserControlEditNote);
				case EntityType.Issue: return typeof(UserControlEditIssue);
				case EntityType.Event: return typeof(UserControlEditEvent);
				case EntityType.Document: return typeof(UserControlEditDocument);
				case EntityType.Contact: return typeof(UserControlEditContact);
				case EntityType.Company: return typeof(UserControlEditCompany);
				case EntityType.Folder: return typeof(UserControlEditFolder);
				case EntityType.Holiday: return typeof(UserControlEditHoliday);
				case EntityType.DocumentVersion: return typeof(UserControlEditDocumentVersion);
				case EntityType.TaskVersion: return typeof(UserControlEditTaskVersion);
				case EntityType.IssueVersion: return typeof(UserControlEditIssueVersion);
				case EntityType.User: return typeof(UserControlEditUser);
				case EntityType.UserGroup: return typeof(UserControlEditUserGroup);
				default: return null;
			}
		}

		public static Type GetCreateEditType(DataSetOnProject.EntitiesRow entity)
		{
			return GetCreateEditType((EntityType)(entity.IDEntityType));
		}

		public static Type GetCreateEditType(DataRow gridRow)
		{
			return GetCreateEditType((EntityType)(gridRow["IDEntityType"]));
		}

		public static Type GetCreateEditType(DataSetOnProject.EntitiesRow entity, DataRow gridRow)
		{
			// As in CreateEdit, the entity row wins when both rows are given.
			if (entity != null)
				return GetCreateEditType(entity);
			return GetCreateEditType(gridRow);
		}

		public static bool AllowNew(DataSetOnProject.EntitiesRow e, EntityType et)
		{
			// Creating a child of type et needs edit rights on the container and CanContain
			// accepting that type.
			return AllowEdit(e) && CanContain(e, et);
		}

		public static bool AllowEdit(DataSetOnProject.EntitiesRow e)
		{
			if (!okRow(e)) return false;
			// Unlike AllowManage, editing also waits for UserControlWorkspace.InitCompletedAll, so
			// nothing is editable until the workspace has finished initializing.
			return (UserControlWorkspace.InitCompletedAll && (CurrentUserEntity != null) && HasPermission(e, PermissionType.Contributor));
		}

		public static bool AllowEdit(ArrayList es)
		{
			// A null or empty selection starts as false, so the method never allows it. A row
			// failing okRow ends the check at once. Otherwise every row needs Contributor: with
			// two rows where one lacks it, b turns false and stays false.
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					if (!okRow(e)) return false;
					b = b && HasPermission(e, PermissionType.Contributor);
				}
			}
			return (UserControlWorkspace.InitCompletedAll && (CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowManage(DataSetOnProject.EntitiesRow e)
		{
			if (!okRow(e)) return false;
			// Manager rights on a single row, with no workspace-initialization check.
			return ((CurrentUserEntity != null) && HasPermission(e, PermissionType.Manager));
		}

		public static bool AllowManage(ArrayList es)
		{
			// Same all-or-nothing loop as the list AllowEdit, but each row needs Manager.
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					if (!okRow(e)) return false;
					b = b && HasPermission(e, PermissionType.Manager);
				}
			}
			return ((CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowFavorite(ArrayList es)
		{
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				// The favorites list is read once per call. If it is null, b becomes false for the
				// first row and the result is false.
				ArrayList f = GetFavorites();
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					// The Account row can never be made a favorite. A row already in the favorites
					// also blocks the whole selection.
					if ((!okRow(e)) || (e == Account)) return false;
					b = b && (f != null) && !f.Contains(e);
				}
			}
			return ((CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowRemoveFavorite(ArrayList es)
		{
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				ArrayList f = GetFavorites();
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					if (!okRow(e)) return false;
					// The reverse of AllowFavorite: every selected row must already be in the
					// favorites.
					b = b && (f != null) && f.Contains(e);
				}
			}
			return ((CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowAddVersion(DataSetOnProject.EntitiesRow e)
		{
			if (!okRow(e)) return false;
			// Only Document rows take versions, and the user needs Contributor on the document.
			return (CurrentUserEntity != null && (e.IDEntityType == (int)EntityType.Document) && HasPermission(e, PermissionType.Contributor));
		}

		public static bool AllowDownload(ArrayList es)
		{
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					if (!okRow(e)) return false;
					// Every selected row must be a Document readable by the user. A single
					// non-document row disallows the download for the whole selection.
					b = b && (e != null) && (e.IDEntityType == (int)EntityType.Document) && HasPermission(e, PermissionType.Reader);
				}
			}
			return ((CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowRead(DataSetOnProject.EntitiesRow e)
		{
			if (!okRow(e)) return false;
			// Reader is the lowest permission checked here. It is used for single-row viewing.
			return (CurrentUserEntity != null && HasPermission(e, PermissionType.Reader));
		}

		public static bool AllowRead(ArrayList es)
		{
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					if (!okRow(e)) return false;
					b = b && HasPermission(e, PermissionType.Reader);
				}
			}
			return ((CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowRemove(ArrayList es)
		{
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					if (!okRow(e)) return false;
					// The Account, the current user's own entity and Everyone are never removable,
					// even by a Manager. If any of them is selected, the whole removal is refused.
					b = b && (e != Account) && (e != CurrentUserEntity) && (e != Everyone) &&
						HasPermission(e, PermissionType.Manager);
				}
			}
			return ((CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowRemoveLink(ArrayList es)
		{
			bool b = ((es != null) && (es.Count > 0));
			if (b)
			{
				foreach (DataSetOnProject.EntitiesRow e in es)
				{
					if (!okRow(e)) return false;
					// Unlinking also needs more than one parent. An entity with parents A and B
					// can lose one link, but an entity with a single parent cannot.
					b = b && (e != Account) && (e != CurrentUserEntity) &&
						(e != Everyone) && HasPermission(e, PermissionType.Manager) && (GetParentEntities(e).Count > 1);
				}
			}
			return ((CurrentUserEntity != null) && (es != null) && b);
		}

		public static bool AllowPaste(DataSetOnProject.EntitiesRow e)
		{
			// EntityType.MinValue stands for no type here, so the CSV branch below is skipped.
			return AllowPaste(e, EntityType.MinValue);
		}

		/// <summary>
		/// Paste sources are tried in order: copied entities first, then clipboard text (only when
		/// a target type et is given), then dropped files, which become Documents. The target must
		/// also grant Contributor.
		/// </summary>
		public static bool AllowPaste(DataSetOnProject.EntitiesRow e, EntityType et)
		{
			if (!okRow(e)) return false;
			ArrayList cs = CopiedEntities;
			bool b = false;
			if ((cs != null) && (cs.Count > 0))
			{
				b = true;
				bool cut = false;
				// A ';' in the clipboard string marks a cut. A moved entity needs only CanContain,
				// while a copy is checked with CanContainCopy.
				if (Util.clipboard.IndexOf(";") >= 0)
					cut = true;
				foreach (DataSetOnProject.EntitiesRow ce in cs)
				{
					// b stays true only if the target accepts every copied entity.
					b = b && (cut ? CanContain(e, ce) : CanContainCopy(e, ce));
				}
			}
			else if ((CopiedCSV != null) && (et != EntityType.MinValue))
			{
				b = CanContain(e, et);
			}
			else if (CopiedFile != null)
			{
				b = CanContain(e, EntityType.Document);
			}
			return ((CurrentUserEntity != null) && (e != null) && HasPermission(e, PermissionType.Contributor) && b);
		}

		public static bool AllowPasteLink(DataSetOnProject.EntitiesRow e)
		{
			if (!okRow(e)) return false;
			// A link paste always uses CanContain, whether the entities were cut or copied, and
			// ignores text and files.
			ArrayList cs = CopiedEntities;
			bool b = false;
			if ((cs != null) && (cs.Count > 0))
			{
				b = true;
				foreach (DataSetOnProject.EntitiesRow ce in cs)
				{
					b = b && CanContain(e, ce);
				}
			}
			return ((CurrentUserEntity != null) && (e != null) && HasPermission(e, PermissionType.Contributor) && b);
		}

		public static ArrayList CopiedEntities
		{
			get
			{
				// The clipboard string must start with marker. After the marker is removed,
				// anything up to the first ';' is dropped, and the rest is a comma-separated list
				// of Guids.
				string c = clipboard;
				if ((c != null) && c.StartsWith(marker))
				{
					string paths = null;
					c = c.Replace(marker, string.Empty);
					int index = c.IndexOf(';');
					// Without ';', the whole remainder is the Guid list. With "x;g1,g2", only
					// "g1,g2" is used.
					if (index< 0)
						paths = c;
					else
						paths = c.Substring(index + 1);
					ArrayList cs = new ArrayList();
					foreach (string p in paths.Split(new char[]{','}))
					{
						// Each piece must parse as a Guid, or the Guid constructor throws. Rows
						// that fail okRow are skipped, so the list can come back empty rather than
						// null.
						DataSetOnProject.EntitiesRow ce = GetEntity(new Guid(p));
						if (okRow(ce))
							cs.Add(ce);
					}
					return cs;
				}
				else return null;
			}
		}

		public static string CopiedCSV
		{
			get
			{
				IDataObject data = clipboardData();
				// Any string on the clipboard counts as CSV text. Its content is not checked here.
				if (data != null && data.GetDataPresent(typeof(string)))
					return (string)data.GetData(typeof(string));
				return null;
			}
		}

		/// <summary>
		/// Mono's clipboard gives no data object, or fails, while nothing is on it.
		/// </summary>
		private static IDataObject clipboardData()
		{
			try
			{
				return Clipboard.GetDataObject();
			}
			catch (NullReferenceException)
			{
				return null;
			}
		}

		public static string CopiedFile
		{
			get
			{
				IDataObject data = clipboardData();
				if (data != null && data.GetDataPresent(DataFormats.FileDrop))
				{
					// Several dropped files are returned as one string with the paths joined by
					// '|'. An empty drop list gives null.
					string[] fileList = (string[])data.GetData(DataFormats.FileDrop);
					if (fileList.Length > 0)
					{
						return String.Join("|", fileList);
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Looks for another field (never field itself) linked to any entity type whose name
		/// matches fieldName, ignoring case and surrounding spaces. fieldName must be non-null. If
		/// either row fails okRow, the out values keep their defaults and the result is false.
		/// </summary>
		public static bool IsFieldExisting(string fieldName, DataSetOnProject.FieldTypesRow fieldType, EntityType entityType, DataSetOnProject.FieldsRow field, out bool sameEntityType, out bool okFieldType, out bool system)
		{
			sameEntityType = false;
			okFieldType = true;
			system = false;
			if ((!okRow(fieldType)) || (!okRow(field))) return false;
			bool b = false;
			foreach (DataSetOnProject.EntityTypeFieldsRow etfRow in Data.EntityTypeFields.Rows)
			{
				if (!okRow(etfRow)) continue;
				DataSetOnProject.FieldsRow fRow = etfRow.FieldsRow;
				if (!okRow(fRow)) continue;
				if ((fRow == field) || (fieldName.Trim().ToLower() != fRow.Name.Trim().ToLower())) continue;
				DataSetOnProject.FieldTypesRow ftRow = fRow.FieldTypesRow;
				if (!okRow(ftRow)) continue;

				// The out values combine all matches. sameEntityType and system become true if any
				// match has that property, and okFieldType stays true only if every match has the
				// same field type. One String match and one Date match would give okFieldType
				// false.
				sameEntityType = sameEntityType || (etfRow.IDEntityType == (int)entityType);
				okFieldType = okFieldType && (fieldType == ftRow);
				system = system || fRow.System;
				b = true;
			}
			return b;
		}

		public static bool IsFieldNameValid(string fieldName)
		{
			// A name made only of spaces is rejected. The default-column comparison below ignores
			// case but not surrounding spaces.
			if (fieldName.Trim().Length == 0) return false;
			foreach (DataColumn c in defaultColumnsTable)
			{
				if (c.ColumnName.ToLower() == fieldName.ToLower())
				{
					return false;
				}
			}
			foreach (DataColumn c in defaultColumnsTree)
			{
				if (c.ColumnName.ToLower() == fieldName.ToLower())
				{
					return false;
				}
			}
			// '|', ':' and ';' are rejected. Names built by CreateField begin with '|', so such a
			// name never passes this check.
			return (fieldName.IndexOfAny(new char[] { '|', ':', ';' }) < 0);
		}

		public static bool IsFieldGroupNameValid(string fieldGroupName)
		{
			if (fieldGroupName.Trim().Length == 0) return false;
			// Group names follow the same blank and character rules, without the default-column
			// check.
			return (fieldGroupName.IndexOfAny(new char[] { '|', ':', ';' }) < 0);
		}

		public static ArrayList GetFields(EntityType entityType)
		{
			ArrayList al = new ArrayList();

			// Returns the entity type's fields sorted by the Order column of their link rows, not
			// by field name.
			DataRow[] drows = Data.EntityTypeFields.Select(string.Format(CultureInfo.InvariantCulture, "IDEntityType={0}", (int)entityType), "Order");
			foreach (DataSetOnProject.EntityTypeFieldsRow drow in drows)
			{
				al.Add(drow.FieldsRow);
			}
			return al;
		}

		public static DataSetOnProject.FieldsRow GetField(string fieldName)
		{
			foreach (DataSetOnProject.FieldsRow fr in Data.Fields)
			{
				// Compares the string FormWorkspace.getString returns for each stored name, not
				// the raw name, and returns the first match or null.
				if (FormWorkspace.getString(fr.Name) == fieldName)
				{
					return fr;
				}
			}
			return null;
		}

		public static DataSetOnProject.FieldTypesRow GetFieldType(string fieldTypeName)
		{
			// Single quotes are doubled for the DataTable filter expression. The name O'Brien
			// becomes Name='O''Brien'.
			string escapedName = (fieldTypeName == null) ? null : fieldTypeName.Replace("'", "''");
			DataRow[] drows = Data.FieldTypes.Select(string.Format(CultureInfo.InvariantCulture, "Name='{0}'", escapedName));
			// When several types share a name, the first row returned wins.
			if (drows.Length <= 0) return null;
			return (DataSetOnProject.FieldTypesRow)drows[0];
		}

		public static DataSetOnProject.FieldsRow CreateField(EntityType entityType)
		{
			Guid g = Guid.NewGuid();
			// A new field starts as type "String" with the name "|" plus its Guid, and is linked
			// to the entity type at Order 0.
			DataSetOnProject.FieldTypesRow ft = Util.GetFieldType("String");
			DataSetOnProject.FieldsRow f = Data.Fields.AddFieldsRow(g, ft, "|" + g, null, 0, false);
			DataSetOnProject.EntityTypeFieldsRow etf = Data.EntityTypeFields.NewEntityTypeFieldsRow();
			etf.IDEntityType = (int)entityType;
			etf.FieldsRow = f;
			etf.Order = 0;
			Data.EntityTypeFields.AddEntityTypeFieldsRow(etf);
			return f;
		}

		public static DataSetOnProject.FieldTypesRow CreateFieldType(ArrayList /* of string */choices)
		{
			Guid g = Guid.NewGuid();
			DataSetOnProject.FieldTypesRow ft;
			// The type name is customFieldTypeMark, a space and the new Guid, so each created type
			// gets a distinct name.
			ft = Data.FieldTypes.AddFieldTypesRow(g, string.Format(CultureInfo.InvariantCulture, "{0} {1}", customFieldTypeMark, g), null, 0, false);
			int o = 0;
			foreach (string cs in choices)
			{
				// Choices keep the list's order. Three choices get orders 0, 1 and 2.
				Data.FieldTypeChoices.AddFieldTypeChoicesRow(ft, cs, o++, false);
			}
			return ft;
		}

		public static void DeleteFieldType(DataSetOnProject.FieldTypesRow ft)
		{
			if (!okRow(ft)) return;
			// The type's choice rows are deleted first, so no choice row is left pointing at a
			// deleted type.
			foreach (DataSetOnProject.FieldTypeChoicesRow ftc in ft.GetFieldTypeChoicesRows())
			{
				ftc.Delete();
			}
			ft.Delete();
		}

		public static void DeleteField(DataSetOnProject.FieldsRow field)
		{
			if (!okRow(field)) return;
			// A field's values and its entity-type links go before the field row itself.
			foreach (DataSetOnProject.FieldValuesRow fv in field.GetFieldValuesRows())
			{
				fv.Delete();
			}
			foreach (DataSetOnProject.EntityTypeFieldsRow etf in field.GetEntityTypeFieldsRows())
			{
				etf.Delete();
			}
			field.Delete();
		}

		public static void Print(GridControl grid)
		{
			PrintableComponentLink pci = new PrintableComponentLink();
		pci.SetDataObject(grid);
		{
			// Each call gets a new printing system. Before the document is built, its preview's
			// main menu entries are hidden by fixed position: top-level item 2 and items 3 to 5 of
			// the first menu.
			PrintingSystem printingSystem1 = new PrintingSystem();
			{
				((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[2].Visible = false;
				((System.Windows.Forms.Menu)((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[0]).MenuItems[
					3].Visible = false;
				((System.Windows.Forms.Menu)((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[0]).MenuItems[
					4].Visible = false;
				((System.Windows.Forms.Menu)((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[0]).MenuItems[
					5].Visible = false;
				// The background, export and customize buttons are hidden, while the preview bar
				// itself is forced visible.
				printingSystem1.PreviewForm.PrintPreviewBar.ButtonBackground.Visible = false;
				printingSystem1.PreviewForm.PrintPreviewBar.ButtonExportDocument.Visible = false;
				printingSystem1.PreviewForm.PrintPreviewBar.ButtonCustomize.Visible = false;
				((System.Windows.Forms.Control)printingSystem1.PreviewForm.PrintPreviewBar).Visible = true;
			}
			// The document is filled from the grid after the preview is configured. The preview is
			// then shown with Show, so the call returns without waiting for it to close.
			pci.CreateDocument(printingSystem1);
			((System.Windows.Forms.Control)printingSystem1.PreviewForm).Show();
		}
		}

		public static void Print(TreeList treeList)
		{
			PrintableComponentLink pci = new PrintableComponentLink();
			{
			// Same preview setup as the grid overload, bound to the tree list instead.
			pci.SetDataObject(treeList);
			PrintingSystem printingSystem1 = new PrintingSystem();
			{
				((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[2].Visible = false;
				((System.Windows.Forms.Menu)((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[0]).MenuItems[
					3].Visible = false;
				((System.Windows.Forms.Menu)((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[0]).MenuItems[
					4].Visible = false;
				((System.Windows.Forms.Menu)((System.Windows.Forms.Form)printingSystem1.PreviewForm).Menu.MenuItems[0]).MenuItems[
					5].Visible = false;
				printingSystem1.PreviewForm.PrintPreviewBar.ButtonBackground.Visible = false;
				printingSystem1.PreviewForm.PrintPreviewBar.ButtonExportDocument.Visible = false;
				printingSystem1.PreviewForm.PrintPreviewBar.ButtonCustomize.Visible = false;
				((System.Windows.Forms.Control)printingSystem1.PreviewForm.PrintPreviewBar).Visible = true;
			}
			// Builds the tree list document, then opens the preview without blocking.
			pci.CreateDocument(printingSystem1);
			((System.Windows.Forms.Control)printingSystem1.PreviewForm).Show();
		}
		}

		public static void Export(GridView gridView)
		{
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = FormWorkspace.getString("FilterExport");
			if (sfd.ShowDialog() == DialogResult.OK)
			{
				string fileName = sfd.FileName;
				string extension = Path.GetExtension(fileName);
				// The export format follows the chosen file's extension, compared exactly as
				// written.
				switch (extension)
				{
					case ".xls":
						{
							// The array holds one caption row plus one row per grid row, one
							// column per visible column. Three rows and two visible columns give a
							// 4 by 2 array.
							object[,] arData = new object[1 + gridView.RowCount, gridView.VisibleColumns.Count];
							int i = 0;
							int j = 0;
							foreach (GridColumn col in gridView.VisibleColumns)
							{
								arData[i, j++] = col.Caption;
							}
							i++;
							for (int r = 0; r < gridView.RowCount; r++)
							{
								j = 0;
								foreach (GridColumn col in gridView.VisibleColumns)
								{
									// Cells take the grid's display text, so exported values look
									// as formatted on screen, not as the raw data.
									arData[i, j++] = gridView.GetRowCellDisplayText(r, col);
								}
								i++;
							}
							Excel excel = new Excel();
							Worksheet sheet = excel.Worksheets[0];
							sheet.Cells.ImportTwoDimensionArray(arData, 0, 0);
							sheet.Name = FormWorkspace.getString("Export");
							// The workbook has one sheet, named with the "Export" string and saved
							// in Excel 2000 format.
							excel.Save(fileName, FileFormatType.Excel2000);
							break;
						}
					case ".txt":
						{
							BaseExportLink expLnk = gridView.CreateExportLink(new ExportTxtProvider(fileName));
							((GridViewExportLink)expLnk).ExpandAll = false;
							expLnk.ExportTo(true);
							break;
						}
					case ".htm":
						{
							BaseExportLink expLnk = gridView.CreateExportLink(new ExportHtmlProvider(fileName));
							((GridViewExportLink)expLnk).ExpandAll = false;
							expLnk.ExportTo(true);
							break;
						}
					case ".xml":
						{
							BaseExportLink expLnk = gridView.CreateExportLink(new ExportXmlProvider(fileName));
							((GridViewExportLink)expLnk).ExpandAll = false;
							expLnk.ExportTo(true);
							break;
						}
				}
				// The confirmation appears after the switch, once the export branch for the chosen
				// extension has run.
				MessageBox.Show(FormWorkspace.getString("MessageBoxExport"),
					FormWorkspace.getString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
