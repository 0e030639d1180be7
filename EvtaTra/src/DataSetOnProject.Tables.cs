/*
 * Holds the project data in memory as thirteen typed tables. Each has a table class that declares
 * its columns and primary key, a row class with typed properties over those columns, and an
 * event-args class for its row events. InitClass adds every table before any relation, then ties
 * each child column to a parent key, so rows must be added parent first: Entities, then
 * Identities, then Users, then Log. Deleting a row cascades to everything below it, so removing an
 * entity also removes its links, values, permissions, identity and user.
 */
namespace EvtaTra {
	partial class DataSetOnProject {
		private void InitClass() {
			// DataSetName and Namespace are the names the set carries when it is written as XML or
			// as a schema.
			this.DataSetName = "DataSetOnProject";
			this.Namespace = "http://tempuri.org/DataSetOnProject.xsd";
			base.Tables.Add(this.tableEntities = new EntitiesDataTable());
			base.Tables.Add(this.tableEntityChildren = new EntityChildrenDataTable());
			base.Tables.Add(this.tableEntityRelations = new EntityRelationsDataTable());
			base.Tables.Add(this.tableEntityTypeFields = new EntityTypeFieldsDataTable());
			base.Tables.Add(this.tableFields = new FieldsDataTable());
			base.Tables.Add(this.tableFieldTypeChoices = new FieldTypeChoicesDataTable());
			base.Tables.Add(this.tableFieldTypes = new FieldTypesDataTable());
			base.Tables.Add(this.tableFieldValues = new FieldValuesDataTable());
			base.Tables.Add(this.tableIdentities = new IdentitiesDataTable());
			base.Tables.Add(this.tableLog = new LogDataTable());
			base.Tables.Add(this.tableNotifications = new NotificationsDataTable());
			base.Tables.Add(this.tablePermissions = new PermissionsDataTable());
			base.Tables.Add(this.tableUsers = new UsersDataTable());
			// each relation adds its foreign-key constraint (delete and update cascade)
			this.Relations.Add(this.relationEntitiesEntityChildrenParent = new global::System.Data.DataRelation("EntitiesEntityChildrenParent", this.tableEntities.columnID, this.tableEntityChildren.columnIDEntityParent));
			this.Relations.Add(this.relationEntitiesEntityChildrenChild = new global::System.Data.DataRelation("EntitiesEntityChildrenChild", this.tableEntities.columnID, this.tableEntityChildren.columnIDEntityChild));
			this.Relations.Add(this.relationEntitiesEntityRelationsParent = new global::System.Data.DataRelation("EntitiesEntityRelationsParent", this.tableEntities.columnID, this.tableEntityRelations.columnIDEntityParent));
			this.Relations.Add(this.relationEntitiesEntityRelationsChild = new global::System.Data.DataRelation("EntitiesEntityRelationsChild", this.tableEntities.columnID, this.tableEntityRelations.columnIDEntityChild));
			// EntityTypeFields hangs from Fields through IDField and from FieldTypes through
			// IDDisplayType. A DBNull child value passes a foreign key check, so a row may have no
			// display type.
			this.Relations.Add(this.relationFieldsEntityTypeFields = new global::System.Data.DataRelation("FieldsEntityTypeFields", this.tableFields.columnID, this.tableEntityTypeFields.columnIDField));
			this.Relations.Add(this.relationFieldTypesEntityTypeFields = new global::System.Data.DataRelation("FieldTypesEntityTypeFields", this.tableFieldTypes.columnID, this.tableEntityTypeFields.columnIDDisplayType));
			this.Relations.Add(this.relationFieldTypesFieldTypeChoices = new global::System.Data.DataRelation("FieldTypesFieldTypeChoices", this.tableFieldTypes.columnID, this.tableFieldTypeChoices.columnIDFieldType));
			this.Relations.Add(this.relationFieldTypesFields = new global::System.Data.DataRelation("FieldTypesFields", this.tableFieldTypes.columnID, this.tableFields.columnIDFieldType));
			// A FieldValues row needs both its field and its entity to exist, and removing either
			// one deletes the value with it.
			this.Relations.Add(this.relationFieldsFieldValues = new global::System.Data.DataRelation("FieldsFieldValues", this.tableFields.columnID, this.tableFieldValues.columnIDField));
			this.Relations.Add(this.relationEntitiesFieldValues = new global::System.Data.DataRelation("EntitiesFieldValues", this.tableEntities.columnID, this.tableFieldValues.columnIDEntity));
			this.Relations.Add(this.relationEntitiesPermissions = new global::System.Data.DataRelation("EntitiesPermissions", this.tableEntities.columnID, this.tablePermissions.columnIDEntity));
			// Identities.IDEntity is both its table's whole key and a reference to Entities.ID, so
			// an entity has at most one identity, and Permissions and Users key on that same Guid.
			this.Relations.Add(this.relationEntitiesIdentities = new global::System.Data.DataRelation("EntitiesIdentities", this.tableEntities.columnID, this.tableIdentities.columnIDEntity));
			this.Relations.Add(this.relationIdentitiesPermissions = new global::System.Data.DataRelation("IdentitiesPermissions", this.tableIdentities.columnIDEntity, this.tablePermissions.columnIDIdentity));
			this.Relations.Add(this.relationIdentitiesUsers = new global::System.Data.DataRelation("IdentitiesUsers", this.tableIdentities.columnIDEntity, this.tableUsers.columnIDIdentity));
			// Log and Notifications point at Users.IDIdentity, not at Identities, so a log row
			// that names a user can only be added once that Users row exists.
			this.Relations.Add(this.relationUsersLog = new global::System.Data.DataRelation("UsersLog", this.tableUsers.columnIDIdentity, this.tableLog.columnIDUser));
			this.Relations.Add(this.relationUsersNotifications = new global::System.Data.DataRelation("UsersNotifications", this.tableUsers.columnIDIdentity, this.tableNotifications.columnIDUser));
			// A Log row can hang from an entity as well as a user, and deleting either parent
			// deletes the row when its column holds that parent's ID.
			this.Relations.Add(this.relationEntitiesLog = new global::System.Data.DataRelation("EntitiesLog", this.tableEntities.columnID, this.tableLog.columnIDEntity));
		}

		/// <summary>
		/// Reacts only to removals by rerunning InitVars; additions and refreshes of the watched
		/// collection are ignored.
		/// </summary>
		private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
			if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
				this.InitVars();
			}
		}

		/// <summary>
		/// Copies table-level settings onto a table made by one of the copying constructors, which
		/// add no columns themselves. CaseSensitive, Locale and Namespace are copied only where the
		/// source differs from its DataSet, so a value inherited from the set stays inherited. For
		/// example, a source with the set's locale leaves to.Locale untouched. table.DataSet must
		/// not be null, or the first comparison throws a NullReferenceException.
		/// </summary>
		private static void InitTable(global::System.Data.DataTable to, global::System.Data.DataTable table) {
			if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
				to.CaseSensitive = table.CaseSensitive;
			}
			// Locales are compared by their names, so two CultureInfo objects for the same culture
			// count as equal.
			if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
				to.Locale = table.Locale;
			}
			if ((table.Namespace != table.DataSet.Namespace)) {
				to.Namespace = table.Namespace;
			}
			// These three are copied whatever the DataSet holds.
			to.Prefix = table.Prefix;
			to.MinimumCapacity = table.MinimumCapacity;
			to.DisplayExpression = table.DisplayExpression;
		}

		/// <summary>
		/// Handler type for EntitiesRowChanged; the args carry the typed row and the DataRowAction,
		/// such as Add or Change.
		/// </summary>
		public delegate void EntitiesRowChangeEventHandler(object sender, EntitiesRowChangeEvent e);

		public partial class EntitiesDataTable : global::System.Data.DataTable {
			/// <summary>
			/// The column fields are internal so that the row class can index by DataColumn rather
			/// than by name. InitClass sets them for a new table and InitVars sets them from
			/// Columns; until one of these runs, they are null.
			/// </summary>
			internal global::System.Data.DataColumn columnID, columnIDEntityType, columnCreatedBy, columnCreatedDate, columnModifiedBy, columnModifiedDate;

			/// <summary>
			/// The public constructor builds the columns and key itself. The copying constructor
			/// below only copies settings and leaves the column fields null, so InitVars must run
			/// before any row property is used.
			/// </summary>
			public EntitiesDataTable() : base("Entities") {
				this.InitClass();
			}

			internal EntitiesDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			/// <summary>
			/// Counts every row in Rows, including rows marked Deleted that AcceptChanges has not
			/// yet removed.
			/// </summary>
			public int Count {
				get { return this.Rows.Count; }
			}

			internal global::System.Data.DataColumn ModifiedByColumn {
				get { return this.columnModifiedBy; }
			}

			internal global::System.Data.DataColumn ModifiedDateColumn {
				get { return this.columnModifiedDate; }
			}

			public event EntitiesRowChangeEventHandler EntitiesRowChanged;

			/// <summary>
			/// The values go into ItemArray by position, so they must follow the column order set
			/// in InitClass: ID, type, creator, created, modifier, modified. Rows.Add throws a
			/// ConstraintException when the ID is already present, because ID is the primary key.
			/// </summary>
			public EntitiesRow AddEntitiesRow(global::System.Guid ID, int IDEntityType, global::System.Guid CreatedBy, global::System.DateTime CreatedDate, global::System.Guid ModifiedBy, global::System.DateTime ModifiedDate) {
				EntitiesRow rowEntitiesRow = ((EntitiesRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {ID, IDEntityType, CreatedBy, CreatedDate, ModifiedBy, ModifiedDate};
				rowEntitiesRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowEntitiesRow);
				return rowEntitiesRow;
			}

			/// <summary>
			/// Looks the Guid up through the primary-key index and returns null when no row has it.
			/// </summary>
			public EntitiesRow FindByID(global::System.Guid ID) {
				return ((EntitiesRow)(this.Rows.Find(new object[] {ID})));
			}

			/// <summary>
			/// Rebinds the cached fields to the columns now in Columns, matching by name. A name
			/// that is not found leaves its field null, and the next typed property that uses that
			/// field throws.
			/// </summary>
			internal void InitVars() {
				this.columnID = base.Columns["ID"];
				this.columnIDEntityType = base.Columns["IDEntityType"];
				this.columnCreatedBy = base.Columns["CreatedBy"];
				this.columnCreatedDate = base.Columns["CreatedDate"];
				this.columnModifiedBy = base.Columns["ModifiedBy"];
				this.columnModifiedDate = base.Columns["ModifiedDate"];
			}

			/// <summary>
			/// Setting PrimaryKey makes ID unique and non-nullable, which FindByID and every
			/// relation from Entities.ID depend on.
			/// </summary>
			private void InitClass() {
				base.Columns.Add(this.columnID = new global::System.Data.DataColumn("ID", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDEntityType = new global::System.Data.DataColumn("IDEntityType", typeof(int)));
				base.Columns.Add(this.columnCreatedBy = new global::System.Data.DataColumn("CreatedBy", typeof(global::System.Guid)));
				base.Columns.Add(this.columnCreatedDate = new global::System.Data.DataColumn("CreatedDate", typeof(global::System.DateTime)));
				base.Columns.Add(this.columnModifiedBy = new global::System.Data.DataColumn("ModifiedBy", typeof(global::System.Guid)));
				base.Columns.Add(this.columnModifiedDate = new global::System.Data.DataColumn("ModifiedDate", typeof(global::System.DateTime)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnID};
			}

			/// <summary>
			/// NewRow goes through this override, so every row this table creates is an EntitiesRow
			/// and the casts in AddEntitiesRow and OnRowChanged hold.
			/// </summary>
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new EntitiesRow(builder);
			}

			/// <summary>
			/// DataTable creates its row arrays with this element type, so the DataRow[] results of
			/// GetChildRows or Select for this table can be cast to EntitiesRow[].
			/// </summary>
			protected override global::System.Type GetRowType() {
				return typeof(EntitiesRow);
			}

			/// <summary>
			/// The base call raises the untyped RowChanged first, so its handlers see the change
			/// before EntitiesRowChanged handlers do; Changed is the only typed event on this
			/// table.
			/// </summary>
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.EntitiesRowChanged != null)) {
					this.EntitiesRowChanged(this, new EntitiesRowChangeEvent(((EntitiesRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class EntitiesRow : global::System.Data.DataRow {
			/// <summary>
			/// The owning table is cached once, and each property reads that table's column field
			/// on every call, so columns rebound by InitVars are picked up by existing rows.
			/// </summary>
			private EntitiesDataTable tableEntities;

			internal EntitiesRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableEntities = ((EntitiesDataTable)(this.Table));
			}

			public global::System.Guid ID {
				get { return ((global::System.Guid)(this[this.tableEntities.columnID])); }
				set { this[this.tableEntities.columnID] = value; }
			}

			public int IDEntityType {
				// A DBNull in a value-type column makes this cast throw an InvalidCastException,
				// while the string properties of these rows use "as" and return null instead.
				get { return ((int)(this[this.tableEntities.columnIDEntityType])); }
				set { this[this.tableEntities.columnIDEntityType] = value; }
			}

			public global::System.Guid CreatedBy {
				get { return ((global::System.Guid)(this[this.tableEntities.columnCreatedBy])); }
				set { this[this.tableEntities.columnCreatedBy] = value; }
			}

			public global::System.DateTime CreatedDate {
				get { return ((global::System.DateTime)(this[this.tableEntities.columnCreatedDate])); }
				set { this[this.tableEntities.columnCreatedDate] = value; }
			}

			public global::System.Guid ModifiedBy {
				get { return ((global::System.Guid)(this[this.tableEntities.columnModifiedBy])); }
				set { this[this.tableEntities.columnModifiedBy] = value; }
			}

			public global::System.DateTime ModifiedDate {
				get { return ((global::System.DateTime)(this[this.tableEntities.columnModifiedDate])); }
				set { this[this.tableEntities.columnModifiedDate] = value; }
			}

			/// <summary>
			/// The two EntityChildren lists differ by role: this one holds the links in which the
			/// entity is the parent, and the next one the links in which it is the child.
			/// </summary>
			public EntityChildrenRow[] GetEntityChildrenRowsByEntitiesEntityChildrenParent() {
				return ((EntityChildrenRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesEntityChildrenParent"])));
			}

			public EntityChildrenRow[] GetEntityChildrenRowsByEntitiesEntityChildrenChild() {
				return ((EntityChildrenRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesEntityChildrenChild"])));
			}

			/// <summary>
			/// As with the children, this list holds the links in which the entity is the parent. A
			/// pair of entities may appear several times, once per relation type.
			/// </summary>
			public EntityRelationsRow[] GetEntityRelationsRowsByEntitiesEntityRelationsParent() {
				return ((EntityRelationsRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesEntityRelationsParent"])));
			}

			public EntityRelationsRow[] GetEntityRelationsRowsByEntitiesEntityRelationsChild() {
				return ((EntityRelationsRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesEntityRelationsChild"])));
			}

			/// <summary>
			/// Each GetChildRows call looks up the relation by the name given in InitClass, so
			/// renaming a relation there without changing these strings makes the lookup fail.
			/// </summary>
			public FieldValuesRow[] GetFieldValuesRows() {
				return ((FieldValuesRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesFieldValues"])));
			}

			public PermissionsRow[] GetPermissionsRows() {
				return ((PermissionsRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesPermissions"])));
			}

			/// <summary>
			/// IDEntity is the Identities key, so this array holds zero rows or one.
			/// </summary>
			public IdentitiesRow[] GetIdentitiesRows() {
				return ((IdentitiesRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesIdentities"])));
			}

			/// <summary>
			/// Returns only the log rows whose IDEntity matches this entity; a row logged with a
			/// DBNull entity belongs to no entity.
			/// </summary>
			public LogRow[] GetLogRows() {
				return ((LogRow[])(this.GetChildRows(this.Table.ChildRelations["EntitiesLog"])));
			}
		}

		/// <summary>
		/// An unchanging pair of the changed row and its action, built anew each time an event is
		/// raised.
		/// </summary>
		public class EntitiesRowChangeEvent : global::System.EventArgs {
			private EntitiesRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public EntitiesRowChangeEvent(EntitiesRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public EntitiesRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void EntityChildrenRowChangeEventHandler(object sender, EntityChildrenRowChangeEvent e);

		public partial class EntityChildrenDataTable : global::System.Data.DataTable {
			/// <summary>
			/// A link has no Guid of its own and is identified by the pair of entity IDs. Order is
			/// a plain int outside the key, so two links may share the same value.
			/// </summary>
			internal global::System.Data.DataColumn columnIDEntityParent, columnIDEntityChild, columnOrder;

			public EntityChildrenDataTable() : base("EntityChildren") {
				this.InitClass();
			}

			internal EntityChildrenDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			internal global::System.Data.DataColumn OrderColumn {
				get { return this.columnOrder; }
			}

			/// <summary>
			/// All four row events are typed here. Changing and Deleting are raised before the
			/// change is made, so a handler that throws stops the change.
			/// </summary>
			public event EntityChildrenRowChangeEventHandler EntityChildrenRowChanging, EntityChildrenRowChanged, EntityChildrenRowDeleting, EntityChildrenRowDeleted;

			/// <summary>
			/// Takes the parent and the child as rows and copies column 0 of each, which is
			/// Entities.ID only because ID is Entities' first column. Both values are key parts, so
			/// a null row leaves a DBNull that makes Rows.Add throw a NoNullAllowedException, and a
			/// second link for the same pair throws a ConstraintException.
			/// </summary>
			public EntityChildrenRow AddEntityChildrenRow(EntitiesRow parentEntitiesRowByEntitiesEntityChildrenParent, EntitiesRow parentEntitiesRowByEntitiesEntityChildrenChild, int Order) {
				EntityChildrenRow rowEntityChildrenRow = ((EntityChildrenRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {null, null, Order};
				if ((parentEntitiesRowByEntitiesEntityChildrenParent != null)) {
					columnValuesArray[0] = parentEntitiesRowByEntitiesEntityChildrenParent[0];
				}
				if ((parentEntitiesRowByEntitiesEntityChildrenChild != null)) {
					columnValuesArray[1] = parentEntitiesRowByEntitiesEntityChildrenChild[0];
				}
				rowEntityChildrenRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowEntityChildrenRow);
				return rowEntityChildrenRow;
			}

			/// <summary>
			/// The values must be given in key order, parent then child; swapping them finds the
			/// reverse link, or null.
			/// </summary>
			public EntityChildrenRow FindByIDEntityParentIDEntityChild(global::System.Guid IDEntityParent, global::System.Guid IDEntityChild) {
				return ((EntityChildrenRow)(this.Rows.Find(new object[] {IDEntityParent, IDEntityChild})));
			}

			internal void InitVars() {
				this.columnIDEntityParent = base.Columns["IDEntityParent"];
				this.columnIDEntityChild = base.Columns["IDEntityChild"];
				this.columnOrder = base.Columns["Order"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDEntityParent = new global::System.Data.DataColumn("IDEntityParent", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDEntityChild = new global::System.Data.DataColumn("IDEntityChild", typeof(global::System.Guid)));
				base.Columns.Add(this.columnOrder = new global::System.Data.DataColumn("Order", typeof(int)));
				// The composite key makes each parent-child pair unique while still letting an
				// entity have many children and many parents.
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDEntityParent, this.columnIDEntityChild};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new EntityChildrenRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(EntityChildrenRow);
			}

			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.EntityChildrenRowChanging != null)) {
					this.EntityChildrenRowChanging(this, new EntityChildrenRowChangeEvent(((EntityChildrenRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.EntityChildrenRowChanged != null)) {
					this.EntityChildrenRowChanged(this, new EntityChildrenRowChangeEvent(((EntityChildrenRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// During Deleting the row still holds its values. After Deleted, reading them without
			/// DataRowVersion.Original throws a DeletedRowInaccessibleException.
			/// </summary>
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.EntityChildrenRowDeleting != null)) {
					this.EntityChildrenRowDeleting(this, new EntityChildrenRowChangeEvent(((EntityChildrenRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.EntityChildrenRowDeleted != null)) {
					this.EntityChildrenRowDeleted(this, new EntityChildrenRowChangeEvent(((EntityChildrenRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class EntityChildrenRow : global::System.Data.DataRow {
			private EntityChildrenDataTable tableEntityChildren;

			internal EntityChildrenRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableEntityChildren = ((EntityChildrenDataTable)(this.Table));
			}

			/// <summary>
			/// The child's ID is reached through EntitiesRowByEntitiesEntityChildrenChild.
			/// </summary>
			public global::System.Guid IDEntityParent {
				get { return ((global::System.Guid)(this[this.tableEntityChildren.columnIDEntityParent])); }
				set { this[this.tableEntityChildren.columnIDEntityParent] = value; }
			}

			public int Order {
				get { return ((int)(this[this.tableEntityChildren.columnOrder])); }
				set { this[this.tableEntityChildren.columnOrder] = value; }
			}

			/// <summary>
			/// GetParentRow returns null when no entity has this ID. The setter copies the given
			/// entity's ID into IDEntityParent, and passing null sets that key column to DBNull,
			/// which the key rejects.
			/// </summary>
			public EntitiesRow EntitiesRowByEntitiesEntityChildrenParent {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesEntityChildrenParent"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesEntityChildrenParent"]); }
			}

			public EntitiesRow EntitiesRowByEntitiesEntityChildrenChild {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesEntityChildrenChild"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesEntityChildrenChild"]); }
			}
		}

		public class EntityChildrenRowChangeEvent : global::System.EventArgs {
			private EntityChildrenRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public EntityChildrenRowChangeEvent(EntityChildrenRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public EntityChildrenRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void EntityRelationsRowChangeEventHandler(object sender, EntityRelationsRowChangeEvent e);

		public partial class EntityRelationsDataTable : global::System.Data.DataTable {
			/// <summary>
			/// Same shape as EntityChildren, with two additions: IDRelationType is part of the key,
			/// and Parameters is a free-text column outside it.
			/// </summary>
			internal global::System.Data.DataColumn columnIDEntityParent, columnIDEntityChild, columnIDRelationType, columnOrder, columnParameters;

			public EntityRelationsDataTable() : base("EntityRelations") {
				this.InitClass();
			}

			internal EntityRelationsDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			internal global::System.Data.DataColumn OrderColumn {
				get { return this.columnOrder; }
			}

			internal global::System.Data.DataColumn ParametersColumn {
				get { return this.columnParameters; }
			}

			public event EntityRelationsRowChangeEventHandler EntityRelationsRowChanging, EntityRelationsRowChanged, EntityRelationsRowDeleting, EntityRelationsRowDeleted;

			/// <summary>
			/// As with AddEntityChildrenRow, a null entity row leaves a key column DBNull and the
			/// add fails. The same two entities can be linked again with a different
			/// IDRelationType, and a null Parameters leaves that column DBNull.
			/// </summary>
			public EntityRelationsRow AddEntityRelationsRow(EntitiesRow parentEntitiesRowByEntitiesEntityRelationsParent, EntitiesRow parentEntitiesRowByEntitiesEntityRelationsChild, int IDRelationType, int Order, string Parameters) {
				EntityRelationsRow rowEntityRelationsRow = ((EntityRelationsRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {null, null, IDRelationType, Order, Parameters};
				if ((parentEntitiesRowByEntitiesEntityRelationsParent != null)) {
					columnValuesArray[0] = parentEntitiesRowByEntitiesEntityRelationsParent[0];
				}
				if ((parentEntitiesRowByEntitiesEntityRelationsChild != null)) {
					columnValuesArray[1] = parentEntitiesRowByEntitiesEntityRelationsChild[0];
				}
				rowEntityRelationsRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowEntityRelationsRow);
				return rowEntityRelationsRow;
			}

			/// <summary>
			/// Returns null unless all three key parts match. To list every relation between two
			/// entities, filter the parent's GetEntityRelationsRowsByEntitiesEntityRelationsParent
			/// by child ID.
			/// </summary>
			public EntityRelationsRow FindByIDEntityParentIDEntityChildIDRelationType(global::System.Guid IDEntityParent, global::System.Guid IDEntityChild, int IDRelationType) {
				return ((EntityRelationsRow)(this.Rows.Find(new object[] {IDEntityParent, IDEntityChild, IDRelationType})));
			}

			internal void InitVars() {
				this.columnIDEntityParent = base.Columns["IDEntityParent"];
				this.columnIDEntityChild = base.Columns["IDEntityChild"];
				this.columnIDRelationType = base.Columns["IDRelationType"];
				this.columnOrder = base.Columns["Order"];
				this.columnParameters = base.Columns["Parameters"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDEntityParent = new global::System.Data.DataColumn("IDEntityParent", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDEntityChild = new global::System.Data.DataColumn("IDEntityChild", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDRelationType = new global::System.Data.DataColumn("IDRelationType", typeof(int)));
				base.Columns.Add(this.columnOrder = new global::System.Data.DataColumn("Order", typeof(int)));
				base.Columns.Add(this.columnParameters = new global::System.Data.DataColumn("Parameters", typeof(string)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDEntityParent, this.columnIDEntityChild, this.columnIDRelationType};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new EntityRelationsRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(EntityRelationsRow);
			}

			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.EntityRelationsRowChanging != null)) {
					this.EntityRelationsRowChanging(this, new EntityRelationsRowChangeEvent(((EntityRelationsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.EntityRelationsRowChanged != null)) {
					this.EntityRelationsRowChanged(this, new EntityRelationsRowChangeEvent(((EntityRelationsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.EntityRelationsRowDeleting != null)) {
					this.EntityRelationsRowDeleting(this, new EntityRelationsRowChangeEvent(((EntityRelationsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.EntityRelationsRowDeleted != null)) {
					this.EntityRelationsRowDeleted(this, new EntityRelationsRowChangeEvent(((EntityRelationsRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class EntityRelationsRow : global::System.Data.DataRow {
			private EntityRelationsDataTable tableEntityRelations;

			internal EntityRelationsRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableEntityRelations = ((EntityRelationsDataTable)(this.Table));
			}

			/// <summary>
			/// The parent's ID is reached through EntitiesRowByEntitiesEntityRelationsParent.
			/// </summary>
			public global::System.Guid IDEntityChild {
				get { return ((global::System.Guid)(this[this.tableEntityRelations.columnIDEntityChild])); }
				set { this[this.tableEntityRelations.columnIDEntityChild] = value; }
			}

			public int IDRelationType {
				get { return ((int)(this[this.tableEntityRelations.columnIDRelationType])); }
				set { this[this.tableEntityRelations.columnIDRelationType] = value; }
			}

			public int Order {
				get { return ((int)(this[this.tableEntityRelations.columnOrder])); }
				set { this[this.tableEntityRelations.columnOrder] = value; }
			}

			public string Parameters {
				// Because of "as string", a DBNull comes back as null, so this getter does not
				// throw for a value that was never set.
				get { return (this[this.tableEntityRelations.columnParameters] as string); }
				set { this[this.tableEntityRelations.columnParameters] = value; }
			}

			public EntitiesRow EntitiesRowByEntitiesEntityRelationsParent {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesEntityRelationsParent"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesEntityRelationsParent"]); }
			}

			public EntitiesRow EntitiesRowByEntitiesEntityRelationsChild {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesEntityRelationsChild"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesEntityRelationsChild"]); }
			}
		}

		public class EntityRelationsRowChangeEvent : global::System.EventArgs {
			private EntityRelationsRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public EntityRelationsRowChangeEvent(EntityRelationsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public EntityRelationsRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void EntityTypeFieldsRowChangeEventHandler(object sender, EntityTypeFieldsRowChangeEvent e);

		// IDField: the code names only the relation FieldsEntityTypeFields, not its column; key (IDEntityType, IDField) picked: the client links a field to a type once (Util.CreateField)
		public partial class EntityTypeFieldsDataTable : global::System.Data.DataTable {
			/// <summary>
			/// Order, DisplayName and IDDisplayType lie outside the key and may hold DBNull;
			/// reading Order or IDDisplayType while it is DBNull throws.
			/// </summary>
			internal global::System.Data.DataColumn columnIDEntityType, columnIDField, columnOrder, columnDisplayName, columnIDDisplayType;

			public EntityTypeFieldsDataTable() : base("EntityTypeFields") {
				this.InitClass();
			}

			internal EntityTypeFieldsDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			/// <summary>
			/// Only the after-events are typed for this table.
			/// </summary>
			public event EntityTypeFieldsRowChangeEventHandler EntityTypeFieldsRowChanged, EntityTypeFieldsRowDeleted;

			/// <summary>
			/// Takes a row made by NewEntityTypeFieldsRow and filled by the caller; a row made by
			/// another table throws an ArgumentException. IDField must already name a Fields row,
			/// or the foreign key throws an InvalidConstraintException.
			/// </summary>
			public void AddEntityTypeFieldsRow(EntityTypeFieldsRow row) {
				this.Rows.Add(row);
			}

			internal void InitVars() {
				this.columnIDEntityType = base.Columns["IDEntityType"];
				this.columnIDField = base.Columns["IDField"];
				this.columnOrder = base.Columns["Order"];
				this.columnDisplayName = base.Columns["DisplayName"];
				this.columnIDDisplayType = base.Columns["IDDisplayType"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDEntityType = new global::System.Data.DataColumn("IDEntityType", typeof(int)));
				base.Columns.Add(this.columnIDField = new global::System.Data.DataColumn("IDField", typeof(global::System.Guid)));
				base.Columns.Add(this.columnOrder = new global::System.Data.DataColumn("Order", typeof(int)));
				base.Columns.Add(this.columnDisplayName = new global::System.Data.DataColumn("DisplayName", typeof(string)));
				base.Columns.Add(this.columnIDDisplayType = new global::System.Data.DataColumn("IDDisplayType", typeof(global::System.Guid)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDEntityType, this.columnIDField};
			}

			/// <summary>
			/// The new row is detached and all its columns are DBNull until set; it joins the table
			/// only through AddEntityTypeFieldsRow.
			/// </summary>
			public EntityTypeFieldsRow NewEntityTypeFieldsRow() {
				return ((EntityTypeFieldsRow)(this.NewRow()));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new EntityTypeFieldsRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(EntityTypeFieldsRow);
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.EntityTypeFieldsRowChanged != null)) {
					this.EntityTypeFieldsRowChanged(this, new EntityTypeFieldsRowChangeEvent(((EntityTypeFieldsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.EntityTypeFieldsRowDeleted != null)) {
					this.EntityTypeFieldsRowDeleted(this, new EntityTypeFieldsRowChangeEvent(((EntityTypeFieldsRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class EntityTypeFieldsRow : global::System.Data.DataRow {
			private EntityTypeFieldsDataTable tableEntityTypeFields;

			internal EntityTypeFieldsRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableEntityTypeFields = ((EntityTypeFieldsDataTable)(this.Table));
			}

			public int IDEntityType {
				get { return ((int)(this[this.tableEntityTypeFields.columnIDEntityType])); }
				set { this[this.tableEntityTypeFields.columnIDEntityType] = value; }
			}

			public int Order {
				get { return ((int)(this[this.tableEntityTypeFields.columnOrder])); }
				set { this[this.tableEntityTypeFields.columnOrder] = value; }
			}

			public string DisplayName {
				get { return (this[this.tableEntityTypeFields.columnDisplayName] as string); }
				set { this[this.tableEntityTypeFields.columnDisplayName] = value; }
			}

			/// <summary>
			/// Throws an InvalidCastException on DBNull; call IsIDDisplayTypeNull first.
			/// </summary>
			public global::System.Guid IDDisplayType {
				get { return ((global::System.Guid)(this[this.tableEntityTypeFields.columnIDDisplayType])); }
				set { this[this.tableEntityTypeFields.columnIDDisplayType] = value; }
			}

			public FieldsRow FieldsRow {
				// Reads the parent through IDField and returns null when no Fields row has that
				// ID.
				get { return ((FieldsRow)(this.GetParentRow(this.Table.ParentRelations["FieldsEntityTypeFields"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["FieldsEntityTypeFields"]); }
			}

			public bool IsDisplayNameNull() {
				return this.IsNull(this.tableEntityTypeFields.columnDisplayName);
			}

			public bool IsIDDisplayTypeNull() {
				return this.IsNull(this.tableEntityTypeFields.columnIDDisplayType);
			}
		}

		public class EntityTypeFieldsRowChangeEvent : global::System.EventArgs {
			private EntityTypeFieldsRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public EntityTypeFieldsRowChangeEvent(EntityTypeFieldsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public EntityTypeFieldsRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void FieldsRowChangeEventHandler(object sender, FieldsRowChangeEvent e);

		public partial class FieldsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			internal global::System.Data.DataColumn columnID, columnIDFieldType, columnName, columnDescription, columnOrder, columnSystem;

			public FieldsDataTable() : base("Fields") {
				this.InitClass();
			}

			internal FieldsDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			public int Count {
				get { return this.Rows.Count; }
			}

			/// <summary>
			/// A FieldsRowChanging handler that throws stops the row from being added or changed.
			/// </summary>
			public event FieldsRowChangeEventHandler FieldsRowChanging, FieldsRowChanged, FieldsRowDeleting, FieldsRowDeleted;

			/// <summary>
			/// The field type comes in as a row, and its column 0, FieldTypes.ID, goes into
			/// IDFieldType. A null type leaves IDFieldType DBNull; the foreign key allows that
			/// because the column is outside the key, but the IDFieldType property then throws on
			/// read.
			/// </summary>
			public FieldsRow AddFieldsRow(global::System.Guid ID, FieldTypesRow parentFieldTypesRowByFieldTypesFields, string Name, string Description, int Order, bool System) {
				FieldsRow rowFieldsRow = ((FieldsRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {ID, null, Name, Description, Order, System};
				if ((parentFieldTypesRowByFieldTypesFields != null)) {
					columnValuesArray[1] = parentFieldTypesRowByFieldTypesFields[0];
				}
				rowFieldsRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowFieldsRow);
				return rowFieldsRow;
			}

			public FieldsRow FindByID(global::System.Guid ID) {
				return ((FieldsRow)(this.Rows.Find(new object[] {ID})));
			}

			/// <summary>
			/// Lets foreach walk the table directly. It yields every DataRow in Rows, Deleted ones
			/// included, and reading the values of those throws, so check RowState first.
			/// </summary>
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			internal void InitVars() {
				this.columnID = base.Columns["ID"];
				this.columnIDFieldType = base.Columns["IDFieldType"];
				this.columnName = base.Columns["Name"];
				this.columnDescription = base.Columns["Description"];
				this.columnOrder = base.Columns["Order"];
				this.columnSystem = base.Columns["System"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnID = new global::System.Data.DataColumn("ID", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDFieldType = new global::System.Data.DataColumn("IDFieldType", typeof(global::System.Guid)));
				base.Columns.Add(this.columnName = new global::System.Data.DataColumn("Name", typeof(string)));
				base.Columns.Add(this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string)));
				base.Columns.Add(this.columnOrder = new global::System.Data.DataColumn("Order", typeof(int)));
				base.Columns.Add(this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnID};
			}

			public FieldsRow NewFieldsRow() {
				return ((FieldsRow)(this.NewRow()));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new FieldsRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(FieldsRow);
			}

			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.FieldsRowChanging != null)) {
					this.FieldsRowChanging(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.FieldsRowChanged != null)) {
					this.FieldsRowChanged(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.FieldsRowDeleting != null)) {
					this.FieldsRowDeleting(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.FieldsRowDeleted != null)) {
					this.FieldsRowDeleted(this, new FieldsRowChangeEvent(((FieldsRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class FieldsRow : global::System.Data.DataRow {
			private FieldsDataTable tableFields;

			internal FieldsRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableFields = ((FieldsDataTable)(this.Table));
			}

			public global::System.Guid ID {
				get { return ((global::System.Guid)(this[this.tableFields.columnID])); }
				set { this[this.tableFields.columnID] = value; }
			}

			public global::System.Guid IDFieldType {
				get { return ((global::System.Guid)(this[this.tableFields.columnIDFieldType])); }
				set { this[this.tableFields.columnIDFieldType] = value; }
			}

			public string Name {
				get { return (this[this.tableFields.columnName] as string); }
				set { this[this.tableFields.columnName] = value; }
			}

			public string Description {
				get { return (this[this.tableFields.columnDescription] as string); }
				set { this[this.tableFields.columnDescription] = value; }
			}

			public int Order {
				get { return ((int)(this[this.tableFields.columnOrder])); }
				set { this[this.tableFields.columnOrder] = value; }
			}

			public bool System {
				get { return ((bool)(this[this.tableFields.columnSystem])); }
				set { this[this.tableFields.columnSystem] = value; }
			}

			public FieldTypesRow FieldTypesRow {
				// Null when IDFieldType is DBNull or names no field type.
				get { return ((FieldTypesRow)(this.GetParentRow(this.Table.ParentRelations["FieldTypesFields"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["FieldTypesFields"]); }
			}

			/// <summary>
			/// One row per entity type the field is attached to, since the key is the pair of type
			/// and field.
			/// </summary>
			public EntityTypeFieldsRow[] GetEntityTypeFieldsRows() {
				return ((EntityTypeFieldsRow[])(this.GetChildRows(this.Table.ChildRelations["FieldsEntityTypeFields"])));
			}

			/// <summary>
			/// This field's values across all entities; deleting the field deletes all of them
			/// through the cascade.
			/// </summary>
			public FieldValuesRow[] GetFieldValuesRows() {
				return ((FieldValuesRow[])(this.GetChildRows(this.Table.ChildRelations["FieldsFieldValues"])));
			}
		}

		public class FieldsRowChangeEvent : global::System.EventArgs {
			private FieldsRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public FieldsRowChangeEvent(FieldsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public FieldsRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void FieldTypeChoicesRowChangeEventHandler(object sender, FieldTypeChoicesRowChangeEvent e);

		// key (IDFieldType, Value) picked: a choice is known by its text; new choices are numbered after the system ones, so Order can repeat
		public partial class FieldTypeChoicesDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
			/// <summary>
			/// Value is in the key, so it cannot be DBNull. Its uniqueness is tested with the
			/// table's CaseSensitive, which a table takes from the set and which is false by
			/// default: adding "Yes" and then "yes" to one type throws a ConstraintException.
			/// </summary>
			internal global::System.Data.DataColumn columnIDFieldType, columnValue, columnOrder, columnSystem;

			public FieldTypeChoicesDataTable() : base("FieldTypeChoices") {
				this.InitClass();
			}

			internal FieldTypeChoicesDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			public event FieldTypeChoicesRowChangeEventHandler FieldTypeChoicesRowChanged, FieldTypeChoicesRowDeleting, FieldTypeChoicesRowDeleted;

			/// <summary>
			/// A null field type leaves IDFieldType DBNull, which the key rejects, so the add
			/// fails.
			/// </summary>
			public FieldTypeChoicesRow AddFieldTypeChoicesRow(FieldTypesRow parentFieldTypesRowByFieldTypesFieldTypeChoices, string Value, int Order, bool System) {
				FieldTypeChoicesRow rowFieldTypeChoicesRow = ((FieldTypeChoicesRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {null, Value, Order, System};
				if ((parentFieldTypesRowByFieldTypesFieldTypeChoices != null)) {
					columnValuesArray[0] = parentFieldTypesRowByFieldTypesFieldTypeChoices[0];
				}
				rowFieldTypeChoicesRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowFieldTypeChoicesRow);
				return rowFieldTypeChoicesRow;
			}

			/// <summary>
			/// As in FieldsDataTable, foreach yields every row, Deleted ones included.
			/// </summary>
			public virtual global::System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}

			internal void InitVars() {
				this.columnIDFieldType = base.Columns["IDFieldType"];
				this.columnValue = base.Columns["Value"];
				this.columnOrder = base.Columns["Order"];
				this.columnSystem = base.Columns["System"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDFieldType = new global::System.Data.DataColumn("IDFieldType", typeof(global::System.Guid)));
				base.Columns.Add(this.columnValue = new global::System.Data.DataColumn("Value", typeof(string)));
				base.Columns.Add(this.columnOrder = new global::System.Data.DataColumn("Order", typeof(int)));
				base.Columns.Add(this.columnSystem = new global::System.Data.DataColumn("System", typeof(bool)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDFieldType, this.columnValue};
			}

			public FieldTypeChoicesRow NewFieldTypeChoicesRow() {
				return ((FieldTypeChoicesRow)(this.NewRow()));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new FieldTypeChoicesRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(FieldTypeChoicesRow);
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.FieldTypeChoicesRowChanged != null)) {
					this.FieldTypeChoicesRowChanged(this, new FieldTypeChoicesRowChangeEvent(((FieldTypeChoicesRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Raised for every choice that is deleted, including those removed by the cascade when
			/// their field type is deleted.
			/// </summary>
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.FieldTypeChoicesRowDeleting != null)) {
					this.FieldTypeChoicesRowDeleting(this, new FieldTypeChoicesRowChangeEvent(((FieldTypeChoicesRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.FieldTypeChoicesRowDeleted != null)) {
					this.FieldTypeChoicesRowDeleted(this, new FieldTypeChoicesRowChangeEvent(((FieldTypeChoicesRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class FieldTypeChoicesRow : global::System.Data.DataRow {
			private FieldTypeChoicesDataTable tableFieldTypeChoices;

			internal FieldTypeChoicesRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableFieldTypeChoices = ((FieldTypeChoicesDataTable)(this.Table));
			}

			public global::System.Guid IDFieldType {
				get { return ((global::System.Guid)(this[this.tableFieldTypeChoices.columnIDFieldType])); }
				set { this[this.tableFieldTypeChoices.columnIDFieldType] = value; }
			}

			public string Value {
				get { return (this[this.tableFieldTypeChoices.columnValue] as string); }
				set { this[this.tableFieldTypeChoices.columnValue] = value; }
			}

			public int Order {
				get { return ((int)(this[this.tableFieldTypeChoices.columnOrder])); }
				set { this[this.tableFieldTypeChoices.columnOrder] = value; }
			}

			public bool System {
				get { return ((bool)(this[this.tableFieldTypeChoices.columnSystem])); }
				set { this[this.tableFieldTypeChoices.columnSystem] = value; }
			}

			public FieldTypesRow FieldTypesRow {
				// Null only when IDFieldType names no type, since the key keeps IDFieldType from
				// being DBNull.
				get { return ((FieldTypesRow)(this.GetParentRow(this.Table.ParentRelations["FieldTypesFieldTypeChoices"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["FieldTypesFieldTypeChoices"]); }
			}
		}

		public class FieldTypeChoicesRowChangeEvent : global::System.EventArgs {
			private FieldTypeChoicesRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public FieldTypeChoicesRowChangeEvent(FieldTypeChoicesRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public FieldTypeChoicesRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void FieldTypesRowChangeEventHandler(object sender, FieldTypesRowChangeEvent e);

		public partial class FieldTypesDataTable : global::System.Data.DataTable {
			/// <summary>
			/// Nothing in this table points elsewhere, so field types can be added first. Deleting
			/// one cascades to its choices, to the fields of that type and through them to their
			/// values and entity-type links, and to the links that use it as display type.
			/// </summary>
			internal global::System.Data.DataColumn columnID, columnName, columnDescription, columnOrder, columnReadOnly;

			public FieldTypesDataTable() : base("FieldTypes") {
				this.InitClass();
			}

			internal FieldTypesDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			public event FieldTypesRowChangeEventHandler FieldTypesRowChanged, FieldTypesRowDeleted;

			/// <summary>
			/// ID becomes the key, so a second type with the same ID throws a ConstraintException;
			/// Name has no constraint and may repeat.
			/// </summary>
			public FieldTypesRow AddFieldTypesRow(global::System.Guid ID, string Name, string Description, int Order, bool ReadOnly) {
				FieldTypesRow rowFieldTypesRow = ((FieldTypesRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {ID, Name, Description, Order, ReadOnly};
				rowFieldTypesRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowFieldTypesRow);
				return rowFieldTypesRow;
			}

			public FieldTypesRow FindByID(global::System.Guid ID) {
				return ((FieldTypesRow)(this.Rows.Find(new object[] {ID})));
			}

			internal void InitVars() {
				this.columnID = base.Columns["ID"];
				this.columnName = base.Columns["Name"];
				this.columnDescription = base.Columns["Description"];
				this.columnOrder = base.Columns["Order"];
				this.columnReadOnly = base.Columns["ReadOnly"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnID = new global::System.Data.DataColumn("ID", typeof(global::System.Guid)));
				base.Columns.Add(this.columnName = new global::System.Data.DataColumn("Name", typeof(string)));
				base.Columns.Add(this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string)));
				base.Columns.Add(this.columnOrder = new global::System.Data.DataColumn("Order", typeof(int)));
				base.Columns.Add(this.columnReadOnly = new global::System.Data.DataColumn("ReadOnly", typeof(bool)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnID};
			}

			public FieldTypesRow NewFieldTypesRow() {
				return ((FieldTypesRow)(this.NewRow()));
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new FieldTypesRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(FieldTypesRow);
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.FieldTypesRowChanged != null)) {
					this.FieldTypesRowChanged(this, new FieldTypesRowChangeEvent(((FieldTypesRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.FieldTypesRowDeleted != null)) {
					this.FieldTypesRowDeleted(this, new FieldTypesRowChangeEvent(((FieldTypesRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class FieldTypesRow : global::System.Data.DataRow {
			private FieldTypesDataTable tableFieldTypes;

			internal FieldTypesRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableFieldTypes = ((FieldTypesDataTable)(this.Table));
			}

			public global::System.Guid ID {
				get { return ((global::System.Guid)(this[this.tableFieldTypes.columnID])); }
				set { this[this.tableFieldTypes.columnID] = value; }
			}

			public string Name {
				get { return (this[this.tableFieldTypes.columnName] as string); }
				set { this[this.tableFieldTypes.columnName] = value; }
			}

			public string Description {
				get { return (this[this.tableFieldTypes.columnDescription] as string); }
				set { this[this.tableFieldTypes.columnDescription] = value; }
			}

			public int Order {
				get { return ((int)(this[this.tableFieldTypes.columnOrder])); }
				set { this[this.tableFieldTypes.columnOrder] = value; }
			}

			public bool ReadOnly {
				get { return ((bool)(this[this.tableFieldTypes.columnReadOnly])); }
				set { this[this.tableFieldTypes.columnReadOnly] = value; }
			}

			public FieldTypeChoicesRow[] GetFieldTypeChoicesRows() {
				// The choices come back in the child index's order, not sorted by Order; sort them
				// by Order where that matters.
				return ((FieldTypeChoicesRow[])(this.GetChildRows(this.Table.ChildRelations["FieldTypesFieldTypeChoices"])));
			}

			public FieldsRow[] GetFieldsRows() {
				return ((FieldsRow[])(this.GetChildRows(this.Table.ChildRelations["FieldTypesFields"])));
			}
		}

		public class FieldTypesRowChangeEvent : global::System.EventArgs {
			private FieldTypesRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public FieldTypesRowChangeEvent(FieldTypesRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public FieldTypesRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void FieldValuesRowChangeEventHandler(object sender, FieldValuesRowChangeEvent e);

		// IDEntity, IDField: the code names only the relations; key picked from SetValue, which keeps one value per entity and field
		public partial class FieldValuesDataTable : global::System.Data.DataTable {
			internal global::System.Data.DataColumn columnIDEntity, columnIDField, columnValue;

			public FieldValuesDataTable() : base("FieldValues") {
				this.InitClass();
			}

			internal FieldValuesDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			internal global::System.Data.DataColumn ValueColumn {
				get { return this.columnValue; }
			}

			public event FieldValuesRowChangeEventHandler FieldValuesRowChanging, FieldValuesRowChanged, FieldValuesRowDeleting, FieldValuesRowDeleted;

			/// <summary>
			/// Both parents are needed. Each fills a key column from its column 0 (Entities.ID or
			/// Fields.ID), and a null parent leaves the key DBNull, so the add fails. A second
			/// value for the same entity and field throws a ConstraintException, so change the
			/// existing row's Value instead.
			/// </summary>
			public FieldValuesRow AddFieldValuesRow(EntitiesRow parentEntitiesRowByEntitiesFieldValues, FieldsRow parentFieldsRowByFieldsFieldValues, string Value) {
				FieldValuesRow rowFieldValuesRow = ((FieldValuesRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {null, null, Value};
				if ((parentEntitiesRowByEntitiesFieldValues != null)) {
					columnValuesArray[0] = parentEntitiesRowByEntitiesFieldValues[0];
				}
				if ((parentFieldsRowByFieldsFieldValues != null)) {
					columnValuesArray[1] = parentFieldsRowByFieldsFieldValues[0];
				}
				rowFieldValuesRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowFieldValuesRow);
				return rowFieldValuesRow;
			}

			internal void InitVars() {
				this.columnIDEntity = base.Columns["IDEntity"];
				this.columnIDField = base.Columns["IDField"];
				this.columnValue = base.Columns["Value"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDEntity = new global::System.Data.DataColumn("IDEntity", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDField = new global::System.Data.DataColumn("IDField", typeof(global::System.Guid)));
				base.Columns.Add(this.columnValue = new global::System.Data.DataColumn("Value", typeof(string)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDEntity, this.columnIDField};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new FieldValuesRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(FieldValuesRow);
			}

			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.FieldValuesRowChanging != null)) {
					this.FieldValuesRowChanging(this, new FieldValuesRowChangeEvent(((FieldValuesRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.FieldValuesRowChanged != null)) {
					this.FieldValuesRowChanged(this, new FieldValuesRowChangeEvent(((FieldValuesRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Also raised for cascaded deletes, so deleting an entity raises it once for each of
			/// its values.
			/// </summary>
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.FieldValuesRowDeleting != null)) {
					this.FieldValuesRowDeleting(this, new FieldValuesRowChangeEvent(((FieldValuesRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.FieldValuesRowDeleted != null)) {
					this.FieldValuesRowDeleted(this, new FieldValuesRowChangeEvent(((FieldValuesRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class FieldValuesRow : global::System.Data.DataRow {
			private FieldValuesDataTable tableFieldValues;

			internal FieldValuesRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableFieldValues = ((FieldValuesDataTable)(this.Table));
			}

			public string Value {
				// Returns null both for a stored DBNull and for a value that was never set.
				get { return (this[this.tableFieldValues.columnValue] as string); }
				set { this[this.tableFieldValues.columnValue] = value; }
			}

			/// <summary>
			/// The field and entity IDs are reached through these two parent rows.
			/// </summary>
			public FieldsRow FieldsRow {
				get { return ((FieldsRow)(this.GetParentRow(this.Table.ParentRelations["FieldsFieldValues"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["FieldsFieldValues"]); }
			}

			public EntitiesRow EntitiesRow {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesFieldValues"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesFieldValues"]); }
			}
		}

		public class FieldValuesRowChangeEvent : global::System.EventArgs {
			private FieldValuesRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public FieldValuesRowChangeEvent(FieldValuesRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public FieldValuesRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void IdentitiesRowChangeEventHandler(object sender, IdentitiesRowChangeEvent e);

		public partial class IdentitiesDataTable : global::System.Data.DataTable {
			/// <summary>
			/// A single-column table: a row only marks an entity as an identity, so that
			/// Permissions and Users rows can hang from it.
			/// </summary>
			internal global::System.Data.DataColumn columnIDEntity;

			public IdentitiesDataTable() : base("Identities") {
				this.InitClass();
			}

			internal IdentitiesDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			/// <summary>
			/// A null entity leaves the only column DBNull and the add fails. An identity for an
			/// entity that is not in Entities throws an InvalidConstraintException.
			/// </summary>
			public IdentitiesRow AddIdentitiesRow(EntitiesRow parentEntitiesRowByEntitiesIdentities) {
				IdentitiesRow rowIdentitiesRow = ((IdentitiesRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {null};
				if ((parentEntitiesRowByEntitiesIdentities != null)) {
					columnValuesArray[0] = parentEntitiesRowByEntitiesIdentities[0];
				}
				rowIdentitiesRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowIdentitiesRow);
				return rowIdentitiesRow;
			}

			/// <summary>
			/// The key is the entity's own ID, so an entity ID can be used directly as the lookup
			/// value.
			/// </summary>
			public IdentitiesRow FindByIDEntity(global::System.Guid IDEntity) {
				return ((IdentitiesRow)(this.Rows.Find(new object[] {IDEntity})));
			}

			internal void InitVars() {
				this.columnIDEntity = base.Columns["IDEntity"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDEntity = new global::System.Data.DataColumn("IDEntity", typeof(global::System.Guid)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDEntity};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new IdentitiesRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(IdentitiesRow);
			}
		}

		public partial class IdentitiesRow : global::System.Data.DataRow {
			private IdentitiesDataTable tableIdentities;

			internal IdentitiesRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableIdentities = ((IdentitiesDataTable)(this.Table));
			}

			public global::System.Guid IDEntity {
				get { return ((global::System.Guid)(this[this.tableIdentities.columnIDEntity])); }
				set { this[this.tableIdentities.columnIDEntity] = value; }
			}

			public EntitiesRow EntitiesRow {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesIdentities"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesIdentities"]); }
			}

			/// <summary>
			/// Returns the rows whose IDIdentity is this identity, whereas
			/// EntitiesRow.GetPermissionsRows matches on IDEntity.
			/// </summary>
			public PermissionsRow[] GetPermissionsRows() {
				return ((PermissionsRow[])(this.GetChildRows(this.Table.ChildRelations["IdentitiesPermissions"])));
			}

			/// <summary>
			/// Holds at most one row, since Users is keyed on IDIdentity.
			/// </summary>
			public UsersRow[] GetUsersRows() {
				return ((UsersRow[])(this.GetChildRows(this.Table.ChildRelations["IdentitiesUsers"])));
			}
		}

		public class IdentitiesRowChangeEvent : global::System.EventArgs {
			private IdentitiesRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public IdentitiesRowChangeEvent(IdentitiesRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public IdentitiesRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void LogRowChangeEventHandler(object sender, LogRowChangeEvent e);

		public partial class LogDataTable : global::System.Data.DataTable {
			/// <summary>
			/// IDEntity and IDUser lie outside the key, so a log row may lack either one. Reading
			/// the IDEntity property while it is DBNull throws, and UsersRow then returns null.
			/// </summary>
			internal global::System.Data.DataColumn columnID, columnIDEntity, columnIDUser, columnIDActionType, columnDateTime, columnDescription;

			public LogDataTable() : base("Log") {
				this.InitClass();
			}

			internal LogDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			/// <summary>
			/// The entity and the user come in as rows and are stored as column 0 of each,
			/// Entities.ID and Users.IDIdentity. Either may be null, which leaves its column DBNull
			/// and is accepted by both foreign keys. A user row must already be in Users.
			/// </summary>
			public LogRow AddLogRow(global::System.Guid ID, EntitiesRow parentEntitiesRowByEntitiesLog, UsersRow parentUsersRowByUsersLog, int IDActionType, global::System.DateTime DateTime, string Description) {
				LogRow rowLogRow = ((LogRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {ID, null, null, IDActionType, DateTime, Description};
				if ((parentEntitiesRowByEntitiesLog != null)) {
					columnValuesArray[1] = parentEntitiesRowByEntitiesLog[0];
				}
				if ((parentUsersRowByUsersLog != null)) {
					columnValuesArray[2] = parentUsersRowByUsersLog[0];
				}
				rowLogRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowLogRow);
				return rowLogRow;
			}

			public LogRow FindByID(global::System.Guid ID) {
				return ((LogRow)(this.Rows.Find(new object[] {ID})));
			}

			internal void InitVars() {
				this.columnID = base.Columns["ID"];
				this.columnIDEntity = base.Columns["IDEntity"];
				this.columnIDUser = base.Columns["IDUser"];
				this.columnIDActionType = base.Columns["IDActionType"];
				this.columnDateTime = base.Columns["DateTime"];
				this.columnDescription = base.Columns["Description"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnID = new global::System.Data.DataColumn("ID", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDEntity = new global::System.Data.DataColumn("IDEntity", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDUser = new global::System.Data.DataColumn("IDUser", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDActionType = new global::System.Data.DataColumn("IDActionType", typeof(int)));
				base.Columns.Add(this.columnDateTime = new global::System.Data.DataColumn("DateTime", typeof(global::System.DateTime)));
				base.Columns.Add(this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnID};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new LogRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(LogRow);
			}
		}

		public partial class LogRow : global::System.Data.DataRow {
			private LogDataTable tableLog;

			internal LogRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableLog = ((LogDataTable)(this.Table));
			}

			public global::System.Guid ID {
				get { return ((global::System.Guid)(this[this.tableLog.columnID])); }
				set { this[this.tableLog.columnID] = value; }
			}

			/// <summary>
			/// Throws an InvalidCastException when the row was logged without an entity; test
			/// EntitiesRow for null instead.
			/// </summary>
			public global::System.Guid IDEntity {
				get { return ((global::System.Guid)(this[this.tableLog.columnIDEntity])); }
				set { this[this.tableLog.columnIDEntity] = value; }
			}

			public int IDActionType {
				get { return ((int)(this[this.tableLog.columnIDActionType])); }
				set { this[this.tableLog.columnIDActionType] = value; }
			}

			public global::System.DateTime DateTime {
				get { return ((global::System.DateTime)(this[this.tableLog.columnDateTime])); }
				set { this[this.tableLog.columnDateTime] = value; }
			}

			public string Description {
				get { return (this[this.tableLog.columnDescription] as string); }
				set { this[this.tableLog.columnDescription] = value; }
			}

			public UsersRow UsersRow {
				// Null when IDUser is DBNull or matches no Users row.
				get { return ((UsersRow)(this.GetParentRow(this.Table.ParentRelations["UsersLog"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["UsersLog"]); }
			}

			public EntitiesRow EntitiesRow {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesLog"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesLog"]); }
			}
		}

		public class LogRowChangeEvent : global::System.EventArgs {
			private LogRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public LogRowChangeEvent(LogRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public LogRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void NotificationsRowChangeEventHandler(object sender, NotificationsRowChangeEvent e);

		// Sent: the fourth column is never named by the code (always false from the client); name picked
		public partial class NotificationsDataTable : global::System.Data.DataTable {
			/// <summary>
			/// IDLog is in the key but in no relation, so it is not checked against Log, and
			/// deleting a log row leaves its notifications in place. Only deleting the user removes
			/// them.
			/// </summary>
			internal global::System.Data.DataColumn columnIDLog, columnIDUser, columnDescription, columnSent;

			public NotificationsDataTable() : base("Notifications") {
				this.InitClass();
			}

			internal NotificationsDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			public event NotificationsRowChangeEventHandler NotificationsRowChanged, NotificationsRowDeleted;

			/// <summary>
			/// IDLog is passed as a Guid rather than a row, because no relation ties it to Log. The
			/// user row supplies IDUser from its column 0, and a null user leaves that key part
			/// DBNull, so the add fails. There is one row per log entry and user, so a repeated
			/// pair throws a ConstraintException.
			/// </summary>
			public NotificationsRow AddNotificationsRow(global::System.Guid IDLog, UsersRow parentUsersRowByUsersNotifications, string Description, bool Sent) {
				NotificationsRow rowNotificationsRow = ((NotificationsRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {IDLog, null, Description, Sent};
				if ((parentUsersRowByUsersNotifications != null)) {
					columnValuesArray[1] = parentUsersRowByUsersNotifications[0];
				}
				rowNotificationsRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowNotificationsRow);
				return rowNotificationsRow;
			}

			/// <summary>
			/// Both parts are required, log first and then user.
			/// </summary>
			public NotificationsRow FindByIDLogIDUser(global::System.Guid IDLog, global::System.Guid IDUser) {
				return ((NotificationsRow)(this.Rows.Find(new object[] {IDLog, IDUser})));
			}

			internal void InitVars() {
				this.columnIDLog = base.Columns["IDLog"];
				this.columnIDUser = base.Columns["IDUser"];
				this.columnDescription = base.Columns["Description"];
				this.columnSent = base.Columns["Sent"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDLog = new global::System.Data.DataColumn("IDLog", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDUser = new global::System.Data.DataColumn("IDUser", typeof(global::System.Guid)));
				base.Columns.Add(this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string)));
				base.Columns.Add(this.columnSent = new global::System.Data.DataColumn("Sent", typeof(bool)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDLog, this.columnIDUser};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new NotificationsRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(NotificationsRow);
			}

			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.NotificationsRowChanged != null)) {
					this.NotificationsRowChanged(this, new NotificationsRowChangeEvent(((NotificationsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.NotificationsRowDeleted != null)) {
					this.NotificationsRowDeleted(this, new NotificationsRowChangeEvent(((NotificationsRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class NotificationsRow : global::System.Data.DataRow {
			private NotificationsDataTable tableNotifications;

			internal NotificationsRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableNotifications = ((NotificationsDataTable)(this.Table));
			}

			public global::System.Guid IDLog {
				get { return ((global::System.Guid)(this[this.tableNotifications.columnIDLog])); }
				set { this[this.tableNotifications.columnIDLog] = value; }
			}

			public string Description {
				get { return (this[this.tableNotifications.columnDescription] as string); }
				set { this[this.tableNotifications.columnDescription] = value; }
			}

			public UsersRow UsersRow {
				// The recipient is read through this parent row, which is null only when no Users
				// row has the ID.
				get { return ((UsersRow)(this.GetParentRow(this.Table.ParentRelations["UsersNotifications"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["UsersNotifications"]); }
			}
		}

		public class NotificationsRowChangeEvent : global::System.EventArgs {
			private NotificationsRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public NotificationsRowChangeEvent(NotificationsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public NotificationsRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void PermissionsRowChangeEventHandler(object sender, PermissionsRowChangeEvent e);

		// Order: the fourth column is never named by the code (always 0), named after the Order beside IDRelationType in EntityRelations;
		// key picked as wide as the code allows: AddPermission adds one row per entity, identity, type and level
		public partial class PermissionsDataTable : global::System.Data.DataTable {
			internal global::System.Data.DataColumn columnIDEntity, columnIDIdentity, columnIDPermissionType, columnOrder, columnLevel;

			public PermissionsDataTable() : base("Permissions") {
				this.InitClass();
			}

			internal PermissionsDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			/// <summary>
			/// Only the before-events are typed here; a handler that throws from
			/// PermissionsRowChanging or PermissionsRowDeleting stops the add, change or delete.
			/// </summary>
			public event PermissionsRowChangeEventHandler PermissionsRowChanging, PermissionsRowDeleting;

			/// <summary>
			/// The entity and identity rows supply IDEntity and IDIdentity from their column 0;
			/// both are key parts, so neither may be null. Because Level is in the key, the same
			/// entity, identity and type can hold several rows side by side, for example one at
			/// level 1 and one at level 2.
			/// </summary>
			public PermissionsRow AddPermissionsRow(EntitiesRow parentEntitiesRowByEntitiesPermissions, IdentitiesRow parentIdentitiesRowByIdentitiesPermissions, int IDPermissionType, int Order, int Level) {
				PermissionsRow rowPermissionsRow = ((PermissionsRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {null, null, IDPermissionType, Order, Level};
				if ((parentEntitiesRowByEntitiesPermissions != null)) {
					columnValuesArray[0] = parentEntitiesRowByEntitiesPermissions[0];
				}
				if ((parentIdentitiesRowByIdentitiesPermissions != null)) {
					columnValuesArray[1] = parentIdentitiesRowByIdentitiesPermissions[0];
				}
				rowPermissionsRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowPermissionsRow);
				return rowPermissionsRow;
			}

			internal void InitVars() {
				this.columnIDEntity = base.Columns["IDEntity"];
				this.columnIDIdentity = base.Columns["IDIdentity"];
				this.columnIDPermissionType = base.Columns["IDPermissionType"];
				this.columnOrder = base.Columns["Order"];
				this.columnLevel = base.Columns["Level"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDEntity = new global::System.Data.DataColumn("IDEntity", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDIdentity = new global::System.Data.DataColumn("IDIdentity", typeof(global::System.Guid)));
				base.Columns.Add(this.columnIDPermissionType = new global::System.Data.DataColumn("IDPermissionType", typeof(int)));
				base.Columns.Add(this.columnOrder = new global::System.Data.DataColumn("Order", typeof(int)));
				base.Columns.Add(this.columnLevel = new global::System.Data.DataColumn("Level", typeof(int)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDEntity, this.columnIDIdentity, this.columnIDPermissionType, this.columnLevel};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new PermissionsRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(PermissionsRow);
			}

			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.PermissionsRowChanging != null)) {
					this.PermissionsRowChanging(this, new PermissionsRowChangeEvent(((PermissionsRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.PermissionsRowDeleting != null)) {
					this.PermissionsRowDeleting(this, new PermissionsRowChangeEvent(((PermissionsRow)(e.Row)), e.Action));
				}
			}
		}

		public partial class PermissionsRow : global::System.Data.DataRow {
			private PermissionsDataTable tablePermissions;

			internal PermissionsRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tablePermissions = ((PermissionsDataTable)(this.Table));
			}

			public int IDPermissionType {
				get { return ((int)(this[this.tablePermissions.columnIDPermissionType])); }
				set { this[this.tablePermissions.columnIDPermissionType] = value; }
			}

			public int Level {
				get { return ((int)(this[this.tablePermissions.columnLevel])); }
				set { this[this.tablePermissions.columnLevel] = value; }
			}

			public EntitiesRow EntitiesRow {
				get { return ((EntitiesRow)(this.GetParentRow(this.Table.ParentRelations["EntitiesPermissions"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["EntitiesPermissions"]); }
			}

			public IdentitiesRow IdentitiesRow {
				// IDIdentity points at Identities.IDEntity, so the identity is itself an entity,
				// reachable from here through IdentitiesRow.EntitiesRow.
				get { return ((IdentitiesRow)(this.GetParentRow(this.Table.ParentRelations["IdentitiesPermissions"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["IdentitiesPermissions"]); }
			}
		}

		public class PermissionsRowChangeEvent : global::System.EventArgs {
			private PermissionsRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public PermissionsRowChangeEvent(PermissionsRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public PermissionsRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}

		public delegate void UsersRowChangeEventHandler(object sender, UsersRowChangeEvent e);

		public partial class UsersDataTable : global::System.Data.DataTable {
			/// <summary>
			/// IDIdentity is both the key and the reference to Identities, so an identity has at
			/// most one user, and a user cannot be added before its identity.
			/// </summary>
			internal global::System.Data.DataColumn columnIDIdentity, columnUsername, columnPassword;

			public UsersDataTable() : base("Users") {
				this.InitClass();
			}

			internal UsersDataTable(global::System.Data.DataTable table) : base(table.TableName) {
				DataSetOnProject.InitTable(this, table);
			}

			/// <summary>
			/// A null identity row leaves the key DBNull and the add fails. Username and Password
			/// may be null, which leaves DBNull, and their getters return that as null.
			/// </summary>
			public UsersRow AddUsersRow(IdentitiesRow parentIdentitiesRowByIdentitiesUsers, string Username, string Password) {
				UsersRow rowUsersRow = ((UsersRow)(this.NewRow()));
				object[] columnValuesArray = new object[] {null, Username, Password};
				if ((parentIdentitiesRowByIdentitiesUsers != null)) {
					columnValuesArray[0] = parentIdentitiesRowByIdentitiesUsers[0];
				}
				rowUsersRow.ItemArray = columnValuesArray;
				this.Rows.Add(rowUsersRow);
				return rowUsersRow;
			}

			/// <summary>
			/// The identity's Guid, which is also its entity's ID, finds the user directly.
			/// </summary>
			public UsersRow FindByIDIdentity(global::System.Guid IDIdentity) {
				return ((UsersRow)(this.Rows.Find(new object[] {IDIdentity})));
			}

			internal void InitVars() {
				this.columnIDIdentity = base.Columns["IDIdentity"];
				this.columnUsername = base.Columns["Username"];
				this.columnPassword = base.Columns["Password"];
			}

			private void InitClass() {
				base.Columns.Add(this.columnIDIdentity = new global::System.Data.DataColumn("IDIdentity", typeof(global::System.Guid)));
				base.Columns.Add(this.columnUsername = new global::System.Data.DataColumn("Username", typeof(string)));
				base.Columns.Add(this.columnPassword = new global::System.Data.DataColumn("Password", typeof(string)));
				this.PrimaryKey = new global::System.Data.DataColumn[] {this.columnIDIdentity};
			}

			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new UsersRow(builder);
			}

			protected override global::System.Type GetRowType() {
				return typeof(UsersRow);
			}
		}

		public partial class UsersRow : global::System.Data.DataRow {
			private UsersDataTable tableUsers;

			internal UsersRow(global::System.Data.DataRowBuilder rb) : base(rb) {
				this.tableUsers = ((UsersDataTable)(this.Table));
			}

			public global::System.Guid IDIdentity {
				get { return ((global::System.Guid)(this[this.tableUsers.columnIDIdentity])); }
				set { this[this.tableUsers.columnIDIdentity] = value; }
			}

			public string Username {
				get { return (this[this.tableUsers.columnUsername] as string); }
				set { this[this.tableUsers.columnUsername] = value; }
			}

			public string Password {
				get { return (this[this.tableUsers.columnPassword] as string); }
				set { this[this.tableUsers.columnPassword] = value; }
			}

			public IdentitiesRow IdentitiesRow {
				// While constraints are enforced this is never null for a row in the table, since
				// IDIdentity must match an identity, and deleting the identity deletes the user.
				get { return ((IdentitiesRow)(this.GetParentRow(this.Table.ParentRelations["IdentitiesUsers"]))); }
				set { this.SetParentRow(value, this.Table.ParentRelations["IdentitiesUsers"]); }
			}

			public LogRow[] GetLogRows() {
				// Deleting the user also deletes these log rows and the notifications below,
				// through the cascade.
				return ((LogRow[])(this.GetChildRows(this.Table.ChildRelations["UsersLog"])));
			}

			public NotificationsRow[] GetNotificationsRows() {
				// All notifications for this user, at most one per IDLog.
				return ((NotificationsRow[])(this.GetChildRows(this.Table.ChildRelations["UsersNotifications"])));
			}
		}

		public class UsersRowChangeEvent : global::System.EventArgs {
			private UsersRow eventRow;
			private global::System.Data.DataRowAction eventAction;

			public UsersRowChangeEvent(UsersRow row, global::System.Data.DataRowAction action) {
				this.eventRow = row;
				this.eventAction = action;
			}

			public UsersRow Row {
				get { return this.eventRow; }
			}

			public global::System.Data.DataRowAction Action {
				get { return this.eventAction; }
			}
		}
	}
}
