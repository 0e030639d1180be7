/*
 * Decides whether a named field of an entity row may be edited, and works out the values of fields
 * that are derived from other data rather than stored. Both methods compare the field name with
 * labels from FormWorkspace.getString, then branch on the entity type read from er.IDEntityType.
 * IsReadOnlyValue returns only a flag. GetComputedValue returns the derived value and sets the
 * caller's handled flag when one of its rules applies. Several read-only rules match the computed
 * ones: a parent's Status, Percent Completed and Required Effort are summarized from its children,
 * and a version row can be edited only while it is the latest version of its single parent.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace EvtaTra {

    public partial class Util {

        /// <summary>
        /// Returns true when the field frName of row er must not be edited. A field that matches
        /// none of the branches, or a branch whose condition fails, falls through to false at the
        /// end. Labels are compared with ordinal string equality against FormWorkspace.getString
        /// results, so frName has to be produced by the same lookup to match.
        /// </summary>
        public static bool IsReadOnlyValue(DataSetOnProject.EntitiesRow er, string frName)
        {
            // With no row or no field name there is nothing to protect, so the field is reported
            // as editable rather than throwing.
            if (er == null || frName == null)
            {
                return false;
            }
            else
            {
                // The entity type is cast once from the stored integer. Every type-specific branch
                // below compares against this value.
                EntityType et = (EntityType)(er.IDEntityType);
                
                // File Type is read-only for every entity type. GetComputedValue fills it from the
                // last DocumentVersion of a Document.
                if (frName == FormWorkspace.getString("File Type"))
                {
                    return true;
                }
                else if (frName == FormWorkspace.getString("Locked"))
                {
                    // Document's "Locked" property is read-only if it was locked by somebody else
                    object lo = GetDisplayValue(er, FormWorkspace.getString("Locked"));
                    // An unset Locked value counts as unlocked. A set value is unboxed straight to
                    // bool, so a non-boolean stored value would throw here.
                    bool lb = (lo == DBNull.Value ? false : (bool)lo);
                    // The ModifiedBy entity is treated as the lock holder. The same lookup appears
                    // in the Document Contents branch below.
                    DataSetOnProject.EntitiesRow er2 = GetEntity(er.ModifiedBy);
                    // A locked row whose ModifiedBy entity cannot be found also counts as locked
                    // by somebody else. The comparison is by row reference against
                    // CurrentUserEntity, not by ID.
                    if (lb && (er2 == null || er2 != CurrentUserEntity))
                    {
                        return true;
                    }
                }
                else if (frName == FormWorkspace.getString("Contents"))
                {
                    // Only DocumentVersion and Document get a rule for Contents. Any other type
                    // falls through to false.
                    if (et == EntityType.DocumentVersion)
                    {
                        // DocumentVersion's "Contents" property is read-only if it has a number of parents different from 1 or
                        // is not the last version of its parent
                        ArrayList ers3 = GetParentEntities(er);
                        // A version row that is attached to no parent, or to two or more parents,
                        // has no single owner to check against, so it is frozen.
                        if (ers3.Count != 1)
                        {
                            return true;
                        }
                        else
                        {
                            DataSetOnProject.EntitiesRow er3 = (DataSetOnProject.EntitiesRow)(ers3[0]);
                            // GetLast is called with the version's own type. For example, if a
                            // Document has versions v1, v2 and v3 and er is v2, GetLast returns v3
                            // and the result is true. Only the newest version stays editable.
                            return (Util.GetLast(er3, et) != er);
                        }
                    }
                    else if (et == EntityType.Document)
                    {
                        // Document's "Contents" property is read-only if it was locked by somebody else
                        object lo = GetDisplayValue(er, FormWorkspace.getString("Locked"));
                        // This is the same lock test as the Locked branch above, applied to a
                        // Document's Contents.
                        bool lb = (lo == DBNull.Value ? false : (bool)lo);
                        DataSetOnProject.EntitiesRow er2 = GetEntity(er.ModifiedBy);
                        // As above, a missing ModifiedBy entity or any user other than
                        // CurrentUserEntity makes the contents read-only while the lock is set.
                        if (lb && (er2 == null || er2 != CurrentUserEntity))
                        {
                            return true;
                        }
                    }
                }
                else if (frName == FormWorkspace.getString("Status"))
                {
                    // Version rows of tasks and issues follow the same single-parent,
                    // latest-version rule as DocumentVersion Contents.
                    if (et == EntityType.TaskVersion || et == EntityType.IssueVersion)
                    {
                        // TaskVersion's "Status" and IssueVersion's "Status" properties are read-only if they have a number 
                        //  of parents different from 1 or are not the last version of their parents
                        ArrayList ers3 = GetParentEntities(er);
                        // Zero or several parents make Status read-only.
                        if (ers3.Count != 1)
                        {
                            return true;
                        }
                        else
                        {
                            DataSetOnProject.EntitiesRow er3 = (DataSetOnProject.EntitiesRow)(ers3[0]);
                            // The result is true for every version except the one GetLast returns
                            // for the parent.
                            return (Util.GetLast(er3, et) != er);
                        }
                    }
                    else if (et == EntityType.Project || et == EntityType.Task || et == EntityType.Issue)
                    {
                        // Project's / Task's / Issue's "Status" property is read-only if they have children

                        if (Util.GetChildEntities(er, EntityType.Project, false).Count +
                            Util.GetChildEntities(er, EntityType.Task, false).Count +
                            Util.GetChildEntities(er, EntityType.Issue, false).Count > 0)
                        {
                            // Any Project, Task or Issue child makes the parent's Status
                            // read-only, because GetComputedValue then derives it from the
                            // children. With no children, Status stays editable here.
                            return true;
                        }
                    }
                }
                else if (frName == FormWorkspace.getString("Percent Completed"))
                {
                    // Only TaskVersion among the version types has a rule for Percent Completed.
                    if (et == EntityType.TaskVersion)
                    {
                        // TaskVersion's "Percent Completed" property is read-only if it has a number 
                        //  of parents different from 1 or is not the last version of its parent
                        ArrayList ers3 = GetParentEntities(er);
                        if (ers3.Count != 1)
                        {
                            // A TaskVersion without exactly one parent cannot be matched to a
                            // latest version, so its percentage is frozen.
                            return true;
                        }
                        else
                        {
                            DataSetOnProject.EntitiesRow er3 = (DataSetOnProject.EntitiesRow)(ers3[0]);
                            // The percentage is editable only on the TaskVersion that GetLast
                            // reports as newest for its parent.
                            return (Util.GetLast(er3, et) != er);
                        }
                    }
                    else if (et == EntityType.Project || et == EntityType.Task)
                    {
                        // Project's / Task's "Percent Completed" property is read-only if it has children
                        if (Util.GetChildEntities(er, EntityType.Project, false).Count +
                            Util.GetChildEntities(er, EntityType.Task, false).Count > 0)
                        {
                            // Only Project and Task children are counted here, unlike the Status
                            // rule, which also counts Issue children.
                            return true;
                        }
                    }
                }
                else if (frName == FormWorkspace.getString("Version"))
                {
                    // Version is always read-only
                    return true;
                }
                else if (frName == FormWorkspace.getString("Comments"))
                {
                    // Comments on the three version types use the same single-parent,
                    // latest-version rule as their Contents and Status.
                    if (et == EntityType.DocumentVersion || et == EntityType.TaskVersion || et == EntityType.IssueVersion)
                    {
                        // DocumentVersion's / TaskVersion's / IssueVersion's "Comments" properties are read-only 
                        //  if they have a number of parents different from 1 or are not the last version of their parents
                        ArrayList ers3 = GetParentEntities(er);
                        if (ers3.Count != 1)
                        {
                            // Zero or several parents make the comments read-only.
                            return true;
                        }
                        else
                        {
                            DataSetOnProject.EntitiesRow er3 = (DataSetOnProject.EntitiesRow)(ers3[0]);
                            // For example, with versions v1 and v2 under one Task, v1's comments
                            // are read-only and v2's are editable.
                            return (Util.GetLast(er3, et) != er);
                        }
                    }
                }
                else if (frName == FormWorkspace.getString("Required Effort"))
                {
                    // Required Effort is read-only for every entity type, even when
                    // GetComputedValue cannot derive a value for it.
                    return true;
                }
                else if (frName == FormWorkspace.getString("Order Phones"))
                {
                    // This label is read-only for every entity type.
                    return true;
                }
                else if (frName == FormWorkspace.getString("On Schedule"))
                {
                    // On Schedule is read-only for every entity type. GetComputedValue derives it
                    // from the dates and the Status.
                    return true;
                }
                else if (frName == FormWorkspace.getString("Next Occurrence"))
                {
                    // Next Occurrence is read-only for every entity type. GetComputedValue takes
                    // it from GetNextOccurrence.
                    return true;
                }
                else if (frName == FormWorkspace.getString("Email Notification") || 
                    frName == FormWorkspace.getString("Limit Notifications to Favorites") ||
                    frName == FormWorkspace.getString("Update by Email From Address") || 
                    frName == FormWorkspace.getString("Update by Email Subject Password") ||
                    frName == FormWorkspace.getString("Username") || frName == FormWorkspace.getString("Password"))
                {
                    // Email Notification / Limit Notifications to Favorites /
                    // Update by Email From Address / Update by Email Subject Password / 
                    // Username / Password are read-only if the user doesn't have Manager permission on the entity
                    if (!HasPermission(er, PermissionType.Manager))
                    {
                        // Without Manager permission on this row, the six account and mail fields
                        // listed above are locked. With the permission, the method falls through
                        // to false.
                        return true;
                    }
                }
                else if (frName == FormWorkspace.getString("Number of Assigned Projects") || 
                    frName == FormWorkspace.getString("Number of Assigned Tasks"))
                {
                    // Both assignment counts are read-only for every entity type. GetComputedValue
                    // derives them from Contributor permission rows.
                    return true;
                }
                else if (frName == FormWorkspace.getString("Created By") || 
                    frName == FormWorkspace.getString("Created Date") ||
                    frName == FormWorkspace.getString("Modified By") ||
                    frName == FormWorkspace.getString("Modified Date"))
                {
                    // The four audit fields are read-only for every entity type. GetComputedValue
                    // derives them from the row's CreatedBy, CreatedDate, ModifiedBy and
                    // ModifiedDate columns.
                    return true;
                }
            }

            // This point is reached by unmatched labels and by matched branches whose condition
            // did not hold.
            return false;
        }

        /// <summary>
        /// Computes the derived value of field frName for row er. When a rule produces a value, it
        /// sets handled to true and returns that value, which may itself be DBNull. When no rule
        /// applies, handled is left as the caller passed it and DBNull.Value is returned. Values
        /// are read through GetDisplayValue and GetValue on this row, its children, its last
        /// version or related entities.
        /// </summary>
        public static object GetComputedValue(DataSetOnProject.EntitiesRow er, string frName, ref bool handled)
        {
            // These two variables are shared scratch values reused by the Status and summing loops
            // below.
            object o;
            string s;

            // With no row or field name, DBNull is returned and handled is left untouched.
            if (er == null || frName == null)
            {
                return DBNull.Value;
            }
            else
            {
                DataSetOnProject.EntitiesRow er2, er3;
                ArrayList ers, ers2, ers3;   
                // The cast entity type drives the per-type switches for Status and Percent
                // Completed.
                EntityType et = (EntityType)(er.IDEntityType);

                if (frName == FormWorkspace.getString("Assigned To (List)"))
                {   
                    // Assigned To (List) is a list of contributors' full names

                    ArrayList temp = new ArrayList();
                    // The list is built from GetAllContributors in the order that method returns.
                    foreach (DataSetOnProject.EntitiesRow er4 in Util.GetAllContributors(er))
                    {
                        // The display value of Util.FieldName is converted with ToString. An unset
                        // name becomes an empty string, because DBNull.ToString returns
                        // String.Empty.
                        temp.Add(Util.GetDisplayValue(er4, Util.FieldName).ToString());
                    }
                    handled = true;
                    // The names are joined with a comma and a space, so with no contributors the
                    // result is an empty string, not DBNull.
                    return String.Join(", ", (string[])temp.ToArray(typeof(string)));
                }
                else if (frName == FormWorkspace.getString("File Type") || 
                    frName == FormWorkspace.getString("Contents"))
                {
                    // Only a Document gets these two fields computed. For other types the branch
                    // ends without setting handled.
                    if (et == EntityType.Document)
                    {
                        // File Type / Contents are obtained from the last version
                        er3 = Util.GetLast(er, EntityType.DocumentVersion);
                        handled = true;
                        // The field is read from the last DocumentVersion under the same label.
                        // er3 is passed on as GetLast returned it.
                        return Util.GetValue(er3, frName);
                    }
                }
                else if (frName == FormWorkspace.getString("Status"))
                {
                    // Project and Task share one aggregation over Project and Task children. Issue
                    // aggregates over Issue children only. Other types get nothing.
                    switch (et)
                    {
                        case EntityType.Project:
                        case EntityType.Task:
                            ers = Util.GetChildEntities(er, EntityType.Project, false);
                            ers2 = Util.GetChildEntities(er, EntityType.Task, false);

                            // If the Project / Task has any children, the status of the Project / Task is ...
                            if (ers.Count + ers2.Count > 0)
                            {
                                // ... "Not Started" if all children are "Not Started" or unset
                                string statusNS = FormWorkspace.getString("Not Started");
                                // ... "Completed" if all children are "Completed"
                                string statusD = FormWorkspace.getString("Completed");

                                // statusNS stays Not Started only while every child is Not Started
                                // or unset. statusD stays Completed only while every child is
                                // Completed. The first child that differs moves each of them to In
                                // Progress.
                                foreach (DataSetOnProject.EntitiesRow er4 in ers)
                                {
                                    o = Util.GetDisplayValue(er4, FormWorkspace.getString("Status"));
                                    // A child with no Status counts as Not Started, so it keeps
                                    // statusNS unchanged but moves statusD away from Completed.
                                    if (o == DBNull.Value)
                                    {
                                        o = FormWorkspace.getString("Not Started");
                                    }
                                    s = (string)o;
                                    if (statusNS == FormWorkspace.getString("Not Started") && s != statusNS)
                                    {
                                        statusNS = FormWorkspace.getString("In Progress");
                                    }
                                    if (statusD == FormWorkspace.getString("Completed") && s != statusD)
                                    {
                                        statusD = FormWorkspace.getString("In Progress");
                                    }                        
                                }
                                // Task children are handled like Project children, with one
                                // difference: a Task status that is an empty string does not move
                                // statusNS off Not Started, although it still breaks the Completed
                                // test.
                                foreach (DataSetOnProject.EntitiesRow er4 in ers2)
                                {
                                    o = Util.GetDisplayValue(er4, FormWorkspace.getString("Status"));
                                    if (o == DBNull.Value)
                                    {
                                        o = FormWorkspace.getString("Not Started");
                                    }
                                    s = (string)o;
                                    if (s.Length > 0 && statusNS == FormWorkspace.getString("Not Started") && s != statusNS)
                                    {
                                        statusNS = FormWorkspace.getString("In Progress");
                                    }
                                    if (statusD == FormWorkspace.getString("Completed") && s != statusD)
                                    {
                                        statusD = FormWorkspace.getString("In Progress");
                                    }                        
                                }
                                handled = true;
                                // The summary is Not Started if every child allowed it, otherwise
                                // Completed if every child was Completed, otherwise In Progress.
                                // For example, children [Completed, Completed] give Completed,
                                // [Not Started, unset] give Not Started, and [Completed, Not
                                // Started] give In Progress.
                                return (statusNS != FormWorkspace.getString("In Progress") ? statusNS : statusD);
                                
                                // otherwise ...
                            }
                            else if (et == EntityType.Task)
                            {
                                // ... the status of the Task is computed from the last TaskVersion
                                er2 = Util.GetLast(er, EntityType.TaskVersion);
                                handled = true;
                                // A Task without Project or Task children takes its Status from
                                // its newest TaskVersion.
                                return Util.GetValue(er2, frName);
                            }
                            // This is reached only by a Project with no Project or Task children.
                            // It leaves handled unchanged and ends with DBNull.
                            break;
                        case EntityType.Issue:
                            // An Issue's Status is summarized only from child Issues, even though
                            // the read-only rule also counts Project and Task children.
                            ers = Util.GetChildEntities(er, EntityType.Issue, false);

                            // If the Issue has any children, the status of the Issue is ...
                            if (ers.Count > 0)
                            {
                                // ... "Not Started" if all children are "Not Started" or unset
                                string statusNS = FormWorkspace.getString("Not Started");
                                // ... "Completed" if all children are "Completed"
                                string statusD = FormWorkspace.getString("Completed");

                                // This uses the same two-flag scan as the Project and Task case.
                                // An unset child status is treated as Not Started.
                                foreach (DataSetOnProject.EntitiesRow er4 in ers)
                                {
                                    o = Util.GetDisplayValue(er4, FormWorkspace.getString("Status"));
                                    if (o == DBNull.Value)
                                    {
                                        o = FormWorkspace.getString("Not Started");
                                    }
                                    s = (string)o;
                                    if (statusNS == FormWorkspace.getString("Not Started") && s != statusNS)
                                    {
                                        statusNS = FormWorkspace.getString("In Progress");
                                    }
                                    if (statusD == FormWorkspace.getString("Completed") && s != statusD)
                                    {
                                        statusD = FormWorkspace.getString("In Progress");
                                    }                        
                                }
                                handled = true;
                                // For example, child issues [Not Started, Completed] move both
                                // flags to In Progress, so the result is In Progress.
                                return (statusNS != FormWorkspace.getString("In Progress") ? statusNS : statusD);
                                
                                // otherwise ...
                            }
                            else
                            {
                                // ... the status of the Issue is computed from the last IssueVersion
                                er2 = Util.GetLast(er, EntityType.IssueVersion);
                                handled = true;
                                // An Issue without child Issues reports the Status of its newest
                                // IssueVersion.
                                return Util.GetValue(er2, frName);
                            }
                    }
                }
                else if (frName == FormWorkspace.getString("Percent Completed"))
                {
                    // Percent Completed is averaged from children for Project, Task and Issue.
                    // There is no fallback to a version row, so a childless parent leaves handled
                    // unchanged.
                    switch (et)
                    {
                        case EntityType.Project:
                        case EntityType.Task:
                            ers = Util.GetChildEntities(er, EntityType.Project, false);
                            ers2 = Util.GetChildEntities(er, EntityType.Task, false);

                            // If the Project / Task has any children, the percentage of the Project / Task is an average
                            // of the percentages of its children (both those that have any percentage and those that don't)
                            if (ers.Count + ers2.Count > 0)
                            {
                                // Running sum of child percentages. Decimal arithmetic is used,
                                // and the stored values are unboxed directly as decimal.
                                decimal s2 = 0;

                                foreach (DataSetOnProject.EntitiesRow er4 in ers)
                                {
                                    o = Util.GetDisplayValue(er4, FormWorkspace.getString("Percent Completed"));
                                    // An unset child adds nothing to the sum but still counts in
                                    // the divisor below.
                                    if (o != DBNull.Value)
                                    {
                                        s2 += (decimal)o;
                                    }
                                }
                                foreach (DataSetOnProject.EntitiesRow er4 in ers2)
                                {
                                    o = Util.GetDisplayValue(er4, FormWorkspace.getString("Percent Completed"));
                                    if (o != DBNull.Value)
                                    {
                                        s2 += (decimal)o;
                                    }
                                }
                                handled = true;                        
                                // The sum is divided by the total child count, which the enclosing
                                // check guarantees is nonzero. For example, children at 50, 100
                                // and unset give 150 / 3 = 50.
                                return (FieldTypes.Percent)(s2 / (ers.Count + ers2.Count));
                            }
                            // A Project or Task with no children reaches here and returns DBNull
                            // without setting handled.
                            break;
                        case EntityType.Issue:
                            // For an Issue, the average is taken over its Task children, not its
                            // child Issues.
                            ers = Util.GetChildEntities(er, EntityType.Task, false);

                            // If the Issue has any children, the percentage of the Issue is an average
                            // of the percentages of its children (both those that have any percentage and those that don't)
                            if (ers.Count > 0)
                            {
                                decimal s2 = 0;

                                foreach (DataSetOnProject.EntitiesRow er4 in ers)
                                {
                                    o = Util.GetDisplayValue(er4, FormWorkspace.getString("Percent Completed"));
                                    if (o != DBNull.Value)
                                    {
                                        // Unset Task percentages contribute zero but are still
                                        // counted.
                                        s2 += (decimal)o;
                                    }
                                }
                                handled = true;                        
                                // For example, two Tasks at 40 and 80 give (40 + 80) / 2 = 60.
                                return (FieldTypes.Percent)(s2 / ers.Count);
                            }
                            // An Issue with no Task children reaches here with handled unchanged.
                            break;
                    }
                }
                else if (frName == FormWorkspace.getString("Duration"))
                {
                    // Duration is computed from Start Date and End Date
                    object o1, o2;

                    // End Date is read only after Start Date is known to be set. Either one
                    // missing leaves handled unchanged.
                    o1 = Util.GetDisplayValue(er, FormWorkspace.getString("Start Date"));
                    if (o1 != DBNull.Value)
                    {
                        o2 = Util.GetDisplayValue(er, FormWorkspace.getString("End Date"));
                        if (o2 != DBNull.Value)
                        {
                            DateTime dt1, dt2;
                            TimeSpan ts;

                            dt1 = (DateTime)o1;
                            dt2 = (DateTime)o2;
                            // Subtracting the two DateTime values includes their time of day, and
                            // the result is negative when End Date is earlier than Start Date.
                            ts = dt2 - dt1;
                            handled = true;
                            // Fractional days are kept. For example, a start on the 1st at 00:00
                            // and an end on the 3rd at 12:00 give 2.5.
                            return (Decimal)ts.TotalDays;
                        }
                    }
                }                
                else if (frName == FormWorkspace.getString("Required Effort"))
                {
                    // Required Effort is derived only for Project and Task. Other types fall
                    // through with handled unchanged.
                    if (et == EntityType.Project || et == EntityType.Task)
                    {
                        ers = Util.GetChildEntities(er, EntityType.Project, false);
                        ers2 = Util.GetChildEntities(er, EntityType.Task, false);

                        // If the Project / Task has any children, the effort of the Project / Task is
                        // a sum of the effort of its children
                        if (ers.Count + ers2.Count > 0)
                        {
                            // Running total of the children's effort. Children without a value are
                            // skipped.
                            decimal s2 = 0;

                            foreach (DataSetOnProject.EntitiesRow er4 in ers)
                            {
                                o = Util.GetDisplayValue(er4, FormWorkspace.getString("Required Effort"));
                                if (o != DBNull.Value)
                                {
                                    s2 += (decimal)o;
                                }
                            }
                            foreach (DataSetOnProject.EntitiesRow er4 in ers2)
                            {
                                o = Util.GetDisplayValue(er4, FormWorkspace.getString("Required Effort"));
                                if (o != DBNull.Value)
                                {
                                    s2 += (decimal)o;
                                }
                            }
                            handled = true;                        
                            // The result is a plain sum, not an average. For example, children
                            // with 5, unset and 3 give 8.
                            return (Decimal)s2;
                            
                            // otherwise ...
                        }
                        else 
                        {
                            // ... the effort of the Project / Task can computed as a product of 
                            // the duration of the Project / Task and the number of contributors to the Project / Task
                            o = Util.GetDisplayValue(er, FormWorkspace.getString("Duration"));
                            // The Duration display value is used here, so both dates must be set
                            // for effort to be derived. Otherwise handled stays unchanged.
                            if (o != DBNull.Value)
                            {
                                handled = true;
                                // For example, a Duration of 4 days and 3 contributors give an
                                // effort of 12. With no contributors the result is 0.
                                return (Decimal)((decimal)o * Util.GetAllContributors(er).Count);
                            }
                        }
                    }
                }
                else if (frName == FormWorkspace.getString("On Schedule"))
                {
                    // On Schedule is computed from Start Date, End Date, Status, Current Time
                    // as follows:
                    // If neither Start Date nor End Date is set, or Start Date is ahead of Current Time, On Schedule is unset (N.A.)
                    // If End Date is not behind Current Date, On Schedule is true
                    // Otherwise, On Schedule is true only if Status is Completed
                    object o1, o2;
                    // The sentinels stand in for missing dates, so the comparisons below need no
                    // null checks.
                    DateTime dt1, dt2, dt3;

                    o1 = Util.GetDisplayValue(er, FormWorkspace.getString("Start Date"));
                    o2 = Util.GetDisplayValue(er, FormWorkspace.getString("End Date"));

                    dt1 = (o1 != DBNull.Value ? (DateTime)o1 : DateTime.MinValue);  // no Start Date means infinitely early Start Date
                    dt2 = (o2 != DBNull.Value ? (DateTime)o2 : DateTime.MaxValue);  // no End Date means infinitely distant End Date
                    // The current local clock time is read once, so both comparisons use the same
                    // instant.
                    dt3 = DateTime.Now;
                    
                    // handled is set before the branches, so this field is reported as handled
                    // even when the result is DBNull.
                    handled = true;
                    // The && operator binds tighter than ||. The result is unset when both dates
                    // are missing, or when the start lies after the current time.
                    if (dt1 == DateTime.MinValue && dt2 == DateTime.MaxValue || dt1.CompareTo(dt3) > 0)
                    {
                        return DBNull.Value;
                    }
                    else if (dt2.CompareTo(dt3.Date) >= 0)
                    {
                        // End Date is compared with midnight today, so an end date of today still
                        // counts as on schedule for the whole day.
                        return true;
                    }
                    else
                    {
                        // A past End Date is on schedule only if Status reads Completed. An unset
                        // Status becomes an empty string through ToString, which gives false.
                        return Util.GetDisplayValue(er, FormWorkspace.getString("Status")).ToString() == FormWorkspace.getString("Completed");
                    }
                }
                else if (frName == FormWorkspace.getString("Version"))
                {
                    handled = true;
                    // A Document's Version is its count of DocumentVersion children, boxed as an
                    // int. For example, three versions give 3.
                    if (er.IDEntityType == (int)EntityType.Document)
                    {
                        return Util.GetChildEntities(er, EntityType.DocumentVersion, false).Count;
                    }
                    else
                    {
                        // Other entity types report an unset Version, but handled is still true.
                        return DBNull.Value;
                    }
                }
                else if (frName == FormWorkspace.getString("Username"))
                {
                    DataSetOnProject.UsersRow ur;

                    // handled is true on every path here, so callers get DBNull rather than a
                    // fallback when the username is withheld.
                    handled = true;
                    if (Util.HasPermission(er, PermissionType.Manager))
                    {
                        // The user row is looked up by the entity's own ID.
                        ur = Util.Data.Users.FindByIDIdentity(er.ID);
                        if (ur != null)
                        {
                            // do not return username for globally unique account for Identity (non-guid) 
                            // or for the service's own account for User (guid)
                            try
                            {
                                // Parsing the username as a GUID decides the outcome. A username
                                // that parses is withheld, and one that fails to parse is returned
                                // from the catch block.
                                new Guid(ur.Username);
                            }
                            catch
                            {
                                return ur.Username;
                            }
                        }
                    }
                    // This is reached without Manager permission, with no matching user row, or
                    // with a GUID-form username.
                    return DBNull.Value;
                }
                else if (frName == FormWorkspace.getString("Password"))
                {
                    // do not return password
                    handled = true;
                    // The password is reported as handled and DBNull for every row.
                    return DBNull.Value;
                }
                else if (frName == FormWorkspace.getString("Number of Assigned Projects"))
                {
                    DataSetOnProject.IdentitiesRow ir;
                    int n;
                    
                    handled = true;
                    // The identity is found by the entity's ID. With no identity row the count
                    // stays 0.
                    ir = Util.Data.Identities.FindByIDEntity(er.ID);
                    n = 0;
                    if (ir != null)
                    {
                        foreach (DataSetOnProject.PermissionsRow pr in ir.GetPermissionsRows())
                        {
                            // Only permission rows on Project entities, of type Contributor and
                            // with Level equal to 1 are counted.
                            if (pr.EntitiesRow.IDEntityType == (int)EntityType.Project && pr.IDPermissionType == (int)PermissionType.Contributor && pr.Level == 1)
                            {
                                n += 1;
                            }
                        }
                    }
                    // The count is returned as a boxed int, with handled already set.
                    return n;                                        
                }
                else if (frName == FormWorkspace.getString("Number of Assigned Tasks"))
                {
                    DataSetOnProject.IdentitiesRow ir;
                    int n;
                    
                    handled = true;
                    ir = Util.Data.Identities.FindByIDEntity(er.ID);
                    n = 0;
                    if (ir != null)
                    {
                        foreach (DataSetOnProject.PermissionsRow pr in ir.GetPermissionsRows())
                        {
                            // This is the same filter as the project count, but for Task entities.
                            if (pr.EntitiesRow.IDEntityType == (int)EntityType.Task && pr.IDPermissionType == (int)PermissionType.Contributor && pr.Level == 1)
                            {
                                n += 1;
                            }
                        }
                    }
                    return n;
                }
                else if (frName == FormWorkspace.getString("Next Occurrence"))
                {
                    handled = true;
                    // The value comes entirely from GetNextOccurrence, and handled is set whatever
                    // it returns.
                    return Util.GetNextOccurrence(er);
                }
                else if (frName == FormWorkspace.getString("Created By"))
                {
                    // Created By is name of the user that created the entity
                    er2 = Util.GetEntity(er.CreatedBy);
                    handled = true;
                    if (er2 != null)
                    {
                        // The creator is shown by the Util.FieldName value of the CreatedBy
                        // entity. An unknown creator gives DBNull, still marked handled.
                        return Util.GetValue(er2, Util.FieldName);
                    }
                    else
                    {
                        return DBNull.Value;
                    }
                }
                else if (frName == FormWorkspace.getString("Created Date"))
                {
                    DateTime dt;

                    // Created Date is a date of creation of the entity
                    handled = true;
                    dt = er.CreatedDate;
                    // The time is converted to local before truncation, so the calendar day
                    // follows the local clock. DateTime.ToLocalTime treats a value of unspecified
                    // kind as UTC.
                    dt = dt.ToLocalTime();
                    // Only the date part is returned. For example, 23:30 stored, shown in a zone
                    // two hours ahead, becomes the next day at midnight.
                    return dt.Date;                    
                }
                else if (frName == FormWorkspace.getString("Modified By"))
                {
                    // Modified By is name of the user that modified the entity in last time
                    er2 = Util.GetEntity(er.ModifiedBy);
                    handled = true;
                    if (er2 != null)
                    {
                        // The ModifiedBy entity is resolved the same way as Created By. It is the
                        // same entity IsReadOnlyValue treats as the lock holder.
                        return Util.GetValue(er2, Util.FieldName);
                    }
                    else
                    {
                        return DBNull.Value;
                    }
                }
                else if (frName == FormWorkspace.getString("Modified Date"))
                {
                    DateTime dt;

                    // Modified Date is the date of last modification of the entity
                    handled = true;
                    dt = er.ModifiedDate;
                    // This uses the same local conversion and date truncation as Created Date.
                    dt = dt.ToLocalTime();
                    return dt.Date;                    
                }
            }

            // Unmatched labels, and matched branches whose rule did not apply, end here with
            // handled left as passed in.
            return DBNull.Value;
        }
    }
}
