/*
 * Holds the clipboard, import/export and editor-hosting helpers of the partial Util class. Copy
 * and Cut prune the selection and store a marker-prefixed list of record IDs in the static
 * clipboard field. They also put a tab-separated table of display values on the system clipboard.
 * PasteLink later reads that field once, links the listed records under a new parent and, after a
 * Cut, unlinks them from the old parent as one undo step. The two Import overloads and ImportTasks
 * turn tables or tab/comma text into new child records, sharing the importStarted and toImport
 * counters that setImportStatus shows as progress. Edit opens the record editor, and SetEntity,
 * HasChanges, IsValid and Save walk a control tree recursively so a form can bind, check and
 * commit every nested editor.
 */
namespace EvtaTra
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Util
    {
        /// <summary>
        /// Copies a selection: the record list is pruned in place first, so both the stored ID text
        /// and the exported table contain only the topmost selected records.
        /// </summary>
        public static void Copy(ArrayList entities)
        {
            removeChildren(entities);

            // The stored text is the marker followed by the comma-joined IDs, for example marker +
            // "a,b". Because it has no ';', PasteLink treats it as a copy and links without
            // unlinking.
            string str = string.Format(CultureInfo.InvariantCulture, "{0}{1}", new object[] { marker, GetEntitiesIdsString(entities) });
            clipboard = str;
            CopyClipboard(entities);
        }

        /// <summary>
        /// Builds a tab-separated text table from GetExport and places it on the system clipboard
        /// as plain text. The first line holds the column names, then each record gets its own
        /// line. Lines are joined by "\n" with no trailing newline.
        /// </summary>
        public static void CopyClipboard(ArrayList entities)
        {
            DataTable export = GetExport(entities);
            StringBuilder builder = new StringBuilder();
            StringBuilder builder2 = new StringBuilder();
            foreach (DataColumn column in export.Columns)
            {
                if (builder2.Length > 0)
                {
                    builder2.Append("\t");
                }
                builder2.Append(column.ColumnName);
            }
            builder.Append(builder2.ToString());
            foreach (DataRow row in export.Rows)
            {
                builder.Append("\n");
                StringBuilder builder3 = new StringBuilder();
                foreach (object obj2 in row.ItemArray)
                {
                    if (builder3.Length > 0)
                    {
                        builder3.Append("\t");
                    }
                    // A cell for a field that this record's type lacks holds DBNull, which prints
                    // as empty text, so columns stay aligned across mixed record types.
                    builder3.Append(obj2.ToString());
                }
                builder.Append(builder3.ToString());
            }
            Clipboard.SetDataObject(builder.ToString());
        }

        /// <summary>
        /// Works like Copy, but also records the current parent so that a later PasteLink moves the
        /// records instead of adding a second link.
        /// </summary>
        public static void Cut(DataSetOnProject.EntitiesRow parentEntity, ArrayList entities)
        {
            removeChildren(entities);

            // The format is marker + parentID + ";" + ID list, for example marker + "p;a,b".
            // PasteLink splits at the ';' and unlinks a and b from p after linking them to the new
            // parent.
            string str = string.Format(CultureInfo.InvariantCulture, "{0}{1};{2}", new object[] { marker, parentEntity.ID.ToString(), GetEntitiesIdsString(entities) });
            clipboard = str;
            CopyClipboard(entities);
        }

        /// <summary>
        /// Handles each record in turn, so the user gets one save dialog per record.
        /// </summary>
        public static void Download(ArrayList es)
        {
            foreach (DataSetOnProject.EntitiesRow row in es)
            {
                Download(row);
            }
        }

        /// <summary>
        /// Saves the stored file bytes of one record to a path the user chooses. Records failing
        /// okRow are ignored, and a record without contents only shows a message.
        /// </summary>
        public static void Download(DataSetOnProject.EntitiesRow entity)
        {
            if (!okRow(entity))
            {
                return;
            }
            // The contents field is looked up by its localized display name. It is DBNull when no
            // file is stored, and otherwise is cast to a MemoryStream below.
            object memContents = GetDisplayValue(entity, FormWorkspace.getString("Contents"));
            if (memContents == DBNull.Value)
            {
                MessageBox.Show(FormWorkspace.getString("CannotDownloadFile"), FormWorkspace.getString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SaveFileDialog dlg = new SaveFileDialog();
            // For a document version the name shown in the dialog comes from the first parent
            // record, if one exists; otherwise it comes from the record itself.
            DataSetOnProject.EntitiesRow parentEntity = entity;
            if (parentEntity.IDEntityType == (int)EntityType.DocumentVersion)
            {
                ArrayList ps = GetParentEntities(parentEntity);
                if (ps.Count > 0)
                {
                    parentEntity = (DataSetOnProject.EntitiesRow) ps[0];
                }
            }
            string fileName = GetDisplayValue(parentEntity, FieldName).ToString();
            string fileType = GetDisplayValue(entity, FormWorkspace.getString("File Type")).ToString();
            // With a file type such as "PDF", the filter becomes "pdf|*.pdf|" followed by the
            // all-files filter text, and the default extension becomes ".pdf". Without a file
            // type, only the all-files filter is offered and ".doc" is the default extension.
            if (fileType.Length > 0)
            {
                dlg.Filter = string.Format(CultureInfo.InvariantCulture, "{0}|*.{0}|{1}", new object[] { fileType.ToLower(), FormWorkspace.getString("AllFilesFilter") });
                dlg.DefaultExt = string.Format(CultureInfo.InvariantCulture, ".{0}", new object[] { fileType.ToLower() });
            }
            else
            {
                dlg.DefaultExt = ".doc";
                dlg.Filter = string.Format(CultureInfo.InvariantCulture, "{0}", new object[] { FormWorkspace.getString("AllFilesFilter") });
            }
            dlg.FileName = fileName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Any exception while opening or writing the chosen file is caught and ignored, so
                // no message appears in that case.
                byte[] contents = (memContents as MemoryStream).ToArray();
                try
                {
                    using (Stream str = dlg.OpenFile())
                    {
                        str.Write(contents, 0, contents.Length);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Opens the modal editor for one record. Records in markedEntities (filled by MarkEntity
        /// while an import runs) only produce a status message, and records for which AllowEdit
        /// returns false open nothing.
        /// </summary>
        public static void Edit(Form parent, DataSetOnProject.EntitiesRow entity, GetEntityIteration getNext, GetEntityIteration getPrevious, GetEntityIteration createNew, bool isNew, object state)
        {
            if (!okRow(entity))
            {
                return;
            }
            if (markedEntities.Contains(entity))
            {
                ShowStatus(FormWorkspace.getString("OperationNotAllowed"));
            }
            else if (AllowEdit(entity))
            {
                EntityType entityType = (EntityType) entity.IDEntityType;
                FormEditEntity feTask = new FormEditEntity();
                feTask.Entity = entity;
                feTask.GetNext = getNext;
                feTask.GetPrevious = getPrevious;
                feTask.CreateNew = createNew;
                feTask.IsNew = isNew;
                // Account records never offer New or Next/Previous. For other types, New needs
                // createNew, and navigation needs both getNext and getPrevious to be non-null.
                feTask.AllowNew = (entityType != EntityType.Account) && (createNew != null);
                feTask.AllowNextPrev = ((entityType != EntityType.Account) && (getNext != null)) && (getPrevious != null);
                feTask.State = state;
                // Dialog size in pixels for each record type. A type not listed here keeps the
                // form's own default size.
                switch (entityType)
                {
                    case EntityType.Account:
                        feTask.Width = 640;
                        feTask.Height = 340;
                        break;

                    case EntityType.Project:
                        feTask.Width = 640;
                        feTask.Height = 490;
                        break;

                    case EntityType.Company:
                        feTask.Width = 740;
                        feTask.Height = 490;
                        break;

                    case EntityType.Task:
                        feTask.Width = 640;
                        feTask.Height = 490;
                        break;

                    case EntityType.Document:
                        feTask.Width = 640;
                        feTask.Height = 400;
                        break;

                    case EntityType.Note:
                        feTask.Width = 640;
                        feTask.Height = 340;
                        break;

                    case EntityType.Issue:
                        feTask.Width = 640;
                        feTask.Height = 480;
                        break;

                    case EntityType.Contact:
                        feTask.Width = 740;
                        feTask.Height = 435;
                        break;

                    case EntityType.Event:
                        feTask.Width = 640;
                        feTask.Height = 440;
                        break;

                    case EntityType.Holiday:
                        feTask.Width = 640;
                        feTask.Height = 440;
                        break;

                    case EntityType.Folder:
                        feTask.Width = 640;
                        feTask.Height = 340;
                        break;

                    case EntityType.User:
                        feTask.Width = 740;
                        feTask.Height = 514;
                        break;

                    case EntityType.UserGroup:
                        feTask.Width = 640;
                        feTask.Height = 340;
                        break;

                    case EntityType.TaskVersion:
                        feTask.Width = 640;
                        feTask.Height = 420;
                        break;

                    case EntityType.IssueVersion:
                        feTask.Width = 640;
                        feTask.Height = 420;
                        break;

                    case EntityType.DocumentVersion:
                        feTask.Width = 640;
                        feTask.Height = 420;
                        break;
                }
                // Blocks until the user closes the editor.
                feTask.ShowDialog(parent);
                // A closed dialog's controls stop following the data (disposing unhooks them).
                feTask.Dispose();
            }
        }

        /// <summary>
        /// Walks the control tree under c depth-first and sets ReadOnly on every UserControlEdit
        /// found. Only descendants are checked, not c itself.
        /// </summary>
        public static void SetReadOnly(Control c, bool readOnly)
        {
            foreach (Control d in c.Controls)
            {
                UserControlEdit p = d as UserControlEdit;
                if (p != null)
                {
                    p.ReadOnly = readOnly;
                }
                SetReadOnly(d, readOnly);
            }
        }

        /// <summary>
        /// Binds the record to c and to every descendant of the listed editor types, c included.
        /// When the record fails okRow or c is null, nothing is bound and existing bindings stay as
        /// they were.
        /// </summary>
        public static void SetEntity(Control c, DataSetOnProject.EntitiesRow entity)
        {
            if (!okRow(entity))
            {
                return;
            }
            if (c == null)
            {
                return;
            }
            UserControlEdit edit = c as UserControlEdit;
            if (edit != null)
            {
                edit.Entity = entity;
            }
            UserControlScreenStatistics statistics = c as UserControlScreenStatistics;
            if (statistics != null)
            {
                statistics.Entity = entity;
            }
            UserControlFieldValues values = c as UserControlFieldValues;
            if (values != null)
            {
                values.Entity = entity;
            }
            UserControlResources resources = c as UserControlResources;
            if (resources != null)
            {
                resources.Entity = entity;
            }
            UserControlLog log = c as UserControlLog;
            if (log != null)
            {
                log.Entity = entity;
            }
            UserControlVersions versions = c as UserControlVersions;
            if (versions != null)
            {
                versions.Entity = entity;
            }
            UserControlMembers members = c as UserControlMembers;
            if (members != null)
            {
                members.Entity = entity;
            }
            foreach (Control d in c.Controls)
            {
                SetEntity(d, entity);
            }
        }

        /// <summary>
        /// The grid-row variant gives the row only to UserControlEdit instances, on c and all its
        /// descendants. Other editor types are not touched.
        /// </summary>
        public static void SetEntity(Control c, DataRow gridRow)
        {
            UserControlEdit edit = c as UserControlEdit;
            if (edit != null)
            {
                edit.GridRow = gridRow;
            }
            foreach (Control d in c.Controls)
            {
                SetEntity(d, gridRow);
            }
        }

        public static void SetEntity(Control c, DataSetOnProject.EntitiesRow entity, DataRow gridRow)
        {
            SetEntity(c, entity);
            // The grid row is applied only when there is no record object. When a record exists,
            // the grid row is ignored.
            if ((entity == null) && (gridRow != null))
            {
                SetEntity(c, gridRow);
            }
        }

        /// <summary>
        /// Reports whether any descendant of c (not c itself) of the four editor types has unsaved
        /// changes. Because || short-circuits, once a change is found no further HasChanges
        /// properties or subtrees are queried, although the loop still visits the remaining
        /// children.
        /// </summary>
        public static bool HasChanges(Control c)
        {
            bool changes = false;
            foreach (Control d in c.Controls)
            {
                UserControlEdit edit = d as UserControlEdit;
                if (edit != null)
                {
                    changes = changes || edit.HasChanges;
                }
                UserControlFieldValues values = d as UserControlFieldValues;
                if (values != null)
                {
                    changes = changes || values.HasChanges;
                }
                UserControlResources resources = d as UserControlResources;
                if (resources != null)
                {
                    changes = changes || resources.HasChanges;
                }
                UserControlMembers members = d as UserControlMembers;
                if (members != null)
                {
                    changes = changes || members.HasChanges;
                }
                changes = changes || HasChanges(d);
            }
            return changes;
        }

        /// <summary>
        /// Returns true only if every UserControlEdit below c is valid, and stops walking at the
        /// first invalid one. A tree with no editors yields true.
        /// </summary>
        public static bool IsValid(Control c)
        {
            bool valid = true;
            foreach (Control d in c.Controls)
            {
                UserControlEdit edit = d as UserControlEdit;
                if (edit != null)
                {
                    valid = valid && edit.IsValid;
                }
                valid = valid && IsValid(d);
                if (!valid)
                {
                    break;
                }
            }
            return valid;
        }

        /// <summary>
        /// Calls Save on every descendant of the four editor types, a parent before its children,
        /// in Controls order. It checks neither IsValid nor HasChanges, so a caller that needs
        /// validation calls IsValid first.
        /// </summary>
        public static void Save(Control c)
        {
            foreach (Control d in c.Controls)
            {
                UserControlEdit edit = d as UserControlEdit;
                if (edit != null)
                {
                    edit.Save();
                }
                UserControlFieldValues values = d as UserControlFieldValues;
                if (values != null)
                {
                    values.Save();
                }
                UserControlResources resources = d as UserControlResources;
                if (resources != null)
                {
                    resources.Save();
                }
                UserControlMembers members = d as UserControlMembers;
                if (members != null)
                {
                    members.Save();
                }
                Save(d);
            }
        }

        /// <summary>
        /// The IDEntityType cell is unboxed straight to EntityType, so it must hold a boxed value
        /// of the enum's underlying type or the cast throws.
        /// </summary>
        public static System.Type GetCreateDetailsType(System.Data.DataRow gridRow)
        {
            return GetCreateDetailsType((EntityType)gridRow["IDEntityType"]);
        }

        public static System.Type GetCreateDetailsType(DataSetOnProject.EntitiesRow entity)
        {
            return GetCreateDetailsType((EntityType)entity.IDEntityType);
        }

        /// <summary>
        /// The record takes precedence; the grid row is used only when the record is null.
        /// </summary>
        public static System.Type GetCreateDetailsType(DataSetOnProject.EntitiesRow entity, System.Data.DataRow gridRow)
        {
            if (entity != null)
            {
                return GetCreateDetailsType(entity);
            }
            else
            {
                return GetCreateDetailsType(gridRow);
            }
        }

        /// <summary>
        /// Returns the panel type that CreateDetails builds for the same record type; the two
        /// switches must be changed together. Types without a panel, such as Account or the version
        /// types, give null.
        /// </summary>
        public static System.Type GetCreateDetailsType(EntityType entityType)
        {
            switch (entityType)
            {
                case EntityType.Project:
                    return typeof(UserControlDetailsProject);

                case EntityType.Company:
                    return typeof(UserControlDetailsCompany);

                case EntityType.Task:
                    return typeof(UserControlDetailsTask);

                case EntityType.Document:
                    return typeof(UserControlDetailsDocument);

                case EntityType.Contact:
                    return typeof(UserControlDetailsContact);

                case EntityType.Note:
                    return typeof(UserControlDetailsNote);

                case EntityType.Folder:
                    return typeof(UserControlDetailsFolder);

                case EntityType.Issue:
                    return typeof(UserControlDetailsIssue);

                case EntityType.Event:
                    return typeof(UserControlDetailsEvent);
            }
            return null;
        }

        public static System.Windows.Forms.Control CreateDetails(System.Data.DataRow gridRow)
        {
            return CreateDetails((EntityType)gridRow["IDEntityType"]);
        }

        /// <summary>
        /// The record is preferred over the grid row, and null is returned when both are null.
        /// </summary>
        public static System.Windows.Forms.Control CreateDetails(DataSetOnProject.EntitiesRow entity, System.Data.DataRow gridRow)
        {
            if (entity != null)
            {
                return CreateDetails(entity);
            }
            if (gridRow != null)
            {
                return CreateDetails(gridRow);
            }
            return null;
        }

        public static Control CreateDetails(DataSetOnProject.EntitiesRow entity)
        {
            return CreateDetails((EntityType)entity.IDEntityType);
        }

        /// <summary>
        /// Nine record types have a details panel and all others return null. A created panel fills
        /// its container and gets the light system background.
        /// </summary>
        public static Control CreateDetails(EntityType entityType)
        {
            Control c = null;
            switch (entityType)
            {
                case EntityType.Project:
                    c = new UserControlDetailsProject();
                    break;

                case EntityType.Company:
                    c = new UserControlDetailsCompany();
                    break;

                case EntityType.Task:
                    c = new UserControlDetailsTask();
                    break;

                case EntityType.Document:
                    c = new UserControlDetailsDocument();
                    break;

                case EntityType.Contact:
                    c = new UserControlDetailsContact();
                    break;

                case EntityType.Note:
                    c = new UserControlDetailsNote();
                    break;

                case EntityType.Folder:
                    c = new UserControlDetailsFolder();
                    break;

                case EntityType.Issue:
                    c = new UserControlDetailsIssue();
                    break;

                case EntityType.Event:
                    c = new UserControlDetailsEvent();
                    break;
            }
            if (c != null)
            {
                c.BackColor = SystemColors.ControlLightLight;
                c.Dock = DockStyle.Fill;
            }
            return c;
        }

        public static System.Type GetCreateStatisticsType(System.Data.DataRow gridRow)
        {
            return GetCreateStatisticsType((EntityType)gridRow["IDEntityType"]);
        }

        public static System.Type GetCreateStatisticsType(DataSetOnProject.EntitiesRow entity)
        {
            return GetCreateStatisticsType((EntityType)entity.IDEntityType);
        }

        public static System.Type GetCreateStatisticsType(DataSetOnProject.EntitiesRow entity, System.Data.DataRow gridRow)
        {
            if (entity != null)
            {
                return GetCreateStatisticsType(entity);
            }
            else
            {
                return GetCreateStatisticsType(gridRow);
            }
        }

        /// <summary>
        /// Returns null for every record type.
        /// </summary>
        public static System.Type GetCreateStatisticsType(EntityType entityType)
        {
            return null;
        }

        public static System.Windows.Forms.Control CreateStatistics(System.Data.DataRow gridRow)
        {
            return CreateStatistics((EntityType)gridRow["IDEntityType"]);
        }

        public static System.Windows.Forms.Control CreateStatistics(DataSetOnProject.EntitiesRow entity, System.Data.DataRow gridRow)
        {
            if (entity != null)
            {
                return CreateStatistics(entity);
            }
            if (gridRow != null)
            {
                return CreateStatistics(gridRow);
            }
            return null;
        }

        public static Control CreateStatistics(DataSetOnProject.EntitiesRow entity)
        {
            return CreateStatistics((EntityType)entity.IDEntityType);
        }

        /// <summary>
        /// Only Project records get a statistics panel. It is styled the same way as the details
        /// panels.
        /// </summary>
        public static Control CreateStatistics(EntityType entityType)
        {
            Control c = null;
            if (entityType == EntityType.Project)
            {
                c = new UserControlStatisticsProject();
            }
            if (c != null)
            {
                c.BackColor = SystemColors.ControlLightLight;
                c.Dock = DockStyle.Fill;
            }
            return c;
        }

        /// <summary>
        /// For each selected row ge, collects the other selected rows that appear in
        /// GetAllChildEntities(ge, false) and removes them afterwards. For example, if task T is
        /// returned for folder F and both are selected, only F remains. Removal waits until after
        /// the loops because an ArrayList cannot be changed while it is being enumerated.
        /// </summary>
        private static void removeChildren(ArrayList entities)
        {
            ArrayList toRemove = new ArrayList();
            foreach (DataSetOnProject.EntitiesRow ge in entities)
            {
                ArrayList children = GetAllChildEntities(ge, false);
                foreach (DataSetOnProject.EntitiesRow gf in entities)
                {
                    if ((gf != ge) && (!(toRemove.Contains(gf))) && (children.Contains(gf)))
                    {
                        toRemove.Add(gf);
                    }
                }
            }
            foreach (DataSetOnProject.EntitiesRow ge in toRemove)
            {
                entities.Remove(ge);
            }
        }

        /// <summary>
        /// Joins the row IDs with commas, for example two rows give "id1,id2", and an empty list
        /// gives an empty string. PasteLink parses each piece back as a Guid.
        /// </summary>
        public static string GetEntitiesIdsString(ArrayList entities)
        {
            ArrayList list = new ArrayList();
            foreach (DataSetOnProject.EntitiesRow row in entities)
            {
                list.Add(row.ID.ToString());
            }
            return string.Join(",", (string[])list.ToArray(typeof(string)));
        }

        /// <summary>
        /// Builds one table over records of possibly different types. The columns are the union of
        /// field names in first-seen order, and each record fills only its own type's fields.
        /// Records failing okRow are skipped.
        /// </summary>
        public static DataTable GetExport(ArrayList entities)
        {
            DataTable t = new DataTable();
            foreach (DataSetOnProject.EntitiesRow entity in entities)
            {
                if (okRow(entity))
                {
                    DataRow row = t.NewRow();
                    EntityType entityType = (EntityType)entity.IDEntityType;
                    foreach (DataSetOnProject.FieldsRow fr in GetFields(entityType))
                    {
                        string columnName = fr.Name;
                        DataColumn column = null;
                        // Looks for an existing column by exact, case-sensitive name match.
                        foreach (DataColumn c in t.Columns)
                        {
                            if (c.ColumnName == columnName)
                            {
                                column = c;
                                break;
                            }
                        }
                        if (column == null)
                        {
                            // If adding the column throws, the field is left out for this record
                            // and the cell is simply not set.
                            try
                            {
                                column = t.Columns.Add(columnName);
                            }
                            catch
                            {
                            }
                        }
                        if (column != null)
                        {
                            row[column] = GetDisplayValue(entity, fr).ToString();
                        }
                    }
                    t.Rows.Add(row);
                }
            }
            return t;
        }

        /// <summary>
        /// Converts text for one field. The field's type name is mapped to a CLR type, whose public
        /// static Parse method is invoked through reflection with the single string argument. A
        /// missing field type, missing mapping, missing Parse or a null result all give DBNull.
        /// </summary>
        public static object parseValue(string value, DataSetOnProject.FieldsRow fr)
        {
            if (!okRow(fr))
            {
                return DBNull.Value;
            }
            DataSetOnProject.FieldTypesRow fieldType = fr.FieldTypesRow;
            if (!okRow(fieldType))
            {
                return DBNull.Value;
            }
            DataSetOnProject.FieldTypeChoicesRow[] fieldTypeChoices = fieldType.GetFieldTypeChoicesRows();
            System.Type type = GetOnProjectType(fieldType.Name);
            if (type == null)
            {
                return DBNull.Value;
            }
            if (fieldTypeChoices.Length == 0)
            {
                System.Reflection.MethodInfo method = type.GetMethod("Parse", System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
                if (method != null)
                {
                    // MethodInfo.Invoke wraps any exception thrown by Parse in a
                    // TargetInvocationException, which is passed to the caller.
                    object val = method.Invoke(null, new object[] { value });
                    if (val == null)
                    {
                        return DBNull.Value;
                    }
                    return val;
                }
            }
            else
            {
                // Fields whose type has choice rows keep the raw text unchanged.
                return value;
            }
            return DBNull.Value;
        }

        public static void Paste(DataSetOnProject.EntitiesRow parentEntity)
        {
            // Passes EntityType.MinValue as the record type to the two-argument overload.
            Paste(parentEntity, EntityType.MinValue);
        }

        /// <summary>
        /// Adds the rows returned by GetAllChildEntities(e, false) to markedEntities, and Edit
        /// refuses those rows. Repeated calls can add the same row twice, and UnMarkEntities clears
        /// the whole list at once.
        /// </summary>
        public static void MarkEntity(DataSetOnProject.EntitiesRow e)
        {
            markedEntities.AddRange(GetAllChildEntities(e, false));
        }

        public static void UnMarkEntities()
        {
            markedEntities.Clear();
        }

        /// <summary>
        /// Shows a status message first, then runs PasteThread on a new lowest-priority thread, and
        /// returns before the paste has finished.
        /// </summary>
        public static void Paste(DataSetOnProject.EntitiesRow parentEntity, EntityType et)
        {
            ShowStatus(FormWorkspace.getString("Pasting"), false);
            Thread thread = new Thread(new PasteThread(parentEntity, et).run);
            thread.Priority = ThreadPriority.Lowest;
            thread.Start();
        }

        /// <summary>
        /// Turns the table into the text form read by the string overload: a header line of column
        /// names, then each row on its own line, with cells separated by tabs and lines joined by
        /// "\n". Header names must not contain tabs or commas, and cells must not contain tabs or
        /// line breaks, because that overload splits on these characters.
        /// </summary>
        public static ArrayList Import(DataSetOnProject.EntitiesRow parentEntity, EntityType et, DataTable t)
        {
            if (!okRow(parentEntity) || (t == null))
            {
                return new ArrayList();
            }
            StringBuilder str = new StringBuilder();
            StringBuilder str2 = new StringBuilder();
            // Marks the first column so that no tab is written before it; the same pattern with
            // flag2 is used for each row below.
            bool zero = true;
            foreach (DataColumn column in t.Columns)
            {
                if (!zero)
                {
                    str2.Append("\t");
                }
                str2.Append(column.ColumnName);
                if (zero)
                {
                    zero = false;
                }
            }
            str.Append(str2.ToString());
            foreach (DataRow row in t.Rows)
            {
                str.Append("\n");
                StringBuilder str3 = new StringBuilder();
                bool flag2 = true;
                foreach (object obj2 in row.ItemArray)
                {
                    if (!flag2)
                    {
                        str3.Append("\t");
                    }
                    str3.Append(obj2.ToString());
                    if (flag2)
                    {
                        flag2 = false;
                    }
                }
                str.Append(str3.ToString());
            }
            return Import(parentEntity, et, str.ToString());
        }

        /// <summary>
        /// Imports a tree of tasks stored as flat rows in t. Rows whose parent column equals idRoot
        /// become tasks under parentEntity. Each new task then receives, by recursion, the rows
        /// whose parent is that row's ID. The result lists every created task, with a parent before
        /// its children.
        /// </summary>
        public static ArrayList ImportTasks(DataSetOnProject.EntitiesRow parentEntity, DataTable t, string idColumnName, string parentIdColumnName, int idRoot)
        {
            if (!okRow(parentEntity))
            {
                return new ArrayList();
            }
            // Only the outermost call, which finds importStarted false, adds all of t's rows to
            // toImport and clears the flag at the end. Nested calls, including the Import call
            // below, see the flag set and leave the counter alone.
            bool temp = importStarted;
            if (!temp)
            {
                importStarted = true;
                toImport += t.Rows.Count;
            }
            DataTable group = new DataTable();
            foreach (DataColumn column in t.Columns)
            {
                if ((column.ColumnName != idColumnName) && (column.ColumnName != parentIdColumnName))
                {
                    try
                    {
                        group.Columns.Add(column.ColumnName);
                    }
                    catch
                    {
                    }
                }
            }
            // Builds a filter such as "ParentID=0" from the column name and idRoot. The column
            // name is inserted unquoted.
            DataRow[] roots = t.Select(string.Format(CultureInfo.InvariantCulture, "{0}={1}", new object[] { parentIdColumnName, idRoot }));
            int[] ids = new int[roots.Length];
            int k = 0;
            foreach (DataRow root in roots)
            {
                DataRow newRow = group.NewRow();
                foreach (DataColumn column in t.Columns)
                {
                    if ((column.ColumnName != idColumnName) && (column.ColumnName != parentIdColumnName))
                    {
                        newRow[column.ColumnName] = root[column];
                    }
                    else if (column.ColumnName == idColumnName)
                    {
                        // The ID column must hold boxed ints. ids[k] lines up with the order of
                        // roots.
                        ids[k++] = (int)root[column];
                    }
                }
                group.Rows.Add(newRow);
            }
            ArrayList result = new ArrayList();
            ArrayList rootResult = Import(parentEntity, EntityType.Task, group);
            result.AddRange(rootResult);
            k = 0;
            // Pairs each created task with an original row ID by position. This relies on Import
            // returning exactly one record per group row, in the same order.
            foreach (DataSetOnProject.EntitiesRow rootEntity in rootResult)
            {
                result.AddRange(ImportTasks(rootEntity, t, idColumnName, parentIdColumnName, ids[k++]));
            }
            if (!temp)
            {
                importStarted = false;
            }
            return result;
        }

        /// <summary>
        /// Reads text whose first non-empty line names the columns and whose later non-empty lines
        /// each create one new record of type et under parentEntity. The result lists the created
        /// records in line order.
        /// </summary>
        public static ArrayList Import(DataSetOnProject.EntitiesRow parentEntity, EntityType et, string csv)
        {
            if (!okRow(parentEntity))
            {
                return new ArrayList();
            }
            bool temp = importStarted;
            if (!temp)
            {
                importStarted = true;
                int zero = 0;
                // Splitting on both '\r' and '\n' turns "\r\n" into an empty piece, which is not
                // counted. The count minus one for the header is added to toImport, so a header
                // plus three rows adds 3.
                string[] tmp = csv.Split('\r', '\n');
                foreach (string v in tmp)
                {
                    if (v.Length > 0)
                    {
                        zero++;
                    }
                }
                toImport += zero > 0 ? zero - 1 : 0;
            }
            // Marks the rows GetAllChildEntities returns for Account, so Edit refuses them until
            // UnMarkEntities runs at the end of this method.
            MarkEntity(Account);
            ArrayList resADS = new ArrayList();
            ArrayList addingTasks = new ArrayList();
            ArrayList goodFields = GetFields(et);
            ArrayList fieldsUsed = null;
            foreach (string key in csv.Split('\r', '\n'))
            {
                string s = (string)key;
                if (s.Length > 0)
                {
                    if (fieldsUsed == null)
                    {
                        fieldsUsed = new ArrayList();
                        // Header names are split on tabs or commas, trimmed and compared
                        // case-insensitively. For example, " Name " matches a field named "Name".
                        foreach (string tf in s.Split('\t', ','))
                        {
                            string f = tf.Trim().ToLower();
                            if (f.Length > 0)
                            {
                                bool isExist = false;
                                foreach (DataSetOnProject.FieldsRow to in goodFields)
                                {
                                    // A field whose name ends with arrayMark also matches its name
                                    // without the suffix, so a header "Tags" matches a field named
                                    // "Tags" followed by arrayMark.
                                    if ((to.Name.ToLower() == f) || (to.Name.EndsWith(Util.arrayMark) && (to.Name.ToLower() == f + Util.arrayMark.ToLower())))
                                    {
                                        fieldsUsed.Add(to);
                                        isExist = true;
                                        break;
                                    }
                                }
                                if (!isExist)
                                {
                                    MessageBox.Show(string.Format(CultureInfo.InvariantCulture, FormWorkspace.getString("ImportFailedColumnNotAvailable"), new object[] { tf }), FormWorkspace.getString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    // A null placeholder keeps the later header positions aligned
                                    // with the value positions in each data line.
                                    fieldsUsed.Add(null);
                                }
                            }
                        }
                        bool addedOne = false;
                        foreach (DataSetOnProject.FieldsRow ce in fieldsUsed)
                        {
                            if (ce != null)
                            {
                                addedOne = true;
                                break;
                            }
                        }
                        // If no header column matched, the counter is cleared, the message is
                        // shown and the line loop ends, so no records are created. The unmarking
                        // and the undo push below still run.
                        if (!addedOne)
                        {
                            MessageBox.Show(FormWorkspace.getString("ImportFailedNoColumnAvailable"), FormWorkspace.getString("ApplicationName"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            if (toImport > 0)
                            {
                                toImport = 0;
                            }
                            setImportStatus();
                            break;
                        }
                    }
                    else
                    {
                        setImportStatus();
                        // Each data line creates a record even if all of its values are later
                        // skipped. CreateEntity and SetDisplayValue record their undo operations
                        // in addingTasks.
                        DataSetOnProject.EntitiesRow entity = CreateEntity(parentEntity, et, addingTasks, false);
                        int column = 0;
                        // Data lines are split on tabs only. Unlike the header, a comma-separated
                        // data line lands whole in the first column.
                        foreach (string value in s.Split('\t'))
                        {
                            // Values beyond the number of header columns are ignored.
                            DataSetOnProject.FieldsRow field = (column < fieldsUsed.Count) ? (DataSetOnProject.FieldsRow)fieldsUsed[column] : null;
                            // Read-only fields and unmatched columns are skipped. An exception
                            // while setting a single value is caught, and that one cell is left
                            // unset.
                            if ((field != null) && !IsReadOnlyValue(entity, field.Name))
                            {
                                try
                                {
                                    SetDisplayValue(entity, field, value, addingTasks, false);
                                }
                                catch
                                {
                                }
                            }
                            column++;
                        }
                        resADS.Add(entity);
                        if (toImport > 0)
                        {
                            toImport--;
                        }
                        setImportStatus();
                    }
                }
                // Pauses for 10 ms after every piece, including the header and empty pieces. A
                // text of 1000 lines therefore takes at least about 10 seconds.
                Thread.Sleep(10);
            }
            UnMarkEntities();
            // All creations and value changes of this import form one undo step.
            PushUndo(undoStack, new UndoOperationGroup(addingTasks));
            if (!temp)
            {
                importStarted = false;
            }
            return resADS;
        }

        /// <summary>
        /// Shows the remaining row count in the workspace status bar, or an empty caption when none
        /// remain. When called from a non-UI thread, it re-runs itself on the UI thread through
        /// Invoke, which waits for it to finish.
        /// </summary>
        private static void setImportStatus()
        {
            if (FormWorkspace.formWorkspace.InvokeRequired)
            {
                FormWorkspace.formWorkspace.Invoke(new ThreadStart(setImportStatus));
            }
            else
            {
                FormWorkspace.formWorkspace.userControlWorkspace.barStaticItemImport.Caption = (toImport > 0) ? string.Format(CultureInfo.InvariantCulture, FormWorkspace.getString("Importing"), new object[] { toImport }) : string.Empty;
            }
        }

        /// <summary>
        /// Reads the clipboard field once: it is cleared before parsing, so a second PasteLink does
        /// nothing until another Copy or Cut. Text that does not start with the marker is
        /// discarded.
        /// </summary>
        public static void PasteLink(DataSetOnProject.EntitiesRow parentEntity)
        {
            if (!okRow(parentEntity))
            {
                return;
            }
            if (clipboard != null)
            {
                string s = clipboard;
                clipboard = null;
                string previousValue = null;
                string value = null;
                if (s.StartsWith(marker))
                {
                    // Replace removes every occurrence of the marker, not only the leading one.
                    s = s.Replace(marker, string.Empty);
                    // A ';' is present only in text written by Cut. The part before it is the old
                    // parent's ID.
                    int sep = s.IndexOf(';');
                    if (sep < 0)
                    {
                        value = s;
                    }
                    else
                    {
                        previousValue = s.Substring(0, sep);
                        value = s.Substring(sep + 1);
                    }
                    ArrayList linkingTasks = new ArrayList();
                    ArrayList entities = new ArrayList();
                    string[] tmpB = null;
                    tmpB = value.Split(new char[] { ',' });

                    foreach (string scopeEntity in tmpB)
                    {
                        // Each piece is parsed as a Guid; malformed text throws a FormatException
                        // after the clipboard has already been cleared. IDs with no matching
                        // record are skipped.
                        DataSetOnProject.EntitiesRow entity = GetEntity(new Guid(scopeEntity));
                        if (entity != null)
                        {
                            entities.Add(entity);
                        }
                    }
                    foreach (DataSetOnProject.EntitiesRow entity in entities)
                    {
                        // All records are linked to the new parent before any are unlinked from
                        // the old one.
                        AddEntity(parentEntity, entity, linkingTasks, true);
                    }
                    if (previousValue != null)
                    {
                        DataSetOnProject.EntitiesRow previousEntity = GetEntity(new Guid(previousValue));
                        foreach (DataSetOnProject.EntitiesRow entity in entities)
                        {
                            RemoveEntity(previousEntity, entity, linkingTasks, true);
                        }
                    }
                    // All links and unlinks of this paste form one undo step.
                    PushUndo(undoStack, new UndoOperationGroup(linkingTasks));
                }
            }
        }
    }
}
