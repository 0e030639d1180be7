/*
 * Keeps an entity's fields consistent after one of them is written, and expands recurrence rules
 * into dates. SetComputedValue takes the field name and the new value. Depending on the field, it
 * writes dependent fields, records status history as version children, adjusts Contributor
 * permissions, updates the Users row, or refreshes derived values on parents through RefreshValue.
 * Most of these writes take the undo stack passed in. GetAllOccurrences scans forward day by day
 * from Start Date under the Pattern and Range fields, and GetNextOccurrence picks the first result
 * not earlier than now. Field names are compared as localized strings from
 * FormWorkspace.getString, so callers must pass names obtained the same way.
 */
using System;
using System.IO;
using System.Collections;
using System.Security.Cryptography;
using System.Web.Mail;
using System.Web.Security;
using ObriRex.NicePanel;
using System.Runtime.Remoting.Messaging;
using System.Globalization;
using System.Web.Services.Protocols;
using EvtaTra;
using ClientSoapExtension;

namespace EvtaTra
{
	public partial class Util
	{
		#region Computed Fields	
		/// <summary>
		/// Applies the side effects of writing value into field frName of er. value is DBNull.Value
		/// when unset; otherwise it must already be boxed as the field's type (string, decimal,
		/// DateTime or bool), because the branches cast it directly. A field not matched by any
		/// branch has no side effects.
		/// </summary>
		public static void SetComputedValue(DataSetOnProject.EntitiesRow er, string frName, object value, ArrayList undoStack, bool notifications)
		{
			// A null row or name does nothing.
			if(er == null || frName == null)
			{
				return;
			}
			int idET = er.IDEntityType;
			EntityType et = (EntityType)idET;
			// The value is a comma-separated list of user display names that becomes the set of
			// Contributors on this item.
			if(frName == FormWorkspace.getString("Assigned To (List)"))
			{
				// An unset list leaves permissions unchanged rather than removing everyone.
				if(value != System.DBNull.Value)
				{
					ArrayList allUsers = GetAllChildEntities(Everyone, EntityType.User, false);
					ArrayList confirmedUsers = new ArrayList();
					// Each name is trimmed and empty names are skipped, so "a, ,b" yields two
					// names. Names are matched exactly and case-sensitively against every user's
					// FieldName display value, and users who share a name all match.
					foreach(string oneUsername in ((string) value).Split(','))
					{
						string username = oneUsername.Trim();
						if(username.Length > 0)
						{
							foreach(DataSetOnProject.EntitiesRow oneUser in allUsers)
							{
								object nameTmp = GetDisplayValue(oneUser, FieldName);
								if(nameTmp != System.DBNull.Value && ((string)nameTmp) == username)
								{
									// Users without an Identities row are skipped here and again
									// in the removal pass.
									DataSetOnProject.IdentitiesRow ir = Data.Identities.FindByIDEntity(oneUser.ID);
									if(ir != null)
									{
										// The permission is granted on this item only, not on its
										// parents; a name repeated in the list repeats the call.
										AddPermission(
											er,
											ir,
											PermissionType.Contributor,
											PermissionLevelFlags.CurrentItem,
											false, // no parents
											undoStack
											);
										confirmedUsers.Add(oneUser);
									}
								}
							}
						}
					}
					// In the second pass every user not confirmed loses Contributor on this item.
					// With users u1, u2 and u3 and the list "u1, u2", u1 and u2 are granted and u3
					// is removed.
					foreach(DataSetOnProject.EntitiesRow oneUser in allUsers)
					{
						if(!confirmedUsers.Contains(oneUser))
						{
							DataSetOnProject.IdentitiesRow ir = Data.Identities.FindByIDEntity(oneUser.ID);
							if(ir != null)
							{
								RemovePermission(
									er,
									ir,
									PermissionType.Contributor,
									PermissionLevelFlags.CurrentItem,
									false, // no parents
									undoStack
									);
							}
						}
					}
					// Stores the field's display value read back after the permission changes,
					// rather than the raw input.
					SetValue(er, frName, GetDisplayValue(er, frName));
				}
			}
			else if(frName == FormWorkspace.getString("Status"))
			{
				// Status changes propagate upward and, for leaf items, are also recorded as a
				// version child.
				switch(et)
				{
					case EntityType.Project:
						// update parent Project
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							// Only Project and Task parents derive their status from children, so
							// only those parents are refreshed.
							if(parentEntity.IDEntityType == (int)EntityType.Project || parentEntity.IDEntityType == (int)EntityType.Task)
							{
								RefreshValue(parentEntity, FormWorkspace.getString("Status"), undoStack, false);
							}
						}
						break;
					case EntityType.Task:
						// save status history

						ArrayList projectParents = GetChildEntities(er, EntityType.Project, false);
						ArrayList taskParents = GetChildEntities(er, EntityType.Task, false);
						if(projectParents.Count + taskParents.Count == 0)
						{
							// leaf task
							DataSetOnProject.EntitiesRow lastTaskVersion = GetLast(er, EntityType.TaskVersion);
							object lastPercent = System.DBNull.Value;
							// The percent is copied only when a previous TaskVersion exists, and
							// it is read from the task's own display value; the first version gets
							// an unset percent.
							if(lastTaskVersion != null)
							{
								lastPercent = GetDisplayValue(er, FormWorkspace.getString("Percent Completed"));
							}

							object comment = FormWorkspace.getString("StatusChanged");

							// The new version holds the percent, the new status and a fixed
							// localized comment, so each status change on a leaf task adds one
							// TaskVersion.
							DataSetOnProject.EntitiesRow newTaskVersion = CreateEntity(er, EntityType.TaskVersion, undoStack, false);
							SetDisplayValue(newTaskVersion, FormWorkspace.getString("Percent Completed"), lastPercent, undoStack, false);
							SetDisplayValue(newTaskVersion, FormWorkspace.getString("Status"), value, undoStack, false);
							SetDisplayValue(newTaskVersion, FormWorkspace.getString("Comments"), comment, undoStack, false);
						}
						// update parent tasks
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							if(parentEntity.IDEntityType == (int)EntityType.Project || parentEntity.IDEntityType == (int)EntityType.Task)
							{
								RefreshValue(parentEntity, FormWorkspace.getString("Status"), undoStack, false);
							}
						}
						break;
					case EntityType.TaskVersion:
						// update parent task
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							if(parentEntity.IDEntityType == (int)EntityType.Task)
							{
								// A version's status is pushed to its parent Task with
								// SetDisplayValueNoUpdate, not SetDisplayValue.
								SetDisplayValueNoUpdate(parentEntity, FormWorkspace.getString("Status"), value, undoStack, false);
							}
						}
						break;
					case EntityType.Issue:
						// save status history

						ArrayList issueParents = GetChildEntities(er, EntityType.Issue, false);
						// A leaf issue is one without child issues. Its history goes into a new
						// IssueVersion that holds the status and the comment but no percent.
						if(issueParents.Count == 0)
						{
							// leaf issue
							DataSetOnProject.EntitiesRow lastTaskVersion = GetLast(er, EntityType.TaskVersion);

							object comment = FormWorkspace.getString("StatusChanged");

							DataSetOnProject.EntitiesRow newIssueVersion = CreateEntity(er, EntityType.IssueVersion, undoStack, false);
							SetDisplayValue(newIssueVersion, FormWorkspace.getString("Status"), value, undoStack, false);
							SetDisplayValue(newIssueVersion, FormWorkspace.getString("Comments"), comment, undoStack, false);
						}
						// update parent issues
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							// For issues, only Issue parents are refreshed.
							if(parentEntity.IDEntityType == (int)EntityType.Issue)
							{
								RefreshValue(parentEntity, FormWorkspace.getString("Status"), undoStack, false);
							}
						}
						break;
					case EntityType.IssueVersion:
						// update parent issue
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							if(parentEntity.IDEntityType == (int)EntityType.Issue)
							{
								SetDisplayValueNoUpdate(parentEntity, FormWorkspace.getString("Status"), value, undoStack, false);
							}
						}
						break;
					default:
						break;
				}
				// After the type-specific step, a set status adjusts the percent and the actual
				// dates for every entity type.
				if(value != System.DBNull.Value)
				{
					string val = (string)value;
					// Completed forces 100 and Not Started forces 0; In Progress or any other
					// value leaves the percent alone.
					if(val == FormWorkspace.getString("Completed"))
					{
						// set complete
						SetDisplayValue(er, FormWorkspace.getString("Percent Completed"), 100m, undoStack, false);
					}
					else if(val == FormWorkspace.getString("Not Started"))
					{
						SetDisplayValue(er, FormWorkspace.getString("Percent Completed"), 0m, undoStack, false);
					}
					// Actual Start Date is filled with today for any set status, including Not
					// Started, but only while it is unset, so an earlier date is kept.
					if(GetDisplayValue(er, FormWorkspace.getString("Actual Start Date")) == System.DBNull.Value)
					{
						SetDisplayValue(er, FormWorkspace.getString("Actual Start Date"), System.DateTime.Today, undoStack, false);
					}
					// Actual End Date is filled only on Completed and only if unset; it is not
					// cleared when the status later changes.
					if(val == FormWorkspace.getString("Completed"))
					{
						if(GetDisplayValue(er, FormWorkspace.getString("Actual End Date")) == System.DBNull.Value)
						{
							// set end to today
							SetDisplayValue(er, FormWorkspace.getString("Actual End Date"), System.DateTime.Today, undoStack, false);
						}
					}
				}
			}
			else if(frName == FormWorkspace.getString("Percent Completed"))
			{
				// Mirrors the Status branch: propagate to parents and record history for leaves,
				// this time with the new percent and the last status.
				switch(et)
				{
					case EntityType.Project:
						// update parent Project
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							if(parentEntity.IDEntityType == (int)EntityType.Project || parentEntity.IDEntityType == (int)EntityType.Task)
							{
								RefreshValue(parentEntity, FormWorkspace.getString("Percent Completed"), undoStack, false);
							}
						}
						break;
					case EntityType.Task:
						// save status history

						ArrayList projectParents = GetChildEntities(er, EntityType.Project, false);
						ArrayList taskParents = GetChildEntities(er, EntityType.Task, false);
						if(projectParents.Count + taskParents.Count == 0)
						{
							// leaf task
							DataSetOnProject.EntitiesRow lastTaskVersion = GetLast(er, EntityType.TaskVersion);
							object lastStatus = System.DBNull.Value;
							if(lastTaskVersion != null)
							{
								// As with the percent above, the last status comes from the task
								// itself, and only once a previous version exists.
								lastStatus = GetDisplayValue(er, FormWorkspace.getString("Status"));
							}

							object comment = FormWorkspace.getString("PercentCompletedChanged");

							DataSetOnProject.EntitiesRow newTaskVersion = CreateEntity(er, EntityType.TaskVersion, undoStack, false);
							SetDisplayValue(newTaskVersion, FormWorkspace.getString("Status"), lastStatus, undoStack, false);
							SetDisplayValue(newTaskVersion, FormWorkspace.getString("Percent Completed"), value, undoStack, false);
							SetDisplayValue(newTaskVersion, FormWorkspace.getString("Comments"), comment, undoStack, false);
						}
						// update parent tasks
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							if(parentEntity.IDEntityType == (int)EntityType.Project || parentEntity.IDEntityType == (int)EntityType.Task)
							{
								RefreshValue(parentEntity, FormWorkspace.getString("Percent Completed"), undoStack, false);
							}
						}
						break;
					case EntityType.TaskVersion:
						// update parent task
						foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
						{
							if(parentEntity.IDEntityType == (int)EntityType.Task)
							{
								SetDisplayValueNoUpdate(parentEntity, FormWorkspace.getString("Percent Completed"), value, undoStack, false);
							}
						}
						break;
					default:
						break;
				}
				// value must be a boxed decimal. Status follows the percent: 100 gives Completed,
				// 0 gives Not Started, and any other value, such as 40 or 120, gives In Progress.
				if(value != System.DBNull.Value)
				{
					Decimal val = (Decimal)value;
					if(val == 100m)
					{
						// set complete
						SetDisplayValue(er, FormWorkspace.getString("Status"), FormWorkspace.getString("Completed"), undoStack, false);
					}
					else if(val == 0m)
					{
						SetDisplayValue(er, FormWorkspace.getString("Status"), FormWorkspace.getString("Not Started"), undoStack, false);
					}
					else
					{
						SetDisplayValue(er, FormWorkspace.getString("Status"), FormWorkspace.getString("In Progress"), undoStack, false);
					}
				}
			}
			else if(frName == FormWorkspace.getString("Start Date"))
			{
				if(value != System.DBNull.Value)
				{
					// Only when both dates are set are they reconciled and the date-derived fields
					// refreshed.
					object end = GetDisplayValue(er, FormWorkspace.getString("End Date"));
					if(end != System.DBNull.Value)
					{
						DateTime start = (DateTime)value;
						DateTime endD = (DateTime)end;
						// A start later than the end moves the end to the start, so a start on the
						// 10th with an end on the 8th leaves both on the 10th and Duration at
						// zero.
						if(start.CompareTo(endD) > 0)
						{
							// set end to start
							SetDisplayValue(er, FormWorkspace.getString("End Date"), start, undoStack, false);
						}
						// Duration and On Schedule are refreshed after the end is adjusted, so
						// they see the final dates.
						RefreshValue(er, FormWorkspace.getString("Duration"), undoStack, false);
						RefreshValue(er, FormWorkspace.getString("On Schedule"), undoStack, false);
					}
					// Any new start clears Last Reminder, whether or not End Date is set.
					SetDisplayValue(er, FormWorkspace.getString("Last Reminder"), System.DBNull.Value, undoStack, false);
				}
			}
			else if(frName == FormWorkspace.getString("Reminder (Minutes)"))
			{
				// When a reminder is changed, its "Last Reminder" property is automatically cleared
				SetDisplayValue(er, FormWorkspace.getString("Last Reminder"), System.DBNull.Value, undoStack, false);
			}
			else if(frName == FormWorkspace.getString("End Date"))
			{
				// Symmetric to Start Date: a start later than the new end is pulled back to it,
				// then Duration and On Schedule are refreshed. Last Reminder is not cleared here.
				if(value != System.DBNull.Value)
				{
					object start = GetDisplayValue(er, FormWorkspace.getString("Start Date"));
					if(start != System.DBNull.Value)
					{
						DateTime startD = (DateTime)start;
						DateTime end = (DateTime)value;
						if(startD.CompareTo(end) > 0)
						{
							// set start to end
							SetDisplayValue(er, FormWorkspace.getString("Start Date"), end, undoStack, false);
						}
						RefreshValue(er, FormWorkspace.getString("Duration"), undoStack, false);
						RefreshValue(er, FormWorkspace.getString("On Schedule"), undoStack, false);
					}
				}
			}
			else if(frName == FormWorkspace.getString("Duration"))
			{
				// value must be a boxed decimal number of days. End Date becomes Start Date plus
				// that many days, fractions included: a start at midnight on the 1st with 2.5
				// gives noon on the 3rd. Without a start nothing changes.
				if(value != System.DBNull.Value)
				{
					object start = GetDisplayValue(er, FormWorkspace.getString("Start Date"));
					if(start != System.DBNull.Value)
					{
						DateTime startD = (DateTime)start;
						Decimal duration = (Decimal)value;
						// set end
						SetDisplayValue(er, FormWorkspace.getString("End Date"), startD.AddDays((double)duration), undoStack, false);
					}
				}
			}
			else if(frName == FormWorkspace.getString("File Type"))
			{
				// Only a DocumentVersion's change reaches its parent Document, whose File Type
				// GetComputedValue takes from the last version.
				if(er.IDEntityType == (int)EntityType.DocumentVersion) // WCustom file
				{
					foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
					{
						if(parentEntity.IDEntityType == (int)EntityType.Document)
						{
							RefreshValue(parentEntity, FormWorkspace.getString("File Type"), undoStack, false);
						}
					}
				}
			}
			else if(frName == FormWorkspace.getString("Contents"))
			{
				// A DocumentVersion's new contents refresh derived fields of its parent Document,
				// among them Version.
				if(er.IDEntityType == (int)EntityType.DocumentVersion) // WCustom file
				{
					foreach(DataSetOnProject.EntitiesRow parentEntity in GetParentEntities(er))
					{
						if(parentEntity.IDEntityType == (int)EntityType.Document)
						{
							RefreshValue(parentEntity, FormWorkspace.getString("Version"), undoStack, false);
							RefreshValue(parentEntity, FormWorkspace.getString("Contents"), undoStack, false);
						}
					}
				}
			}
			else if(frName == FormWorkspace.getString("First Name") || frName == FormWorkspace.getString("Last Name"))
			{
				// Rebuilds the display name from the two parts, separated by one space and
				// skipping unset parts. First X with last Y gives "X Y", first X alone gives "X",
				// and both unset stores an empty string.
				string name = string.Empty;
				object firstName = GetDisplayValue(er, FormWorkspace.getString("First Name"));
				if(firstName != System.DBNull.Value)
				{
					if(name.Length > 0)
					{
						name += " ";
					}
					name += (string)firstName;
				}
				object lastName = GetDisplayValue(er, FormWorkspace.getString("Last Name"));
				if(lastName != System.DBNull.Value)
				{
					if(name.Length > 0)
					{
						name += " ";
					}
					name += (string)lastName;
				}
				SetDisplayValue(er, FieldName, name, undoStack, false);
			}
			else if(frName == FormWorkspace.getString("Primary Home Address"))
			{
				// The three Primary flags are kept mutually exclusive: setting one true clears the
				// other two, while setting one false changes nothing.
				if(value != System.DBNull.Value && (bool)value)
				{
					SetDisplayValue(er, FormWorkspace.getString("Primary Business Address"), false, undoStack, false);
					SetDisplayValue(er, FormWorkspace.getString("Primary Other Address"), false, undoStack, false);
				}
			}
			else if(frName == FormWorkspace.getString("Primary Business Address"))
			{
				if(value != System.DBNull.Value && (bool)value)
				{
					SetDisplayValue(er, FormWorkspace.getString("Primary Home Address"), false, undoStack, false);
					SetDisplayValue(er, FormWorkspace.getString("Primary Other Address"), false, undoStack, false);
				}
			}
			else if(frName == FormWorkspace.getString("Primary Other Address"))
			{
				if(value != System.DBNull.Value && (bool)value)
				{
					SetDisplayValue(er, FormWorkspace.getString("Primary Home Address"), false, undoStack, false);
					SetDisplayValue(er, FormWorkspace.getString("Primary Business Address"), false, undoStack, false);
				}
			}
			else if(frName == FormWorkspace.getString("Username"))
			{
				// The comparison ignores case, so a change in letter case alone is not stored. A
				// Users row for er.ID must exist.
				if(value != System.DBNull.Value && value.ToString().ToLower() != Data.Users.FindByIDIdentity(er.ID).Username.ToLower())
				{
					// A name the data access layer reports as free is copied to the Users row;
					// otherwise the field is reset to an empty string.
					if(!FormWorkspace.dataAccess.ExistsUser(value.ToString(), er.ID))
					{
						Data.Users.FindByIDIdentity(er.ID).Username = (string)value;
					}
					else
					{
						SetValue(er, FormWorkspace.getString("Username"), string.Empty, undoStack, false);
					}
				}
			}
			else if(frName == FormWorkspace.getString("Password"))
			{
				if(value != System.DBNull.Value)
				{
					// The Users row receives the SHA1 hash that FormsAuthentication produces as a
					// hex string, not the plain text.
					Data.Users.FindByIDIdentity(er.ID).Password = FormsAuthentication.HashPasswordForStoringInConfigFile((string) value, "SHA1");
				}
			}
			else if(frName == FormWorkspace.getString("E-mail"))
			{
				if(value != System.DBNull.Value)
				{
					// Every other user's e-mail is compared case-insensitively; a match with any
					// of them resets this field to an empty string.
					foreach(DataSetOnProject.EntitiesRow u in GetAllChildEntities(Everyone, EntityType.User, false))
					{
						if(u != er && GetDisplayValue(u, FormWorkspace.getString("E-mail")).ToString().ToLower() == value.ToString().ToLower())
						{
							SetValue(er, FormWorkspace.getString("E-mail"), string.Empty, undoStack, false);
						}
					}
				}
			}
		}
	
		/// <summary>
		/// Recomputes a field by reading its display value and writing it back with SetDisplayValue
		/// and the given notifications flag. Contents is never refreshed.
		/// </summary>
		public static void RefreshValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, ArrayList undoStack, bool notifications)
		{
			if(fr.Name != FormWorkspace.getString("Contents"))
			{
				object v = GetDisplayValue(er, fr);
				SetDisplayValue(er, fr, v, undoStack, notifications);
			}
		}
		/// <summary>
		/// Same as above but by field name, writing with SetDisplayValueNoUpdate; this is the
		/// overload the branches above call.
		/// </summary>
		public static void RefreshValue(DataSetOnProject.EntitiesRow er, string fieldName, ArrayList undoStack, bool notifications)
		{
			if(fieldName != FormWorkspace.getString("Contents"))
			{
				object v = GetDisplayValue(er, fieldName);
				SetDisplayValueNoUpdate(er, fieldName, v, undoStack, notifications);
			}
		}
		/// <summary>
		/// Only On Schedule is reported. GetComputedValue compares its dates with DateTime.Now, so
		/// its value changes with time alone.
		/// </summary>
		public static bool IsTimeDependentField(string fieldName)
		{
			if(
				fieldName == FormWorkspace.getString("On Schedule")
			)
			{
				return true;
			}
			return false;
		}
		#endregion

		#region Recurrence
		/// <summary>
		/// Returns the first occurrence at or after the current moment, or DBNull.Value if the row
		/// fails okRow or no occurrence remains within the range.
		/// </summary>
		public static object GetNextOccurrence(DataSetOnProject.EntitiesRow e)
		{
			if(!okRow(e))
				return System.DBNull.Value;
			
			DateTime[] occ = GetAllOccurrences(e);
			DateTime now = DateTime.Now;
			foreach(DateTime d in occ)
			{
				// The comparison includes the time of day: an occurrence at 09:00 today is skipped
				// once it is 09:01.
				if(d >= now)
					return d;
			}
			return System.DBNull.Value;
		}

		/// <summary>
		/// Expands the entity's recurrence into dates in ascending order, each keeping Start Date's
		/// time of day.
		/// </summary>
		public static DateTime[] GetAllOccurrences(DataSetOnProject.EntitiesRow e)
		{
			if(!okRow(e))
				return new DateTime[]{};

			DateTime start = DateTime.MinValue;
			object tmp = GetDisplayValue(e, FormWorkspace.getString("Start Date"));
			// No Start Date means no occurrences at all.
			if(tmp == System.DBNull.Value)
				return new DateTime[]{};
			start = (DateTime)tmp;

			// Default limits: at most 100 occurrences, and none after today plus two years.
			int rangeEnd = 100;
			DateTime rangeMax = DateTime.Today.AddYears(2); // defualt is the number of year into the future a recurrence rule can extend to within Project Workspace.

			// whether this event is defined as a recurrent event
			object o = GetDisplayValue(e, FormWorkspace.getString("Define Recurrence"));
			// A non-recurring entity, and a recurring one without a Range, each yield only the
			// start.
			if(o == System.DBNull.Value || !((bool)o))
				return new DateTime[] {start}; // if not a recurrence, then return the start so that it shows up in Calendar.

			// the Range of Recurrence
			o = GetDisplayValue(e, FormWorkspace.getString("Range"));
			if(o == System.DBNull.Value)
				return new DateTime[] {start}; // if no range is specified, then return the start so that it shows up in Calendar.
			string range = (string)o;
			// End After replaces the count limit and End By the date limit; the other limit keeps
			// its default, so a daily rule with End After 500 still stops at two years. An unset
			// or mistyped value throws on the cast, and the empty catch keeps the default.
			try
			{
				if(range == FormWorkspace.getString("End After:")) { // NOI18N
					rangeEnd = (int)GetDisplayValue(e, FormWorkspace.getString("Range: Ocurrences Number"));
		        	} else if(range == FormWorkspace.getString("End By:")) { // NOI18N
		        		rangeMax = (DateTime)GetDisplayValue(e, FormWorkspace.getString("Range: End Date"));
				}
		        }			
			catch
	        	{ 
			}

			// count is one more than the number of occurrences kept so far, so the loops stop
			// after rangeEnd dates. A Pattern that is unset or unmatched leaves the list empty,
			// without even the start.
			int count = 1;
			ArrayList occurrences = new ArrayList();
			o = GetDisplayValue(e, FormWorkspace.getString("Pattern"));
			string pattern = (o != System.DBNull.Value ? (string)o : null);

			if(pattern == FormWorkspace.getString("Daily")) { // NOI18N
				// daily
				string type = FormWorkspace.getString("Every");
				// Each sub-setting below falls back to its default when reading it throws.
				try
				{
					type = (string)GetDisplayValue(e, FormWorkspace.getString("Daily Type"));
				}
				catch{}
				if(type == FormWorkspace.getString("Every")) { // NOI18N
					// every n days
					int number = 1;
					try
					{
						number = (int)GetDisplayValue(e, FormWorkspace.getString("Daily Rec: Number of Day(s)"));
					}
					catch{}
					// Every n days gives start, start+n and so on. For example, n=2 from a Monday
					// with End After 3 gives Monday, Wednesday and Friday.
					DateTime current = start;
					for(; current <= rangeMax && count <= rangeEnd; count++)
					{
						occurrences.Add(current);
						current = current.AddDays(number);
					}
				} else if(type == FormWorkspace.getString("Every Week Day")) {
					// every day of the work week
					for(DateTime current = start; current <= rangeMax && count <= rangeEnd; current = current.AddDays(1))
					{
						// DayOfWeek values 1 to 5 are Monday to Friday; weekend days are passed
						// over without counting.
						if((int)current.DayOfWeek >= 1 && (int)current.DayOfWeek <= 5) // NOI18N
						{
							occurrences.Add(current);
							count++;
						}
					}
					
				}
				
			} else if(pattern == FormWorkspace.getString("Weekly")) {
				// weekly
				int number = 1;
				try
				{
					number = (int)GetDisplayValue(e, FormWorkspace.getString("Weekly Rec: Number of Week(s)"));
				}
				catch{}
				// Holds one flag per weekday, read from field names such as "Weekly Rec: Monday"
				// built from the DayOfWeek name; a failed read counts as not selected.
				Hashtable days = new Hashtable();
				for(DayOfWeek d = DayOfWeek.Sunday; d <= DayOfWeek.Saturday; d++)
				{
					try
					{
						days[d] = (bool)GetDisplayValue(e, FormWorkspace.getString(string.Format(CultureInfo.InvariantCulture, "Weekly Rec: {0}", d)));
					}
					catch
					{
						days[d] = false;
					}
				}
				int daycount = 0;
				// daycount/7 numbers seven-day blocks from the start date, not calendar weeks, and
				// only blocks whose number is a multiple of the week count are active. For
				// example, every 2 weeks from a Wednesday keeps days 0-6 and 14-20 and skips days
				// 7-13.
				for(DateTime current = start; current <= rangeMax && count <= rangeEnd; current = current.AddDays(1), daycount++)
				{
					if((daycount/7)%number == 0)
					{
						if((bool)days[current.DayOfWeek])
						{
							occurrences.Add(current);
							count++;
						}
					}
				}
			} else if(pattern == FormWorkspace.getString("Monthly")) { // NOI18N
				// monthly
				string type = FormWorkspace.getString("Day");
				try
				{
					type = (string)GetDisplayValue(e, FormWorkspace.getString("Monthly Type"));
				}
				catch{}
				if(type == FormWorkspace.getString("Day")) { // NOI18N
					int day = 1;
					try
					{
						day = (int)GetDisplayValue(e, FormWorkspace.getString("Monthly Rec: Day Number"));
					}
					catch{}
					int recActive = 1;
					try
					{
						recActive = (int)GetDisplayValue(e, FormWorkspace.getString("Monthly Rec: Month Number"));
					}
					catch{}
					// recCount counts the days matching the day number, and every recActive-th
					// match is kept, starting with the first. Months lacking that day are not
					// counted: day 31 every 2 months from January keeps January 31, skips March 31
					// and keeps May 31.
					int recCount = 0;
					for(DateTime current = start; current <= rangeMax && count <= rangeEnd; current = current.AddDays(1))
					{
						if(current.Day == day)
						{
							if((recCount % recActive) == 0)
							{
								occurrences.Add(current);
								count++;
							}
							recCount++;
						}
					}
				} else if(type == FormWorkspace.getString("The")) { // NOI18N
					string ordWeek = FormWorkspace.getString("First");
					try
					{
						ordWeek = (string)GetDisplayValue(e, FormWorkspace.getString("Monthly Rec: Ordinal Week Monthly"));
					}
					catch{}
					string day = FormWorkspace.getString("Day");
					try
					{
						day = (string)GetDisplayValue(e, FormWorkspace.getString("Monthly Rec: Day Type Monthly"));
					}
					catch{}
					int recActive = 1;
					try
					{
						recActive = (int)GetDisplayValue(e, FormWorkspace.getString("Monthly Rec: Every Months Number Defined Day in Month"));
					}
					catch{}
					// recCount counts calendar months since the start, advancing on each month's
					// last day. The start's month is active, then every recActive-th month after
					// it; isDateMonthly decides which days inside an active month match.
					int recCount = 0;
					for(DateTime current = start; current <= rangeMax && count <= rangeEnd; current = current.AddDays(1))
					{
						if((recCount % recActive) == 0)
						{
							if(isDateMonthly(ordWeek, day, current))
							{
								occurrences.Add(current);
								count++;
							}
						}
						if(current.AddDays(1).Day == 1)
						{
							recCount ++;
						}
					}
				}
			} else if(pattern == FormWorkspace.getString("Yearly")) { // NOI18N
				// yearly
				string type = FormWorkspace.getString("Every");
				try
				{
					type = (string)GetDisplayValue(e, FormWorkspace.getString("Yearly Type"));
				}
				catch{}
				if(type == FormWorkspace.getString("Every")) { // NOI18N
					int day = 1;
					try
					{
						day = (int)GetDisplayValue(e, FormWorkspace.getString("Yearly Rec: Day Number"));
					}
					catch{}
					string monthname = FormWorkspace.getString("January");
					try
					{
						monthname = (string)GetDisplayValue(e, FormWorkspace.getString("Yearly Rec: Month Number"));
					}
					catch{}
					// Month names are compared with their localized strings, and an unmatched name
					// leaves January.
					int month = 1;
					if(monthname == FormWorkspace.getString("January")) {// NOI18N
						month = 1;
					} else if(monthname == FormWorkspace.getString("February")) {// NOI18N
						month = 2;
					} else if(monthname == FormWorkspace.getString("March")) {// NOI18N
						month = 3;
					} else if(monthname == FormWorkspace.getString("April")) {// NOI18N
						month = 4;
					} else if(monthname == FormWorkspace.getString("May")) {// NOI18N
						month = 5;
					} else if(monthname == FormWorkspace.getString("June")) {// NOI18N
						month = 6;
					} else if(monthname == FormWorkspace.getString("July")) {// NOI18N
						month = 7;
					} else if(monthname == FormWorkspace.getString("August")) {// NOI18N
						month = 8;
					} else if(monthname == FormWorkspace.getString("September")) {// NOI18N
						month = 9;
					} else if(monthname == FormWorkspace.getString("October")) {// NOI18N
						month = 10;
					} else if(monthname == FormWorkspace.getString("November")) {// NOI18N
						month = 11;
					} else if(monthname == FormWorkspace.getString("December")) {// NOI18N
						month = 12;
					}
					// Matches that day of that month each year: 29 February matches only in leap
					// years, and a day such as 31 April never matches.
					for(DateTime current = start; current <= rangeMax && count <= rangeEnd; current = current.AddDays(1))
					{
						if(current.Day == day && current.Month == month)
						{
							occurrences.Add(current);
							count++;
						}
					}
				} else if(type == FormWorkspace.getString("The")) { // NOI18N

					string ordWeek = FormWorkspace.getString("First");
					try
					{
						ordWeek = (string)GetDisplayValue(e, FormWorkspace.getString("Yearly Rec: Ordinal Week Yearly"));
					}
					catch{}
					string day = FormWorkspace.getString("Day");
					try
					{
						day = (string)GetDisplayValue(e, FormWorkspace.getString("Yearly Rec: Day Type Yearly"));
					}
					catch{}
					string monthname = FormWorkspace.getString("January");
					try
					{
						monthname = (string)GetDisplayValue(e, FormWorkspace.getString("Yearly Rec: Month Yearly"));
					}
					catch{}
					int month = 1;
					if(monthname == FormWorkspace.getString("January")) {// NOI18N
						month = 1;
					} else if(monthname == FormWorkspace.getString("February")) {// NOI18N
						month = 2;
					} else if(monthname == FormWorkspace.getString("March")) {// NOI18N
						month = 3;
					} else if(monthname == FormWorkspace.getString("April")) {// NOI18N
						month = 4;
					} else if(monthname == FormWorkspace.getString("May")) {// NOI18N
						month = 5;
					} else if(monthname == FormWorkspace.getString("June")) {// NOI18N
						month = 6;
					} else if(monthname == FormWorkspace.getString("July")) {// NOI18N
						month = 7;
					} else if(monthname == FormWorkspace.getString("August")) {// NOI18N
						month = 8;
					} else if(monthname == FormWorkspace.getString("September")) {// NOI18N
						month = 9;
					} else if(monthname == FormWorkspace.getString("October")) {// NOI18N
						month = 10;
					} else if(monthname == FormWorkspace.getString("November")) {// NOI18N
						month = 11;
					} else if(monthname == FormWorkspace.getString("December")) {// NOI18N
						month = 12;
					}
					// Uses the same month mapping; within the chosen month, isDateMonthly picks
					// the day each year.
					for(DateTime current = start; current <= rangeMax && count <= rangeEnd; current = current.AddDays(1))
					{
						if(current.Month == month && isDateMonthly(ordWeek, day, current))
						{
							occurrences.Add(current);
							count++;
						}
					}
				} 
			} 
			// The scan runs forward one day at a time, so the array is already in ascending order.
			return (DateTime[])occurrences.ToArray(typeof(DateTime));
		}
		#endregion
	}
}
