/*
 * Builds column lists, per-field value tables, field-group lookups and permission checks from the
 * shared Data dataset and the Account entity. Column lists come from EntityTypeFields rows once
 * the workspace has loaded and are kept in a per-type cache; otherwise fixed localized lists are
 * returned. GetValues yields an editable table whose edits flow back through SetDisplayValue.
 * UpdateValues pushes dataset changes into that table under an InternalChanges flag, so they are
 * not written back again. Field groups are parsed from a per-entity-type Account setting, and
 * permission checks climb parent entities and test the bits of each permission row's Level.
 */
using System;
using System.Data;
using System.Globalization;
using System.Collections;

using Aspose.Project;

namespace EvtaTra
{
	public partial class Util	{
		#region Column Info static methods

		/// <summary>
		/// Returns the localized column headers for an entity type. The cache is consulted first
		/// when useCache is set. Otherwise the list is built from the dataset, or a fixed list is
		/// used when the dataset is unavailable, the workspace has not finished its first load,
		/// building throws, or et is None.
		/// </summary>
		public static ArrayList GetColumns(EntityType et, bool useCache)	{
			if(et != EntityType.None)	{
				// With useCache false the cache is skipped for reading, but the freshly built list
				// is still stored into it below.
				ArrayList col = useCache ? getLocalCacheColumns(et) : null;
				if(col != null)
					return col;

				try	{
					// Building from the dataset needs both Data and a completed first load;
					// without them control falls through to the fixed lists.
					if(Data != null && FormWorkspace.FirstLoadComplete)	{
						ArrayList fs = new ArrayList();
						ArrayList names = new ArrayList();
						
						// The localized "Type" header always comes first, ahead of the fields of
						// the entity type.
						names.Add(FormWorkspace.getString("Type"));
						
						DataSetOnProject.EntityTypeFieldsDataTable t = Data.EntityTypeFields;
						string f = et != EntityType.None ? String.Format(CultureInfo.InvariantCulture,
							"IDEntityType={0}", (int)et) : String.Empty;
						// Rows are taken in their Order column, so the headers follow the
						// configured field order.
						foreach(DataSetOnProject.EntityTypeFieldsRow r in t.Select( f, "Order" ))	{
							// Fields whose name starts with "|" are left out, and so is the field
							// whose raw name equals the localized "Contents" string. Repeated
							// EntityTypeFields rows that point at the same Fields row add only one
							// header.
							if(!r.FieldsRow.Name.StartsWith("|") && r.FieldsRow.Name != FormWorkspace.getString("Contents") && !fs.Contains(r.FieldsRow))	{
								fs.Add(r.FieldsRow);
								// A display name on the EntityTypeFields row overrides the field's
								// own name before localization.
								names.Add(FormWorkspace.getString(!r.IsDisplayNameNull() ? r.DisplayName : r.FieldsRow.Name));
							}
						}

						// Only lists built from the dataset are cached; the fixed lists below are
						// rebuilt on every call.
						setLocalCacheColumns(et, names);
						return names;
					}
				}
				catch {}
			}

			// Each case returns a new ArrayList, so callers may modify the result without
			// affecting later calls.
			switch(et)	{
				case EntityType.Company:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("E-mail"),
						FormWorkspace.getString("Web Address"),
					});
				case EntityType.Project:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Percent Completed"),
						FormWorkspace.getString("Assigned To (List)"),
					});
				case EntityType.Task:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("Duration"),
						FormWorkspace.getString("Percent Completed"),
						FormWorkspace.getString("Assigned To (List)"),
					});
				case EntityType.Document:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Type"),
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("File Type"),
						FormWorkspace.getString("Version"),
						FormWorkspace.getString("Modified By"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.Note:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
				case EntityType.Issue:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("End Date"),
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Category"),
						FormWorkspace.getString("Priority"),
						FormWorkspace.getString("Assigned To (List)"),
					});
				case EntityType.Contact:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("E-mail"),
						FormWorkspace.getString("Business Phone"),
					});
				case EntityType.Event:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Type"),
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("End Date"),
					});
				case EntityType.Holiday:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("End Date"),
					});
				case EntityType.TaskVersion:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Comments"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.IssueVersion:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Comments"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.DocumentVersion:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Comments"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.User:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Username"),
						FormWorkspace.getString("E-mail"),
						FormWorkspace.getString("Business Phone"),
						FormWorkspace.getString("Number of Assigned Projects"),
						FormWorkspace.getString("Number of Assigned Tasks"),
					});
				case EntityType.UserGroup:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
				case EntityType.Folder:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
				default:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Type"),
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
			}
		}

		/// <summary>
		/// Fixed header lists used for display, independent of the dataset and the cache. They
		/// mostly match the fallback lists of GetColumns, but the Task list adds "On Schedule" and
		/// the User list puts "Number of Assigned Tasks" before "Number of Assigned Projects"; keep
		/// such differences in mind when changing either method.
		/// </summary>
		public static ArrayList GetDisplayColumns(EntityType et)	{
			switch(et)	{
				case EntityType.Company:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("E-mail"),
						FormWorkspace.getString("Web Address"),
					});
				case EntityType.Project:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Percent Completed"),
						FormWorkspace.getString("Assigned To (List)"),
					});
				case EntityType.Task:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("Duration"),
						FormWorkspace.getString("Percent Completed"),
						FormWorkspace.getString("On Schedule"),
						FormWorkspace.getString("Assigned To (List)"),
					});
				case EntityType.Document:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Type"),
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("File Type"),
						FormWorkspace.getString("Version"),
						FormWorkspace.getString("Modified By"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.Note:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
				case EntityType.Issue:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("End Date"),
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Category"),
						FormWorkspace.getString("Priority"),
						FormWorkspace.getString("Assigned To (List)"),
					});
				case EntityType.Contact:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("E-mail"),
						FormWorkspace.getString("Business Phone"),
					});
				case EntityType.Event:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Type"),
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("End Date"),
					});
				case EntityType.Holiday:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Start Date"),
						FormWorkspace.getString("End Date"),
					});
				case EntityType.TaskVersion:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Comments"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.IssueVersion:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Status"),
						FormWorkspace.getString("Comments"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.DocumentVersion:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Comments"),
						FormWorkspace.getString("Modified Date"),
					});
				case EntityType.User:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Username"),
						FormWorkspace.getString("E-mail"),
						FormWorkspace.getString("Business Phone"),
						FormWorkspace.getString("Number of Assigned Tasks"),
						FormWorkspace.getString("Number of Assigned Projects"),
					});
				case EntityType.UserGroup:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
				case EntityType.Folder:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
				default:
					return new ArrayList(new string[]{
						FormWorkspace.getString("Type"),
						FormWorkspace.getString("Name"),
						FormWorkspace.getString("Description"),
					});
			}
		}

		#endregion

		/// <summary>
		/// Same as the two-argument overload with no field filter, so every visible field of the
		/// entity's type is included.
		/// </summary>
		public static DataTable GetValues(DataSetOnProject.EntitiesRow er)	{
			return GetValues(er, null);
		}
		
		/// <summary>
		/// Builds a table with one row per field of the entity's type, in Order, carrying the
		/// field's identity, localized names, type, choices, flags, current display value and group
		/// membership. Returns null for a null or rejected entity row.
		/// </summary>
		public static DataTable GetValues(DataSetOnProject.EntitiesRow er, ArrayList fieldNames)	{
			if(er == null || !okRow(er))
				return null;

			DataTable t = new DataTable("Values");
			t.Columns.Add("IDEntity", typeof(Guid));
			t.Columns.Add("IDField", typeof(Guid));
			t.Columns.Add("Field", typeof(string));
			t.Columns.Add("FieldName", typeof(string));
			t.Columns.Add("FieldType", typeof(Type));
			t.Columns.Add("FieldTypeChoices", typeof(string[]));
			t.Columns.Add("System", typeof(bool));
			t.Columns.Add("ReadOnly", typeof(bool));
			t.Columns.Add("Value", typeof(object));
			t.Columns.Add("FieldGroups", typeof(string));

			DataSetOnProject.EntityTypeFieldsDataTable ets = Data.EntityTypeFields;
			// The filter uses the entity's numeric type ID, formatted invariantly so the Select
			// expression does not depend on the current culture.
			foreach(DataSetOnProject.EntityTypeFieldsRow etf in ets.Select(
				String.Format(CultureInfo.InvariantCulture, "IDEntityType={0}", er.IDEntityType), "Order" ))	{
				if(!okRow(etf))
					continue;

				DataSetOnProject.FieldsRow fr = etf.FieldsRow;
				if(!okRow(fr))
					continue;
				
				if(fr.Name.StartsWith("|"))
					continue;

				// fieldNames is matched against raw, unlocalized field names; a null list keeps
				// every field.
				if(fieldNames != null && !fieldNames.Contains(fr.Name))
					continue;
				
				// Field is the localized name with the arrayMark suffix removed, while FieldName
				// localizes the full name. FieldType uses the EntityTypeFields display type when
				// one is set, and otherwise the field's own type.
				t.Rows.Add(new object[] {
											er.ID,
											fr.ID,
											FormWorkspace.getString( !fr.Name.EndsWith( arrayMark ) ? fr.Name : fr.Name.Substring(0, fr.Name.Length - arrayMark.Length) ),
											FormWorkspace.getString( fr.Name ),
											GetOnProjectType( etf.IsIDDisplayTypeNull() ? fr.FieldTypesRow.Name : Data.FieldTypes.FindByID(etf.IDDisplayType).Name ),
											GetFieldTypeChoices(fr).ToArray( typeof(string) ),
											fr.System,
											fr.FieldTypesRow.ReadOnly,
											GetDisplayValue(er, fr),
											GetFieldGroups((EntityType)er.IDEntityType, fr.Name),
			} );
			}

			// The rows are accepted before the handler is attached, so filling the table writes
			// nothing back and the rows start out unchanged.
			t.AcceptChanges();
			// From here on, any edit to a row of this table is sent to the entity through
			// valuesTable_RowChange.
			t.RowChanged += new DataRowChangeEventHandler(valuesTable_RowChange);
			return t;
		}
		
		/// <summary>
		/// Returns the localized "All" group followed by every named group in the entity type's
		/// "Field Groups" setting, each closed by "|". For example, the entry "Main;Key
		/// fields:;Name;Status;" gives "|All|Main|".
		/// </summary>
		public static string GetFieldGroups(EntityType entityType)	{
			string g = String.Format(CultureInfo.InvariantCulture, "|{0}|", FormWorkspace.getString("All"));
			try	{
				// The setting is one string of "|"-separated entries in the form
				// name;description:fields. Any exception, such as a null setting value, leaves
				// only the "All" part.
				string value = GetValue(Account, FormWorkspace.getString(String.Format(CultureInfo.InvariantCulture, "Field Groups {0}", entityType))).ToString();
				foreach(string f in value.Split(new char[]{'|'}))	{
					string v = f.Trim();
					if(v.Length <= 0)
						continue;

					int i = v.IndexOf(';');
					// Entries with no ";" or with an empty name (";" first) are skipped.
					if(i <= 0)
						continue;

					g += String.Format(CultureInfo.InvariantCulture, "{0}|", v.Substring(0, i));
				}
			}
			catch {}
			return g;
		}
		
		/// <summary>
		/// Like the one-argument GetFieldGroups but without the "All" entry, so the example setting
		/// gives "|Main|" and an empty setting gives "|".
		/// </summary>
		public static string GetFieldGroupsExact(EntityType entityType)	{
			string g = "|";
			try	{
				string value = GetValue(Account, FormWorkspace.getString(String.Format(CultureInfo.InvariantCulture, "Field Groups {0}", entityType))).ToString();
				foreach(string f in value.Split(new char[]{'|'}))	{
					string v = f.Trim();
					if(v.Length <= 0)
						continue;

					int i = v.IndexOf(';');
					if(i <= 0)
						continue;

					g += String.Format(CultureInfo.InvariantCulture, "{0}|", v.Substring(0, i));
				}
			}
			catch {}
			return g;
		}

		/// <summary>
		/// Parses the same setting into rows of Name, Description and Choices. An entry without a
		/// ";" followed later by a ":" is dropped; a DBNull setting yields an empty table.
		/// </summary>
		public static DataTable GetFieldGroupsTable(EntityType entityType)	{
			DataTable t = new DataTable("FieldGroups");
			t.Columns.Add("Name");
			t.Columns.Add("Description");
			t.Columns.Add("Choices");

			object obj = GetValue(Account, FormWorkspace.getString(String.Format(CultureInfo.InvariantCulture, "Field Groups {0}", entityType)));
			string value = obj != System.DBNull.Value ? obj.ToString() : String.Empty;
			foreach(string f in value.Split(new char[]{'|'}))	{
				string v = f.Trim();
				if(v.Length <= 0)
					continue;

				int i = v.IndexOf(';');
				// The colon is searched from the semicolon onward, so a colon inside the name does
				// not end the description. For "Main;Key fields:;Name;Status;", i is 4 and j is
				// 15, so Description is "Key fields" and Choices is ";Name;Status;".
				int j = i >= 0 ? v.IndexOf(':', i) : -1;
				if(i >= 0 && j >= 0)	{
					DataRow r = t.NewRow();
					r["Name"] = v.Substring(0, i);
					r["Description"] = v.Substring(i + 1, j - i - 1);
					r["Choices"] = v.Substring(j + 1);
					t.Rows.Add(r);
				}
			}
			return t;
		}

		/// <summary>
		/// Returns "|All|" plus each group whose field list contains the field name fn. The name
		/// must appear with a semicolon on each side, so "Name" matches ";Name;" but not
		/// ";FullName;".
		/// </summary>
		public static string GetFieldGroups(EntityType entityType, string fn)	{
			string g = String.Format(CultureInfo.InvariantCulture, "|{0}|", FormWorkspace.getString("All"));
			try	{
				string value = GetValue(Account, FormWorkspace.getString(String.Format(CultureInfo.InvariantCulture, "Field Groups {0}", entityType))).ToString();
				foreach(string f in value.Split(new char[]{'|'}))	{
					string v = f.Trim();
					if(v.Length <= 0)
						continue;

					int i = v.IndexOf(';');
					if(i < 0)
						continue;

					// Unlike GetFieldGroupsTable, this colon is searched from the start of the
					// entry.
					int j = v.IndexOf(':');
					if(j < 0)
						continue;

					// w keeps the colon itself, so it starts with ":" and is then searched for
					// ";fn;".
					string w = v.Substring(j);
					if(w.IndexOf(String.Format(CultureInfo.InvariantCulture, ";{0};", fn)) < 0)
						continue;

					g += String.Format(CultureInfo.InvariantCulture, "{0}|", v.Substring(0, i));
				}
			}
			catch {}
			return g;
		}

		/// <summary>
		/// Returns the raw field list after the colon of the first entry whose name equals gn, such
		/// as ";Name;Status;" for "Main" in the example above. It returns ";" when no entry matches
		/// or the setting cannot be read.
		/// </summary>
		public static string GetFieldsOfGroup(EntityType entityType, string gn)	{
			string fields = ";";
			try	{
				string value = GetValue(Account, FormWorkspace.getString(String.Format(CultureInfo.InvariantCulture, "Field Groups {0}", entityType))).ToString();
				foreach(string f in value.Split(new char[]{'|'}))	{
					string v = f.Trim();
					if(v.Length <= 0)
						continue;

					int i = v.IndexOf(';');
					if(i < 0)
						continue;

					string name = v.Substring(0, i);
					if(name != gn)
						continue;

					int j = v.IndexOf(':');
					if(j < 0)
						continue;

					fields = v.Substring(j + 1);
					break;
				}
			}
			catch {}
			return fields;
		}

		/// <summary>
		/// Same matching as GetFieldGroups(entityType, fn) but without the "All" entry, so a field
		/// in no group gives "|".
		/// </summary>
		public static string GetFieldGroupsExact(EntityType entityType, string fn)	{
			string g = "|";
			try	{
				string value = GetValue(Account, FormWorkspace.getString(String.Format(CultureInfo.InvariantCulture, "Field Groups {0}", entityType))).ToString();
				foreach(string f in value.Split(new char[]{'|'}))	{
					string v = f.Trim();
					if(v.Length <= 0)
						continue;

					int i = v.IndexOf(';');
					if(i < 0)
						continue;

					int j = v.IndexOf(':');
					if(j < 0)
						continue;

					string w = v.Substring(j);
					if(w.IndexOf(String.Format(CultureInfo.InvariantCulture, ";{0};", fn)) < 0)
						continue;

					g += String.Format(CultureInfo.InvariantCulture, "{0}|", v.Substring(0, i));
				}
			}
			catch {}
			return g;
		}

		
		/// <summary>
		/// Same as the four-argument overload with no field filter.
		/// </summary>
		public static void UpdateValues(DataTable t, DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldValuesRowChangeEvent e)	{
			UpdateValues(t, er, e, null);
		}
		
		/// <summary>
		/// Copies a change of one FieldValues row into a table built by GetValues, provided the row
		/// belongs to er. Other actions, such as Commit or Rollback, are ignored.
		/// </summary>
		public static void UpdateValues(DataTable t, DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldValuesRowChangeEvent e, ArrayList fieldNames)	{
			if(e.Action != DataRowAction.Change && e.Action != DataRowAction.Add && e.Action != DataRowAction.Delete)
				return;

			DataSetOnProject.FieldValuesRow fvr = e.Row;
			if(fvr.EntitiesRow != er)
				return;

			DataSetOnProject.FieldsRow fr = fvr.FieldsRow;
			// The table is locked while the InternalChanges flag is set, so concurrent callers
			// that also lock it do not interleave their flag handling.
			lock(t)	{
				// The flag makes valuesTable_RowChange ignore the assignments and AcceptChanges
				// calls below, so a value read from the dataset is not written back to it.
				t.ExtendedProperties.Add( "InternalChanges", true );
				// Single quotes in the name are doubled, which is how a quote is escaped inside a
				// DataTable.Select string literal.
				foreach(DataRow r in t.Select(String.Format(CultureInfo.InvariantCulture, "FieldName='{0}'", fr.Name.Replace("'", "''")) ) )	{
					// A deleted value shows as DBNull; otherwise the display value is taken from
					// the changed FieldValues row.
					r["Value"] = e.Action != DataRowAction.Delete ? GetDisplayValue(fvr) : DBNull.Value;
					r.AcceptChanges();
				}
				t.ExtendedProperties.Remove( "InternalChanges" );
			}
		}
		
		/// <summary>
		/// Writes a user edit in a GetValues table back to its entity. It does nothing while
		/// UpdateValues has the InternalChanges flag set.
		/// </summary>
		private static void valuesTable_RowChange(object sender, DataRowChangeEventArgs e)	{
			DataTable t = (DataTable)sender;
			if(t.ExtendedProperties[ "InternalChanges" ] != null && (bool)t.ExtendedProperties[ "InternalChanges" ])
				return;

			DataRow r = e.Row;
			// The entity is found again by the IDEntity stored in the row, and the raw FieldName
			// is passed to SetDisplayValue.
			DataSetOnProject.EntitiesRow er = Data.Entities.FindByID((Guid)r["IDEntity"]);
			SetDisplayValue(er, (string)r["FieldName"], r["Value"]);
		}
		
		#region Miscelaneous Util Methods

		/// <summary>
		/// Returns the entity's permission rows whose numeric type is at least the requested one,
		/// so a row of a higher-valued type also satisfies a lower request. PermissionType.None
		/// returns every accepted row. A rejected entity gives an empty list.
		/// </summary>
		public static ArrayList GetPermissions(DataSetOnProject.EntitiesRow entity, PermissionType permissionType)	{
			if( !okRow(entity) )
				return new ArrayList();

			ArrayList prs = new ArrayList();

			if(entity != null)	{
				foreach(DataSetOnProject.PermissionsRow pr in entity.GetPermissionsRows())	{
					if( !okRow(pr) )
						continue;
					if( !(permissionType == PermissionType.None || pr.IDPermissionType >= (int)permissionType) )
						continue;
					prs.Add(pr);
				}
			}
			return prs;
		}
		
		/// <summary>
		/// Like GetPermissions, but a row is kept only when its type equals the requested one; None
		/// still returns every accepted row.
		/// </summary>
		public static ArrayList GetPermissionsExact(DataSetOnProject.EntitiesRow entity, PermissionType permissionType)	{
			if( !okRow(entity) )
				return new ArrayList();

			ArrayList prs = new ArrayList();

			if(entity != null)	{
				foreach(DataSetOnProject.PermissionsRow pr in entity.GetPermissionsRows())	{
					if( !okRow(pr) )
						continue;
					if( permissionType == PermissionType.None || pr.IDPermissionType == (int)permissionType )
						prs.Add(pr);
				}
			}
			return prs;
		}
		
		/// <summary>
		/// Checks the current user against an entity. A missing current user or an entity in
		/// markedEntities gives false, and that test runs before the self check. The user's own
		/// entity is always permitted, and everything else goes to HasPermissionUser.
		/// </summary>
		public static bool HasPermission(DataSetOnProject.EntitiesRow entity, PermissionType permissionType)	{
			if( !okRow(entity) )
				return false;

			if(CurrentUserEntity == null)
				return false;

			if( markedEntities.Contains( entity ) )
				return false;
			
			if(entity == CurrentUserEntity)
				return true;
			
			return HasPermissionUser(CurrentUserEntity, entity, permissionType);
		}
		
		/// <summary>
		/// Tells whether the user manages the account; the result is kept for two minutes.
		/// </summary>
		public static bool IsAccountManager(DataSetOnProject.EntitiesRow user)	{
			// The cached answer is reused for two minutes only for the same user; asking about
			// a different user computes the answer again.
			if(user == isAccountManagerUser && DateTime.Now.Subtract(isAccountManagerComputed).TotalMinutes <= 2)
				return isAccountManager;

			// The cache fields are updated before the scan, and each return below stores its
			// answer in isAccountManager so the next call within two minutes can reuse it.
			isAccountManagerComputed = DateTime.Now;
			isAccountManagerUser = user;
			// Only Manager-or-higher rows on Account count, and the row must belong to this user
			// and have bit 4 of Level set.
			foreach(DataSetOnProject.PermissionsRow pr in GetPermissions(Account, PermissionType.Manager))	{
				if(pr.IdentitiesRow.IDEntity == user.ID && (pr.Level & 4) > 0)
					return isAccountManager = true;
			}
			return isAccountManager = false;
		}
		
		/// <summary>
		/// Decides whether user holds permissionType on entity. Account managers always pass.
		/// Version entities defer to their first parent, and Holiday defers to its first parent as
		/// well. For other entities, permission rows are looked up across the parent chains of both
		/// the entity and the user.
		/// </summary>
		public static bool HasPermissionUser(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, PermissionType permissionType)	{
			if( !okRow(user) || !okRow(entity) )
				return false;

			if(IsAccountManager(user))
				return true;

			EntityType et = (EntityType)entity.IDEntityType;
			switch(et)	{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
					ArrayList ers1 = GetParentEntities(entity);
					if( ers1.Count <= 0 )
						return false;
					DataSetOnProject.EntitiesRow er1 = (DataSetOnProject.EntitiesRow)ers1[0];
					return HasPermissionUser(user, er1, permissionType);
				case EntityType.Holiday:
					ArrayList ers2 = GetParentEntities(entity);
					if( ers2.Count <= 0 )
						return false;
					DataSetOnProject.EntitiesRow er2 = (DataSetOnProject.EntitiesRow)ers2[0];
					// For a holiday, a Manager request is lowered to Contributor on the parent, so
					// contributors of the parent may also manage its holidays.
					if(permissionType == PermissionType.Manager)
						permissionType = PermissionType.Contributor;
					return HasPermissionUser(user, er2, permissionType);
			}

			// Every pairing of an entity from the entity's parent chain with an entity from the
			// user's parent chain is tried, so a permission granted to a group the user belongs to
			// also counts.
			foreach(DataSetOnProject.EntitiesRow er in GetAllParentEntities(entity))	{
				foreach(DataSetOnProject.EntitiesRow ur in GetAllParentEntities(user))	{
					foreach(DataSetOnProject.PermissionsRow pr in GetPermissions(er, permissionType))	{
						if(pr.IdentitiesRow.IDEntity == ur.ID)	{
							// Bit 4 grants regardless of where the row sits. Bit 2 grants only
							// when the row is on a parent rather than on the entity, and bit 1
							// only when it is on the entity itself. For example, a Level of 2 on
							// the entity itself does not grant.
							if((pr.Level & 4) > 0 ||
								(pr.Level & 2) > 0 && er != entity ||
								(pr.Level & 1) > 0 && er == entity )	{
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		
		/// <summary>
		/// Strict form of HasPermissionUser: no account-manager shortcut, no parent chains, an
		/// exact type match and only bit 1 of Level. Version and Holiday entities defer to their
		/// first parent without lowering the requested type.
		/// </summary>
		public static bool HasPermissionUserExact(DataSetOnProject.EntitiesRow user, DataSetOnProject.EntitiesRow entity, PermissionType permissionType)	{
			if( !okRow(user) || !okRow(entity) )
				return false;

			EntityType et = (EntityType)entity.IDEntityType;
			switch(et)	{
				case EntityType.DocumentVersion:
				case EntityType.TaskVersion:
				case EntityType.IssueVersion:
				case EntityType.Holiday:
					ArrayList ers1 = GetParentEntities(entity);
					if( ers1.Count <= 0 )
						return false;
					DataSetOnProject.EntitiesRow er1 = (DataSetOnProject.EntitiesRow)ers1[0];
					return HasPermissionUserExact(user, er1, permissionType);
			}

			foreach(DataSetOnProject.PermissionsRow pr in GetPermissionsExact(entity, permissionType))	{
				if(pr.IdentitiesRow.IDEntity == user.ID && (pr.Level & 1) > 0 )
					return true;
			}
			return false;
		}


		/// <summary>
		/// Checks the current user for an entity considered together with parent. The user's own
		/// entity and account managers pass first; markedEntities is not consulted here, unlike
		/// HasPermission. The remaining decision is made by HasPermissionIncludingUser.
		/// </summary>
		public static bool HasPermissionIncluding(DataSetOnProject.EntitiesRow entity, DataSetOnProject.EntitiesRow parent, PermissionType permissionType)	{
			if( !okRow(parent) || !okRow(entity) )
				return false;

			if(CurrentUserEntity == null)
				return false;

			if(entity == CurrentUserEntity)
				return true;

			if(IsAccountManager(CurrentUserEntity))
				return true;
			
			return HasPermissionIncludingUser(CurrentUserEntity, entity, parent, permissionType);
		}
		#endregion
	}
}
