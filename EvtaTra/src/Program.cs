/*
 * Imports rows from a chosen file into an entity, and defines small runner classes whose
 * constructors store arguments in fields so that a parameterless run() can be passed to a Thread.
 * Import runs on the calling thread up to the file read. A spreadsheet's first worksheet, or a
 * project file's task list, becomes a DataTable, and a lowest-priority thread then does the actual
 * import. PasteThread reads either the internal clipboard string or the system clipboard, and
 * either moves or clones entities, imports pasted text, or turns dropped files into documents. The
 * paste and delete runners bracket their work with MarkEntity(Account) and UnMarkEntities, and
 * refuse to start while markedEntities is not empty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Aspose.Excel;
using Aspose.Project;
using EvtaTra.TorleLioServices;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra
{
	public partial class Util
	{
		#region Import

		/// <summary>
		/// Creates a thread to import.
		/// </summary>
		/// <param name="parentEntity"></param>
		/// <param name="et"></param>
		public static void Import(DataSetTorleLio.EntitiesRow parentEntity, EntityType et)
		{
			// Returns before any dialog is shown when okRow rejects the parent row.
			if (!okRow(parentEntity))
			{
				return;
			}
			bool isMpp = false;
			DataTable table = null;

			OpenFileDialog openFileDialog = new OpenFileDialog();

			// The entity type only selects the dialog filter; the branch taken below depends on
			// the chosen file's extension.
			switch (et)
			{
				case EntityType.Task:
					openFileDialog.Filter = FormWorkspace.getString("FilterImportMPP");
					break;
				default:
					openFileDialog.Filter = FormWorkspace.getString("FilterImportXLS");
					break;
			}

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string file = openFileDialog.FileName;
				// The extension is lower-cased with the invariant culture, so "Plan.MPP" and
				// "plan.mpp" both take the project branch.
				switch (Path.GetExtension(file).ToLower(CultureInfo.InvariantCulture))
				{
					case ".xls":
						// Tries each file format in turn.
						Excel x = null;
						// The three format values are tried in this order, each with a fresh Excel
						// object. A failed Open sets x to null and tries the next value; a
						// successful Open breaks out, so x is non-null only if one of them worked.
						FileFormatType[] types = new FileFormatType[] { (FileFormatType)6, (FileFormatType)5, (FileFormatType)4 };
						foreach (FileFormatType type in types)
						{
							x = new Excel();

							try
							{
								x.Open(file, (FileFormatType)type);
							}
							catch
							{
								x = null;
								continue;
							}

							break;
						}

						if (x == null)
						{
							MessageBox.Show(FormWorkspace.getString("ImportErrorType"), FormWorkspace.getString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return;
						}
						// Gets cells collection.
						Cells cells = x.Worksheets[0].Cells;

						// Loads headers.
						table = new DataTable();
						// MaxColumn is a zero-based index, so adding 1 gives the count; for
						// example, MaxColumn 3 yields 4 columns.
						int columns = cells.MaxColumn + 1;
					
						if (columns > 0)
						{
							for (int column = 0; column < columns; column++)
							{
								try
								{
									// Row 0 supplies the column names. DataTable rejects duplicate
									// column names, so two equal headers abort the whole import
									// here, and no thread is started.
									table.Columns.Add(cells[0, column].StringValue);
								}
								catch
								{
									MessageBox.Show(FormWorkspace.getString("ImportErrorColumn"), FormWorkspace.getString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									return;
								}
							}

							// Loads data rows.
							for (int row = 1; row < cells.Rows.Count; row++)
							{
								DataRow newRow = table.NewRow();
								for (int column = 0; column < columns; column++)
								{
									newRow[column] = cells[row, column].StringValue;
								}
								table.Rows.Add(newRow);
							}
						}
						break;
					case ".mpp":
						isMpp = true;
						// ID and IDParent keep literal, int-typed names because they are passed by
						// name to ImportThreadTasks below. The other columns use localized
						// captions.
						table = new DataTable();
						table.Columns.Add(FormWorkspace.getString("Name"), typeof(string));
						table.Columns.Add("ID", typeof(int));
						table.Columns.Add("IDParent", typeof(int));
						table.Columns.Add(FormWorkspace.getString("Start Date"), typeof(string));
						table.Columns.Add(FormWorkspace.getString("Duration"), typeof(string));
						table.Columns.Add(FormWorkspace.getString("Is Milestone"), typeof(string));
						table.Columns.Add(FormWorkspace.getString("Description"), typeof(string));
						table.Columns.Add(FormWorkspace.getString("Assigned To (List)"), typeof(string));

						MPPFile mpp = new MPPFile(file);
						Tasks tasks = mpp.AllTasks;
					
						for (int i = 0; i < tasks.Count; i++)
						{
							DataRow newRow = table.NewRow();
							Aspose.Project.Task new_task = tasks[i];
							// Tasks with ID 0 are skipped. A task without a parent gets IDParent
							// 0, which matches the root id 0 passed to ImportTasks, so top-level
							// tasks attach directly to parentEntity.
							if (new_task.ID != 0)
							{
								newRow["ID"] = new_task.ID;
								if (new_task.Name != null)
								{
									newRow[FormWorkspace.getString("Name")] = new_task.Name;
								}
								if (new_task.ParentTask != null)
								{
									newRow["IDParent"] = new_task.ParentTask.ID;
								}
								else
								{
									newRow["IDParent"] = 0;
								}
								// The start date is formatted with the current culture's short
								// date pattern "d". Duration is stored as the text of its Value,
								// and the milestone flag as the text of the bool.
								newRow[FormWorkspace.getString("Start Date")] = ((DateTime)new_task.Start).ToString("d");
								newRow[FormWorkspace.getString("Duration")] = new_task.Duration.Value.ToString();
								newRow[FormWorkspace.getString("Is Milestone")] = new_task.Milestone.ToString();
								if (new_task.Notes != null)
								{
									newRow[FormWorkspace.getString("Description")] = new_task.Notes;
								}
								if (new_task.ResourceAssignments != null)
								{
									// Resource names are comma-joined, and assignments with no
									// resource or no name are skipped; for example, names A,
									// (none), B give "A,B". The column stays DBNull when
									// ResourceAssignments is null.
									string values = string.Empty;
									foreach (ResourceAssignment ra in new_task.ResourceAssignments)
									{
										if (ra.Resource != null && ra.Resource.Name != null)
										{
											if (values.Length > 0)
											{
												values += ",";
											}
											values += ra.Resource.Name;
										}
									}
									newRow[FormWorkspace.getString("Assigned To (List)")] = values;
								}

								table.Rows.Add(newRow);
							}
						}
						break;
				}
			}

			// Create threads to complete the operation.
			Thread t;
			// Spreadsheet tables go through ImportThreadTable with the entity type; project tables
			// go through ImportThreadTasks, keyed by ID and IDParent with root 0.
			if (!isMpp)
			{
				t = new Thread(new ImportThreadTable(parentEntity, et, table).run);
			}
			else
			{
				t = new Thread(new ImportThreadTasks(parentEntity, table, "ID", "IDParent", 0).run);
			}
			// The work runs on its own lowest-priority thread, and Import returns right after
			// Start without waiting for it.
			t.Priority = ThreadPriority.Lowest;
			t.Start();
		}

		/// <summary>
		/// Holds the parent, entity type and table so that run can call the table overload of
		/// Import on the worker thread.
		/// </summary>
		internal class ImportThreadTable
		{
			DataTable t;
			DataSetTorleLio.EntitiesRow parentEntity;
			EntityType et;
			internal ImportThreadTable(DataSetTorleLio.EntitiesRow parentEntity, EntityType et, DataTable t)
			{
				this.parentEntity = parentEntity;
				this.et = et;
				this.t = t;
			}
			internal void run()
			{
				Import(parentEntity, et, t);
			}
		}
		/// <summary>
		/// Holds the table and the names of its id and parent-id columns, plus the root id, for
		/// ImportTasks on the worker thread.
		/// </summary>
		internal class ImportThreadTasks
		{
			DataTable t;
			DataSetTorleLio.EntitiesRow parentEntity;
			string idColumnName;
			string parentIdColumnName;
			int idRoot;
			internal ImportThreadTasks(DataSetTorleLio.EntitiesRow parentEntity, DataTable t, string idColumnName, string parentIdColumnName, int idRoot)
			{
				this.parentEntity = parentEntity;
				this.t = t;
				this.idColumnName = idColumnName;
				this.parentIdColumnName = parentIdColumnName;
				this.idRoot = idRoot;
			}
			internal void run()
			{
				ImportTasks(parentEntity, t, idColumnName, parentIdColumnName, idRoot);
			}
		}

		#endregion Import

		#region Copy/Paste

		/// <summary>
		/// Used to order entities in a data table.
		/// </summary>
		private class DataRowComparer : IComparer
		{
			/// <summary>
			/// Orders rows by their int "Order" column. Any failure, such as a non-DataRow
			/// argument, a missing column or a DBNull cast, makes the pair compare as equal instead
			/// of throwing.
			/// </summary>
			public int Compare(object r1, object r2)
			{
				
				try
				{
					int x = (int)((DataRow)r1)["Order"];
					int y = (int)((DataRow)r2)["Order"];

					return x.CompareTo(y);
				}
				catch
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Pastes the clipboard content in an entity.
		/// </summary>
		internal class PasteThread
		{
			DataSetTorleLio.EntitiesRow parentEntity;
			EntityType et;
			public PasteThread(DataSetTorleLio.EntitiesRow parentEntity, EntityType et)
			{
				this.parentEntity = parentEntity;
				this.et = et;
			}
			public void run()
			{
				if (!okRow(parentEntity))
				{
					return;
				}

				// Check for internal clipboard content.
				if (clipboard != null)
				{
					// The internal clipboard is cleared before use, so the same content is pasted
					// only once.
					string input = clipboard;
					clipboard = null;
			
					string idOffsetEntities = null;
					string idEntities = null;

					// The expected form is the marker, then an optional source-parent Guid
					// followed by ';', then comma-separated entity Guids. With a source parent the
					// entities are moved from it to parentEntity; without one they are cloned
					// under parentEntity.
					if (input.StartsWith(marker))
					{
						input = input.Replace(marker, string.Empty);

						if (markedEntities.Count > 0)
						{
							ShowStatus(FormWorkspace.getString("PasteCannotComplete"));
							return;
						}
				
						int d = input.IndexOf(';');
						if (d < 0)
						{
							idEntities = input;
						}
						else
						{
							idOffsetEntities = input.Substring(0, d);
							idEntities = input.Substring(d + 1);
						}
						ArrayList undoGroup = new ArrayList();

						MarkEntity(Account);
						ArrayList al = new ArrayList();
						// new Guid throws on a malformed id, and ids that resolve to no entity are
						// left out of the list.
						foreach (string d2 in idEntities.Split(','))
						{
							DataSetTorleLio.EntitiesRow childEntity = GetEntity(new Guid(d2));
							if (childEntity != null)
							{
								al.Add(childEntity);
							}
						}
						if (idOffsetEntities != null)
						{
							// A move is done by first adding each entity to the new parent and
							// then removing it from the old one. Both steps go into one undo
							// group, whose reverse replay undoes the removals before the
							// additions.
							foreach (DataSetTorleLio.EntitiesRow childEntity in al)
							{
								AddEntity(parentEntity, childEntity, undoGroup, true);
							}
							DataSetTorleLio.EntitiesRow parent = GetEntity(new Guid(idOffsetEntities));
							foreach (DataSetTorleLio.EntitiesRow childEntity in al)
							{
								RemoveEntity(parent, childEntity, undoGroup, true);
							}
						}
						else
						{
							foreach (DataSetTorleLio.EntitiesRow childEntity in al)
							{
								Clone(parentEntity, childEntity, undoGroup, true);
							}
						}
						UnMarkEntities();
						// The whole paste is pushed as a single group, so one undo reverses it.
						PushUndo(undoStack, new UndoOperationGroup(undoGroup));
					}

					ShowStatus(FormWorkspace.getString("PasteCompleted"));

					return;
				}

				// Import text as entities
				if (et > 0)
				{
					if (Clipboard.GetDataObject().GetDataPresent(typeof(string)))
					{
						string data = (string)Clipboard.GetDataObject().GetData(typeof(string));
					
						Thread t = new Thread(new ImportThread(parentEntity, et, data).run);
						t.Priority = ThreadPriority.Lowest;
						t.Start();

						ShowStatus(FormWorkspace.getString("PastingCSV"));

						return;
					}
				}

				// Create documents from files
				if (Clipboard.GetDataObject().GetDataPresent(DataFormats.FileDrop))
				{
					// Each dropped file path is turned into a document under parentEntity on a
					// lowest-priority thread.
					string[] s = (string[])Clipboard.GetDataObject().GetData(DataFormats.FileDrop);

					Thread t = new Thread(new ImportThreadFiles(parentEntity, s).run);
					t.Priority = ThreadPriority.Lowest;
					t.Start();

					ShowStatus(FormWorkspace.getString("PastingTasks"));
				}
			}
		}

		/// <summary>
		/// Holds pasted text so that run can call the string overload of Import.
		/// </summary>
		internal class ImportThread
		{
			DataSetTorleLio.EntitiesRow parentEntity;
			EntityType et;
			string csv;
			internal ImportThread(DataSetTorleLio.EntitiesRow parentEntity, EntityType et, string csv)
			{
				this.parentEntity = parentEntity;
				this.et = et;
				this.csv = csv;
			}
			internal void run()
			{
				Import(parentEntity, et, csv);
			}
		}

		internal class ImportThreadFiles
		{
			DataSetTorleLio.EntitiesRow parentEntity;
			string[] s;
			internal ImportThreadFiles(DataSetTorleLio.EntitiesRow parentEntity, string[] s)
			{
				this.parentEntity = parentEntity;
				this.s = s;
			}
			/// <summary>
			/// Brackets CreateDocuments with MarkEntity and UnMarkEntities, without the
			/// markedEntities check that paste and delete make.
			/// </summary>
			internal void run()
			{
				MarkEntity(Account);
				CreateDocuments(parentEntity, s);
				UnMarkEntities();
			}
		}

		/// <summary>
		/// Holds one file path so that run can add it as a new version of parentEntity's document.
		/// </summary>
		internal class ImportThreadFileVersion
		{
			DataSetTorleLio.EntitiesRow parentEntity;
			string s;
			internal ImportThreadFileVersion(DataSetTorleLio.EntitiesRow parentEntity, string s)
			{
				this.parentEntity = parentEntity;
				this.s = s;
			}
			internal void run()
			{
				CreateDocumentVersion(parentEntity, s);
			}
		}

		#endregion Copy/Paste

		#region Delete

		public delegate bool IsValidEntity ( DataSetTorleLio.EntitiesRow e );

		public class DeleteEntitiesThread
		{
			private ArrayList es;
			public DeleteEntitiesThread(ArrayList es)
			{
				this.es = es;
			}
			public void run()
			{
				// A delete is refused while any entity is still marked, which avoids overlapping
				// with a paste or another delete.
				if (markedEntities.Count > 0)
				{
					ShowStatus(FormWorkspace.getString("DeleteCannotComplete"));
					return;
				}
				MarkEntity(Account);
				foreach (DataSetTorleLio.EntitiesRow e in es)
				{
					DeleteEntity(e);
				}
				UnMarkEntities();
			
				ShowStatus(FormWorkspace.getString("DeleteCompleted"));
			}
		}

		#endregion Delete

		#region Notifications

		internal class GenerateNotificationsThread
		{
			private ArrayList undoStack;
			private DataSetTorleLio.LogRow ler;
			public GenerateNotificationsThread(ArrayList undoStack, DataSetTorleLio.LogRow ler)
			{
				this.undoStack = undoStack;
				this.ler = ler;
			}

			public void run()
			{
				// Both the log row and the entity it refers to must pass okRow; otherwise no
				// notifications are created.
				if (!okRow(ler))
				{
					return;
				}

				DataSetTorleLio.EntitiesRow er = ler.EntitiesRow;
				if (!okRow(er))
				{
					return;
				}

				// Iterate entities global and with exclusive permissions.
				ArrayList l = new ArrayList();
				// Collects each user under Everyone who has Contributor permission on the logged
				// entity. The current user and duplicates are left out.
				foreach (DataSetTorleLio.EntitiesRow e in GetAllChildEntities(Everyone, EntityType.User, false))
				{
					if (e != null && e != CurrentUserEntity && !l.Contains(e) && HasPermissionUser(e, er, PermissionType.Contributor))
					{
						l.Add(e);
					}
				}

				// Add notifications according to filters.
				DataSetTorleLio.UsersRow user;
				foreach (DataSetTorleLio.EntitiesRow e in l)
				{
					// getUsers caches user rows by entity ID. A miss queries Data.Users, and a
					// null result is cached too, so the next lookup misses again and queries
					// again.
					user = getUsers[e.ID] as DataSetTorleLio.UsersRow;
					if (user == null)
					{
						getUsers[e.ID] = user = Data.Users.FindByIDIdentity(e.ID);
					}
					if (user != null)
					{
						// The text reads "<localized action name>: <log description>", with the
						// action name found through the ActionType enum member's name.
						Data.Notifications.AddNotificationsRow(ler.ID, user, string.Format(CultureInfo.InvariantCulture, "{0}: {1}", FormWorkspace.getString(((ActionType)ler.IDActionType).ToString()), ler.Description), false);
					}
				}
			}
		}

		#endregion Notifications

		#region Edit

		/// <summary>
		/// Immutable pairing of an order value with an entity row.
		/// </summary>
		public class OrderEntity
		{
			private int order;

			private DataSetTorleLio.EntitiesRow entity;
			internal OrderEntity(int order, DataSetTorleLio.EntitiesRow entity)
			{
				this.order = order;
				this.entity = entity;
			}
			public int Order
			{
				get
				{
					return order;
				}
			}
			public DataSetTorleLio.EntitiesRow Entity
			{
				get
				{
					return entity;
				}
			}
		}

		#endregion Edit

		#region Interop

		private delegate void addTableRowDelegate(ISynchronizeInvoke invokeObject, DataTable t, object[] r);

		#endregion Interop

		#region Messages

		private delegate void callShowStatus(string status, bool scheduleReady);

		#endregion
	}
}
