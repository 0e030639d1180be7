using System;
using System.Collections;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using System.Diagnostics;
using System.Globalization;
using System.Xml.Serialization;

namespace EvtaTra
{
	/// <summary>
	/// Static class with useful functions.
	/// </summary>
	public partial class Util
	{
		/// <summary>
		/// Checks whether <pararef name="user"/> has <paramref name="permissionType"/> to <paramref name="entity"/> including <paramref name="parent"/>.
		/// </summary>
		/// <param name="user">Entitiy representing user who should have permission.</param>
		/// <param name="entity">Entitiy for which we would like to check permission.</param>
		/// <param name="parent">Parent of entity or its attribute.</param>
		/// <param name="permissionType">Requested permission type.</param>
		/// <returns>True if user has requested permission. False otherwise.</returns>
		public static bool HasPermissionIncludingUser(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(parent) || !okRow(entity)) return false;

			// Account managers pass every check, before the entity type is even read.
			if (IsAccountManager(user)) return true;

			switch ((EntityType)entity.IDEntityType)
			{
				// Versions and holidays carry no permissions of their own; the check goes to the
				// first entry of their parent list instead.
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					// The given parent is appended only when it is absent, so it becomes the one
					// checked only when the entity has no parents of its own.
					if (!parentEntities.Contains(parent)) parentEntities.Add(parent);
					// The count cannot be zero here after the add above.
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					return HasPermissionUser(user, grandParent, permissionType);
				default:
					// Every ancestor of the entity, every group of the user and every matching
					// permission row are combined; the first row whose level fits returns true.
					foreach (DataSetOnProject.EntitiesRow eAttribute in GetAllParentEntitiesIncluding(entity, parent))
					{
						foreach (DataSetOnProject.EntitiesRow eUser in GetAllParentEntities(user))
						{
							foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissions(eAttribute, permissionType))
							{
								if (entityPermission.IdentitiesRow.IDEntity == eUser.ID)
									if (((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.SubItems) > 0) && (eAttribute != entity)) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.CurrentItem) > 0) && (eAttribute == entity)))
										return true;
							}
						}
					}
					break;
			}
			return false;
		}

		/// <summary>
		/// The exact variant has no account-manager shortcut and no inheritance: it needs a
		/// CurrentItemSubitems row on the entity that names the user directly, not one of the
		/// user's groups.
		/// </summary>
		public static bool HasPermissionIncludingUserExact(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(parent) || !okRow(entity)) return false;

			switch ((EntityType)entity.IDEntityType)
			{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					if (!parentEntities.Contains(parent)) parentEntities.Add(parent);
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					return HasPermissionUser(user, grandParent, permissionType);
				default:
					foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissionsExact(entity, permissionType))
					{
						if (entityPermission.IdentitiesRow.IDEntity == user.ID)
							if ((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0)
								return true;
					}
					break;
			}

			return false;
		}

		/// <summary>
		/// Checks whether current user has <pararef name="permissionType"/> to <paramref name="entity"/> including <paramref name="parent"/>.
		/// </summary>
		/// <param name="entity">Entitiy for which we would like to check permission.</param>
		/// <param name="parent">Parent of entity or its attribute.</param>
		/// <param name="permissionType">Requested permission type.</param>
		/// <returns>True if current user has requested permission. False otherwise.</returns>
		public static bool HasPermissionIncluding(DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow includeFor, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(includeFor) || !okRow(parent) || !okRow(entity)) return false;

			if (CurrentUserEntity == null) return false;

			// Users always have the requested permission on their own entity.
			if (entity == CurrentUserEntity) return true;

			if (IsAccountManager(CurrentUserEntity)) return true;

			return HasPermissionIncludingUser(CurrentUserEntity, entity, includeFor, parent, permissionType);
		}
		/// <summary>
		/// Checks whether <pararef name="user"/> has <paramref name="permissionType"/> to <paramref name="entity"/> including <paramref name="parent"/>, excluding permissions given to entity for entity <paramref name="includeFor"/>
		/// </summary>
		/// <param name="user">Entitiy representing user who should have permission.</param>
		/// <param name="entity">Entitiy for which we would like to check permission.</param>
		/// <param name="includeFor">Entitiy for which entity permissions we want to check.</param>
		/// <param name="parent">Parent for which we want to check parents of permissions</param>
		/// <param name="permissionType">Requested permission type.</param>
		/// <returns>True if user has requested permission. False otherwise.</returns>
		public static bool HasPermissionIncludingUser(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow includeFor, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(includeFor) || !okRow(parent) || !okRow(entity)) return false;

			if (IsAccountManager(user)) return true;

			switch ((EntityType)entity.IDEntityType)
			{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					// The parent is added only when it is the includeFor entity, so an unrelated
					// parent is never checked.
					if (parent == includeFor && !parentEntities.Contains(parent)) parentEntities.Add(parent);
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					return HasPermissionUser(user, grandParent, permissionType);
				default:
					foreach (DataSetOnProject.EntitiesRow eAttribute in GetAllParentEntitiesIncluding(entity, includeFor, parent))
					{
						foreach (DataSetOnProject.EntitiesRow eUser in GetAllParentEntities(user))
						{
							foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissions(eAttribute, permissionType))
							{
								if (entityPermission.IdentitiesRow.IDEntity == eUser.ID)
									if (((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.SubItems) > 0) && (eAttribute != entity)) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.CurrentItem) > 0) && (eAttribute == entity)))
										return true;
							}
						}
					}
					break;
			}
			return false;
		}

		public static bool HasPermissionIncludingUserExact(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow includeFor, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(includeFor) || !okRow(parent) || !okRow(entity)) return false;

			switch ((EntityType)entity.IDEntityType)
			{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					if (parent == includeFor && !parentEntities.Contains(parent)) parentEntities.Add(parent);
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					// Unlike the non-exact overload, the parent check here also uses the exact
					// rule.
					return HasPermissionUserExact(user, grandParent, permissionType);
				default:
					foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissionsExact(entity, permissionType))
					{
						if (entityPermission.IdentitiesRow.IDEntity == user.ID)
							if ((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0)
								return true;
					}
					break;
			}

			return false;
		}

		/// <summary>
		/// Checks whether current user has <pararef name="permissionType"/> to <paramref name="entity"/> including <paramref name="parent"/>.
		/// </summary>
		/// <param name="entity">Entitiy for which we would like to check permission.</param>
		/// <param name="parent">Parent of entity or its attribute.</param>
		/// <param name="permissionType">Requested permission type.</param>
		/// <returns>True if current user has requested permission. False otherwise.</returns>
		public static bool HasPermissionExcluding(DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(parent) || !okRow(entity)) return false;

			if (CurrentUserEntity == null) return false;

			if (entity == CurrentUserEntity) return true;

			if (IsAccountManager(CurrentUserEntity)) return true;

			return HasPermissionExcludingUser(CurrentUserEntity, entity, parent, permissionType);
		}
		/// <summary>
		/// Checks whether <pararef name="user"/> has <paramref name="permissionType"/> to <paramref name="entity"/> including <paramref name="parent"/>, excluding excludeFor from permissions.
		/// </summary>
		/// <param name="user">Entitiy representing user who should have permission.</param>
		/// <param name="entity">Entitiy for which we would like to check permission.</param>
		/// <param name="parent">Parent of entity or its attribute.</param>
		/// <param name="permissionType">Requested permission type.</param>
		/// <returns>True if user has requested permission. False otherwise.</returns>
		public static bool HasPermissionExcludingUser(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(parent) || !okRow(entity)) return false;

			if (IsAccountManager(user)) return true;

			switch ((EntityType)entity.IDEntityType)
			{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					// Removing the given parent makes the next parent the one checked; with no
					// other parent the result is false.
					if (parentEntities.Contains(parent)) parentEntities.Remove(parent);
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					return HasPermissionUser(user, grandParent, permissionType);
				default:
					foreach (DataSetOnProject.EntitiesRow eAttribute in GetAllParentEntitiesExcluding(entity, parent))
					{
						foreach (DataSetOnProject.EntitiesRow eUser in GetAllParentEntities(user))
						{
							foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissions(eAttribute, permissionType))
							{
								if (entityPermission.IdentitiesRow.IDEntity == eUser.ID)
									if (((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.SubItems) > 0) && (eAttribute != entity)) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.CurrentItem) > 0) && (eAttribute == entity)))
										return true;
							}
						}
					}
					break;
			}
			return false;
		}

		public static bool HasPermissionExcludingUserExact(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(parent) || !okRow(entity)) return false;

			switch ((EntityType)entity.IDEntityType)
			{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					if (parentEntities.Contains(parent)) parentEntities.Remove(parent);
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					return HasPermissionUserExact(user, grandParent, permissionType);
				default:
					foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissionsExact(entity, permissionType))
					{
						if (entityPermission.IdentitiesRow.IDEntity == user.ID)
							if ((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0)
								return true;
					}
					break;
			}

			return false;
		}

		/// <summary>
		/// Checks whether current user has <pararef name="permissionType"/> to <paramref name="entity"/> including <paramref name="parent"/>, excluding excludeFor from permissions.
		/// </summary>
		/// <param name="entity">Entitiy for which we would like to check permission.</param>
		/// <param name="parent">Parent of entity or its attribute.</param>
		/// <param name="excludeFor">Entity for which we should remove permissions themself from permission generating process</param>
		/// <param name="permissionType">Requested permission type.</param>
		/// <returns>True if current user has requested permission. False otherwise.</returns>
		public static bool HasPermissionExcluding(DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow excludeFor, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(excludeFor) || !okRow(parent) || !okRow(entity)) return false;

			if (CurrentUserEntity == null) return false;

			if (entity == CurrentUserEntity) return true;

			if (IsAccountManager(CurrentUserEntity)) return true;

			return HasPermissionExcludingUser(CurrentUserEntity, entity, excludeFor, parent, permissionType);
		}
		/// <summary>
		/// Checks whether <pararef name="user"/> has <paramref name="permissionType"/> to <paramref name="entity"/> including <paramref name="parent"/>, excluding excludeFor from permissions.
		/// </summary>
		/// <param name="user">Entitiy representing user who should have permission.</param>
		/// <param name="entity">Entitiy for which we would like to check permission.</param>
		/// <param name="parent">Parent of entity or its attribute.</param>
		/// <param name="excludeFor">Entity for which we should remove permissions themself from permission generating process</param>
		/// <param name="permissionType">Requested permission type.</param>
		/// <returns>True if user has requested permission. False otherwise.</returns>
		public static bool HasPermissionExcludingUser(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow excludeFor, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(excludeFor) || !okRow(parent) || !okRow(entity)) return false;

			if (IsAccountManager(user)) return true;

			switch ((EntityType)entity.IDEntityType)
			{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					// The parent is removed only when it is the excludeFor entity itself.
					if (parent == excludeFor && parentEntities.Contains(parent)) parentEntities.Remove(parent);
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					return HasPermissionUser(user, grandParent, permissionType);
				default:
					foreach (DataSetOnProject.EntitiesRow eAttribute in GetAllParentEntitiesExcluding(entity, excludeFor, parent))
					{
						foreach (DataSetOnProject.EntitiesRow eUser in GetAllParentEntities(user))
						{
							foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissions(eAttribute, permissionType))
							{
								if (entityPermission.IdentitiesRow.IDEntity == eUser.ID)
									if (((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.SubItems) > 0) && (eAttribute != entity)) ||
										(((entityPermission.Level & (int)PermissionLevelFlags.CurrentItem) > 0) && (eAttribute == entity)))
										return true;
							}
						}
					}
					break;
			}
			return false;
		}

		public static bool HasPermissionExcludingUserExact(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow excludeFor, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)
		{
			if (!okRow(user) || !okRow(excludeFor) || !okRow(parent) || !okRow(entity)) return false;

			switch ((EntityType)entity.IDEntityType)
			{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList parentEntities = GetParentEntities(entity);
					if (parent == excludeFor && parentEntities.Contains(parent)) parentEntities.Remove(parent);
					if (parentEntities.Count <= 0) return false;
					DataSetOnProject.EntitiesRow grandParent = (DataSetOnProject.EntitiesRow)parentEntities[0];
					return HasPermissionUserExact(user, grandParent, permissionType);
				default:
					foreach (DataSetOnProject.PermissionsRow entityPermission in GetPermissionsExact(entity, permissionType))
					{
						if (entityPermission.IdentitiesRow.IDEntity == user.ID)
							if ((entityPermission.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0)
								return true;
					}
					break;
			}

			return false;
		}

		/// <summary>
		/// Adds permission for <paramref name="i"/> (Identity) to do <paramref name="pt"/> (PermissionType) with item (entity) <paramref name="e"/> with <paramref name="plf"/> (PermissionLevelFlags) in it.
		/// </summary>
		/// <param name="e">Entity on which we want to give permission to identity <paramref name="i"/></param>
		/// <param name="i">Given identity</param>
		/// <param name="pt">Given permissionType</param>
		/// <param name="plf">Given permissionLevelFlags</param>
		/// <param name="undoStack">Undo stack array.</param>
		public static void AddPermission(DataSetOnProject.EntitiesRow e, DataSetOnProject.IdentitiesRow i, PermissionType pt, PermissionLevelFlags plf, ArrayList undoStack)
		{
			AddPermission(e, i, pt, plf, true, undoStack);
		}
		/// <summary>
		/// Adds permission for <paramref name="i"/> (Identity) to do <paramref name="pt"/> (PermissionType) with item (entity) <paramref name="e"/> with <paramref name="plf"/> (PermissionLevelFlags) in it.
		/// </summary>
		/// <param name="e">Entity on which we want to give permission to identity <paramref name="i"/></param>
		/// <param name="i">Given identity</param>
		/// <param name="pt">Given permissionType</param>
		/// <param name="plf">Given permissionLevelFlags</param>
		/// <param name="undoStack">Undo stack array.</param>
		public static void AddPermission(DataSetOnProject.EntitiesRow e, DataSetOnProject.IdentitiesRow i, PermissionType pt, PermissionLevelFlags plf, bool refresh, ArrayList undoStack)
		{
			if (!okRow(e) || !okRow(i)) return;

			// Any exception is swallowed, so a failure part way through leaves earlier changes in
			// place with no undo group pushed for them.
			try
			{
				ArrayList myUndoStack = new ArrayList();
				// Manager rights always take the current-item level, whatever level the caller
				// asked for.
				if (pt == PermissionType.Manager) plf = PermissionLevelFlags.CurrentItemSubitems;
				// The undo entry is pushed only after the row exists, so a failed insert leaves no
				// dangling undo for a row that was never added.
				DataSetOnProject.PermissionsRow newRow = Data.Permissions.AddPermissionsRow(e, i, (int)pt, 0, (int)plf);
				PushUndo(myUndoStack, new UndoOperationAdd(newRow));
				if (refresh) RefreshValue(e, FormWorkspace.getString("Assigned To (List)"), myUndoStack, false);
				if (e.IDEntityType == (int)EntityType.Project)
				{
					// The count is cleared to DBNull first so that the refresh below recomputes it
					// instead of keeping the stale cached value.
					SetValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Projects"), DBNull.Value);
					RefreshValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Projects"), myUndoStack, false);
				}
				if (e.IDEntityType == (int)EntityType.Task)
				{
					SetValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Tasks"), DBNull.Value);
					RefreshValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Tasks"), myUndoStack, false);
				}
				// All changes for one grant are grouped, so a single Undo removes the row and
				// reverts the refreshed values together.
				PushUndo(undoStack, new UndoOperationGroup(myUndoStack));
			}
			catch { }
		}

		/// <summary>
		/// Removes permission for <paramref name="i"/> (Identity) to do <paramref name="pt"/> (PermissionType) at item (entity) <paramref name="e"/> with <paramref name="plf"/> (PermissionLevelFlags) in it.
		/// </summary>
		/// <param name="e">Entity from which we want to remove permission from identity <paramref name="i"/></param>
		/// <param name="i">Given identity</param>
		/// <param name="pt">Given permissionType</param>
		/// <param name="plf">Given permissionLevelFlags</param>
		/// <param name="undoStack">Undo stack array.</param>
		public static void RemovePermission(DataSetOnProject.EntitiesRow e, DataSetOnProject.IdentitiesRow i, PermissionType pt, PermissionLevelFlags plf, ArrayList undoStack)
		{
			RemovePermission(e, i, pt, plf, true, undoStack);
		}
		/// <summary>
		/// Removes permission for <paramref name="i"/> (Identity) to do <paramref name="pt"/> (PermissionType) at item (entity) <paramref name="e"/> with <paramref name="plf"/> (PermissionLevelFlags) in it.
		/// </summary>
		/// <param name="e">Entity from which we want to remove permission from identity <paramref name="i"/></param>
		/// <param name="i">Given identity</param>
		/// <param name="pt">Given permissionType</param>
		/// <param name="plf">Given permissionLevelFlags</param>
		/// <param name="undoStack">Undo stack array.</param>
		public static void RemovePermission(DataSetOnProject.EntitiesRow e, DataSetOnProject.IdentitiesRow i, PermissionType pt, PermissionLevelFlags plf, bool refresh, ArrayList undoStack)
		{
			if (!okRow(e) || !okRow(i)) return;

			try
			{
				DataSetOnProject.PermissionsDataTable permissionsDataTable = Data.Permissions;
				// Rows must match on level as well as type, so a grant made with different flags
				// is not removed. The IDs are quoted as strings in the filter expression.
				foreach (DataRow permissionRow in permissionsDataTable.Select(string.Format(CultureInfo.InvariantCulture, "IDEntity='{0}' and IDIdentity='{1}' and IDPermissionType={2} and Level={3}", e.ID, i.IDEntity, (int)pt, (int)plf)))
				{
					DataSetOnProject.PermissionsRow permissionRow1 = (DataSetOnProject.PermissionsRow)permissionRow;
				
					ArrayList myUndoStack = new ArrayList();
					// The item values are captured before Delete, because a deleted row can no
					// longer be read to rebuild it on undo.
					PushUndo(myUndoStack, new UndoOperationRemove(Data.Permissions, permissionRow1.ItemArray));
					permissionRow1.Delete();
					if (refresh)RefreshValue(e, FormWorkspace.getString("Assigned To (List)"), myUndoStack, false);
					if (e.IDEntityType == (int)EntityType.Project)
					{
						SetValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Projects"), DBNull.Value);
						RefreshValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Projects"), myUndoStack, false);
					}
					if (e.IDEntityType == (int)EntityType.Task)
					{
						SetValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Tasks"), DBNull.Value);
						RefreshValue(i.EntitiesRow, FormWorkspace.getString("Number of Assigned Tasks"), myUndoStack, false);
					}
					// Each matching row gets its own undo group, so removing two duplicate rows
					// needs two Undo steps.
					PushUndo(undoStack, new UndoOperationGroup(myUndoStack));
				}
			}
			catch { }
		}

		/// <summary>
		/// Adds a new log entry.
		/// </summary>
		/// <param name="undoStack">Undo stack array.</param>
		/// <param name="er">Entity to which log entry corresponds (eg. document)</param>
		/// <param name="at">Action type (eg create, edit, remove, ...)</param>
		/// <param name="description">Simple description of change</param>
		public static DataSetOnProject.LogRow AddLogEntry(ArrayList undoStack, DataSetOnProject.EntitiesRow er, ActionType at, string description)
		{
			if (!okRow(er)) return null;

			DataSetOnProject.LogRow logRow = Data.Log.AddLogRow(Guid.NewGuid(), er, CurrentUser, (int)at, DateTime.UtcNow, description);
			undoStack.Add(new UndoOperationAdd(logRow));
			return logRow;
		}

		/// <summary>
		/// Generates server notifications. 
		/// </summary>
		/// <param name="undoStack"></param>
		/// <param name="ler"></param>
		public static void GenerateNotifications(ArrayList undoStack, DataSetOnProject.LogRow ler)
		{
			// The thread starts at lowest priority and is not joined, so the caller returns before
			// notifications are produced.
			System.Threading.Thread t = new System.Threading.Thread(new GenerateNotificationsThread(undoStack, ler).run);
			t.Priority = System.Threading.ThreadPriority.Lowest;
			t.Start();
		}

		public static ArrayList GetRelatedChildEntities(DataSetOnProject.EntitiesRow entity, RelationType relationType)
		{
			if (!okRow(entity)) return new ArrayList();

			ArrayList children = new ArrayList();
			// Children are sorted with DataRowComparer, while GetRelatedParentEntities returns
			// parents in table order.
			foreach (DataSetOnProject.EntityRelationsRow entityRelation in SortRows(entity.GetEntityRelationsRowsByEntitiesEntityRelationsParent()))
				if (relationType == RelationType.Any || entityRelation.IDRelationType == (int)relationType)
					children.Add(entityRelation.EntitiesRowByEntitiesEntityRelationsChild);
			return children;
		}

		public static ArrayList GetRelatedParentEntities(DataSetOnProject.EntitiesRow entity, RelationType relationType)
		{
			if (!okRow(entity)) return new ArrayList();

			ArrayList parents = new ArrayList();
			foreach (DataSetOnProject.EntityRelationsRow entityRelation in entity.GetEntityRelationsRowsByEntitiesEntityRelationsChild())
				if (relationType == RelationType.Any || entityRelation.IDRelationType == (int)relationType)
					parents.Add(entityRelation.EntitiesRowByEntitiesEntityRelationsParent);
			return parents;
		}

		public static void AddFavorites(ArrayList es)
		{
			foreach (DataSetOnProject.EntitiesRow entity in es)
				AddFavorite(entity);
		}

		public static void AddFavorite(DataSetOnProject.EntitiesRow entityChild)
		{
			if (!okRow(entityChild)) return;

			AddRelation(CurrentUserEntity, entityChild, RelationType.Favorite, null);
		}

		public static void RemoveFavorites(ArrayList es)
		{
			foreach (DataSetOnProject.EntitiesRow entity in es)
				RemoveFavorite(entity);
		}

		public static void RemoveFavorite(DataSetOnProject.EntitiesRow entityChild)
		{
			if (!okRow(entityChild)) return;

			RemoveRelation(CurrentUserEntity, entityChild, RelationType.Favorite);
		}

		/// <summary>
		/// Adds relation of given type between <paramref name="entityParent"/> and <paramref name="entityChild"/>.
		/// </summary>
		/// <param name="entityParent">Entity parent.</param>
		/// <param name="entityChild">Entity child.</param>
		/// <param name="relationType">Type of relation.</param>
		/// <param name="parameters">Optional parameters for relation.</param>
		public static void AddRelation(DataSetOnProject.EntitiesRow entityParent, DataSetOnProject.EntitiesRow entityChild, RelationType relationType, string parameters)
		{
			AddRelation(entityParent, entityChild, relationType, parameters, null, true);
		}
		/// <summary>
		/// Adds relation of given type between <paramref name="entityParent"/> and <paramref name="entityChild"/>.
		/// </summary>
		/// <param name="entityParent">Entity parent.</param>
		/// <param name="entityChild">Entity child.</param>
		/// <param name="relationType">Type of relation.</param>
		/// <param name="parameters">Optional parameters for relation.</param>
		public static void AddRelation(DataSetOnProject.EntitiesRow entityParent, DataSetOnProject.EntitiesRow entityChild, RelationType relationType, string parameters, ArrayList undoStack, bool notifications)
		{
			if (Data == null) return;
			if (!okRow(entityParent) || !okRow(entityChild)) return;
			// A relation of the same type that already exists is left alone; no duplicate row, log
			// entry or notification is created.
			if (GetRelatedChildEntities(entityParent, relationType).Contains(entityChild)) return;
			ArrayList myUndoStack = new ArrayList();
			DataSetOnProject.EntityRelationsRow entityRelationRow = Data.EntityRelations.AddEntityRelationsRow(entityParent, entityChild, (int)relationType, 0, parameters);
			// The log text reads type, optional parameters in brackets, then the child's name; for
			// a Favorite with parameters "x" and child "Plan" it is "Favorite(x): Plan".
			DataSetOnProject.LogRow ler = AddLogEntry(myUndoStack, entityParent, ActionType.RelationAddition, string.Format(CultureInfo.InvariantCulture, "{0}{1}: {2}", relationType, (parameters != null && parameters.Length > 0 ? '(' + parameters + ')' : string.Empty), GetValue(entityChild, FieldName)));
			// Notifications run on a background thread and receive myUndoStack while this method
			// is still pushing to it.
			if (notifications) GenerateNotifications(myUndoStack, ler);
			// The log row is pushed to myUndoStack before the relation, so undoing the group
			// reverses both.
			PushUndo(myUndoStack, new UndoOperationAdd(entityRelationRow));
			PushUndo(undoStack, new UndoOperationGroup(myUndoStack));
		}
		/// <summary>
		/// Updates relation to have <paramref name="parameters"/> for given type between <paramref name="entityParent"/> and <paramref name="entityChild"/>.
		/// </summary>
		/// <param name="entityParent">Entity parent.</param>
		/// <param name="entityChild">Entity child.</param>
		/// <param name="relationType">Type of relation.</param>
		/// <param name="parameters">Parameters to be put into relation.</param>
		public static void UpdateRelation(DataSetOnProject.EntitiesRow entityParent, DataSetOnProject.EntitiesRow entityChild, RelationType relationType, string parameters)
		{
			UpdateRelation(entityParent, entityChild, relationType, parameters, null, true);
		}
		/// <summary>
		/// Updates relation to have <paramref name="parameters"/> for given type between <paramref name="entityParent"/> and <paramref name="entityChild"/>.
		/// </summary>
		/// <param name="entityParent">Entity parent.</param>
		/// <param name="entityChild">Entity child.</param>
		/// <param name="relationType">Type of relation.</param>
		/// <param name="parameters">Parameters to be put into relation.</param>
		public static void UpdateRelation(DataSetOnProject.EntitiesRow entityParent, DataSetOnProject.EntitiesRow entityChild, RelationType relationType, string parameters, ArrayList undoStack, bool notifications)
		{
			if (Data == null) return;
			if (!okRow(entityParent) || !okRow(entityChild)) return;
			// Only an existing relation is updated; if none of this type exists the call does
			// nothing.
			if (!GetRelatedChildEntities(entityParent, relationType).Contains(entityChild)) return;
			ArrayList myUndoStack = new ArrayList();
			DataSetOnProject.EntityRelationsRow entityRelationRow = Data.EntityRelations.FindByIDEntityParentIDEntityChildIDRelationType(entityParent.ID, entityChild.ID, (int)relationType);
			// An empty or null parameter string is logged as the localized "Null" text rather than
			// as empty brackets.
			DataSetOnProject.LogRow ler = AddLogEntry(myUndoStack, entityParent, ActionType.RelationUpdate, string.Format(CultureInfo.InvariantCulture, "{0}{1}: {2}", relationType, (parameters != null && parameters.Length > 0 ? '(' + parameters + ')' : FormWorkspace.getString("Null")), GetValue(entityChild, FieldName)));
			if (notifications) GenerateNotifications(myUndoStack, ler);
			// The old Parameters value is recorded before the assignment below so that undo can
			// restore it.
			PushUndo(myUndoStack, new UndoOperationChange(entityRelationRow, Data.EntityRelations.ParametersColumn, entityRelationRow.Parameters));
			entityRelationRow.Parameters = parameters;
			PushUndo(undoStack, new UndoOperationGroup(myUndoStack));
		}
		/// <summary>
		/// Removes relation of given type between <paramref name="entityParent"/> and <paramref name="entityChild"/>.
		/// </summary>
		/// <param name="entityParent">Entity parent.</param>
		/// <param name="entityChild">Entity child.</param>
		/// <param name="relationType">Type of relation.</param>
		public static void RemoveRelation(DataSetOnProject.EntitiesRow entityParent, DataSetOnProject.EntitiesRow entityChild, RelationType relationType)
		{
			RemoveRelation(entityParent, entityChild, relationType, null, true);
		}
		/// <summary>
		/// Removes relation of given type between <paramref name="entityParent"/> and <paramref name="entityChild"/>.
		/// </summary>
		/// <param name="entityParent">Entity parent.</param>
		/// <param name="entityChild">Entity child.</param>
		/// <param name="relationType">Type of relation.</param>
		public static void RemoveRelation(DataSetOnProject.EntitiesRow entityParent, DataSetOnProject.EntitiesRow entityChild, RelationType relationType, ArrayList undoStack, bool notifications)
		{
			if (Data == null) return;
			if (!okRow(entityParent) || !okRow(entityChild)) return;
			// Removal is skipped when no relation of this type exists, so no log entry or
			// notification is written for a no-op.
			if (!GetRelatedChildEntities(entityParent, relationType).Contains(entityChild)) return;
			ArrayList myUndoStack = new ArrayList();
			DataSetOnProject.EntityRelationsRow entityRelationRow = Data.EntityRelations.FindByIDEntityParentIDEntityChildIDRelationType(entityParent.ID, entityChild.ID, (int)relationType);
			DataSetOnProject.LogRow ler = AddLogEntry(myUndoStack, entityParent, ActionType.RelationRemoval, string.Format(CultureInfo.InvariantCulture, "{2} {0}: {1}", relationType, GetValue(entityChild, FieldName), FormWorkspace.getString("Remove")));
			if (notifications) GenerateNotifications(myUndoStack, ler);
			// A remove-style undo entry with the row's values is pushed before Delete.
			PushUndo(myUndoStack, new UndoOperationRemove(Data.EntityRelations, entityRelationRow.ItemArray));
			entityRelationRow.Delete();
			PushUndo(undoStack, new UndoOperationGroup(myUndoStack));
		}
		/// <summary>
		/// Gets User's favorites list.
		/// </summary>
		/// <returns>User's favorites list.</returns>
		public static ArrayList GetFavorites()
		{
			if (CurrentUserEntity != null)
				return GetRelatedChildEntities(CurrentUserEntity, RelationType.Favorite);
			// Null, not an empty list, is returned when no user is signed in, so callers must
			// check before iterating.
			return null;
		}
		/// <summary>
		/// Get binary data from cache or from server and store data to cache.
		/// </summary>
		/// <param name="id">Guid of data</param>
		/// <returns>Data</returns>
		public static byte[] GetBinaryData(Guid id)
		{
			try
			{
				// The local cache is tried first; the server is contacted only on a cache miss.
				byte[] ret = FormWorkspace.getBinaryValue(id.ToString());
				if (ret == null)
				{
					ret = FormWorkspace.dataAccess.GetBinaryData(id);
					if (ret != null)
						SetBinaryData(id, ret);
				}
				return ret;
			}
			catch { return null; }
		}
		/// <summary>
		/// Put binary data to cache and online to server.
		/// </summary>
		/// <param name="id">Guid of data</param>
		/// <param name="value">Data to be stored</param>
		public static void SetBinaryData(Guid id, byte[] value)
		{
			// The cache is written on the calling thread before the upload starts, so a later
			// GetBinaryData finds the data even while the upload is still running.
			FormWorkspace.setBinaryValue(id.ToString(), value);
			System.Threading.Thread t = new System.Threading.Thread(new UploadData(id, value).run);
			t.Priority = System.Threading.ThreadPriority.Lowest;
			t.Start();
		}

		public static void WriteLog(Exception exc, EventLogEntryType eventType)
		{
			try
			{
				// The event source is registered once and the log object is kept for later calls;
				// creating a source can throw without the required rights, and that exception is
				// swallowed.
				if (el == null)
				{
					if (!EventLog.SourceExists("belvoTix"))
						EventLog.CreateEventSource("belvoTix", "Application");
					el = new EventLog("Application", ".", "belvoTix");
				}
				// The entry holds the message, the inner message after a colon when there is one,
				// then the full exception text.
				el.WriteEntry(exc.Message + (exc.InnerException == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, ": {0}", exc.InnerException.Message)) + "\r\n" + exc.ToString(), eventType);
			}
			catch { }
		}

		public static void ShowStatus(string status)
		{
			ShowStatus(status, true);
		}
		public static void ShowStatus(string status, bool scheduleReady)
		{
			// Calls from worker threads such as the upload or notification threads are sent to the
			// UI thread, because the status bar may only be changed there. They do not wait for it:
			// a refresh holds the UI thread until the upload thread is done.
			if (FormWorkspace.formWorkspace.InvokeRequired)
			{
				FormWorkspace.formWorkspace.BeginInvoke(new callShowStatus(ShowStatus), new object[] { status, scheduleReady });
				return;
			}
			FormWorkspace.formWorkspace.userControlWorkspace.barStaticItemStatus.Caption = status;
			if (scheduleReady)
			{
				Timer t = FormWorkspace.formWorkspace.userControlWorkspace.timerStatusReady;
				// Stopping before starting restarts the ready timer, so the status text stays for
				// a full interval after the latest message.
				t.Stop();
				t.Start();
			}
		}

		public void SynchronizeMenus()
		{
			FormWorkspace.formWorkspace.SynchronizeMenus();
		}

		/// <summary>
		/// This method manage undo stack for edit operation.
		/// </summary>
		/// <param name="undoStack">Stack of undo operations</param>
		/// <param name="undo">Undo operation</param>
		public static void PushUndo(ArrayList undoStack, UndoOperation undo)
		{
			// A null stack means the shared history, so callers that pass null record into the
			// global undo list that Undo reads from.
			if (undoStack == null) undoStack = Util.undoStack;
			// Null or invalid operations are dropped here, so callers may push unconditionally,
			// including groups that ended up empty.
			if (undo == null || !undo.IsValid()) return;
			lock (undoStack)
			{
				undoStack.Add(undo);
				while (undoStack.Count >= maxUndoStack) undoStack.RemoveAt(0);
			}

		}

		/// <summary>
		/// Checks return true if there are undo operations.
		/// </summary>
		/// <returns>true if there are undo operations. false otherwise</returns>
		public static bool CanUndo()
		{
			return undoStack.Count > 0;
		}
		/// <summary>
		/// Undo last edit operation.
		/// </summary>
		public static void Undo()
		{
			UndoOperation undo = null;
			// The pop happens under the lock, but the operation runs after the lock is released,
			// so an undo that pushes new operations does not run while the stack is locked.
			lock (undoStack)
			{
				// CanUndo is rechecked inside the lock because another thread may have emptied the
				// stack since the caller last checked.
				if (!CanUndo()) return;
				int lastUndo = undoStack.Count - 1;
				undo = (UndoOperation)undoStack[lastUndo];				
				undoStack.RemoveAt(lastUndo);
			}
			// Only the most recent entry is reversed; a group pushed by AddPermission or
			// AddRelation comes off as one unit.
			undo.Execute();
		}

		public static ArrayList SortRows(DataRow[] dataRows)
		{
			// The rows are copied into a new list, so sorting does not reorder the source array.
			ArrayList tmp = new ArrayList(dataRows);
			tmp.Sort(new DataRowComparer()); 
			return tmp;
		}
	}
}
