using System;
using System.Collections;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;

namespace EvtaTra
{
	/// <summary>
	/// Util's core: row checks, the entity hierarchy, the hierarchy rules, and the shared state of
	/// the clipboard, the import and the caches.
	/// </summary>
	public partial class Util
	{
		#region shared state

		/// <summary>The synchronisation engine of the workspace</summary>
		public static Core Core;

		/// <summary>Prefix that marks the internal clipboard text</summary>
		public static readonly string marker = "EvtaTra.Clipboard:";
		/// <summary>marker + ids (copy) or marker + parent id + ";" + ids (cut)</summary>
		public static string clipboard;
		/// <summary>Entities locked by a running paste, delete or import</summary>
		public static ArrayList markedEntities = new ArrayList();
		/// <summary>Rows still waiting to be imported</summary>
		public static int toImport;
		public static bool importStarted;
		/// <summary>Suffix of the names of list fields</summary>
		public static string arrayMark = string.Format(CultureInfo.InvariantCulture, " {0}", FormWorkspace.getString("ArrayMark"));
		/// <summary>Prefix of the names of generated custom field types</summary>
		public static string customFieldTypeMark = "Custom: ";
		public const int maxUndoStack = 100;

		public static bool isAccountManager;
		public static DateTime isAccountManagerComputed = DateTime.MinValue;
		private static DataSetOnProject.EntitiesRow isAccountManagerUser;
		private static Hashtable internalGetFieldCache;
		private static DataSetOnProject.FieldsRow fieldName;
		private static bool secondUpdate;
		private static EventLog el;
		private static Hashtable getUsers = new Hashtable();

		/// <summary>Entity types listed in the table view</summary>
		public static ArrayList StandardEntityTypes = new ArrayList(new EntityType[] { EntityType.Company, EntityType.Project, EntityType.Task, EntityType.Document, EntityType.Note, EntityType.Issue, EntityType.Contact, EntityType.Event, EntityType.Holiday, EntityType.Folder });
		/// <summary>Entity types shown in the hierarchy tree</summary>
		public static ArrayList TreeEntityTypes = new ArrayList(new EntityType[] { EntityType.Account, EntityType.Company, EntityType.Project, EntityType.Task, EntityType.Folder });
		/// <summary>Entity types shown in the tree table</summary>
		public static ArrayList ProjectEntityTypes = new ArrayList(new EntityType[] { EntityType.Project, EntityType.Task });
		public static ArrayList RecurrenceEntityTypes = new ArrayList(new EntityType[] { EntityType.Task, EntityType.Event });
		public static ArrayList StatisticsEntityTypes = new ArrayList(new EntityType[] { EntityType.Project });
		public static ArrayList MembersEntityTypes = new ArrayList(new EntityType[] { EntityType.Account, EntityType.UserGroup });
		public static ArrayList VersionsEntityTypes = new ArrayList(new EntityType[] { EntityType.Document, EntityType.Task, EntityType.Issue });
		public static ArrayList WorkScheduleEntityTypes = new ArrayList(new EntityType[] { EntityType.Account, EntityType.User, EntityType.Project });

		/// <summary>
		/// Which entity types each type may hold as children.
		/// </summary>
		private static readonly Hashtable containment = new Hashtable();

		private static void allow(EntityType parent, params EntityType[] children)
		{
			containment[parent] = new ArrayList(children);
		}

		static Util()
		{
			ResourcesEntityTypes = new ArrayList(new EntityType[] { EntityType.Project, EntityType.Task });
			allow(EntityType.Account, EntityType.UserGroup, EntityType.Company, EntityType.Project, EntityType.Task, EntityType.Document, EntityType.Note, EntityType.Issue, EntityType.Contact, EntityType.Event, EntityType.Holiday, EntityType.Folder);
			allow(EntityType.UserGroup, EntityType.UserGroup, EntityType.User);
			allow(EntityType.User, EntityType.Holiday);
			allow(EntityType.Company, EntityType.Project, EntityType.Task, EntityType.Document, EntityType.Note, EntityType.Issue, EntityType.Contact, EntityType.Event, EntityType.Folder);
			allow(EntityType.Project, EntityType.Project, EntityType.Task, EntityType.Document, EntityType.Note, EntityType.Issue, EntityType.Contact, EntityType.Event, EntityType.Holiday, EntityType.Folder);
			allow(EntityType.Task, EntityType.Task, EntityType.TaskVersion, EntityType.Document, EntityType.Note, EntityType.Issue, EntityType.Event);
			allow(EntityType.Document, EntityType.DocumentVersion, EntityType.Note);
			allow(EntityType.Issue, EntityType.IssueVersion, EntityType.Document, EntityType.Note);
			allow(EntityType.Contact, EntityType.Document, EntityType.Note, EntityType.Event);
			allow(EntityType.Event, EntityType.Document, EntityType.Note);
			allow(EntityType.Folder, EntityType.Folder, EntityType.Company, EntityType.Project, EntityType.Task, EntityType.Document, EntityType.Note, EntityType.Issue, EntityType.Contact, EntityType.Event);
		}

		#endregion

		#region account

		/// <summary>Non-null once the account has been loaded</summary>
		public static DataSetOnProject.EntitiesRow InitAccount
		{
			get { return Data == null ? null : Account; }
		}

		/// <summary>The user who holds the account-manager permission on the account</summary>
		public static DataSetOnProject.EntitiesRow Administrator
		{
			get
			{
				foreach (DataSetOnProject.PermissionsRow pr in GetPermissions(Account, PermissionType.Manager))
				{
					if ((pr.Level & (int)PermissionLevelFlags.CurrentItemSubitems) > 0 && okRow(pr.IdentitiesRow) && okRow(pr.IdentitiesRow.EntitiesRow)
						&& pr.IdentitiesRow.EntitiesRow.IDEntityType == (int)EntityType.User)
						return pr.IdentitiesRow.EntitiesRow;
				}
				return null;
			}
		}

		#endregion

		#region rows

		/// <summary>
		/// A row is usable when it exists, is neither deleted nor detached, and none of its parent
		/// rows is deleted.
		/// </summary>
		public static bool okRow(DataRow r)
		{
			if (!okRowSimple(r) || r.RowState == DataRowState.Detached) return false;
			foreach (DataRelation relation in r.Table.ParentRelations)
			{
				DataRow parent = r.GetParentRow(relation);
				if (parent != null && !okRowSimple(parent)) return false;
			}
			return true;
		}

		/// <summary>
		/// The row's own state alone: a row being added (detached, its values proposed), as the
		/// Changing events of an Add pass it, counts.
		/// </summary>
		public static bool okRowSimple(DataRow r)
		{
			return r != null && r.RowState != DataRowState.Deleted && (r.RowState != DataRowState.Detached || r.HasVersion(DataRowVersion.Proposed));
		}

		public static DataSetOnProject.EntitiesRow GetEntity(Guid id)
		{
			if (Data == null) return null;
			DataSetOnProject.EntitiesRow e = Data.Entities.FindByID(id);
			return okRow(e) ? e : null;
		}

		#endregion

		#region hierarchy

		public static ArrayList GetParentEntities(DataSetOnProject.EntitiesRow e)
		{
			ArrayList parents = new ArrayList();
			if (!okRow(e)) return parents;
			foreach (DataSetOnProject.EntityChildrenRow ecr in e.GetEntityChildrenRowsByEntitiesEntityChildrenChild())
			{
				if (okRow(ecr) && okRow(ecr.EntitiesRowByEntitiesEntityChildrenParent))
					parents.Add(ecr.EntitiesRowByEntitiesEntityChildrenParent);
			}
			return parents;
		}

		public static ArrayList GetChildEntities(DataSetOnProject.EntitiesRow e)
		{
			return GetChildEntities(e, EntityType.All, false);
		}

		/// <param name="ordered">true: in the order of the children's Order</param>
		public static ArrayList GetChildEntities(DataSetOnProject.EntitiesRow e, bool ordered)
		{
			return GetChildEntities(e, EntityType.All, ordered);
		}

		/// <summary>
		/// The direct children, of one type or (EntityType.All) of every type.
		/// </summary>
		public static ArrayList GetChildEntities(DataSetOnProject.EntitiesRow e, EntityType t, bool ordered)
		{
			ArrayList children = new ArrayList();
			if (!okRow(e)) return children;
			DataRow[] rows = e.GetEntityChildrenRowsByEntitiesEntityChildrenParent();
			foreach (DataSetOnProject.EntityChildrenRow ecr in ordered ? SortRows(rows) : new ArrayList(rows))
			{
				if (!okRow(ecr)) continue;
				DataSetOnProject.EntitiesRow c = ecr.EntitiesRowByEntitiesEntityChildrenChild;
				if (okRow(c) && (t == EntityType.All || c.IDEntityType == (int)t))
					children.Add(c);
			}
			return children;
		}

		/// <summary>
		/// The entity itself and all its descendants of one type (EntityType.All: every type).
		/// </summary>
		public static ArrayList GetAllChildEntities(DataSetOnProject.EntitiesRow e, EntityType t)
		{
			return GetAllChildEntities(e, t, false);
		}

		public static ArrayList GetAllChildEntities(DataSetOnProject.EntitiesRow e, bool ordered)
		{
			return GetAllChildEntities(e, EntityType.All, ordered);
		}

		public static ArrayList GetAllChildEntities(DataSetOnProject.EntitiesRow e, EntityType t, bool ordered)
		{
			ArrayList all = new ArrayList();
			if (!okRow(e)) return all;
			all.Add(e);
			for (int i = 0; i < all.Count; i++)
			{
				foreach (DataSetOnProject.EntitiesRow c in GetChildEntities((DataSetOnProject.EntitiesRow)all[i], ordered))
				{
					if (!all.Contains(c)) all.Add(c);
				}
			}
			if (t != EntityType.All)
			{
				for (int i = all.Count - 1; i >= 0; i--)
				{
					if (((DataSetOnProject.EntitiesRow)all[i]).IDEntityType != (int)t) all.RemoveAt(i);
				}
			}
			return all;
		}

		/// <summary>
		/// The grid row and the rows of its table that stand below it (their AllParentIDs name it).
		/// </summary>
		public static ArrayList GetAllChildEntities(DataRow gridRow)
		{
			if (!okRowSimple(gridRow)) return new ArrayList();
			return new ArrayList(gridRow.Table.Select(string.Format(CultureInfo.InvariantCulture, "AllParentIDs like '%,{0},%'", gridRow["ID"])));
		}

		/// <summary>
		/// The entity itself, then its parents, then theirs (breadth first).
		/// </summary>
		public static ArrayList GetAllParentEntities(DataSetOnProject.EntitiesRow e)
		{
			return getAllParentEntities(e, null, null, false);
		}

		/// <summary>
		/// The entity and its ancestors of one type.
		/// </summary>
		public static ArrayList GetAllParentEntities(DataSetOnProject.EntitiesRow e, EntityType t)
		{
			ArrayList parents = new ArrayList();
			foreach (DataSetOnProject.EntitiesRow p in GetAllParentEntities(e))
			{
				if (p.IDEntityType == (int)t) parents.Add(p);
			}
			return parents;
		}

		/// <summary>
		/// As GetAllParentEntities, with parent counted as one more parent of the entity.
		/// </summary>
		public static ArrayList GetAllParentEntitiesIncluding(DataSetOnProject.EntitiesRow e, DataSetOnProject.EntitiesRow parent)
		{
			return getAllParentEntities(e, e, parent, true);
		}

		/// <summary>
		/// As GetAllParentEntities, with parent counted as one more parent of includeFor.
		/// </summary>
		public static ArrayList GetAllParentEntitiesIncluding(DataSetOnProject.EntitiesRow e, DataSetOnProject.EntitiesRow includeFor, DataSetOnProject.EntitiesRow parent)
		{
			return getAllParentEntities(e, includeFor, parent, true);
		}

		/// <summary>
		/// As GetAllParentEntities, ignoring the link from the entity to parent.
		/// </summary>
		public static ArrayList GetAllParentEntitiesExcluding(DataSetOnProject.EntitiesRow e, DataSetOnProject.EntitiesRow parent)
		{
			return getAllParentEntities(e, e, parent, false);
		}

		/// <summary>
		/// As GetAllParentEntities, ignoring the link from excludeFor to parent.
		/// </summary>
		public static ArrayList GetAllParentEntitiesExcluding(DataSetOnProject.EntitiesRow e, DataSetOnProject.EntitiesRow excludeFor, DataSetOnProject.EntitiesRow parent)
		{
			return getAllParentEntities(e, excludeFor, parent, false);
		}

		private static ArrayList getAllParentEntities(DataSetOnProject.EntitiesRow e, DataSetOnProject.EntitiesRow linkChild, DataSetOnProject.EntitiesRow linkParent, bool include)
		{
			ArrayList all = new ArrayList();
			if (!okRow(e)) return all;
			all.Add(e);
			for (int i = 0; i < all.Count; i++)
			{
				DataSetOnProject.EntitiesRow c = (DataSetOnProject.EntitiesRow)all[i];
				ArrayList parents = GetParentEntities(c);
				if (c == linkChild && okRow(linkParent))
				{
					if (include)
						parents.Add(linkParent);
					else
						parents.Remove(linkParent);
				}
				foreach (DataSetOnProject.EntitiesRow p in parents)
				{
					if (!all.Contains(p)) all.Add(p);
				}
			}
			return all;
		}

		/// <summary>
		/// The last child of a type in the children's order: the current version of a document, task or issue.
		/// </summary>
		public static DataSetOnProject.EntitiesRow GetLast(DataSetOnProject.EntitiesRow e, EntityType t)
		{
			ArrayList children = GetChildEntities(e, t, true);
			return children.Count == 0 ? null : (DataSetOnProject.EntitiesRow)children[children.Count - 1];
		}

		/// <summary>
		/// The icon of an entity: its type's, or for a document that of its file type.
		/// </summary>
		public static int GetIdxIcon(DataSetOnProject.EntitiesRow e)
		{
			if (okRow(e) && e.IDEntityType == (int)EntityType.Document)
				return GetIdxIcon(e, GetDisplayValue(e, FormWorkspace.getString("File Type")));
			return okRow(e) ? e.IDEntityType : 0;
		}

		public static int GetIdxIcon(DataSetOnProject.EntitiesRow e, object fileType)
		{
			int i = fileType == null ? -1 : Array.IndexOf(BlendingImageList.FileTypes, fileType.ToString().ToLowerInvariant());
			if (i >= 0)
				return (int)EntityType.MaxValue + 1 + i;
			return okRow(e) ? e.IDEntityType : (int)EntityType.Document;
		}

		#endregion

		#region rules

		/// <summary>
		/// Whether the parent's type may hold children of type t.
		/// </summary>
		public static bool CanContain(DataSetOnProject.EntitiesRow parent, EntityType t)
		{
			if (!okRow(parent)) return false;
			ArrayList children = (ArrayList)containment[(EntityType)parent.IDEntityType];
			return children != null && children.Contains(t);
		}

		/// <summary>
		/// As CanContain(parent, t), for the entity, or when it is null the grid row's entity.
		/// </summary>
		public static bool CanContain(DataSetOnProject.EntitiesRow parent, DataRow gridRow, EntityType t)
		{
			if (okRow(parent)) return CanContain(parent, t);
			if (!okRowSimple(gridRow)) return false;
			return CanContain(GetEntity((Guid)gridRow["ID"]), t);
		}

		/// <summary>
		/// Whether the child can be moved or linked under the parent: its type is allowed there,
		/// it is not linked there already, and the parent does not stand below it.
		/// </summary>
		public static bool CanContain(DataSetOnProject.EntitiesRow parent, DataSetOnProject.EntitiesRow child)
		{
			return CanContainCopy(parent, child) && !GetChildEntities(parent).Contains(child);
		}

		/// <summary>
		/// Whether a copy of the child can be pasted under the parent.
		/// </summary>
		public static bool CanContainCopy(DataSetOnProject.EntitiesRow parent, DataSetOnProject.EntitiesRow child)
		{
			return okRow(child) && CanContain(parent, (EntityType)child.IDEntityType) && !GetAllParentEntities(parent).Contains(child);
		}

		#endregion

		#region copy

		/// <summary>
		/// Copies the child with its field values under the parent; deep copies its sub-entities too.
		/// </summary>
		public static void Clone(DataSetOnProject.EntitiesRow parent, DataSetOnProject.EntitiesRow child, ArrayList undoStack, bool deep)
		{
			if (!okRow(parent) || !okRow(child)) return;
			DataSetOnProject.EntitiesRow copy = CreateEntity(parent, (EntityType)child.IDEntityType, undoStack, false);
			foreach (DataSetOnProject.FieldValuesRow fvr in child.GetFieldValuesRows())
			{
				if (okRow(fvr) && okRow(fvr.FieldsRow))
					SetValue(copy, fvr.FieldsRow, GetValue(fvr), undoStack, false);
			}
			if (!deep) return;
			foreach (DataSetOnProject.EntitiesRow c in GetChildEntities(child, true))
			{
				Clone(copy, c, undoStack, true);
			}
		}

		/// <summary>
		/// Lets the user pick files and creates a document of each under the parent; returns the
		/// first new document, and whether one was created.
		/// </summary>
		public static DataSetOnProject.EntitiesRow CreateDocuments(DataSetOnProject.EntitiesRow parent, out bool ok)
		{
			return CreateDocuments(parent, out ok, true);
		}

		/// <param name="askEdit">false when the caller edits the new document itself</param>
		public static DataSetOnProject.EntitiesRow CreateDocuments(DataSetOnProject.EntitiesRow parent, out bool ok, bool askEdit)
		{
			ok = false;
			if (!okRow(parent)) return null;
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = FormWorkspace.getString("AllFilesFilter");
			ofd.Multiselect = true;
			if (ofd.ShowDialog() != DialogResult.OK) return null;
			ArrayList before = GetChildEntities(parent, EntityType.Document, false);
			CreateDocuments(parent, ofd.FileNames);
			foreach (DataSetOnProject.EntitiesRow d in GetChildEntities(parent, EntityType.Document, false))
			{
				if (!before.Contains(d))
				{
					ok = true;
					return d;
				}
			}
			return null;
		}

		#endregion
	}
}
