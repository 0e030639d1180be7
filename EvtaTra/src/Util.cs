using System;
using System.Data;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using ComponentGo.Calendars;
using Aspose.Project;
using Aspose.Excel;
using DateRange = Aspose.Project.DateRange;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra {
	public partial class Util {
		#region fields
		/// <summary>List of entity types that are of Resources type</summary>
		public static ArrayList ResourcesEntityTypes;

		/// <summary>Do not try to access this field directly, use property defaultFields. 
		/// Read only constant DataRow[], containing FieldName in order of use</summary>
		private static ArrayList internalDefaultFields;
		/// <summary>Do not try to access this field directly, use property AllFields, contains All Data.Fields rows except Contents</summary>
		public static ArrayList internalAllFields;
		/// <summary>Do not try to access this field directly, use property AllFieldTypes, contains All Data.FieldTypes rows</summary>
		public static ArrayList internalAllFieldTypes;
		/// <summary>Lock for set value</summary>
		private static Object setValueResource = new Object();
		
		/// <summary>Undo stack</summary>
		private static ArrayList undoStack = new ArrayList();
		#endregion
		#region properties
		/// <summary>This is an empty dataset of type DataSetTorleLio</summary>
		public static DataSetTorleLio Data {
			// Every entity-related property below reads through the workspace's data set, so it
			// reflects whatever that data set currently holds.
			get { return FormWorkspace.workspace.data; }
		}
		/// <summary>This is the current user logged in as</summary>
		public static DataSetTorleLio.UsersRow CurrentUser {
			get { return FormWorkspace.workspace.CurrentUser; }
		}
		/// <summary>This is the current user identity</summary>
		public static DataSetTorleLio.IdentitiesRow CurrentUserIdentity {
			get { return CurrentUser.IdentitiesRow; }
		}
		/// <summary>This is the entity corresponding to the current user logged in as</summary>
		public static DataSetTorleLio.EntitiesRow CurrentUserEntity {
			get { return CurrentUserIdentity.EntitiesRow; }
		}
		/// <summary>This is the 'Account' entity which is at the top of the application hierarchy</summary>
		public static DataSetTorleLio.EntitiesRow Account {
			// The Account ID comes from a resource string. FindByID returns null if no row has
			// that ID, so callers comparing against Account must allow for null.
			get { return Data.Entities.FindByID(new Guid(FormWorkspace.getString("AccountEntityID"))); }
		}
		/// <summary>This is the 'Everyone' user group entity which is the parent of all users</summary>
		public static DataSetTorleLio.EntitiesRow Everyone {
			// This is resolved the same way as Account. DeleteEntity compares against it to refuse
			// deleting the group.
			get { return Data.Entities.FindByID(new Guid(FormWorkspace.getString("EveryoneEntityID"))); }
		}
#if false // a second FieldName: the cached one in Util.Table.cs is built
		/// <summary>This represents the 'Name' field which displays the name of an entity</summary>
		public static DataSetTorleLio.FieldsRow FieldName {
			get { return Data.Fields.FindByName(FormWorkspace.getString("Name")); }
		}
#endif
		/// <summary>Read only constant DataRow[], containing FieldName in order of use</summary>
		public static ArrayList defaultFields {
			get {
				// The list is built only once FieldName can be resolved. Until then the property
				// returns null and tries again on the next read. Once built, it is never rebuilt.
				if (internalDefaultFields == null && FieldName != null) {
					internalDefaultFields = new ArrayList(new DataSetTorleLio.FieldsRow[] {FieldName});
				}
				return internalDefaultFields;
			}
		}
		/// <summary>Read only ArrayList, contains All Data.Fields rows except Contents</summary>
		public static ArrayList AllFields {
			get {
				// The cache is filled only after the first load has completed, so early reads
				// return null rather than caching an empty list. Once filled, it is never
				// refreshed, so fields added later are missing from it.
				if (internalAllFields == null && Data != null && FormWorkspace.FirstLoadComplete) {
					internalAllFields = new ArrayList();
					foreach (DataSetTorleLio.FieldsRow r in Data.Fields.Rows) {
						// "Contents" holds file blobs, so it is kept out of the general field
						// list.
						if (okRow(r) && r.Name != "Contents") {
							internalAllFields.Add(r);
						}
					}
				}
				return internalAllFields;
			}
		}
		/// <summary>Read only ArrayList, contains All Data.FieldTypes rows</summary>
		public static ArrayList AllFieldTypes {
			get {
				// This follows the same lazy, one-time caching rule as AllFields.
				if (internalAllFieldTypes == null && Data != null && FormWorkspace.FirstLoadComplete) {
					internalAllFieldTypes = new ArrayList();
					foreach (DataSetTorleLio.FieldTypesRow r in Data.FieldTypes.Rows) {
						if (okRow(r)) {
							internalAllFieldTypes.Add(r);
						}
					}
				}
				return internalAllFieldTypes;
			}
		}
		#endregion

		#region create methods
		/// <summary>
		/// This method creates a collection of new 'Document' and 'DocumentVersion' 
		/// type entities as children to the parent entity in the project using the 
		/// file names specified in the string[] collection. It adds request entries 
		/// to the request stack and a log entry
		/// </summary>
		/// <param name="parent">The parent entity all the new 'Document' type entities gets linked
		/// to as children</param>
		/// <param name="fs">The file names to create the new documents from</param>
		public static void CreateDocuments(DataSetTorleLio.EntitiesRow parent, string[] fs) {
			// An invalid parent returns without touching the upload counter or the undo stack.
			if (!okRow(parent)) return;

			// Holding the upload lock keeps this batch from interleaving with other uploads and
			// with the single-file CreateDocumentVersion overload, which uses the same lock.
			lock(UploadData.Lock) {
				// number of files waiting to be uploaded
				UploadData.WaitingUploadData = fs.Length;

				// create an arraylist of undo operations
				ArrayList undoStack = new ArrayList();

				foreach (string f in fs) {
					int tryCount = 0;
					// A file that cannot be opened is retried up to 901 times, one second apart,
					// which is roughly fifteen minutes. If it is still locked after that, it is
					// passed over and nothing is created for it. Each retry starts again from
					// opening the file.
					while (tryCount++ <= 900) {
						try {
							using (FileStream fileStream = new FileStream(f, FileMode.Open, FileAccess.Read)) {
								// Files longer than int.MaxValue bytes cannot fit in a single byte
								// array. They get no document at all, but the loop still breaks as
								// if the file succeeded.
								if (fileStream.Length <= int.MaxValue) {
									// create an empty document
									DataSetTorleLio.EntitiesRow entityD1 = CreateEntity(parent, EntityType.Document, undoStack, false);

									// name the document after the file
									SetDisplayValue(entityD1, FieldName, Path.GetFileNameWithoutExtension(f), undoStack, false);

									// create an empty document version under the new document
									DataSetTorleLio.EntitiesRow entityDV1 = CreateEntity(entityD1, EntityType.DocumentVersion, undoStack, false);

									// read the whole file into memory and set it as the contents
									int length = (int)fileStream.Length;
									byte[] buffer = new Byte[length];
									fileStream.Read(buffer, 0, length);
									MemoryStream memoryStream = new MemoryStream(buffer);

									// The file bytes are stored in the Contents field, while the
									// file type is stored without its leading dot. For example,
									// "report.pdf" gives "pdf".
									SetValue(entityDV1, FormWorkspace.getString("Contents"), (FieldTypes.File)memoryStream, undoStack, false);
									SetDisplayValue(entityDV1, FormWorkspace.getString("File Type"),
										Path.GetExtension(f).Replace(".", string.Empty),
										undoStack, false);
									// Every uploaded version gets the same stock "FileUploaded"
									// comment.
									SetDisplayValue(entityDV1, FormWorkspace.getString("Comments"), FormWorkspace.getString("FileUploaded"), undoStack, false);
								}	// can't set value in this case as the file is too large
							}
							// The break runs only after the using block has closed the stream, so
							// the file is released before the next file is tried.
							break;
						} catch (IOException) {
							// Only IOException is retried. Any other exception leaves the method,
							// and the lock is released as the exception propagates.
							Thread.Sleep(1000);
						}
					}
					// This short pause runs between files whether or not the previous file
					// succeeded.
					Thread.Sleep(10);
				}

				// The local list shadows the static field of the same name. Every document and
				// version from this batch goes into one group on the global stack, so a single
				// undo reverts the whole batch.
				PushUndo(Util.undoStack, new UndoOperationGroup(undoStack));
			}
		}
		/// <summary>
		/// This method creates a new 'DocumentVersion' type entity as a child to the 
		/// parent entity in the project using a user selected filename from an open 
		/// file dialog. It adds the request to request stack and a log entry
		/// </summary>
		/// <param name="parent">The parent entity the new 'DocumentVersion' type 
		/// entity gets linked to as a child</param>
		/// <param name="edit">Whether the caller wants to go straight into edit the file or not</param>
		/// <returns>The new entity that was created</returns>
		public static DataSetTorleLio.EntitiesRow CreateDocumentVersion(DataSetTorleLio.EntitiesRow parent, out Boolean edit) {
			// This overload always asks the user whether to open the new version for editing.
			return CreateDocumentVersion(parent,out edit,true);
		}
			
		/// <summary>
		/// This method creates a new 'DocumentVersion' type entity as a child to the 
		/// parent entity in the project using a user selected filename from an open 
		/// file dialog. It adds the request to request stack and a log entry
		/// </summary>
		/// <param name="parent">The parent entity the new 'DocumentVersion' type 
		/// entity gets linked to as a child</param>
		/// <param name="edit">Whether the caller wants to go straight into edit the file or not</param>
		/// <param name="askEdit">Whether to ask user about opening document</param>
		/// <returns>The new entity that was created</returns>
		public static DataSetTorleLio.EntitiesRow CreateDocumentVersion(DataSetTorleLio.EntitiesRow parent, out Boolean edit, Boolean askEdit) {
			if(!okRow(parent)) {
				// The out parameter must be assigned on every return path, so it is set before
				// this early exit.
				edit = false;
				return null;
			}
			OpenFileDialog ofd = new OpenFileDialog();

			// filter the openfiledialog to just be files
			ofd.Filter = FormWorkspace.getString("AllFilesFilter");
			// Only one file can be chosen, so exactly one version is created per call.
			ofd.Multiselect = false;
			// Edit stays false unless the user explicitly answers Yes below.
			edit = false;

			DataSetTorleLio.EntitiesRow entity = null;
			// Cancelling the dialog returns null, and no entity or undo group is created.
			if(ofd.ShowDialog() == DialogResult.OK) {
				// create an arraylist of undo operations
				ArrayList undoStack = new ArrayList();

				// read a binary file as a file blob object
				string filename = ofd.FileName;
				try {
					using (FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read)) {
						// For a file over int.MaxValue bytes, no entity is created and the method
						// returns null. The undo push and the edit prompt below still run.
						if (fileStream.Length <= int.MaxValue) {
							// create an empty document version under the document's parent
							entity = CreateEntity(parent, EntityType.DocumentVersion, undoStack, false);

							// read the whole file into memory and set it as the contents
							int length = (int)fileStream.Length;
							byte[] buffer = new Byte[length];
							fileStream.Read(buffer, 0, length);
							MemoryStream memoryStream = new MemoryStream(buffer);

							SetValue(entity, FormWorkspace.getString("Contents"), (FieldTypes.File)memoryStream, undoStack, false);
							SetDisplayValue(entity, FormWorkspace.getString("File Type"), Path.GetExtension(filename).Replace(".", string.Empty), undoStack, false);
							SetDisplayValue(entity, FormWorkspace.getString("Comments"), FormWorkspace.getString("FileUploaded"), undoStack, false);
						}	// can't set value in this case as the file is too large
					}
				} catch (IOException) {
					// An unreadable file is reported once and not retried, unlike the other
					// overloads, which retry for minutes.
					MessageBox.Show(FormWorkspace.getString("CannotReadFile"), FormWorkspace.getString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					// Returning here skips the undo push, so nothing recorded so far reaches the
					// global stack.
					return null;
				}

				// do a push undo
				PushUndo(Util.undoStack, new UndoOperationGroup(undoStack));
										
				// show edit dialog?
				CheckMessageBox cmb = new CheckMessageBox();
				// This ID identifies the check-box message box, which may let the user suppress
				// the prompt.
				cmb.ID = "FileVersionNewEditDialog";
				cmb.Label = FormWorkspace.getString("FileNewVersionEditDialog");
				// Because of the short-circuit, the dialog is never shown when askEdit is false.
				if(askEdit && cmb.ShowDialog() == DialogResult.Yes) {
					edit = true;
				}
			}

			return entity;
		}
		/// <summary>
		/// This method creates a new 'DocumentVersion' type entity as a child to the 
		/// parent entity in the project using file name from the specified file. 
		/// It adds the request to request stack and a log entry
		/// </summary>
		/// <param name="parent">The parent entity the new 'DocumentVersion' type 
		/// entity gets linked to as a child</param>
		/// <param name="fn">The file name in the DocumentVersion's folder to sync the new 
		/// DocumentVersion entity to</param>
		public static void CreateDocumentVersion(DataSetTorleLio.EntitiesRow parent, String fn) {
			// This overload shows no UI, so it can run off the UI thread. It shares the upload
			// lock with CreateDocuments.
			if (!okRow(parent)) return;

			lock(UploadData.Lock) {
				// create an arraylist of undo operations
				ArrayList undoStack = new ArrayList();

				int tryCount = 0;
				// The retry rule is the same as in CreateDocuments: up to 901 attempts, one second
				// apart, with IOException only.
				while (tryCount++ <= 900) {
					try {
						using (FileStream fileStream = new FileStream(fn, FileMode.Open, FileAccess.Read)) {
							// create an empty document version under the document's parent
							DataSetTorleLio.EntitiesRow entity = CreateEntity(parent, EntityType.DocumentVersion, undoStack, false);

							// Here the version entity already exists before the size check. An
							// oversized file therefore still leaves an empty version with no
							// contents or file type.
							if (fileStream.Length <= int.MaxValue)  {
								// read the whole file into memory and set it as the contents
								int length = (int)fileStream.Length;
								byte[] buffer = new Byte[length];
								fileStream.Read(buffer, 0, length);
								MemoryStream memoryStream = new MemoryStream(buffer);

								SetValue(entity, FormWorkspace.getString("Contents"), (FieldTypes.File)memoryStream, undoStack, false);
								SetDisplayValue(entity, FormWorkspace.getString("File Type"), Path.GetExtension(fn).Replace(".", string.Empty),
									undoStack, false);
								SetDisplayValue(entity, FormWorkspace.getString("Comments"), FormWorkspace.getString("FileUploaded"), undoStack, false);
							}	// can't set value in this case as the file is too large
						}

						// This break is reached once the file has been opened, whether or not its
						// contents were stored.
						break;
					} catch (IOException) {
						Thread.Sleep(1000);
					}
				}

				// This group is pushed even when every attempt failed, in which case it is empty.
				PushUndo(Util.undoStack, new UndoOperationGroup(undoStack));
			}
		}
		/// <summary>
		/// This method creates a new 'child' type entity as a child to the parent 
		/// entity in the project just using the basic parent/child relationship 
		/// assignment and no special treatment such as costs and financial 
		/// cashflow rates or availability and vice versa. The entity gets a 'New' 
		/// name and the current user is given manager permissions on it
		/// </summary>
		/// <param name="parent">The parent entity the new entity 'child' entity gets
		/// linked to as a child</param>
		/// <param name="entityType">The type of entity to create. Either account, project,
		/// user, usergroup, task, issue or document</param>
		public static DataSetTorleLio.EntitiesRow CreateEntity(DataSetTorleLio.EntitiesRow parent, EntityType entityType) {
			// This overload records into no caller stack and always generates notifications.
			if (!okRow(parent)) return null;
			return CreateEntity(parent, entityType, null, true);
		}
		/// <summary>
		/// This method creates a new 'child' type entity as a child to the parent 
		/// entity in the project just using the basic parent/child relationship 
		/// assignment and no special treatment such as costs and financial 
		/// cashflow rates or availability and vice versa. The entity gets a 'New' 
		/// name and the current user is given manager permissions on it
		/// </summary>
		/// <param name="parent">The parent entity the new entity 'child' entity gets
		/// linked to as a child</param>
		/// <param name="entityType">The type of entity to create. Either account, project,
		/// user, usergroup, task, issue or document</param>
		/// <param name="undoStack">Current undo stack</param>
		/// <param name="notifications">Whether to generate notifications</param>
		public static DataSetTorleLio.EntitiesRow CreateEntity(DataSetTorleLio.EntitiesRow parent, EntityType entityType, ArrayList undoStack, Boolean notifications) {
			// lock the create entity method, to prevent creation of entities simultaneously in
			// separate threads
			lock(setValueResource) {
				// create a new entity under the parent
				DataSetTorleLio.EntitiesRow entity =
					Data.Entities.AddEntitiesRow(Guid.NewGuid(),(int) entityType, CurrentUser.IDIdentity, DateTime.UtcNow, CurrentUser.IDIdentity, DateTime.UtcNow);

				// create an arraylist of undo operations
				ArrayList undoStack2 = new ArrayList();

				// the current user gets manager permissions for this entity
				AddPermission(entity, CurrentUserIdentity, PermissionType.Manager, PermissionLevelFlags.CurrentItemSubitems, undoStack2);

				// set 'New' Name field
				SetValue(entity, FieldName, string.Format(CultureInfo.InvariantCulture, "{0} {1}", FormWorkspace.getString("New"), FormWorkspace.getString(((EntityType) entityType).ToString())), undoStack2, false);

				// add the entity parent child relationship
				AddEntity(parent, entity, undoStack2, notifications);

				// The group built so far, containing the manager permission, the "New" name and
				// the parent link, is pushed to the caller's stack here. The steps below are
				// appended to undoStack2 only after this push.
				PushUndo(undoStack, new UndoOperationGroup(undoStack2));

				// Projects and users default to a Monday–Friday week of 8 hours per day. Other
				// types get no work schedule.
				if (entityType == EntityType.Project || entityType == EntityType.User) {
					// set work schedule defaults:-
					// 'Monday' - set 'true', 'Tuesday' - set 'true', 'Wednesday' - set 'true', 'Thursday' - set 'true', 'Friday' - set 'true', 'Hours Work/Day' - set '8'
					SetValue(entity, FormWorkspace.getString("Duration (Hours/Day)"), 8, undoStack2, false);
					SetValue(entity, FormWorkspace.getString("WorkSchedule: Monday"), true, undoStack2, false);
					SetValue(entity, FormWorkspace.getString("WorkSchedule: Tuesday"), true, undoStack2, false);
					SetValue(entity, FormWorkspace.getString("WorkSchedule: Wednesday"), true, undoStack2, false);
					SetValue(entity, FormWorkspace.getString("WorkSchedule: Thursday"), true, undoStack2, false);
					SetValue(entity, FormWorkspace.getString("WorkSchedule: Friday"), true, undoStack2, false);
				}

				// Only users and user groups get an identity, because permissions are granted to
				// identities.
				if (entityType == EntityType.User || entityType == EntityType.UserGroup) {
					// create an identity for the user entity
					DataSetTorleLio.IdentitiesRow identity = Data.Identities.AddIdentitiesRow(entity);
				
					// A new user gets reader rights across the Account tree. The user row is keyed
					// by the entity ID, and its second value starts empty.
					if (entityType == EntityType.User) {
						// the new user gets reader permissions on the account
						AddPermission(Account, identity, PermissionType.Reader, PermissionLevelFlags.CurrentItemSubitems, undoStack2);

						// add the user password entry
						Data.Users.AddUsersRow(identity, entity.ID.ToString(), String.Empty);
					}
				}

				// The lock on setValueResource is held until here, so identity and user rows are
				// created before another thread can create an entity.
				return entity;
			}
		}
		#endregion
		#region delete methods
		/// <summary>
		/// This method checks whether the user really wants to delete the current 
		/// entities, and then deletes them by calling delete entity with that 
		/// warning set to false
		/// </summary>
		/// <param name="es">The entities to delete</param>
		public static void DeleteEntities(ArrayList es) {
			// This overload always asks for confirmation and shows the "Deleting" status.
			DeleteEntities(es, true);
		}
		/// <summary>
		/// This method checks whether the user really wants to delete the current 
		/// entities if using warn, and then deletes them by calling delete entity 
		/// with that warning set to false
		/// </summary>
		/// <param name="es">The entities to delete</param>
		public static void DeleteEntities(ArrayList es, Boolean warning) {
			DeleteEntities(es,warning,true);
		}
		/// <summary>
		/// This method checks whether the user really wants to delete the current 
		/// entities if using warn, and then deletes them by calling delete entity 
		/// with that warning set to false
		/// </summary>
		/// <param name="es">The entities to delete</param>
		/// <param name="show">Whether to show the status "Deleting"</param>
		public static void DeleteEntities(ArrayList es, Boolean warning, Boolean show) {
			// show warning to do this operation
			if (warning && MessageBox.Show(FormWorkspace.getString("WarningDeleteEntities"),
				FormWorkspace.getString("WarningTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return;

			// show the deleting status
			if(show) ShowStatus(FormWorkspace.getString("Deleting"), false);

			// The deletion runs on a lowest-priority background thread, so this method returns
			// before any entity has been deleted. Callers must not assume the rows are gone.
			Thread th = new Thread(new DeleteEntitiesThread(es).run);
			th.Priority = ThreadPriority.Lowest;
			th.Start();
		}
		/// <summary>
		/// This method deletes the current entity without a warning
		/// </summary>
		/// <param name="child">The entity to delete</param>
		public static void DeleteEntity(DataSetTorleLio.EntitiesRow child) {
			// This overload deletes without asking.
			DeleteEntity(child, false);
		}
		/// <summary>
		/// This method checks whether the user really wants to delete the current 
		/// entity if using warn, and then deletes it by recursively deleting all 
		/// of its child entities and removing itself as a child from all of its 
		/// parent entities, before finally deleting itself and all of its 
		/// relationships, also removing any permissions to any of the above
		/// </summary>
		/// <param name="child">The entity to delete</param>
		/// <param name="warning">Whether to show a warning asking user to delete 
		/// the current entity and all of its sub entities</param>
		public static void DeleteEntity(DataSetTorleLio.EntitiesRow child, Boolean warning) {
			// An invalid row returns before any prompt is shown.
			if(!okRow(child)) return;

			// No is the default button, so pressing Enter does not delete.
			if (warning && MessageBox.Show(FormWorkspace.getString("WarningDeleteEntities"),
				FormWorkspace.getString("WarningTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

			// The Account, the Everyone group and the logged-in user are never deleted. The prompt
			// has already been shown by this point, though.
			if (child == Account || child == Everyone || child == CurrentUserEntity) return;

			// Locking the row keeps two threads from tearing down the same entity at once.
			lock (child) {
				if (child.IDEntityType != (int) EntityType.Document) {
					// delete all child subitems of this entity
					foreach (DataSetTorleLio.EntitiesRow child2 in GetChildEntities(child)) {
						// A child is deleted recursively only when this entity is its sole parent.
						// A child shared with other parents keeps its other links.
						if (GetParentEntities(child2).Count <= 1) DeleteEntity(child2, false);
					}
				} else {
					// for a document, remove all entities under it
					foreach (DataSetTorleLio.EntityChildrenRow ecr in child.GetEntityChildrenRowsByEntitiesEntityChildrenParent()) {
						// Document children are unlinked through RemoveEntity with delete on, so a
						// version is deleted only once it has no other parent.
						RemoveEntity(child, ecr.EntitiesRowByEntitiesEntityChildrenChild);
					}
				}

				// remove all permissions set on this entity
				foreach (DataSetTorleLio.PermissionsRow permissionRow in child.GetPermissionsRows()) {
					// Dependent rows are deleted before the entity row itself, because they
					// reference it.
					permissionRow.Delete();
				}

				// remove all entity relations that has this entity as a child
				foreach (DataSetTorleLio.EntityRelationsRow entityRelationsRow in child.GetEntityRelationsRowsByEntitiesEntityRelationsChild()) {
					// Relations in both directions are removed, so no relation row is left
					// pointing at the deleted entity.
					entityRelationsRow.Delete();
				}

				// remove all entity relations that has this entity as a parent
				foreach (DataSetTorleLio.EntityRelationsRow entityRelationsRow in child.GetEntityRelationsRowsByEntitiesEntityRelationsParent()) {
					entityRelationsRow.Delete();
				}

				// remove all identities matching this entity as a parent 
				foreach (DataSetTorleLio.IdentitiesRow identityRow in child.GetIdentitiesRows()) {
					// remove all permissions that has an identity linked to this entity as a parent
					foreach (DataSetTorleLio.PermissionsRow permissionRow in identityRow.GetPermissionsRows()) {
						// These are permissions held by this entity's identity on other entities,
						// not permissions set on this entity.
						permissionRow.Delete();
					}

					// remove user row, and all log and notifications with users
					foreach (DataSetTorleLio.UsersRow uRow in identityRow.GetUsersRows()) {
						// remove log rows
						foreach (DataSetTorleLio.LogRow lRow in uRow.GetLogRows()) {
							// Log and notification rows reference the user row, so they must go
							// before it.
							lRow.Delete();
						}

						// remove notification rows
						foreach (DataSetTorleLio.NotificationsRow nRow in uRow.GetNotificationsRows()) {
							nRow.Delete();
						}

						// remove user row
						uRow.Delete();
					}

					// remove identity row
					identityRow.Delete();
				}

				// remove all field values matching this entity as a parent
				foreach (DataSetTorleLio.FieldValuesRow fieldValuesRow in child.GetFieldValuesRows()) {
					// Field values are removed after the identity cleanup and before the entity
					// row.
					fieldValuesRow.Delete();
				}

				// remove all log entries matching this entity as a parent
				foreach (DataSetTorleLio.LogRow logRow in child.GetLogRows()) {
					logRow.Delete();
				}

				// remove this entity as a child from all things that use it in a relationship
				foreach (DataSetTorleLio.EntitiesRow parent in GetParentEntities(child)) {
					// Passing false stops RemoveEntity from calling back into DeleteEntity for the
					// entity already being deleted.
					RemoveEntity(parent, child, false);
				}

				// remove the entity
				child.Delete();
			}
		}
		#endregion
		#region hierarchy methods
		/// <summary>
		/// This method adds a link between the parent entity and each of the 
		/// entities in the collection by calling add entity
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="es">The collection of entities to add</param>
		public static void AddEntities(DataSetTorleLio.EntitiesRow parent, ArrayList es) {
			// Each child is linked with the two-argument AddEntity, so every link gets its own
			// undo handling and notifications.
			foreach (DataSetTorleLio.EntitiesRow child in es) {
				AddEntity(parent, child);
			}
		}
		/// <summary>
		/// This method removes the links between the parent entity and each of the 
		/// entities in the collection by calling remove entity
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="es">The collection of entities to remove</param>
		public static void RemoveEntities(DataSetTorleLio.EntitiesRow parent, ArrayList es) {
			// With the default overload, each child that ends up with no parent is also deleted.
			foreach (DataSetTorleLio.EntitiesRow child in es) {
				RemoveEntity(parent, child);
			}
		}
		/// <summary>
		/// This method removes a link between the parent entity and child entity 
		/// in the project and deletes the child entity if it has no other parent
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="child">The child entity</param>
		public static void RemoveEntity(DataSetTorleLio.EntitiesRow parent, DataSetTorleLio.EntitiesRow child) {
			// By default, a child left without any parent is deleted with its whole subtree,
			// without a warning.
			RemoveEntity(parent, child, true);
		}
		/// <summary>
		/// This method removes a link between the parent entity and child entity 
		/// in the project and optionally deletes the child entity if it has no 
		/// other parent
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="child">The child entity</param>
		/// <param name="delete">Whether to delete the child</param>
		public static void RemoveEntity(DataSetTorleLio.EntitiesRow parent, DataSetTorleLio.EntitiesRow child, Boolean delete) {
			// No caller undo stack is used, and notifications are on.
			RemoveEntity(parent,child,delete,null,true);
		}
		/// <summary>
		/// This method removes a link between the parent entity and child entity 
		/// in the project and deletes the child entity if it has no other parent
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="child">The child entity</param>
		/// <param name="undoStack">Undo stack to record operation to</param>
		/// <param name="notifications">Whether to generate notifications</param>
		public static void RemoveEntity(DataSetTorleLio.EntitiesRow parent, DataSetTorleLio.EntitiesRow child, ArrayList undoStack, Boolean notifications) {
			// This overload always deletes an orphaned child.
			RemoveEntity(parent,child,true,undoStack,notifications);
		}
		/// <summary>
		/// This method removes a link between the parent entity and child entity 
		/// in the project and optionally deletes the child entity if it has no 
		/// other parent
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="child">The child entity</param>
		/// <param name="delete">Whether to delete</param>
		/// <param name="undoStack">Undo stack to record operation to</param>
		/// <param name="notifications">Whether to generate notifications</param>
		public static void RemoveEntity(DataSetTorleLio.EntitiesRow parent, DataSetTorleLio.EntitiesRow child, Boolean delete, ArrayList undoStack, Boolean notifications) {
			// Invalid rows do nothing and record nothing.
			if (!okRow(parent) || !okRow(child)) return;

			// If the two entities are not linked, the call does nothing, so unlinking twice is
			// harmless.
			if(!GetChildEntities(parent).Contains(child)) return;
			
			DataSetTorleLio.EntityChildrenRow entityChildrenRow = Data.EntityChildren.FindByIDEntityParentIDEntityChild(parent.ID, child.ID);

			// create an arraylist of undo operations
			ArrayList undoStack2 = new ArrayList();

			EntityType e = (EntityType)child.IDEntityType;
			// Only resource entity types get a log entry and a restorable undo record. For other
			// types the link is deleted below with no undo entry for it.
			if (ResourcesEntityTypes.Contains(e)) {
				// The log text uses the child's current display name, because the child may be
				// deleted right after this.
				AddLogEntry(undoStack2, parent, ActionType.EntityRemoval, string.Format(CultureInfo.InvariantCulture, "{0} {1} '{2}'", FormWorkspace.getString("Remove"), FormWorkspace.getString(((EntityType)child.IDEntityType).ToString(CultureInfo.InvariantCulture)),
					GetDisplayValue(child,FieldName)));

				// remove entity children but preserve original link so can be restored by redo undo methods
				PushUndo(undoStack2, new UndoOperationRemove(Data.EntityChildren, entityChildrenRow.ItemArray));
			}
			
			// remove the link
			entityChildrenRow.Delete();

			// Unlinking can change rolled-up values, so status is refreshed for projects, tasks
			// and issues. Percent complete is refreshed for projects and tasks only.
			if(e == EntityType.Project || e == EntityType.Task || e == EntityType.Issue) {
				// reset the status and percent complete
				RefreshValue(child, FormWorkspace.getString("Status"), undoStack2, false);
				if(e != EntityType.Issue) RefreshValue(child, FormWorkspace.getString("Percent Complete"), undoStack2, false);
			}

			// This push happens before any deletion, so the unlink is recorded even if the child
			// is deleted next.
			PushUndo(undoStack, new UndoOperationGroup(undoStack2));

			// delete the child entity and all of it's children, unless it has other 
			// parents that are linked to it
			if (delete && GetParentEntities(child).Count == 0) {
				// DeleteEntity without a warning also removes everything below the child that has
				// no other parent.
				DeleteEntity(child);
			}
		}
		/// <summary>
		/// This method adds a link between the parent entity and child entity with 
		/// a sort order to position after the last child of the current parent 
		/// entity
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="child">The child entity</param>
		public static int AddEntity(DataSetTorleLio.EntitiesRow parent, DataSetTorleLio.EntitiesRow child){
			// No caller undo stack is used, and notifications are on.
			return AddEntity(parent,child,null,true);
		}

		/// <summary>
		/// This method adds a link between the parent entity and child entity with 
		/// a sort order to position after the last child of the current parent 
		/// entity. It also logs the movement with a message
		/// </summary>
		/// <param name="parent">The parent entity</param>
		/// <param name="child">The child entity</param>
		/// <param name="undoStack">The undo stack to add an undo instruction to</param>
		/// <param name="notifications">Whether to generate notifications</param>
		/// <returns>The new order value used to link the child to the parent 
		/// (-1 on fail)</returns>
		public static int AddEntity(DataSetTorleLio.EntitiesRow parent, DataSetTorleLio.EntitiesRow child, ArrayList undoStack, Boolean notifications) {
			// A return of -1 means nothing was linked. Both rows must be valid.
			if (!okRow(parent) || !okRow(child)) return -1;

			// A link that already exists is not duplicated and returns -1.
			if (GetChildEntities(parent).Contains(child)) return -1;

			// get the sorting order of the current parent childeren
			DataSetTorleLio.EntityChildrenRow[] rows = (DataSetTorleLio.EntityChildrenRow[])
				Data.EntityChildren.Select(string.Format(CultureInfo.InvariantCulture, "IDEntityParent='{0}'", parent.ID), "Order DESC");
			// The new child is placed after the highest existing order, not after the count of
			// children. For example, orders 1, 2 and 5 give 6. A parent with no children gives 1.
			int order = (rows.Length > 0 ? rows[0].Order : 0) + 1;

			// link the parent and child entities
			DataSetTorleLio.EntityChildrenRow rowAdded = Data.EntityChildren.AddEntityChildrenRow(parent, child, order);

			ArrayList undoStack2 = new ArrayList();
			EntityType e = (EntityType)child.IDEntityType;
			if (ResourcesEntityTypes.Contains(e)) {
				// The child is logged by an ID token in double brackets rather than by its name,
				// unlike the remove log entry.
				DataSetTorleLio.LogRow logEntry = AddLogEntry(undoStack2, parent, ActionType.EntityAddition, string.Format(CultureInfo.InvariantCulture, "{0} {1} '[[{2}]]'", FormWorkspace.getString("Add"), FormWorkspace.getString(((EntityType)child.IDEntityType).ToString(CultureInfo.InvariantCulture)), child.ID));

				// generate notifications yournal/comment
				if (notifications) GenerateNotifications(undoStack2, logEntry);
				// This undo add record is created only for resource entity types. Other links are
				// added with no undo entry for the link itself.
				PushUndo(undoStack2, new UndoOperationAdd(rowAdded));
			}
			
			// This follows the same refresh rule as RemoveEntity: status for projects, tasks and
			// issues, and percent complete not for issues.
			if(e == EntityType.Project || e == EntityType.Task || e == EntityType.Issue) {
				// reset the status and percent complete
				RefreshValue(child, FormWorkspace.getString("Status"), undoStack2, false);
				if(e != EntityType.Issue) RefreshValue(child, FormWorkspace.getString("Percent Complete"), undoStack2, false);
			}

			PushUndo(undoStack, new UndoOperationGroup(undoStack2));
			// The returned order is the one computed above, so a caller can place the new row
			// without querying again.
			return order;
		}
		#endregion

		#region count/path methods
		/// <summary>
		/// This method returns count of total number of subitems of the type 
		/// 'entityType' included in this entities subsitems (sub ids/subitems)
		/// </summary>
		/// <param name="entity">The entity</param>
		/// <param name="entityType">The entity type to find the count of</param>
		/// <returns>The count of total number of subitems of the type 
		/// 'entityType' included in this entities subsitems</returns>
		public static int CountEntities(DataSetTorleLio.EntitiesRow entity, EntityType entityType) {
			if(!okRow(entity)) return 0;
			// One is subtracted when the entity's own type matches, so the entity itself is not
			// counted among its subitems.
			return GetAllChildEntities(entity, entityType, false).Count - (entity.IDEntityType == (int)entityType ? 1 : 0);
		}

		/// <summary>
		/// This method returns count of total number of subitems of the type 
		/// 'entityType' included in this entities subsitems (sub ids/subitems)
		/// </summary>
		/// <param name="gridRow">The grid row</param>
		/// <param name="entityType">The entity type to find the count of</param>
		/// <returns>The count of total number of subitems of the type 
		/// 'entityType' included in this entities subsitems</returns>
		public static int CountEntities(System.Data.DataRow gridRow, EntityType entityType) {
			int count = 0;
			foreach (DataRow r in GetAllChildEntities(gridRow)) {
				// The grid row itself is excluded, and invalid rows are skipped.
				if( okRow(r) && (EntityType) r["IDEntityType"] == entityType && r != gridRow ) count++;
			}
			return count;
		}

		/// <summary>
		/// This method gets the total count of entities of type 'entityType' that 
		/// are subitems of the entity
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="entityType"></param>
		/// <returns>The total count of entities of type 'entityType' that 
		/// are subitems of the entity</returns>
		public static int CountEntities(DataSetTorleLio.EntitiesRow entity, DataRow gridRow, EntityType entityType) {
			if(entity != null && !okRow(entity)) return 0;
			// This picks the entity-based count when an entity is given, and otherwise falls back
			// to the grid-row count.
			if (entity != null) {
				return CountEntities(entity, entityType);
			} else {
				return CountEntities(gridRow, entityType);
			}
		}

		/// <summary>
		/// This method gets all the parent IDs of an entity as a comma delimited list, 
		/// including the parents of all types
		/// </summary>
		/// <param name="entity">The entity to get the IDs of the parents of</param>
		/// <returns>A comma delimited list of parent IDS, including the parents of 
		/// all types</returns>
		public static string GetAllParentIds(DataSetTorleLio.EntitiesRow entity) {
			// Every result begins and ends with a comma, for example ",id1,id2,". A lookup for
			// ",id," therefore matches whole IDs only. An invalid entity gives just ",".
			if(!okRow(entity)) return ",";
			StringBuilder sb = new StringBuilder(",");
			if (entity != null) {
				foreach (DataSetTorleLio.EntitiesRow parent in GetAllParentEntities(entity)) {
					sb.Append(parent.ID.ToString() + ",");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the parent IDs of an entity as a comma delimited list, 
		/// including the parents of all types and the 'include' parent
		/// </summary>
		/// <param name="entity">The entity to get the IDs of the parents of</param>
		/// <param name="parent">The include parent to include in the calculation too</param>
		/// <returns>A comma delimited list of parent IDS, including the parents of 
		/// all types and the 'include' parent</returns>
		public static string GetAllParentIdsIncluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow parent) {
			if(!okRow(entity) || !okRow(parent)) return ",";
			StringBuilder sb = new StringBuilder(",");
			// The same comma-wrapped format is used here, so results from these methods can be
			// tested the same way.
			foreach (DataSetTorleLio.EntitiesRow root in GetAllParentEntitiesIncluding(entity, parent)) {
				sb.Append(root.ID.ToString() + ",");
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the parent IDs of an entity as a comma delimited list, 
		/// including the parents of all types and the 'include' parent linked to that 
		/// entity
		/// </summary>
		/// <param name="entity">The entity to get the IDs of the parents of</param>
		/// <param name="includeFor">The entity the include parent links with</param>
		/// <param name="parent">The include parent to include in the calculation too</param>
		/// <returns>A comma delimited list of parent IDS, including the parents of 
		/// all types and the 'include' parent</returns>
		public static string GetAllParentIdsIncluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow includeFor, DataSetTorleLio.EntitiesRow parent) {
			// All three rows must be valid, or the result is just ",".
			if(!okRow(entity) || !okRow(parent) || !okRow(includeFor)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow root in GetAllParentEntitiesIncluding(entity, includeFor, parent)) {
				sb.Append(root.ID.ToString() + ",");
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the parent IDs of an entity as a comma delimited list, 
		/// including the parents of all types and except the 'exclude' parent
		/// </summary>
		/// <param name="entity">The entity to get the IDs of the parents of</param>
		/// <param name="parent">The exclude parent to exclude in the calculation too</param>
		/// <returns>A comma delimited list of parent IDS, including the parents of 
		/// all types and the 'exclude' parent</returns>
		public static string GetAllParentIdsExcluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow parent) {
			// The same comma-wrapped format is used, with the exclude parent passed through to the
			// walk.
			if(!okRow(entity) || !okRow(parent)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow root in GetAllParentEntitiesExcluding(entity, parent)) {
				sb.Append(root.ID.ToString() + ",");
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the parent IDs of an entity as a comma delimited list, 
		/// including the parents of all types and except the 'exclude' parent linked 
		/// to that entity
		/// </summary>
		/// <param name="entity">The entity to get the IDs of the parents of</param>
		/// <param name="excludeFor">The entity the exclude parent links with</param>
		/// <param name="parent">The exclude parent to exclude in the calculation too</param>
		/// <returns>A comma delimited list of parent IDS, including the parents of 
		/// all types and the 'exclude' parent</returns>
		public static string GetAllParentIdsExcluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow excludeFor, DataSetTorleLio.EntitiesRow parent) {
			// All three rows must be valid, or the result is just ",".
			if(!okRow(entity) || !okRow(parent) || !okRow(excludeFor)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow root in GetAllParentEntitiesExcluding(entity, excludeFor, parent)) {
				sb.Append(root.ID.ToString() + ",");
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the entities that are identified as contributors to 
		/// the current entity by walking all users in the 'Everyone' user group
		/// and checking if there is an exact relationship with contributor permissions
		/// for that entity
		/// </summary>
		/// <param name="entity">The entity to base contributors on</param>
		/// <returns>An ArrayList containing all the contributor entities</returns>
		public static ArrayList GetAllContributors(DataSetTorleLio.EntitiesRow entity) {
			if(!okRow(entity)) return new ArrayList();
			ArrayList al = new ArrayList();
			// Only users under the Everyone group are candidates. A user outside it is never
			// reported as a contributor.
			foreach (DataSetTorleLio.EntitiesRow user in GetAllChildEntities(Everyone, EntityType.User)) {
				// "Exact" here means the contributor permission level itself is checked for this
				// entity.
				if (HasPermissionUserExact(user, entity, PermissionType.Contributor)) {
					al.Add(user);
				}
			}
			return al;
		}
		/// <summary>
		/// This method gets all the user IDs that are identified as contributors to 
		/// the current entity by walking all users in the 'Everyone' user group
		/// and checking if there is an exact relationship with contributor permissions
		/// /for that entity, returns this as a comma delimited list
		/// </summary>
		/// <param name="entity">The entity to base contributors on</param>
		/// <returns>A comma delimited list containing all the contributor IDs</returns>
		public static string GetAllContributorIds(DataSetTorleLio.EntitiesRow entity) {
			// This uses the same comma-wrapped ID format as GetAllParentIds, so an empty result is
			// ",".
			if(!okRow(entity)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow user in GetAllChildEntities(Everyone, EntityType.User)) {
				if (HasPermissionUserExact(user, entity, PermissionType.Contributor)) {
					sb.Append(user.ID.ToString() + ",");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the user IDs that are identified as contributors to 
		/// the current entity by walking all users in the 'Everyone' user group
		/// and checking if there is an exact relationship with contributor permissions
		/// /for that entity, returns this as a comma delimited list. It starts the 
		/// search for contributors at a specific include entity, travelling back up 
		/// the hierarchy of this entity until it finds all relevant contributors
		/// </summary>
		/// <param name="entity">The entity to base contributors on</param>
		/// <param name="parent">Include parent to start the search for contributors 
		/// at</param>
		/// <returns>A comma delimited list containing all the contributor IDs</returns>
		public static string GetAllContributorIdsIncluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow parent) {
			// Both rows must be valid, or the result is just ",".
			if(!okRow(entity) || !okRow(parent)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow user in GetAllChildEntities(Everyone, EntityType.User)) {
				if (HasPermissionIncludingUserExact(user, entity, parent, PermissionType.Contributor)) {
					sb.Append(user.ID.ToString() + ",");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the user IDs that are identified as contributors to 
		/// the current entity by walking all users in the 'Everyone' user group
		/// and checking if there is an exact relationship with contributor permissions
		/// /for that entity, returns this as a comma delimited list. It starts the 
		/// search for contributors at a specific include entity related through a 
		/// specific include entity relation, travelling back up the hierarchy of 
		/// this entity until it finds all relevant contributors
		/// </summary>
		/// <param name="entity">The entity to base contributors on</param>
		/// <param name="parent">Include parent to start the search for contributors 
		/// at</param>
		/// <returns>A comma delimited list containing all the contributor IDs</returns>
		public static string GetAllContributorIdsIncluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow includeFor, DataSetTorleLio.EntitiesRow parent) {
			// All three rows must be valid, or the result is just ",".
			if(!okRow(entity) || !okRow(parent) || !okRow(includeFor)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow user in GetAllChildEntities(Everyone, EntityType.User)) {
				if (HasPermissionIncludingUserExact(user, entity, includeFor, parent, PermissionType.Contributor)) {
					sb.Append(user.ID.ToString() + ",");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the user IDs that are identified as contributors to 
		/// the current entity by walking all users in the 'Everyone' user group
		/// and checking if there is an exact relationship with contributor permissions
		/// /for that entity, returns this as a comma delimited list. It starts the 
		/// search for contributors starting from this entity, travelling back up 
		/// the hierarchy of this entity until it finds all relevant contributors, 
		/// except those defined after a specific exclude parent entity in the 
		/// search
		/// </summary>
		/// <param name="entity">The entity to base contributors on</param>
		/// <param name="parent">Exclude parent to stop the search for contributors at</param>
		/// <returns>A comma delimited list containing all the contributor IDs from 
		/// the current entity, not including ones found after the exclude parent</returns>
		public static string GetAllContributorIdsExcluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow parent) {
			// Both rows must be valid, or the result is just ",".
			if(!okRow(entity) || !okRow(parent)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow user in GetAllChildEntities(Everyone, EntityType.User)) {
				if (HasPermissionExcludingUserExact(user, entity, parent, PermissionType.Contributor)) {
					sb.Append(user.ID.ToString() + ",");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// This method gets all the user IDs that are identified as contributors to 
		/// the current entity by walking all users in the 'Everyone' user group
		/// and checking if there is an exact relationship with contributor permissions
		/// /for that entity, returns this as a comma delimited list. It starts the 
		/// search for contributors starting from this entity, travelling back up 
		/// the hierarchy of this entity until it finds all relevant contributors, 
		/// except those defined after a specific exclude parent entity in the 
		/// search that is linked through a specific exclude permission
		/// </summary>
		/// <param name="entity">The entity to base contributors on</param>
		/// <param name="parent">Exclude parent to stop the search for contributors at</param>
		/// <returns>A comma delimited list containing all the contributor IDs from 
		/// the current entity, not including ones found after the exclude parent</returns>
		public static string GetAllContributorIdsExcluding(DataSetTorleLio.EntitiesRow entity, DataSetTorleLio.EntitiesRow excludeFor, DataSetTorleLio.EntitiesRow parent) {
			// All three rows must be valid, or the result is just ",".
			if(!okRow(entity) || !okRow(parent) || !okRow(excludeFor)) return ",";
			StringBuilder sb = new StringBuilder(",");
			foreach (DataSetTorleLio.EntitiesRow user in GetAllChildEntities(Everyone, EntityType.User)) {
				if (HasPermissionExcludingUserExact(user, entity, excludeFor, parent, PermissionType.Contributor)) {
					sb.Append(user.ID.ToString() + ",");
				}
			}
			return sb.ToString();
		}
		/// <summary>
		/// This walks upward and stops at the first valid entity on each branch, so a valid
		/// entity's own ancestors are never added. An entity with several parents can appear more
		/// than once.
		/// </summary>
		private static ArrayList getValidParents(DataSetTorleLio.EntitiesRow e, IsValidEntity isValidEntity) {
			if(!okRow(e)) return null;
			ArrayList al = new ArrayList();
			if(isValidEntity(e)) {
				al.Add(e);
			} else {
				foreach(DataSetTorleLio.EntitiesRow p in GetParentEntities(e)) {
					al.AddRange(getValidParents(p, isValidEntity));
				}
			}
			return al;
		}
		private static ArrayList getTreeTableIndexes(DataTable t, DataSetTorleLio.EntitiesRow e, IsValidEntity isValidEntity) {
			if(!okRow(e)) return new ArrayList();
			// The list only ever holds the entity itself, so only its own rows are looked up.
			ArrayList parents = new ArrayList(new DataSetTorleLio.EntitiesRow[] {e});
			ArrayList idxs = new ArrayList();
			// An entity linked under several parents appears as several tree rows. All of their
			// Idx values are returned.
			foreach(DataSetTorleLio.EntitiesRow p in parents) {
				DataRow[] rows = t.Select(string.Format(CultureInfo.InvariantCulture, "ID='{0}'", p.ID));
				if(rows.Length > 0) {
					foreach (DataRow row in rows) {
						idxs.Add((int) row["Idx"]);
					}
					break;
				}
			}
			return idxs;
		}
		private static ArrayList getTreeTableIndexes(DataSetTorleLio.EntitiesRow master, DataTable t, DataSetTorleLio.EntitiesRow e, IsValidEntity isValidEntity) {
			if(!okRow(master) || !okRow(e)) return new ArrayList();
			
			ArrayList idxs = getTreeTableIndexes(t, e, isValidEntity);
			// The master entity has no row of its own, so it is mapped to index 0, the root
			// position.
			if(e == master && idxs.Count == 0) {
				idxs.Add(0);
				return idxs;
			}
			return idxs;
		}
		#endregion

		/// <summary>Creates the array of columns for the treetable. This method creates a new 
		/// copy each time its called</summary>
		private static DataColumn[] defaultColumnsTree {
			get {
				// A DataColumn can belong to only one table, so each call builds new columns.
				// Returning cached ones would fail when a second table is built.
				DataColumn[] columns = new DataColumn[8];
				// Idx and IdxParent give the tree structure. AllParentIDs uses the comma-wrapped
				// ID format.
				columns[0] = new DataColumn("Idx", typeof(int));
				columns[1] = new DataColumn("IdxParent", typeof(int));
				columns[2] = new DataColumn("ID", typeof(Guid));
				columns[3] = new DataColumn("IDParent", typeof(Guid));
				columns[4] = new DataColumn("IdxIcon", typeof(int));
				columns[5] = new DataColumn("Order", typeof(int));
				columns[6] = new DataColumn("AllParentIDs", typeof(string));
				columns[7] = new DataColumn("Predecessors", typeof(string));
				return columns;
			}
		}
		#region entity tree methods
		public static DataTable GetEntitiesTree(IsValidEntity isValidEntity) {
			// Trees start at the Account entity unless a root is given.
			return GetEntitiesTree(Account, isValidEntity);
		}
		public static DataTable GetEntitiesTree(DataSetTorleLio.EntitiesRow entity, IsValidEntity isValidEntity) {
			// With no field list given, trees show only the Name field.
			return GetEntitiesTree(entity, isValidEntity, defaultFields);
		}
		public static DataTable GetEntitiesTree(IsValidEntity isValidEntity, ArrayList fields) {
			return GetEntitiesTree(Account, isValidEntity, fields);
		}
		public static DataTable GetEntitiesTree(DataSetTorleLio.EntitiesRow entity, IsValidEntity isValidEntity, ArrayList fields) {
			ArrayList entities = new ArrayList();
			// A single root is wrapped in a list so that all overloads share the list-based
			// builder.
			entities.Add(entity);
			return GetEntitiesTree(entities, isValidEntity, fields);
		}
		public static DataTable GetEntitiesTree(ArrayList entities, IsValidEntity isValidEntity) {
			return GetEntitiesTree(entities, isValidEntity, defaultFields);
		}
		#endregion
	}
}
