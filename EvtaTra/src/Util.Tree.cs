using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using DataSetTorleLio = EvtaTra.DataSetOnProject;
namespace EvtaTra {
	public partial class Util {

		/// <summary>
		/// Builds the tree table breadth first. Each row carries Idx (numbered from 1 in the order
		/// rows are added), its parent's Idx (0 for the top level), ID, parent ID, icon, order and
		/// the comma-wrapped ID path, followed by one column per field. A child of a rejected
		/// entity takes the nearest accepted ancestor's Idx, so it attaches one level up.
		/// </summary>
		public static DataTable GetEntitiesTree(ArrayList entities, IsValidEntity isValidEntity, ArrayList fieldsCol) {
			DataTable result = new DataTable("Tree");
			result.Columns.AddRange(defaultColumnsTree);

			// Evitar fields duplicados.
			// Funciona porque la unidad atómica GetEntity(..) de este panel es
			// la misma que la consulta GetDataEntities(..).
			// Cuando el panel tenga otra unidad atómica habría que implementar otro método TreeReturnsObject a nivel de ClientUser para evitar duplicados.
			ArrayList refreshFieldsColCloned = (ArrayList)fieldsCol.Clone();
			ArrayList removeFields = new ArrayList();
			foreach (DataSetTorleLio.FieldsRow f in refreshFieldsColCloned) {
				try {
					// Adding a column with an existing name throws. The field is then dropped from
					// the cloned list, so each row's values stay aligned with the columns.
					result.Columns.Add(f.Name, GetType(f.FieldTypesRow.Name));
				} catch {
					// Si la columna está duplicada no se agregará
					removeFields.Add(f);
				}
			}
			foreach (DataSetTorleLio.FieldsRow f in removeFields) {
				refreshFieldsColCloned.Remove(f);
			}

			if (entities != null) {
				int idx = 0;

				ArrayList previusEntities = new ArrayList();
				ArrayList previusIdx = new ArrayList();
				ArrayList previusIdsPath = new ArrayList();

				// Agregar todas las entidades de primer nivel.
				foreach (DataSetTorleLio.EntitiesRow entity in entities) {
					string idsPath = String.Format(CultureInfo.InvariantCulture, ",{0},", entity.ID);
					if (isValidEntity == null || isValidEntity(entity)) {
						// The leading values must follow the column order of defaultColumnsTree.
						// Row arrays are positional.
						ArrayList row = new ArrayList(new object[] { ++idx, 0, entity.ID, Guid.Empty, GetIdxIcon(entity), 0, idsPath, String.Empty });
						foreach (DataSetTorleLio.FieldsRow field in refreshFieldsColCloned) {
							row.Add(GetDisplayValue(entity, field));
						}
						result.Rows.Add(row.ToArray());

						previusIdx.Add(idx);
					} else {
						previusIdx.Add(0);
					}
					previusEntities.Add(entity);
					previusIdsPath.Add(idsPath);
				}

				// Agregar entidades hijas.
				while (previusEntities.Count > 0) {
					ArrayList actualEntities = new ArrayList();
					ArrayList actualIdx = new ArrayList();
					ArrayList actualIdsPath = new ArrayList();

					for (int i = 0; i < previusEntities.Count; i++) {
						DataSetTorleLio.EntitiesRow previusEntity = (DataSetTorleLio.EntitiesRow)previusEntities[i];
						int prevIdx = (int)previusIdx[i];
						string prevIdsPath = (string)previusIdsPath[i];

						if (previusEntity.GetEntityChildrenRowsByEntitiesEntityChildrenParent().Length > 0) {
							foreach (OrderEntity entityChildOrder in GetOrderedChildEntities(previusEntity)) {
								int order = entityChildOrder.Order;
								DataSetTorleLio.EntitiesRow child = entityChildOrder.Entity;
								// The path grows by one ID for each level. Example: a root with ID
								// A and a child B give ",A," and then ",A,B,".
								string idsPath = String.Format(CultureInfo.InvariantCulture, "{0}{1},", prevIdsPath, child.ID);
								if (isValidEntity == null || isValidEntity(child)) {
									ArrayList row = new ArrayList(new object[] { ++idx, prevIdx, child.ID, previusEntity.ID, GetIdxIcon(child), order, idsPath, String.Empty });
									foreach (DataSetTorleLio.FieldsRow field in refreshFieldsColCloned) {
										row.Add(GetDisplayValue(child, field));
									}
									result.Rows.Add(row.ToArray());

									actualIdx.Add(idx);
								} else {
									// A rejected child is still queued so its descendants are
									// visited. They attach under prevIdx.
									actualIdx.Add(prevIdx);
								}
								actualEntities.Add(child);
								actualIdsPath.Add(idsPath);
							}
						}
					}

					previusEntities = actualEntities;
					previusIdx = actualIdx;
					previusIdsPath = actualIdsPath;
				}
			}

			// Accepting changes before the RowChanged handler is attached means the initial fill
			// raises no tracked edits.
			result.AcceptChanges();
			SetListenTree(result);
			return result;
		}

		public static void SetListenTree(DataTable tree) {
			tree.RowChanged += tree_RowChange;
		}

		public static void UpdateEntitiesTree(DataTable tree, ICollection rs, ArrayList refreshFieldsCol) {
			// This does nothing before the workspace's first load, and nothing on an empty tree.
			if (tree.Rows.Count == 0 || !FormWorkspace.FirstLoadComplete) {
				return;
			}
			if (refreshFieldsCol != null) {
				if (rs == null) {
					rs = tree.Rows;
				}

				foreach (DataSetTorleLio.FieldsRow field in refreshFieldsCol) {
					try {
						//Refrescar las filas en donde la columna actualizar esta NULL. 
						foreach (DataRow row in rs) {
							if (row[field.Name] == DBNull.Value) {
								lock (tree) {
									// The InternalChanges marker flags edits made here, for the
									// RowChanged handler. Adding the key twice throws, which is
									// why it is set and removed under the tree lock. Any exception
									// in this loop is swallowed, and the key is removed in any case.
									tree.ExtendedProperties.Add("InternalChanges", true);
									try {
									lock (row) {
										DataSetTorleLio.EntitiesRow entity = GetEntity((Guid)row["ID"]);
										object value = GetDisplayValue(entity, field);
										// A DBNull result leaves the cell untouched, so the row
										// will be tried again on the next refresh.
										if (value != DBNull.Value) {
											row[field.Name] = value;
										}
									}
									} finally {
									tree.ExtendedProperties.Remove("InternalChanges");
									}
								}
							}
						}
					} catch {
					}
				}
			}
		}

		public static void UpdateEntitiesTree(DataTable tree, DataSetTorleLio.FieldValuesRowChangeEvent e) {
			if (e.Action != DataRowAction.Change && e.Action != DataRowAction.Add && e.Action != DataRowAction.Delete) {
				return;
			}
			DataSetTorleLio.FieldValuesRow fieldValue = e.Row;
			DataSetTorleLio.EntitiesRow entity = fieldValue.EntitiesRow;
			DataSetTorleLio.FieldsRow field = fieldValue.FieldsRow;
			if (entity == null || field == null) {
				return;
			}

			lock (tree) {
				// "File Type" is handled even without its own column, because it sets the icon.
				if (tree.Columns.Contains(field.Name) || field.Name == "File Type") {
					tree.ExtendedProperties.Add("InternalChanges", true);
					try {

					foreach (DataRow row in tree.Select(String.Format(CultureInfo.InvariantCulture, "ID='{0}'", entity.ID))) {
						// Deleting the FieldName value does not clear the cell, so the row keeps
						// its displayed name.
						if (e.Action != DataRowAction.Delete || field != FieldName) {
							if (tree.Columns.Contains(field.Name)) {
								row[field.Name] = e.Action != DataRowAction.Delete ? GetDisplayValue(fieldValue) : DBNull.Value;
							}

							if (field.Name == "File Type") {
								row["IdxIcon"] = GetIdxIcon(entity, e.Action != DataRowAction.Delete ? GetDisplayValue(fieldValue) : DBNull.Value);
							}
							// Accepting each edit keeps the tree with no pending changes.
							row.AcceptChanges();
						}
					}

					} finally {
					tree.ExtendedProperties.Remove("InternalChanges");
					}
				}
			}
		}

		public static void UpdateEntitiesTree(DataTable tree, IsValidEntity isValidEntity, IsValidEntity isDirectValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e) {
			UpdateEntitiesTree(tree, isValidEntity, isDirectValidEntity, e, defaultFields);
		}

		public static void UpdateEntitiesTree(DataTable tree, IsValidEntity isValidEntity, IsValidEntity isDirectValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e, ArrayList fields) {
			UpdateEntitiesTree(Account, tree, isValidEntity, isDirectValidEntity, e, fields);
		}

		public static void UpdateEntitiesTreeFavorites(DataTable tree, IsValidEntity isValidEntity, IsValidEntity isDirectValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e) {
			UpdateEntitiesTreeFavorites(tree, isValidEntity, isDirectValidEntity, e, defaultFields);
		}

		public static void UpdateEntitiesTreeFavorites(DataTable tree, IsValidEntity isValidEntity, IsValidEntity isDirectValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e, ArrayList fields) {
			UpdateEntitiesTreeFavorites(Account, tree, isValidEntity, isDirectValidEntity, e, fields);
		}

		// Para el tree de favoritos (tiene que traer todos los IdsPath posibles).
		private static string getAllIdsPathInclude(DataSetTorleLio.EntitiesRow p, DataSetTorleLio.EntitiesRow c, DataSetTorleLio.EntitiesRow cpInclude) {
			if (p == c) {
				return ",";
			}
			if (p == cpInclude) {
				return String.Format(CultureInfo.InvariantCulture, ",{0},", p.ID);
			}
			foreach (DataSetTorleLio.EntitiesRow child in GetChildEntities(p, false)) {
				if (GetAllParentEntitiesIncluding(c, cpInclude).Contains(child)) {
					return String.Format(CultureInfo.InvariantCulture, ",{0}{1}", p.ID, getAllIdsPathInclude(child, c, cpInclude));
				}
			}
			return ",";
		}

		/// <summary>
		/// Keeps the first field for each name, whose case counts no more than in the tables' column
		/// names, and keeps the input order. This is O(n²) in the number of fields.
		/// </summary>
		private static ArrayList removeDuplicateFields(ArrayList fields) {
			ArrayList newArray = new ArrayList();
			foreach (DataSetTorleLio.FieldsRow field in fields) {
				bool duplicate = false;
				foreach (DataSetTorleLio.FieldsRow nfield in newArray) {
					if (string.Compare(field.Name, nfield.Name, true) == 0) {
						duplicate = true;
						break;
					}
				}
				if (!duplicate) {
					newArray.Add(field);
				}
			}
			return newArray;
		}

		/*
		Notas del algoritmo para agregar o eliminar tr (copientes de tree) de FormEntityUserTree que
		se encuentran en el mismo nivel que la entidad que llego actualizar (entrada en EntityChildren); modificando
		UpdateEntitiesTree, es incompleto, pero importante en este momento.
		Algoritmo:
		 * Primero se obtienen todos los indices de FormEntityUserTree para la entidad padre
		   que llego actualizar, si no se encontraron todos los indices se cargara todo el tree hasta esta
		   entidad, y en ese llamado recursivo ya se obtendran los tree index nesesarios.
		 * Segundo se obtienen los datos de la entidad hijo que llego actualizar.
		 * Tercero inicia el llamado recursivo para entidades hijas que llego actualizar o eliminar,
		   si el llamado es para eliminar elimina recursivamente todos los tr (copientes de tree) que contengan
		   la entidad hijo siempre y cuando no existan mas tr padres, solo remueve tr qeu tengan como padre la
		   entidad padre que llego actualizar, esto es sin el parametro addParent.
		   Si el llamado es para agregar no solo agrega el hijo que llego en el parametro entidad si no que
		   recursivamente agrega entidades hijas si se le hizo llamado con el parametro addParents. Es decir el
		   llamado recursivo despues de agregar el hijo de nivel 1 es sin hacer uso del parametro entityChildRelation;
		   y en el ciclo nuevo de recursividad el nivel de hijos sera el 2 entonces el llamado recursivo siguiente
		   se le hara sin el parametro addParents y agregara solo los de nivel 2; si se call para actualizar o eliminar estos
		   ya no son llamados recursivos.
		 */

		public static void UpdateEntitiesTree(DataSetTorleLio.EntitiesRow entity, DataTable tree, IsValidEntity isValidEntity, IsValidEntity isDirectValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e, ArrayList fieldsCol) {
			UpdateEntitiesTree(entity, tree, isValidEntity, isDirectValidEntity, e, fieldsCol, true);
		}

		public static void UpdateEntitiesTree(DataSetTorleLio.EntitiesRow entity, DataTable tree, IsValidEntity isValidEntity, IsValidEntity isDirectValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e, ArrayList fieldsCol, bool addParents) {

			ArrayList refreshFieldsCol = removeDuplicateFields(fieldsCol);
			DataSetTorleLio.EntityChildrenRow entityChildSon = e.Row;
			DataSetTorleLio.EntitiesRow entitySonParent = entityChildSon.EntitiesRowByEntitiesEntityChildrenParent;
			DataSetTorleLio.EntitiesRow entitySonChild = entityChildSon.EntitiesRowByEntitiesEntityChildrenChild;
			if (entitySonParent == null || entitySonChild == null) {
				return;
			}

			switch (e.Action) {
				case DataRowAction.Add:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						if (isValidEntity == null || isValidEntity(entitySonChild)) {
							ArrayList indexes = getTreeTableIndexes(entity, tree, entitySonParent, isValidEntity);
							// With no index, the parent is not yet shown under entity. With
							// addParents set, each link above the parent is replayed as an Add
							// with a null isValidEntity, which builds the missing ancestors, and
							// the indexes are then read again. Without addParents an empty list
							// means nothing is added at this level.
							if (indexes.Count == 0) { // Si no hay indice es porque la relacion no se alcanza desde entity por el Expand que defina FormEntityUserTree no se necesita actualizar indice, debido a que si se desean ver los datos se dara refrescado de estos. Pero como el padre no se alcanza este el mismo nivel entonces actualiza a no valido y el proceso se complementa en UpdateEntityUserTree.
								if (addParents) {
									foreach (DataSetTorleLio.EntityChildrenRow entityChildFather in entitySonParent.GetEntityChildrenRowsByEntitiesEntityChildrenChild()) { // Inicia el ciclo recursivo (hacia arriba) para refrescar los datos con la entidad que llego para actualizar.
										// Passing null for isValidEntity means ancestors are added
										// even if the filter would reject them, so the child has a
										// place to hang. These upward calls use the default
										// addParents of true, so they can climb further.
										UpdateEntitiesTree(entity, tree, null, isDirectValidEntity, new DataSetTorleLio.EntityChildrenRowChangeEvent(entityChildFather, DataRowAction.Add), refreshFieldsCol);
									}
									indexes = getTreeTableIndexes(entity, tree, entitySonParent, isValidEntity); // Volviendo de el ciclo recursivo a pasar los datos se actualizo el padre y ya se pueden agregar estos datos.
								}
							}

							// New Idx values continue from the last row's Idx. This assumes rows
							// are appended in increasing Idx order, which every insert here keeps
							// by adding only at the end.
							int lastIdx = tree.Rows.Count > 0 ? (int)tree.Rows[tree.Rows.Count - 1]["Idx"] : 0;
							foreach (int index in indexes) {
								// The check on IdxParent and ID skips a parent index that already
								// holds this child, so repeated or replayed Add events do not
								// duplicate rows.
								if (tree.Select(String.Format(CultureInfo.InvariantCulture, "IdxParent={0} and ID='{1}'", index, entitySonChild.ID)).Length <= 0) {

									DataRow[] treeRowChildExist = tree.Select(String.Format(CultureInfo.InvariantCulture, "Idx={0}", index));
									string idsPath;
									// When no row holds the index, the IdsPath is built from the
									// entity graph, passing through entitySonParent. In that case
									// IDParent is written as Guid.Empty, as for a top-level row.
									if (treeRowChildExist.Length <= 0) {
										idsPath = String.Format(CultureInfo.InvariantCulture, "{0}", getAllIdsPathInclude(entity, entitySonChild, entitySonParent)); // Hubiera funcionado con (entity,entitySonChild,entitySonParent) como (,,entitySonParent) hubiera sido con (entity,entitySonChild,entitySonParent) como (entity,,), pero se puso este include pues es muuy probabla que use en favoritos, y es mas eficiente hacerlo ahora que despues.
									} else {
										idsPath = (string)treeRowChildExist[0]["AllParentIDs"];
									}
									string idsPathChild = String.Format(CultureInfo.InvariantCulture, "{0}{1},", idsPath, entitySonChild.ID);

									ArrayList row = new ArrayList(new object[] { ++lastIdx, index, entitySonChild.ID, treeRowChildExist.Length > 0 ? entitySonParent.ID : Guid.Empty, GetIdxIcon(entitySonChild), entityChildSon.Order, idsPathChild, String.Empty });
									foreach (DataSetTorleLio.FieldsRow field in refreshFieldsCol) {
										row.Add(GetDisplayValue(entitySonChild, field));
									}
									DataRow newRow = tree.NewRow();
									newRow.ItemArray = row.ToArray();
									tree.Rows.Add(newRow);
									newRow.AcceptChanges();
								}
							}

							foreach (DataSetTorleLio.EntityChildrenRow entityChildSonChild in entitySonChild.GetEntityChildrenRowsByEntitiesEntityChildrenParent()) { // Inicia el ciclo recursivo (hacia abajo) para refrescar los datos con la entidad que llego para actualizar.
								// The downward calls pass addParents false. Descendants are only
								// added under rows that already exist and never build ancestors
								// again.
								UpdateEntitiesTree(entity, tree, isValidEntity, isDirectValidEntity, new DataSetTorleLio.EntityChildrenRowChangeEvent(entityChildSonChild, DataRowAction.Add), refreshFieldsCol, false);
							}
						}
					}
					break;
				case DataRowAction.Delete:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						DataRow[] rows = tree.Select(String.Format(CultureInfo.InvariantCulture, "IDParent='{0}' and ID='{1}'", entitySonParent.ID, entitySonChild.ID));
						foreach (DataRow row in rows) {
							deleteAllRows(tree, row, isDirectValidEntity);
						}
						// Top-level rows store Guid.Empty as IDParent, so the match on IDParent
						// above misses them. When the parent is the root entity, the first-level
						// copies are found by IdxParent 0 instead.
						if (entitySonParent == entity) {
							// Busca la entidad hija a eliminar siempre que sea una entidad de primer nivel
							DataRow[] rowsEntitySonChild = tree.Select(String.Format(CultureInfo.InvariantCulture, "IdxParent=0 and ID='{0}'", entitySonChild.ID));
							foreach (DataRow row in rowsEntitySonChild) {
								deleteAllRows(tree, row, isDirectValidEntity);
							}
						}
					}

					break;
				case DataRowAction.Change:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						DataRow[] rows = tree.Select(String.Format(CultureInfo.InvariantCulture, "IDParent='{0}' and ID='{1}'", entitySonParent.ID, entitySonChild.ID));
						foreach (DataRow row in rows) {
							// Only the Order value is updated here, and only when it differs,
							// which avoids redundant row changes.
							if (okRow(row) && entityChildSon.Order != (int)row["Order"]) {
								row["Order"] = entityChildSon.Order;
								row.AcceptChanges();
							}
						}
					}
					break;
			}
		}

		public static void UpdateEntitiesTreeFavorites(DataSetTorleLio.EntitiesRow entity, DataTable tree, IsValidEntity isValidEntity, IsValidEntity isDirectValidEntity, DataSetTorleLio.EntityChildrenRowChangeEvent e, ArrayList fieldsCol) {
			ArrayList refreshFieldsCol = removeDuplicateFields(fieldsCol);
			DataSetTorleLio.EntityChildrenRow entityChildSon = e.Row;
			DataSetTorleLio.EntitiesRow entitySonParent = entityChildSon.EntitiesRowByEntitiesEntityChildrenParent;
			DataSetTorleLio.EntitiesRow entitySonChild = entityChildSon.EntitiesRowByEntitiesEntityChildrenChild;
			if (entitySonParent == null || entitySonChild == null) {
				return;
			}

			switch (e.Action) {
				case DataRowAction.Add:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						if (isValidEntity == null || isValidEntity(entitySonChild)) {
							ArrayList indexes = getTreeTableIndexes(tree, entitySonParent, isValidEntity);

							int lastIdx = tree.Rows.Count > 0 ? (int)tree.Rows[tree.Rows.Count - 1]["Idx"] : 0;
							foreach (int index in indexes) {
								if (tree.Select(String.Format(CultureInfo.InvariantCulture, "IdxParent={0} and ID='{1}'", index, entitySonChild.ID)).Length <= 0) {

									DataRow[] treeRowChild = tree.Select(String.Format(CultureInfo.InvariantCulture, "Idx={0}", index));
									string idsPath;
									if (treeRowChild.Length <= 0) {
										idsPath = String.Format(CultureInfo.InvariantCulture, "{0}", getAllIdsPathInclude(entity, entitySonChild, entitySonParent)); // Descripción en UpdateEntitiesTree no Favorite
									} else {
										idsPath = (string)treeRowChild[0]["AllParentIDs"];
									}
									string idsPathChild = String.Format(CultureInfo.InvariantCulture, "{0}{1},", idsPath, entitySonChild.ID);

									ArrayList row = new ArrayList(new object[] { ++lastIdx, index, entitySonChild.ID, treeRowChild.Length > 0 ? entitySonParent.ID : Guid.Empty, GetIdxIcon(entitySonChild), entityChildSon.Order, idsPathChild, String.Empty });
									foreach (DataSetTorleLio.FieldsRow field in refreshFieldsCol) {
										row.Add(GetDisplayValue(entitySonChild, field));
									}
									DataRow newRow = tree.NewRow();
									newRow.ItemArray = row.ToArray();
									tree.Rows.Add(newRow);
									newRow.AcceptChanges();
								}
							}

							foreach (DataSetTorleLio.EntityChildrenRow entityChildSonChild in entitySonChild.GetEntityChildrenRowsByEntitiesEntityChildrenParent()) { // Inicia el ciclo recursivo (hacia abajo) para refrescar los datos con la entidad que llego para actualizar.
								UpdateEntitiesTreeFavorites(tree, isValidEntity, isDirectValidEntity, new DataSetTorleLio.EntityChildrenRowChangeEvent(entityChildSonChild, DataRowAction.Add), refreshFieldsCol);
							}
						}
					}
					break;
				case DataRowAction.Delete:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						DataRow[] rows = tree.Select(String.Format(CultureInfo.InvariantCulture, "IDParent='{0}' and ID='{1}'", entitySonParent.ID, entitySonChild.ID));
						foreach (DataRow row in rows) {
							deleteAllRows(tree, row, isDirectValidEntity);
						}
						// Runs when the child has at most one parent left, so a first-level copy
						// of it (IdxParent 0) would be orphaned and is removed as well.
						if (GetAllParentEntities(entitySonChild).Count <= 1) { // Sera entity como padre 100% se eliminara
							// Busca la entidad hija a eliminar siempre que sea una entidad de primer nivel
							DataRow[] rowsEntitySonChild = tree.Select(String.Format(CultureInfo.InvariantCulture, "IdxParent=0 and ID='{0}'", entitySonChild.ID));
							foreach (DataRow row in rowsEntitySonChild) {
								deleteAllRows(tree, row, isDirectValidEntity);
							}
						}
					}
					break;
				case DataRowAction.Change:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						DataRow[] rows = tree.Select(String.Format(CultureInfo.InvariantCulture, "IDParent='{0}' and ID='{1}'", entitySonParent.ID, entitySonChild.ID));
						foreach (DataRow row in rows) {
							if (okRow(row) && entityChildSon.Order != (int)row["Order"]) {
								row["Order"] = entityChildSon.Order;
								row.AcceptChanges();
							}
						}
					}
					break;
			}
		}

		private static void deleteAllRows(DataTable tree, DataRow p, IsValidEntity isDirectValidEntity) {
			DataRow secondirectParentRow = null;

			lock (p) {
				if (!okRow(p)) {
					return;
				}

				int idx = (int)p["Idx"];
				// Children are removed depth first with a null isDirectValidEntity, so only the
				// top row of the subtree can trigger the climb to the parent.
				foreach (DataRow child in tree.Select(String.Format(CultureInfo.InvariantCulture, "IdxParent={0}", idx))) {
					deleteAllRows(tree, child, null);
				}

				// Si el parent no es el entity que llego actualizar el sistema buscara en el arbol parent para usar isDirectValidEntity(parent) y eliminar, esto solo aplica para entity="Files" con isDirectValidEntity="Not a Folder".
				if (isDirectValidEntity != null) {
					int idxParent = (int)p["IdxParent"];
					if (idxParent > 0) {
						DataRow[] parents = tree.Select(String.Format(CultureInfo.InvariantCulture, "Idx={0}", idxParent));
						foreach (DataRow parent in parents) {
							object idParentValue = parent["ID"];
							if (idParentValue != null && idParentValue != DBNull.Value) {
								Guid idParent = (Guid)idParentValue;
								DataSetTorleLio.EntitiesRow parentEntity = GetEntity(idParent);
								if (!isDirectValidEntity(parentEntity)) {
									// Runs only when the parent row's entity fails
									// isDirectValidEntity and this row is its last remaining child
									// (at most one match, the row being deleted). The parent is
									// then deleted too, after this row, so a parent left with no
									// children does not stay in the tree.
									if (tree.Select(String.Format(CultureInfo.InvariantCulture, "IdxParent={0}", idxParent)).Length <= 1) { // Siempre existen datos uno (debido a que se elimina en este momento esta parent que llego deteleted pero sin isDirectValidEntity, para cambiarlo despues), solo se eliminara si no hay mas datos, es decir todos estariarn eliminados con este algoritmo (por no pasar isDirectValidEntity) y parent tambien es eliminado debido a que no se refresco con "isDirectValidEntity", por tanto parent y sus hijos no serian mostrados en vista de arbol; y el algoritmo se complementa con el otro visto anteriormente (como no ok todos lo que no esten en el tree y se actualice y no tenga a algun hijo como actualizado tambien se eliminara). Como lo busca por idxParent se es el primer hijo de un padre entonces primero nivel.
										secondirectParentRow = parent; // Si type del file folder en FilesFT fuera "Not a Folder", se actualizara el parent
										break;
									}
								}
							}
						}
					}
				}

				// okRow is checked again because a nested call may already have deleted p.
				// Accepting at once removes the row from the table, so later Select calls do not
				// see it.
				if (okRow(p)) {
					p.Delete();
					tree.AcceptChanges();
				}
			}

			// The parent is deleted outside the lock on p, after p is already gone. Its own
			// isDirectValidEntity check can then climb one more level, so an emptied chain of
			// rejected parents is removed from the bottom up.
			if (secondirectParentRow != null) {
				deleteAllRows(tree, secondirectParentRow, isDirectValidEntity);
			}
		}

		public static void UpdateEntitiesTree(ArrayList entities, DataTable tree, IsValidEntity isValidEntity, DataSetTorleLio.EntityRelationsRowChangeEvent e) {
			UpdateEntitiesTree(entities, tree, isValidEntity, e, defaultFields);
		}

		public static void UpdateEntitiesTree(ArrayList entities, DataTable tree, IsValidEntity isValidEntity, DataSetTorleLio.EntityRelationsRowChangeEvent e, ArrayList fieldsCol) {
			ArrayList refreshFieldsCol = removeDuplicateFields(fieldsCol);
			DataSetTorleLio.EntityRelationsRow entityRelation = e.Row;
			DataSetTorleLio.EntitiesRow parent = entityRelation.EntitiesRowByEntitiesEntityRelationsParent;

			// Only relations owned by the current user entity change this tree. Their children are
			// always added at the first level with IdxParent 0 and IDParent Guid.Empty.
			if (parent != CurrentUserEntity) {
				return;
			}

			DataSetTorleLio.EntitiesRow entityChild = entityRelation.EntitiesRowByEntitiesEntityRelationsChild;
			if (parent == null || entityChild == null) {
				return;
			}

			switch (e.Action) {
				case DataRowAction.Add:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						if (isValidEntity == null || isValidEntity(entityChild)) {
							string idsPath = String.Format(CultureInfo.InvariantCulture, ",");
							string idsPathChild = String.Format(CultureInfo.InvariantCulture, "{0}{1},", idsPath, entityChild.ID);

							int lastIdx = tree.Rows.Count > 0 ? (int)tree.Rows[tree.Rows.Count - 1]["Idx"] : 0;
							ArrayList row = new ArrayList(new object[] { ++lastIdx, 0, entityChild.ID, Guid.Empty, GetIdxIcon(entityChild), entityRelation.Order, idsPathChild, String.Empty });
							foreach (DataSetTorleLio.FieldsRow field in refreshFieldsCol) {
								row.Add(GetDisplayValue(entityChild, field));
							}
							DataRow newRow = tree.NewRow();
							newRow.ItemArray = row.ToArray();
							tree.Rows.Add(newRow);
							newRow.AcceptChanges();

							foreach (DataSetTorleLio.EntityChildrenRow entityChildSonChild in entityChild.GetEntityChildrenRowsByEntitiesEntityChildrenParent()) { // Inicia el ciclo recursivo (hacia abajo) para refrescar los datos con la entidad que llego para actualizar.
								UpdateEntitiesTree(tree, isValidEntity, null, new DataSetTorleLio.EntityChildrenRowChangeEvent(entityChildSonChild, DataRowAction.Add), refreshFieldsCol);
							}
						}
					}
					break;
				case DataRowAction.Delete:
					lock (tree) { // Actualizar los datos para el arbol de 'tree'.
						// First-level rows were added with IDParent Guid.Empty, so deletion
						// matches on that value and not on the relation's parent.
						DataRow[] rows = tree.Select(String.Format(CultureInfo.InvariantCulture, "IDParent='{0}' and ID='{1}'", Guid.Empty, entityChild.ID));
						foreach (DataRow row in rows) {
							deleteAllRows(tree, row, null);
						}
					}
					break;

			}

		}
	}
}
