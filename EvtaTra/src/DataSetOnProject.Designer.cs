namespace EvtaTra {
	using System;

	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	public partial class DataSetOnProject : System.Data.DataSet {
		private EntitiesDataTable tableEntities;

		private EntityChildrenDataTable tableEntityChildren;

		private EntityRelationsDataTable tableEntityRelations;

		private EntityTypeFieldsDataTable tableEntityTypeFields;

		private FieldsDataTable tableFields;

		private FieldTypeChoicesDataTable tableFieldTypeChoices;

		private FieldTypesDataTable tableFieldTypes;

		private FieldValuesDataTable tableFieldValues;

		private IdentitiesDataTable tableIdentities;

		private LogDataTable tableLog;

		private NotificationsDataTable tableNotifications;

		private PermissionsDataTable tablePermissions;

		private UsersDataTable tableUsers;

		private global::System.Data.DataRelation relationEntitiesEntityChildrenParent;

		private global::System.Data.DataRelation relationEntitiesEntityChildrenChild;

		private global::System.Data.DataRelation relationEntitiesEntityRelationsParent;

		private global::System.Data.DataRelation relationEntitiesEntityRelationsChild;

		private global::System.Data.DataRelation relationFieldsEntityTypeFields;

		private global::System.Data.DataRelation relationFieldTypesEntityTypeFields;

		private global::System.Data.DataRelation relationFieldTypesFieldTypeChoices;

		private global::System.Data.DataRelation relationFieldTypesFields;

		private global::System.Data.DataRelation relationFieldsFieldValues;

		private global::System.Data.DataRelation relationEntitiesFieldValues;

		private global::System.Data.DataRelation relationEntitiesPermissions;

		private global::System.Data.DataRelation relationEntitiesIdentities;

		private global::System.Data.DataRelation relationIdentitiesPermissions;

		private global::System.Data.DataRelation relationIdentitiesUsers;

		private global::System.Data.DataRelation relationUsersLog;

		private global::System.Data.DataRelation relationUsersNotifications;

		private global::System.Data.DataRelation relationEntitiesLog;

		public DataSetOnProject() {
			this.InitClass();
			global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			this.Tables.CollectionChanged += schemaChangedHandler1;
			this.Relations.CollectionChanged += schemaChangedHandler1;
		}

		protected DataSetOnProject(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) {
			string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
			if ((strSchema != null)) {
				global::System.Data.DataSet ds = new global::System.Data.DataSet();
				global::System.Xml.XmlTextReader schemaReader = new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema));
				schemaReader.XmlResolver = null;
				ds.ReadXmlSchema(schemaReader);
				if ((ds.Tables["Entities"] != null)) {
					base.Tables.Add(new EntitiesDataTable(ds.Tables["Entities"]));
				}
				if ((ds.Tables["EntityChildren"] != null)) {
					base.Tables.Add(new EntityChildrenDataTable(ds.Tables["EntityChildren"]));
				}
				if ((ds.Tables["EntityRelations"] != null)) {
					base.Tables.Add(new EntityRelationsDataTable(ds.Tables["EntityRelations"]));
				}
				if ((ds.Tables["EntityTypeFields"] != null)) {
					base.Tables.Add(new EntityTypeFieldsDataTable(ds.Tables["EntityTypeFields"]));
				}
				if ((ds.Tables["Fields"] != null)) {
					base.Tables.Add(new FieldsDataTable(ds.Tables["Fields"]));
				}
				if ((ds.Tables["FieldTypeChoices"] != null)) {
					base.Tables.Add(new FieldTypeChoicesDataTable(ds.Tables["FieldTypeChoices"]));
				}
				if ((ds.Tables["FieldTypes"] != null)) {
					base.Tables.Add(new FieldTypesDataTable(ds.Tables["FieldTypes"]));
				}
				if ((ds.Tables["FieldValues"] != null)) {
					base.Tables.Add(new FieldValuesDataTable(ds.Tables["FieldValues"]));
				}
				if ((ds.Tables["Identities"] != null)) {
					base.Tables.Add(new IdentitiesDataTable(ds.Tables["Identities"]));
				}
				if ((ds.Tables["Log"] != null)) {
					base.Tables.Add(new LogDataTable(ds.Tables["Log"]));
				}
				if ((ds.Tables["Notifications"] != null)) {
					base.Tables.Add(new NotificationsDataTable(ds.Tables["Notifications"]));
				}
				if ((ds.Tables["Permissions"] != null)) {
					base.Tables.Add(new PermissionsDataTable(ds.Tables["Permissions"]));
				}
				if ((ds.Tables["Users"] != null)) {
					base.Tables.Add(new UsersDataTable(ds.Tables["Users"]));
				}
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else {
				this.InitClass();
			}
			this.GetSerializationData(info, context);
			global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
			base.Tables.CollectionChanged += schemaChangedHandler;
			base.Relations.CollectionChanged += schemaChangedHandler;
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public EntitiesDataTable Entities {
			get {
				return this.tableEntities;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public EntityChildrenDataTable EntityChildren {
			get {
				return this.tableEntityChildren;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public EntityRelationsDataTable EntityRelations {
			get {
				return this.tableEntityRelations;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public EntityTypeFieldsDataTable EntityTypeFields {
			get {
				return this.tableEntityTypeFields;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public FieldsDataTable Fields {
			get {
				return this.tableFields;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public FieldTypeChoicesDataTable FieldTypeChoices {
			get {
				return this.tableFieldTypeChoices;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public FieldTypesDataTable FieldTypes {
			get {
				return this.tableFieldTypes;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public FieldValuesDataTable FieldValues {
			get {
				return this.tableFieldValues;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public IdentitiesDataTable Identities {
			get {
				return this.tableIdentities;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public LogDataTable Log {
			get {
				return this.tableLog;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public NotificationsDataTable Notifications {
			get {
				return this.tableNotifications;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public PermissionsDataTable Permissions {
			get {
				return this.tablePermissions;
			}
		}

		[global::System.ComponentModel.Browsable(false)]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		public UsersDataTable Users {
			get {
				return this.tableUsers;
			}
		}

		public override global::System.Data.DataSet Clone() {
			DataSetOnProject cln = ((DataSetOnProject)(base.Clone()));
			cln.InitVars();
			return cln;
		}

		protected override bool ShouldSerializeTables() {
			return false;
		}

		protected override bool ShouldSerializeRelations() {
			return false;
		}

		protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
			this.Reset();
			global::System.Data.DataSet ds = new global::System.Data.DataSet();
			ds.ReadXml(reader);
			if ((ds.Tables["Entities"] != null)) {
				base.Tables.Add(new EntitiesDataTable(ds.Tables["Entities"]));
			}
			if ((ds.Tables["EntityChildren"] != null)) {
				base.Tables.Add(new EntityChildrenDataTable(ds.Tables["EntityChildren"]));
			}
			if ((ds.Tables["EntityRelations"] != null)) {
				base.Tables.Add(new EntityRelationsDataTable(ds.Tables["EntityRelations"]));
			}
			if ((ds.Tables["EntityTypeFields"] != null)) {
				base.Tables.Add(new EntityTypeFieldsDataTable(ds.Tables["EntityTypeFields"]));
			}
			if ((ds.Tables["Fields"] != null)) {
				base.Tables.Add(new FieldsDataTable(ds.Tables["Fields"]));
			}
			if ((ds.Tables["FieldTypeChoices"] != null)) {
				base.Tables.Add(new FieldTypeChoicesDataTable(ds.Tables["FieldTypeChoices"]));
			}
			if ((ds.Tables["FieldTypes"] != null)) {
				base.Tables.Add(new FieldTypesDataTable(ds.Tables["FieldTypes"]));
			}
			if ((ds.Tables["FieldValues"] != null)) {
				base.Tables.Add(new FieldValuesDataTable(ds.Tables["FieldValues"]));
			}
			if ((ds.Tables["Identities"] != null)) {
				base.Tables.Add(new IdentitiesDataTable(ds.Tables["Identities"]));
			}
			if ((ds.Tables["Log"] != null)) {
				base.Tables.Add(new LogDataTable(ds.Tables["Log"]));
			}
			if ((ds.Tables["Notifications"] != null)) {
				base.Tables.Add(new NotificationsDataTable(ds.Tables["Notifications"]));
			}
			if ((ds.Tables["Permissions"] != null)) {
				base.Tables.Add(new PermissionsDataTable(ds.Tables["Permissions"]));
			}
			if ((ds.Tables["Users"] != null)) {
				base.Tables.Add(new UsersDataTable(ds.Tables["Users"]));
			}
			this.DataSetName = ds.DataSetName;
			this.Prefix = ds.Prefix;
			this.Namespace = ds.Namespace;
			this.Locale = ds.Locale;
			this.CaseSensitive = ds.CaseSensitive;
			this.EnforceConstraints = ds.EnforceConstraints;
			this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
			this.InitVars();
		}

		protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
			global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
			this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
			stream.Position = 0;
			return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
		}

		internal void InitVars() {
			this.tableEntities = ((EntitiesDataTable)(base.Tables["Entities"]));
			if ((this.tableEntities != null)) {
				this.tableEntities.InitVars();
			}
			this.tableEntityChildren = ((EntityChildrenDataTable)(base.Tables["EntityChildren"]));
			if ((this.tableEntityChildren != null)) {
				this.tableEntityChildren.InitVars();
			}
			this.tableEntityRelations = ((EntityRelationsDataTable)(base.Tables["EntityRelations"]));
			if ((this.tableEntityRelations != null)) {
				this.tableEntityRelations.InitVars();
			}
			this.tableEntityTypeFields = ((EntityTypeFieldsDataTable)(base.Tables["EntityTypeFields"]));
			if ((this.tableEntityTypeFields != null)) {
				this.tableEntityTypeFields.InitVars();
			}
			this.tableFields = ((FieldsDataTable)(base.Tables["Fields"]));
			if ((this.tableFields != null)) {
				this.tableFields.InitVars();
			}
			this.tableFieldTypeChoices = ((FieldTypeChoicesDataTable)(base.Tables["FieldTypeChoices"]));
			if ((this.tableFieldTypeChoices != null)) {
				this.tableFieldTypeChoices.InitVars();
			}
			this.tableFieldTypes = ((FieldTypesDataTable)(base.Tables["FieldTypes"]));
			if ((this.tableFieldTypes != null)) {
				this.tableFieldTypes.InitVars();
			}
			this.tableFieldValues = ((FieldValuesDataTable)(base.Tables["FieldValues"]));
			if ((this.tableFieldValues != null)) {
				this.tableFieldValues.InitVars();
			}
			this.tableIdentities = ((IdentitiesDataTable)(base.Tables["Identities"]));
			if ((this.tableIdentities != null)) {
				this.tableIdentities.InitVars();
			}
			this.tableLog = ((LogDataTable)(base.Tables["Log"]));
			if ((this.tableLog != null)) {
				this.tableLog.InitVars();
			}
			this.tableNotifications = ((NotificationsDataTable)(base.Tables["Notifications"]));
			if ((this.tableNotifications != null)) {
				this.tableNotifications.InitVars();
			}
			this.tablePermissions = ((PermissionsDataTable)(base.Tables["Permissions"]));
			if ((this.tablePermissions != null)) {
				this.tablePermissions.InitVars();
			}
			this.tableUsers = ((UsersDataTable)(base.Tables["Users"]));
			if ((this.tableUsers != null)) {
				this.tableUsers.InitVars();
			}
			this.relationEntitiesEntityChildrenParent = this.Relations["EntitiesEntityChildrenParent"];
			this.relationEntitiesEntityChildrenChild = this.Relations["EntitiesEntityChildrenChild"];
			this.relationEntitiesEntityRelationsParent = this.Relations["EntitiesEntityRelationsParent"];
			this.relationEntitiesEntityRelationsChild = this.Relations["EntitiesEntityRelationsChild"];
			this.relationFieldsEntityTypeFields = this.Relations["FieldsEntityTypeFields"];
			this.relationFieldTypesEntityTypeFields = this.Relations["FieldTypesEntityTypeFields"];
			this.relationFieldTypesFieldTypeChoices = this.Relations["FieldTypesFieldTypeChoices"];
			this.relationFieldTypesFields = this.Relations["FieldTypesFields"];
			this.relationFieldsFieldValues = this.Relations["FieldsFieldValues"];
			this.relationEntitiesFieldValues = this.Relations["EntitiesFieldValues"];
			this.relationEntitiesPermissions = this.Relations["EntitiesPermissions"];
			this.relationEntitiesIdentities = this.Relations["EntitiesIdentities"];
			this.relationIdentitiesPermissions = this.Relations["IdentitiesPermissions"];
			this.relationIdentitiesUsers = this.Relations["IdentitiesUsers"];
			this.relationUsersLog = this.Relations["UsersLog"];
			this.relationUsersNotifications = this.Relations["UsersNotifications"];
			this.relationEntitiesLog = this.Relations["EntitiesLog"];
		}
	}
}
