using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data;
using System.IO;
using System.Globalization;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra
{
	/// <summary>
	/// Utility functions for accessing and updating TorleLioClient
	/// </summary>
	public partial class Util
	{
		#region Grid related

		/// <summary>
		/// This method will update the tree if rows are changed outside of tree.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void tree_RowChange(object sender, System.Data.DataRowChangeEventArgs e)
		{
			// Only edits to existing rows need pushing back. Adds and deletes come from the data
			// set and are synced by UpdateEntitiesTable.
			if (e.Action != DataRowAction.Change)
				return;

			DataRow r = e.Row;
			DataSetTorleLio.EntitiesRow entityChanged = GetEntity((System.Guid)r["ID"]);

			DataTable t = (DataTable)sender;
			lock (t) {
				// A change made by UpdateEntitiesTable itself is ignored. Without this check it
				// would be written straight back into the data set, from where it came.
				if (((Hashtable)t.ExtendedProperties)["InternalChanges"] != null)
				{
					return;
				}
				((Hashtable)t.ExtendedProperties).Add("AutoChanges", true);
				if (((Hashtable)t.ExtendedProperties)["Column"] != null) {
					string column = ((Hashtable)t.ExtendedProperties)["Column"].ToString();
					SetDisplayValue(entityChanged, column, r[column]);
					((Hashtable)t.ExtendedProperties)["Column"] = null;
				}
				((Hashtable)t.ExtendedProperties).Remove("AutoChanges");
			}

			ArrayList operations = new ArrayList();
			// The grid's Order is copied onto the link row that ties the entity to its parent.
			// Top-level rows with no parent entity are ordered through the current user's relation
			// rows instead.
			DataSetTorleLio.EntitiesRow entity = GetEntity((System.Guid)r["IDParent"]);
			if (entity != null)
			{
				foreach (DataSetTorleLio.EntityChildrenRow ecr in entity.GetEntityChildrenRowsByEntitiesEntityChildrenParent())
				{
					if (ecr.EntitiesRowByEntitiesEntityChildrenChild == entityChanged)
					{
						SetOrder(ecr, (int)r["Order"], operations);
					}
				}
			}
			else
			{
				foreach (DataSetTorleLio.EntityRelationsRow err in CurrentUserEntity.GetEntityRelationsRowsByEntitiesEntityRelationsParent())
				{

					if (err.EntitiesRowByEntitiesEntityRelationsChild == entityChanged)
					{
						SetOrder(err, (int)r["Order"], operations);
					}
				}
			}
			// All order changes from one grid edit go in as one group, so a single undo restores
			// them together.
			PushUndo(undoStack,new UndoOperationGroup(operations));
		}

		/// <summary>
		/// Gets the child entities of the specified entity and order them appropriately
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public static ArrayList GetOrderedChildEntities(DataSetTorleLio.EntitiesRow entity) {
			ArrayList orderedEntities = new ArrayList();
			foreach (DataSetTorleLio.EntityChildrenRow ecr in SortRows(entity.GetEntityChildrenRowsByEntitiesEntityChildrenParent())) {
				orderedEntities.Add(new OrderEntity(ecr.Order, ecr.EntitiesRowByEntitiesEntityChildrenChild));
			}
			return orderedEntities;
		}

		/// <summary>
		/// Sets the order ids
		/// </summary>
		/// <param name="ecr"></param>
		/// <param name="order"></param>
		public static void SetOrder(DataSetTorleLio.EntityChildrenRow ecr, int order) {
			SetOrder(ecr, order, null);
		}

		/// <summary>
		/// Sets the order ids, and add operations to undoStack
		/// </summary>
		/// <param name="ecr"></param>
		/// <param name="order"></param>
		public static void SetOrder(DataSetTorleLio.EntityChildrenRow ecr, int order, ArrayList undoStack) {
			// A stale link row is skipped, and nothing is put on the undo stack for it.
			if (!okRow(ecr)) {
				return;
			}
			// The undo entry holds the old Order and is only pushed when the value really changes,
			// so setting the same value adds no empty undo step.
			if (order != ecr.Order) {
				PushUndo(undoStack,new UndoOperationChange(ecr,Data.EntityChildren.OrderColumn,ecr.Order));
				ecr.Order = order;
			}
		}

		/// <summary>
		/// Sets the order ids
		/// </summary>
		/// <param name="err"></param>
		/// <param name="order"></param>
		public static void SetOrder(DataSetTorleLio.EntityRelationsRow err, int order) {
			SetOrder(err, order, null);
		}

		/// <summary>
		/// Sets the order ids, and add operations to undoStack
		/// </summary>
		/// <param name="err"></param>
		/// <param name="order"></param>
		/// <param name="undoStack"></param>
		public static void SetOrder(DataSetTorleLio.EntityRelationsRow err, int order, ArrayList undoStack)
		{
			if (!okRow(err))
			{
				return;
			}
			if (order != err.Order)
			{
				PushUndo(undoStack,new UndoOperationChange(err,Data.EntityRelations.OrderColumn,err.Order));
				err.Order = order;
			}
		}

        /// <summary>
        /// Gets the Entity Type of an entity
        /// </summary>
        /// <param name="entity">The Entity</param>
        /// <param name="gridRow">The gridRow</param>
        /// <returns>The entity type of the Entity, and if Entity is blank, that of the DataRow</returns>
        public static EntityType GetEntityType(DataSetTorleLio.EntitiesRow entity, DataRow gridRow)
        {
            if (entity != null)
            {
                return (EntityType)entity.IDEntityType;
            }

            return (EntityType)gridRow["IDEntityType"];

        }
        
        #region defaultColumns
        /// <summary>
		/// the columns to show in the grid, at least at start
		/// </summary>
		private static DataColumn[] defaultColumnsTable
        {
            get
            {
                // A new array is built on each get, because a DataColumn can belong to only one
                // DataTable. Each table made from these columns needs its own instances.
                DataColumn[] col = {
                    new DataColumn("ID", typeof(System.Guid)),
                    new DataColumn("IDEntityType", typeof(int)),
                    new DataColumn("IdxIcon",typeof(int)),
                    new DataColumn("AllParentIDs",typeof(string)),
                    new DataColumn("AllContributorIDs",typeof(string))
                };
                return col;
            }
        }
        #endregion
        /// <summary>
        /// Create a DataTable, but do not populate it in array grid.
        /// </summary>
        /// <returns>DataTable</returns>
        public static DataTable GetEntitiesTable(IsValidEntity isValidEntity)
        {
            return GetEntitiesTable(Account, isValidEntity);
        }

        /// <summary>
        /// Creates a DataTable, but do not populate it.
        /// </summary>
        /// <param name="entity">an Entity</param>
        /// <returns>a DataTable</returns>
        public static DataTable GetEntitiesTable(DataSetTorleLio.EntitiesRow entity, IsValidEntity isValidEntity) {
            return GetEntitiesTable(entity, isValidEntity, defaultFields);
        }

        /// <summary>
		/// Create a DataTable, but do not populate it in array grid.
		/// </summary>
		/// <param name="fields">an ArrayList of fields to specific for grid</param>
		/// <returns>DataTable</returns>
		public static DataTable GetEntitiesTable(IsValidEntity isValidEntity, ArrayList fields)
		{
			return GetEntitiesTable(Account, isValidEntity, fields);
		}

        /// <summary>
        /// Creates a DataTable, but do not populate it.
        /// </summary>
        /// <param name="entity">an Entity</param>
        /// <param name="fields">an ArrayList of fields to specific for grid</param>
        /// <returns>a DataTable</returns>
        public static DataTable GetEntitiesTable(DataSetTorleLio.EntitiesRow entity, IsValidEntity isValidEntity, ArrayList fieldsCol) {
			DataTable t = new DataTable("Entities");
			t.Columns.AddRange(defaultColumnsTable);
			// The list is cloned before duplicates are taken out, so the caller's field list is
			// left as it was.
			ArrayList fields = (ArrayList)fieldsCol.Clone();

            ArrayList duplicateFields = new ArrayList();
            foreach (DataSetTorleLio.FieldsRow f in fields)
            {
                // DataTable column names are matched without regard to case, and two columns with
                // one name throw. So a second field with the same name is dropped and gets no
                // column.
                if (!t.Columns.Contains(f.Name))
                {
                        t.Columns.Add(f.Name, GetType(f.FieldTypesRow.Name));          
                }else
                {
                    duplicateFields.Add(f);
                }
            }
            //Remove duplicate fields (used by file name) to avoid exceptions.
            foreach (DataSetTorleLio.FieldsRow f in duplicateFields)
            {
                fields.Remove(f);
            }
            // The empty schema is accepted before the listener is attached, so nothing is pending
            // when rows start coming in.
            t.AcceptChanges();
            SetListenTable(t);

            return t;
		}


        /// <summary>
        /// Set the table to listen to work with the tree.
        /// </summary>
        /// <param name="t"></param>
        /// <remarks>The dataset may have been loaded from disk.  This needs to be called
        /// to so that the tree can work.</remarks>
        public static void SetListenTable(DataTable t)
        {
            t.RowChanged += new DataRowChangeEventHandler(table_RowChange);
        }

        /// <summary>
        /// Adds a row to the table on the thread of the invoking object
        /// </summary>
        /// <param name="invokeObject"></param>
        /// <param name="t"></param>
        /// <param name="r"></param>
        private static void addTableRow(ISynchronizeInvoke invokeObject, DataTable t, object[] r)
        {
            if (invokeObject.InvokeRequired)
            {
                // DataTable rows must be added on the thread that owns the bound control, so a
                // call from another thread is sent across with Invoke. Invoke blocks until the row
                // has been added.
                invokeObject.Invoke(new addTableRowDelegate(addTableRow), new object[] { invokeObject, t, r });
                return;
            }
            t.Rows.Add(r);
        }

        /// <summary>
        /// Update the DataTable with the given fields
        /// </summary>
        /// <param name="t"></param>
        /// <param name="fields"></param>
        public static void UpdateEntitiesTable(DataTable t, ArrayList fieldsCol, ISynchronizeInvoke invokeObject)
        {
            // Nothing is loaded before the workspace's first load has finished.
            if (!FormWorkspace.FirstLoadComplete)
            {
                return;
            }

            string msg = null;
            // The loading status is only shown on the first fill. Later refills run without status
            // messages.
            bool wasSecondUpdate = secondUpdate;
            if (!wasSecondUpdate)
            {
                msg = FormWorkspace.getString("LoadingGrid");
                ShowStatus(msg, false);
                secondUpdate = true;
            }
            
            ArrayList fields = new ArrayList(fieldsCol);

            ArrayList duplicateFields = new ArrayList();
            ArrayList names = new ArrayList();
            foreach(DataSetTorleLio.FieldsRow f in fields)
            {
                if (!names.Contains(f.Name.ToLower()))
                {
                    names.Add(f.Name.ToLower());
                }
                else
                {
                    duplicateFields.Add(f);
                }
            }
            //Remove duplicate fields (used by file name) to avoid exceptions. The table's column
            //names ignore case, so "Price" and "price" are one column.
            foreach (DataSetTorleLio.FieldsRow f in duplicateFields)
            {
                fields.Remove(f);
            }

            DataSetTorleLio.EntitiesRow entity = Account;

            // The order of values must match the column order from GetEntitiesTable: the five
            // defaultColumnsTable columns first, then one value per field in list order.
            ArrayList row = new ArrayList(new object[] {
                entity.ID,
                entity.IDEntityType,
                GetIdxIcon(entity),
                GetAllParentIds(entity),
                GetAllContributorIds(entity)
            });
            foreach (DataSetTorleLio.FieldsRow f in fields)
            {
                row.Add(GetDisplayValue(entity, f));
            }
            addTableRow(invokeObject, t, row.ToArray());

            // The tree is filled breadth-first, so a parent's row always comes before its
            // children's rows. The ID check also stops an entity reached by two parents, or by a
            // cycle, from being added or walked twice.
            ArrayList level = new ArrayList();
            level.Add(entity);
            while (level.Count > 0)
            {
                ArrayList nextLevel = new ArrayList();
                foreach (DataSetTorleLio.EntitiesRow parent in level)
                {
                    foreach (DataSetTorleLio.EntitiesRow child in GetChildEntities(parent))
                    {
                        if (t.Select(string.Format(CultureInfo.InvariantCulture, "ID='{0}'", child.ID)).Length == 0)
                        {
                            if (!wasSecondUpdate)
                            {
                                ShowStatus(msg, false);
                            }
                            row = new ArrayList(new object[] {
                                child.ID,
                                child.IDEntityType,
                                GetIdxIcon(child),
                                GetAllParentIds(child),
                                GetAllContributorIds(child)
                            });
                            foreach (DataSetTorleLio.FieldsRow f in fields)
                            {
                                row.Add(GetDisplayValue(child, f));
                            }
                            addTableRow(invokeObject, t, row.ToArray());
                            nextLevel.Add(child);
                        }
                    }
                }
                level = nextLevel;
            }

            if (!wasSecondUpdate)
            {
                ShowStatus(FormWorkspace.getString("LoadedGrid"), true);
            }

        }

        


		/// <summary>
		/// Update the DataTable locally with new, edited, or deleted fields
		/// </summary>
		/// <param name="t"></param>
		/// <param name="fields"></param>
		public static void UpdateEntitiesTableFields(DataTable t, ArrayList removeFieldsCol, ArrayList addFieldsCol) {

            /*
             * Datatable synchronization.
             */
            lock (t) {
                /*
                 * Update the table to reflect what the user's fields choices were
                 */

                ((Hashtable)t.ExtendedProperties).Add("AutoChanges", true);
                // Remove throws for a column that is not there, and that error is swallowed, so
                // removing a column already gone does nothing.
                if (removeFieldsCol != null) {
                    foreach (DataSetTorleLio.FieldsRow fr in removeFieldsCol) {
                        try {
                            t.Columns.Remove(fr.Name);
                        } catch {
                        }
                    }
                }

                DataSetTorleLio.EntitiesRow entitiesRow;

                if (addFieldsCol != null) {
                    foreach (DataSetTorleLio.FieldsRow fr in addFieldsCol) {
                        // Add throws when the column already exists. The catch then skips filling
                        // that field for every row, so an existing column keeps its values.
                        try {
                            t.Columns.Add(fr.Name, GetType(fr.FieldTypesRow.Name));
                            foreach (DataRow aRow in t.Rows) {
                                lock (aRow) {
                                    entitiesRow = GetEntity((System.Guid)aRow["ID"]);
                                    aRow[fr.Name] = GetDisplayValue(entitiesRow, fr);
                                }
                            }
                        } catch {
                        }
                    }
                }
                ((Hashtable)t.ExtendedProperties).Remove("AutoChanges");
            }

		}

		/// <summary>
		///  Update the data table with changes from the data set
		/// </summary>
		/// <param name="t"></param>
		/// <param name="e"></param>
		public static void UpdateEntitiesTable(DataTable t, DataSetTorleLio.FieldValuesRowChangeEvent e)
		{
			if (e.Action != DataRowAction.Add && e.Action != DataRowAction.Change && e.Action != DataRowAction.Delete)
			{
				return;
			}

			DataSetTorleLio.FieldValuesRow fv = e.Row;
            DataSetTorleLio.EntitiesRow entitiesRow = fv.EntitiesRow;
			DataSetTorleLio.FieldsRow f = fv.FieldsRow;
			if (entitiesRow == null || f == null)
			{
				return;
			}
			// "File Type" passes even when it has no column of its own, because it also sets the
			// IdxIcon of the row; the column write and the icon update below are checked one by
			// one.
			if (t.Columns.Contains(f.Name) || f.Name == "File Type")
			{
				lock (t) {
					// A string-typed "AutoChanges" marker blocks every update, since a field
					// change in the table is being written back. An EntitiesRow marker, set by
					// table_RowChange, blocks only updates for that one entity, so changes to
					// other rows still reach the grid.
					if (((Hashtable)t.ExtendedProperties)["AutoChanges"] != null) {
						if (((Hashtable)t.ExtendedProperties)["AutoChanges"] as DataSetTorleLio.EntitiesRow == entitiesRow
							|| !(((Hashtable)t.ExtendedProperties)["AutoChanges"] is DataSetTorleLio.EntitiesRow)) {
							//here, we don't want to continue when in the middle of the
							//GetDisplayedValue() , since that would caue infinite recursion
							return;
						}
					}
					((Hashtable)t.ExtendedProperties).Add("InternalChanges", true);
					DataRow[] rows = t.Select(string.Format(CultureInfo.InvariantCulture, "ID='{0}'", entitiesRow.ID));
					foreach (DataRow aRow in rows) {
						//Case insensitive doesn't work. Column Docs and DOCS conflict.
						if (e.Action != DataRowAction.Delete || f != FieldName) {
							if (t.Columns.Contains(f.Name)) {
								aRow[f.Name] = e.Action == DataRowAction.Delete ? System.DBNull.Value : GetDisplayValue(fv);
							}
							if (f.Name == "File Type") {
								aRow["IdxIcon"] = GetIdxIcon(entitiesRow, (e.Action == DataRowAction.Delete ? System.DBNull.Value : GetDisplayValue(fv)));
							}

							// AcceptChanges leaves the grid row unmodified, so the mirrored value
							// is not seen as a user edit waiting to be saved.
							aRow.AcceptChanges();
						}
					}
					((Hashtable)t.ExtendedProperties).Remove("InternalChanges");
				}
			}
		}


		public static void UpdateEntitiesTable(DataTable t, IsValidEntity isValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e) {
            UpdateEntitiesTable(Account, t, isValidEntity, e);
        }

        /// <summary>
        /// ...  then update the associated table.
        /// </summary>
        /// <param name="t"></param>
        /// <param name="e"></param>
        public static void UpdateEntitiesTable(DataSetTorleLio.EntitiesRow entity, DataTable t, IsValidEntity isValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e)
		{
            UpdateEntitiesTable(entity, t, isValidEntity, e, defaultFields);
		}

        /// <summary>
		/// ...  then update the associated table.
		/// </summary>
		/// <param name="t"></param>
		/// <param name="e"></param>
        /// <param name="fields">the ArrayList of fields for the grid</param>
		public static void UpdateEntitiesTable(DataTable t, IsValidEntity isValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e, ArrayList fields) {
            UpdateEntitiesTable(Account, t, isValidEntity, e, fields);
        }

        /// <summary>
		/// ...  then update the associated table.
		/// </summary>
        /// <param name="entity">the account entity</param>
		/// <param name="t">the DataTable</param>
		/// <param name="e">the Event</param>
        /// <param name="fields">the ArrayList of custom fields for the grid</param>
		public static void UpdateEntitiesTable(DataSetTorleLio.EntitiesRow entity, DataTable t, IsValidEntity isValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e, ArrayList fieldsCol) {
            ArrayList fields = removeDuplicateFields(fieldsCol);

            DataSetTorleLio.EntityChildrenRow ecr = e.Row;
            DataSetTorleLio.EntitiesRow p = ecr.EntitiesRowByEntitiesEntityChildrenParent;
            DataSetTorleLio.EntitiesRow c = ecr.EntitiesRowByEntitiesEntityChildrenChild;
            if (p == null || c == null) {
                return;
            }

            DataSetTorleLio.EntitiesRow mainC = null;
            DataSetTorleLio.EntitiesRow mainP = null;

            bool mainEntityIsComputed;
            DataRow[] existingRows;
            switch (e.Action) {
                case DataRowAction.Add:
                    /*
                     * Datatable synchronization.
                     */
                    lock (t) {
                        if (isValidEntity == null || isValidEntity(c)) {

                            // MainC and MainP hold the child and parent of the change that began
                            // the recursion. Nested calls, made from the loop over c's children,
                            // find them set and reuse them, so every level works out ancestry
                            // against the same pending link. Only the top call, with
                            // mainEntityIsComputed true, adds them and removes them again.
                            mainC = (DataSetTorleLio.EntitiesRow)((Hashtable)t.ExtendedProperties)["MainC"];
                            mainP = (DataSetTorleLio.EntitiesRow)((Hashtable)t.ExtendedProperties)["MainP"];
                            mainEntityIsComputed = mainC == null || mainP == null;
                            if (mainEntityIsComputed) {
                                ((Hashtable)t.ExtendedProperties).Add("MainC", mainC = c);
                                ((Hashtable)t.ExtendedProperties).Add("MainP", mainP = p);
                                ((Hashtable)t.ExtendedProperties).Add("Walked", new ArrayList());
                            }

                            // Rows are only added or updated when the account entity, counting the
                            // link being added, is an ancestor of c. Entities outside the account
                            // tree are left out of the grid.
                            if (GetAllParentEntitiesIncluding(c, mainC, mainP).Contains(entity)) {

                                existingRows = t.Select(string.Format(CultureInfo.InvariantCulture,
                                    "ID='{0}'", c.ID));

                                // An entity can be reached by more than one parent, so an ID
                                // already in the table gets its ancestry and contributor strings
                                // refreshed in place. No second row is added for it.
                                if (existingRows.Length == 0) {
                                    ArrayList row = new ArrayList(
                                        new Object[] {
                                            c.ID,
                                            c.IDEntityType,
                                            Util.GetIdxIcon(c),
                                            Util.GetAllParentIdsIncluding(c, mainC, mainP),
                                            Util.GetAllContributorIdsIncluding(c, mainC, mainP)
                                        }
                                        );
                                    foreach (DataSetTorleLio.FieldsRow f in fields) {
                                        row.Add(Util.GetDisplayValue(c, f));
                                    }
                                    DataRow nr = t.NewRow();
                                    nr.ItemArray = row.ToArray();
                                    t.Rows.Add(nr);
                                    // The new row is accepted at once, so it is not a pending
                                    // insert, and the RowChanged handlers ignore it because its
                                    // action is Add, not Change.
                                    nr.AcceptChanges();

                                } else {
                                    //here, we want to update this to handle changed AllIDs
                                    foreach (DataRow existingRow in existingRows) {
                                        ((Hashtable)t.ExtendedProperties).Add("InternalChanges", true);
                                        existingRow["AllParentIDs"] = GetAllParentIdsIncluding(c, mainC, mainP);
                                        existingRow["AllContributorIDs"] = GetAllContributorIdsIncluding(c, mainC, mainP);
                                        existingRow.AcceptChanges();

                                        ((Hashtable)t.ExtendedProperties).Remove("InternalChanges");
                                    }
                                }

                                // Each child link of c is replayed as an Add, so the whole subtree
                                // under the new link reaches the grid, each level judged with the
                                // same MainC and MainP. Each entity's links are walked once, so a
                                // cycle in the hierarchy ends the walk.
                                ArrayList walked = (ArrayList)((Hashtable)t.ExtendedProperties)["Walked"];
                                if (!walked.Contains(c)) {
                                    walked.Add(c);
                                    foreach (DataSetTorleLio.EntityChildrenRow aErc in c.GetEntityChildrenRowsByEntitiesEntityChildrenParent()) {
                                        UpdateEntitiesTable(entity, t, isValidEntity, new DataSetTorleLio.EntityChildrenRowChangeEvent(aErc, DataRowAction.Add), fields);
                                    }
                                }
                            }

                            if (mainEntityIsComputed) {
                                ((Hashtable)t.ExtendedProperties).Remove("MainC");
                                ((Hashtable)t.ExtendedProperties).Remove("MainP");
                                ((Hashtable)t.ExtendedProperties).Remove("Walked");
                            }
                        }
                    }
                    break;
                case DataRowAction.Delete:
                    lock (t) {
                        if (isValidEntity == null || isValidEntity(c)) {

                            mainC = (DataSetTorleLio.EntitiesRow)((Hashtable)t.ExtendedProperties)["MainC"];
                            mainP = (DataSetTorleLio.EntitiesRow)((Hashtable)t.ExtendedProperties)["MainP"];
                            mainEntityIsComputed = mainC == null || mainP == null;
                            if (mainEntityIsComputed) {
                                ((Hashtable)t.ExtendedProperties).Add("MainC", mainC = c);
                                ((Hashtable)t.ExtendedProperties).Add("MainP", mainP = p);
                                ((Hashtable)t.ExtendedProperties).Add("Walked", new ArrayList());
                            }

                            existingRows = (DataRow[])t.Select(string.Format(CultureInfo.InvariantCulture,
                                "ID='{0}'", c.ID));
                            // An entity is removed only when the account is no longer among its
                            // ancestors once this link is left out. If another path still reaches
                            // it, only its AllParentIDs and AllContributorIDs are recomputed.
                            if (!GetAllParentEntitiesExcluding(c, mainC, mainP).Contains(entity)) {
                                //delete obsolete
                                foreach (DataRow existingRow in existingRows) {
                                    lock (existingRow) {
                                        if (okRow(existingRow)) {
                                            existingRow.Delete();
                                            // AcceptChanges right after Delete detaches the row,
                                            // so no deleted row stays behind in the table.
                                            t.AcceptChanges();
                                        }
                                    }
                                }
                            } else {
                                foreach (DataRow existingRow in existingRows) {
                                    ((Hashtable)t.ExtendedProperties).Add("InternalChanges", true);
                                    existingRow["AllParentIDs"] = GetAllParentIdsExcluding(c, mainC, mainP);
                                    existingRow["AllContributorIDs"] = GetAllContributorIdsExcluding(c, mainC, mainP);
                                    existingRow.AcceptChanges();

                                    ((Hashtable)t.ExtendedProperties).Remove("InternalChanges");
                                }
                            }

                            // The delete is pushed down to every descendant link. Each descendant
                            // is then removed or kept by whether it can still reach the account
                            // some other way. As for an Add, each entity's links are walked once.
                            ArrayList walked = (ArrayList)((Hashtable)t.ExtendedProperties)["Walked"];
                            if (!walked.Contains(c)) {
                                walked.Add(c);
                                foreach (DataSetTorleLio.EntityChildrenRow aErc in c.GetEntityChildrenRowsByEntitiesEntityChildrenParent()) {
                                    UpdateEntitiesTable(entity, t, isValidEntity, new DataSetTorleLio.EntityChildrenRowChangeEvent(aErc, DataRowAction.Delete), fields);
                                }
                            }

                            if (mainEntityIsComputed) {
                                ((Hashtable)t.ExtendedProperties).Remove("MainC");
                                ((Hashtable)t.ExtendedProperties).Remove("MainP");
                                ((Hashtable)t.ExtendedProperties).Remove("Walked");
                            }
                        }
                    }
                    break;
                default:
                    return;
            }
        }
        


		private static void table_RowChange(object sender, System.Data.DataRowChangeEventArgs e)
		{
			if (e.Action != DataRowAction.Change)
				return;

			DataRow r = e.Row;
			DataSetTorleLio.EntitiesRow entitiesRow = GetEntity((System.Guid)r["ID"]);

			DataTable t = (DataTable)sender;
			lock (t) {
				if (((Hashtable)t.ExtendedProperties)["InternalChanges"] != null) {
					return;
				}
				// Only edits whose column was named in "Column" are written back to the data set.
				// Others are left in the grid alone.
				if (((Hashtable)t.ExtendedProperties)["Column"] == null) {
					return;
				}

				((Hashtable)t.ExtendedProperties).Add("AutoChanges", entitiesRow);
				string column = ((Hashtable)t.ExtendedProperties)["Column"].ToString();
				SetDisplayValue(entitiesRow, column, r[column]);
				((Hashtable)t.ExtendedProperties).Remove("AutoChanges");
			}
		}

		#endregion

		#region internal...Fields

		/// <summary>
        /// Gets the FieldsRow for Name on all objects
		/// </summary>
		/// <value></value>
		public static DataSetTorleLio.FieldsRow FieldName
		{
			get
			{
				// The cached Name field is used while its row is still valid. Otherwise it is
				// looked up again and cached anew.
				if (okRow(fieldName)) {
					return fieldName;
				}

				if (Data == null) {
					return null;
				}

				// EntityType.MinValue is passed as the type for this lookup.
				return fieldName = GetField(EntityType.MinValue, FormWorkspace.getString("Name"));
			}
		}
        /// <summary>
        /// Gets field with name same as in fieldName arg.
        /// </summary>
        /// <param name="entity">the entity to check for the field
        /// Just specifies which type of field to go after.</param>
        /// <param name="fieldName">The name of the field.</param>
        /// <returns>The requested field</returns>
        public static DataSetTorleLio.FieldsRow GetField(DataSetTorleLio.EntitiesRow entity, string fieldName) {
            if ((okRow(entity) == false) || (fieldName == null))
                return null;
            return GetField((EntityType)entity.IDEntityType, fieldName);

        }

        #region GetField Cache
        /// <summary>
        /// Gets the cache of fields looked up by entity type and name
        /// </summary>
        public static Hashtable getFieldCache
        {
            get
            {
                if (internalGetFieldCache == null) {
                    internalGetFieldCache = new Hashtable();
                }
                return internalGetFieldCache;
            }
        }

        #endregion //end GetField Cache

        /// <summary>
		/// Gets field with name same as in fieldName arg.
		/// </summary>
		/// <param name="entityType">the entity type to get the field from</param>
		/// <param name="fieldName">the name of the field</param>
		/// <returns>get the requested field</returns>
		public static DataSetTorleLio.FieldsRow GetField(EntityType entityType, string fieldName)
		{
			// The key joins type and name with a dot. For example, a type Task and the field
			// "Status" give "Task.Status".
			string key = String.Format(CultureInfo.InvariantCulture,
				"{0}.{1}",entityType,fieldName);
			DataSetTorleLio.FieldsRow fr = (DataSetTorleLio.FieldsRow)getFieldCache[key];
			if (fr != null)
			{
				//if row was deleted, put null, forcing to find the updated row.
				if (fr.RowState == DataRowState.Deleted || fr.RowState == DataRowState.Detached)
				{
					// A cached row that was deleted or detached is dropped, so the lookup below
					// finds its replacement.
					getFieldCache[key] = null;
					fr = null;
				}
			}

			if (fr != null)
			{
				return fr;
			}

			if (Data == null) {
				return null;
			}

			DataSetTorleLio.EntityTypeFieldsDataTable objects = Data.EntityTypeFields;
            // Type value 0 uses an empty filter, so every type's fields are searched.
            string expression = (int)entityType == 0 ? string.Empty : string.Format(CultureInfo.InvariantCulture, "IDEntityType={0}", (int)entityType);
            DataSetTorleLio.EntityTypeFieldsRow[] rows = (DataSetTorleLio.EntityTypeFieldsRow[])objects.Select(expression);

			foreach (DataSetTorleLio.EntityTypeFieldsRow etf in rows) {
				if (okRow(etf))
				{
					DataSetTorleLio.FieldsRow f = etf.FieldsRow;
					if (okRow(f))
					{
						// Field names are compared after localization, so fieldName must be given
						// in the display language.
						if (FormWorkspace.getString(f.Name) == fieldName)
						{
							getFieldCache[key] = f;
							return f;
						}
					}
				}
			}
			return null;
		}

		public static void ClearFieldCache() {
			getFieldCache.Clear();
		}


        /// <summary>
        /// Gets the field type name of a FieldRow
        /// </summary>
        /// <param name="fr">a field row</param>
        /// <returns>the Name attribute of a FieldsRow's FieldTypesRow</returns>
        public static string GetFieldTypeName(DataSetTorleLio.FieldsRow fr)
        {
            if (okRow(fr))
            {
                DataSetTorleLio.FieldTypesRow ftr = fr.FieldTypesRow;
                if (okRow(ftr))
                {

                    return ftr.Name;
                }
            }

            return null;
        }

		/// <summary>
		/// Gets a list of allowed values for this field, if applicable
		/// </summary>
		/// <param name="fr"></param>
		/// <returns></returns>
		public static ArrayList GetFieldTypeChoices(DataSetTorleLio.FieldsRow fr) {
			if (okRow(fr)) {
				DataSetTorleLio.FieldTypesRow t = fr.FieldTypesRow;
				if (okRow(t)) {
					DataSetTorleLio.FieldTypeChoicesRow[] ftc =
						t.GetFieldTypeChoicesRows();
					ArrayList a = new ArrayList();
					foreach (DataSetTorleLio.FieldTypeChoicesRow f in ftc) {
						if (okRow(f)) {
							a.Add(f.Value);
						}
					}
					return a;
				}
			}
			// Null means the field or its type row is not valid. An empty list means the type has
			// no valid choices.
			return null;
		}

        /// <summary>
        /// Gets choices of a computed field that requiers
        /// a list of values rather than description/values
        /// from the dabase
        /// </summary>
        /// <param name="fieldName">field name</param>
        /// <returns>list of values as string</returns>
        public static ArrayList GetComputedFieldTypeChoices(string fieldName)
        {
            if (fieldName == FormWorkspace.getString("Assigned To (List)"))
            {
                ArrayList userList = new ArrayList();
                // No Everyone entity gives an empty list, not null. Null is kept for field names
                // that are not computed.
                if (Everyone == null)
                    return userList;

                foreach (DataSetTorleLio.EntitiesRow er in GetAllChildEntities(Everyone, EntityType.User,false))
                {
                    if (okRow(er))
                    {
                        userList.Add(Util.GetDisplayValue(er, FieldName).ToString());
                    }
                }
                // Users are sorted by their displayed Name, not in data set order.
                userList.Sort();

                return userList;
            }
            return null;
        }

        #endregion
    }
}
