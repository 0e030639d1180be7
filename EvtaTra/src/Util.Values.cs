/*
 * Converts per-entity field values between the strings stored in FieldValues rows and typed or
 * display objects, choosing the conversion by the field type's name and, for other types, by
 * reflection on classes in EvtaTra.FieldTypes (Parse, DisplayValue, StorageValue, GetStorageValue,
 * op_Explicit). Reads start from an entity and a field: computed values are checked first, then
 * the matching row is parsed, and getDisplayValue shapes the result for display, turning UTC dates
 * into local time. Writes run the other way: SetDisplayValue normalizes user input and converts
 * dates to UTC, then SetValue updates, deletes or adds the row under a lock. SetValue also logs
 * the change, stamps who and when, raises notifications, groups undo operations and refreshes
 * computed values unless noUpdate is set. A monthly recurrence test and a per-user column-name
 * cache in isolated storage sit alongside.
 */
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.IO.IsolatedStorage;
using System.IO;

namespace EvtaTra {
public partial class Util {
	/// <summary>
	/// Returns whether d is the ordinal-th (First to Fourth, or Last) occurrence of dayType within
	/// d's month, comparing both against localized strings; a dayType other than Day, Weekday or
	/// Weekend Day is treated as a DayOfWeek name, and an unmatched ordinal ends at the final
	/// return false.
	/// </summary>
	private static bool isDateMonthly(string ordinal, string dayType, DateTime d) {
	if (dayType == FormWorkspace.getString("Day")) {
			if (ordinal == FormWorkspace.getString("First")) {
				return d.Day == 1;
			}
			if (ordinal == FormWorkspace.getString("Second")) {
				return d.Day == 2;
			}
			if (ordinal == FormWorkspace.getString("Third")) {
				return d.Day == 3;
			}
			if (ordinal == FormWorkspace.getString("Fourth")) {
				return d.Day == 4;
			}
			if (ordinal == FormWorkspace.getString("Last")) {
				// Last day of month is the day whose next day falls in another month, e.g. Feb 28
				// in a non-leap year, because Mar 1 follows.
				return d.AddDays(1).Month != d.Month;
			}
		} else if (dayType == FormWorkspace.getString("Weekday")) {
			if (ordinal == FormWorkspace.getString("First")) {
				// Day 1 counts when it is Monday to Friday; if the 1st is a Sunday or Saturday,
				// the Monday on day 2 or 3 counts instead, e.g. a month starting on Saturday
				// matches Monday the 3rd.
				return (d.Day == 1 && d.DayOfWeek >= DayOfWeek.Monday && d.DayOfWeek <= DayOfWeek.Friday) ||
						(d.Day == 2 && d.DayOfWeek == DayOfWeek.Monday) ||
						(d.Day == 3 && d.DayOfWeek == DayOfWeek.Monday);
			}
			if (ordinal == FormWorkspace.getString("Second")) {
				// Same pattern as First shifted by one day: day 2 if it is a weekday, or day 3 or
				// 4 when that day is a Monday.
				return (d.Day == 2 && d.DayOfWeek >= DayOfWeek.Monday && d.DayOfWeek <= DayOfWeek.Friday) ||
						(d.Day == 3 && d.DayOfWeek == DayOfWeek.Monday) ||
						(d.Day == 4 && d.DayOfWeek == DayOfWeek.Monday);
			}
			if (ordinal == FormWorkspace.getString("Third")) {
				return (d.Day == 3 && d.DayOfWeek >= DayOfWeek.Monday && d.DayOfWeek <= DayOfWeek.Friday) ||
						(d.Day == 4 && d.DayOfWeek == DayOfWeek.Monday) ||
						(d.Day == 5 && d.DayOfWeek == DayOfWeek.Monday);
			}
			if (ordinal == FormWorkspace.getString("Fourth")) {
				return (d.Day == 4 && d.DayOfWeek >= DayOfWeek.Monday && d.DayOfWeek <= DayOfWeek.Friday) ||
						(d.Day == 5 && d.DayOfWeek == DayOfWeek.Monday) ||
						(d.Day == 6 && d.DayOfWeek == DayOfWeek.Monday);
			}
			if (ordinal == FormWorkspace.getString("Last")) {
				// The month's final day counts if it is a weekday; otherwise the Friday one or two
				// days before month end counts, e.g. a month ending on Sunday the 31st matches
				// Friday the 29th because AddDays(3) lands in the next month.
				return (d.AddDays(1).Month != d.Month && d.DayOfWeek >= DayOfWeek.Monday && d.DayOfWeek <= DayOfWeek.Friday) ||
						(d.AddDays(2).Month != d.Month && d.DayOfWeek == DayOfWeek.Friday) ||
						(d.AddDays(3).Month != d.Month && d.DayOfWeek == DayOfWeek.Friday);
			}
		} else if (dayType == FormWorkspace.getString("Weekend Day")) {
			if (ordinal == FormWorkspace.getString("First")) {
				int n = 0;
				// Subtracting (Day - 1) days gives the 1st of the month; the loop walks forward
				// counting Saturdays and Sundays and answers as soon as the count reaches the
				// ordinal, so later days are never examined.
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == DayOfWeek.Saturday || dw.DayOfWeek == DayOfWeek.Sunday) {
						n++;
						if (n == 1) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Second")) {
				int n = 0;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == DayOfWeek.Saturday || dw.DayOfWeek == DayOfWeek.Sunday) {
						n++;
						if (n == 2) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Third")) {
				int n = 0;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == DayOfWeek.Saturday || dw.DayOfWeek == DayOfWeek.Sunday) {
						n++;
						if (n == 3) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Fourth")) {
				int n = 0;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == DayOfWeek.Saturday || dw.DayOfWeek == DayOfWeek.Sunday) {
						n++;
						if (n == 4) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Last")) {
				// Starts at MaxValue and keeps overwriting with each Saturday or Sunday seen,
				// leaving the month's last weekend day when the loop ends.
				DateTime dMax = DateTime.MaxValue;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == DayOfWeek.Saturday || dw.DayOfWeek == DayOfWeek.Sunday) {
						dMax = dw;
					}
					dw = dw.AddDays(1);
				}
				return d == dMax;
			}
		} else {
			if (ordinal == FormWorkspace.getString("First")) {
				int n = 0;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					// dayType goes through Enum.Parse on every iteration, so it must be a
					// DayOfWeek name or number as that call accepts it; anything else throws out
					// of this method instead of returning false.
					if (dw.DayOfWeek == (DayOfWeek) Enum.Parse(typeof(DayOfWeek), dayType)) {
						n++;
						if (n == 1) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Second")) {
				int n = 0;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == (DayOfWeek) Enum.Parse(typeof(DayOfWeek), dayType)) {
						n++;
						if (n == 2) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Third")) {
				int n = 0;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == (DayOfWeek) Enum.Parse(typeof(DayOfWeek), dayType)) {
						n++;
						if (n == 3) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Fourth")) {
				int n = 0;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == (DayOfWeek) Enum.Parse(typeof(DayOfWeek), dayType)) {
						n++;
						if (n == 4) {
							return d == dw;
						}
					}
					dw = dw.AddDays(1);
				}
				return false;
			}
			if (ordinal == FormWorkspace.getString("Last")) {
				// Keeps the last date in the month that falls on the parsed weekday; d matches
				// only if it is that date.
				DateTime dMax = DateTime.MaxValue;
				DateTime dw = d.AddDays(1 - d.Day);
				while (dw.Month == d.Month) {
					if (dw.DayOfWeek == (DayOfWeek) Enum.Parse(typeof(DayOfWeek), dayType)) {
						dMax = dw;
					}
					dw = dw.AddDays(1);
				}
				return d == dMax;
			}
		}
		return false;
	}

	/// <summary>
	/// Finds the entity's row whose field's localized name equals fieldName and parses it; unlike
	/// GetValue(er, fr) it does not consult computed values, and it returns DBNull when no row
	/// matches.
	/// </summary>
	public static object GetValue(DataSetOnProject.EntitiesRow er, string fieldName) {
		if (okRow(er)) {
			foreach (DataSetOnProject.FieldValuesRow fvr in er.GetFieldValuesRows()) {
				if (okRow(fvr)) {
					DataSetOnProject.FieldsRow fr = fvr.FieldsRow;
					if (okRow(fr) && FormWorkspace.getString(fr.Name) == fieldName) {
						return GetValue(fvr);
					}
				}
			}
		}
		return DBNull.Value;
	}

	/// <summary>
	/// Resolves the field by name and delegates; an entity lacking the field yields DBNull.
	/// </summary>
	public static object GetDisplayValue(DataSetOnProject.EntitiesRow er, string fieldName) {
		DataSetOnProject.FieldsRow fr = GetField(er, fieldName);
		if (okRow(fr)) {
			return GetDisplayValue(er, fr);
		}
		return DBNull.Value;
	}

	public static object GetDisplayValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr) {
		if (!okRow(er) || !okRow(fr)) {
			return DBNull.Value;
		}
		// Any exception during lookup or formatting is swallowed and reported as DBNull.
		try {
			object v = GetValue(er, fr);
			return getDisplayValue(v, fr);
		} catch {}
		return DBNull.Value;
	}

	public static object GetDisplayValue(DataSetOnProject.FieldValuesRow fvr) {
		if (!okRowSimple(fvr)) {
			return DBNull.Value;
		}
		try {
			// Parses the row itself, so computed values are not consulted on this path.
			object v = GetValue(fvr);
			return getDisplayValue(v, fvr.FieldsRow);
		} catch {}
		return DBNull.Value;
	}

	/// <summary>
	/// Strings, numbers and booleans pass through unchanged; DateTime values are converted to local
	/// time because SetDisplayValue stores them as UTC. For other values, types with choices return
	/// v as is, while choice-less types use the FieldTypes class's DisplayValue property if it has
	/// one; null or DBNull on a choice-less type, or a field without a type, gives DBNull.
	/// </summary>
	public static object getDisplayValue(object v, DataSetOnProject.FieldsRow fr) {
		if (!okRowSimple(fr)) {
			return DBNull.Value;
		}
		if (v is string || v is int || v is decimal || v is double || v is bool) {
			return v;
		}
		if (v is DateTime) {
			return ((DateTime) v).ToLocalTime();
		}
		DataSetOnProject.FieldTypesRow ftr = fr.FieldTypesRow;
		if (ftr != null) {
			DataSetOnProject.FieldTypeChoicesRow[] ftcrs = ftr.GetFieldTypeChoicesRows();
			if (ftcrs.Length == 0) {
				if (v != null && v != DBNull.Value) {
					// GetOnProjectType falls back to string, which has no DisplayValue property,
					// so an unknown type name returns v unchanged.
					Type t = GetOnProjectType(fr.FieldTypesRow.Name);
					PropertyInfo pi = t.GetProperty("DisplayValue");
					if (pi != null) {
						return pi.GetValue(v, null);
					}
					return v;
				}
			} else {
				return v;
			}
		}
		return DBNull.Value;
	}

	public static object GetValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr) {
		if (!okRow(er) || !okRow(fr)) {
			return DBNull.Value;
		}
		bool a = false;
		// A computed value, signalled by the flag becoming true, takes precedence over any stored
		// row for the field.
		object o = GetComputedValue(er, FormWorkspace.getString(fr.Name), ref a);
		if (a) {
			return o;
		}
		foreach (DataSetOnProject.FieldValuesRow r in er.GetFieldValuesRows()) {
			// Rows are matched by reference to fr, not by name.
			if (okRowSimple(r) && r.FieldsRow == fr) {
				return GetValue(r);
			}
		}
		return DBNull.Value;
	}

	/// <summary>
	/// Maps a field-type name with its spaces removed to a class in EvtaTra.FieldTypes. If that class
	/// exposes a static InternalType property of type Type, that type is returned instead. Unknown
	/// names fall back to string.
	/// </summary>
	public static Type GetType(string t) {
		// Spaces are removed before the lookup, e.g. "Date Time" becomes
		// EvtaTra.FieldTypes.DateTime; a namespace-qualified name without an assembly is searched
		// in the calling assembly and mscorlib.
		Type tt = Type.GetType(string.Format(CultureInfo.InvariantCulture, "EvtaTra.FieldTypes.{0}", t.Replace(" ", string.Empty)));
		if (tt != null) {
			PropertyInfo pi = tt.GetProperty("InternalType", BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty);
			if (pi != null && pi.PropertyType == typeof(Type)) {
				tt = (Type) pi.GetValue(null, null);
			}
		} else {
			tt = typeof(string);
		}
		return tt;
	}

	/// <summary>
	/// Same name mapping as GetType, but returns the FieldTypes class itself rather than its
	/// InternalType, so callers can reflect on its Parse, DisplayValue and similar members.
	/// </summary>
	public static Type GetOnProjectType(string t) {
		Type tt = Type.GetType(string.Format(CultureInfo.InvariantCulture, "EvtaTra.FieldTypes.{0}", t.Replace(" ", string.Empty)));
		if (tt == null) {
			tt = typeof(string);
		}
		return tt;
	}

	/// <summary>
	/// Built-in type names are parsed with the invariant culture, matching the invariant string
	/// SetValue writes, e.g. an Integer row holding "12" yields 12. A parse failure is caught and
	/// falls through to the reflection path below instead of returning.
	/// </summary>
	public static object GetValue(DataSetOnProject.FieldValuesRow fvr) {
		if (!okRowSimple(fvr)) {
			return DBNull.Value;
		}
		DataSetOnProject.FieldsRow fr = fvr.FieldsRow;
		if (!okRow(fr)) {
			return DBNull.Value;
		}
		DataSetOnProject.FieldTypesRow ftr = fr.FieldTypesRow;
		if (!okRow(ftr)) {
			return DBNull.Value;
		}
		try {
			string v = fvr.Value;
			if (ftr.Name == "String" || ftr.Name == "Text") {
				return v;
			} else if (ftr.Name == "Integer") {
				return int.Parse(v, CultureInfo.InvariantCulture);
			} else if (ftr.Name == "Decimal") {
				return decimal.Parse(v, CultureInfo.InvariantCulture);
			} else if (ftr.Name == "Real") {
				return double.Parse(v, CultureInfo.InvariantCulture);
			} else if (ftr.Name == "Boolean") {
				// bool.Parse reads the "True" or "False" text that SetDisplayValue stores for
				// Boolean fields.
				return bool.Parse(v);
			} else if (ftr.Name == "Date" || ftr.Name == "DateTime") {
				// The parsed DateTime has Unspecified kind; getDisplayValue's ToLocalTime treats
				// such a value as UTC, which matches the UTC conversion in SetDisplayValue.
				return DateTime.Parse(v, CultureInfo.InvariantCulture);
			}
		} catch {}
		// Other types without choices are rebuilt by a public static Parse on the FieldTypes
		// class, and a null result becomes DBNull; choice types, or classes without Parse, get the
		// raw stored string.
		DataSetOnProject.FieldTypeChoicesRow[] ftcrs = ftr.GetFieldTypeChoicesRows();
		Type t = GetOnProjectType(ftr.Name);
		if (t == null) {
			return DBNull.Value;
		}
		try {
			if (ftcrs.Length == 0) {
				MethodInfo mi = t.GetMethod(
						"Parse",
						BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod);
				if (mi != null) {
					object o = mi.Invoke(null, new object[] { fvr.Value });
					return o != null ? o : DBNull.Value;
				}
			}
			return fvr.Value;	// string handled as the default
		} catch {}
		return DBNull.Value;
	}

	public static void SetDisplayValue(DataSetOnProject.EntitiesRow er, string fieldName, object value) {
		SetDisplayValue(er, fieldName, value, null, true);
	}

	public static void SetDisplayValueNoUpdate(DataSetOnProject.EntitiesRow er, string fieldName, object value) {
		SetDisplayValueNoUpdate(er, fieldName, value, null, true);
	}

	/// <summary>
	/// Resolves the field by name; if the entity has no such field nothing is written.
	/// </summary>
	public static void SetDisplayValue(DataSetOnProject.EntitiesRow er, string fieldName, object value, ArrayList undoStack, bool notifications) {
		DataSetOnProject.FieldsRow fr = GetField(er, fieldName);
		if (okRow(fr)) {
			SetDisplayValue(er, fr, value, undoStack, notifications);
		}
	}

	/// <summary>
	/// NoUpdate variants pass noUpdate = true, so SetValue writes the row but skips the log entry,
	/// notifications, modified stamps and computed-value update, and the undo group it pushes holds
	/// no operations.
	/// </summary>
	public static void SetDisplayValueNoUpdate(DataSetOnProject.EntitiesRow er, string fieldName, object value, ArrayList undoStack, bool notifications) {
		DataSetOnProject.FieldsRow fr = GetField(er, fieldName);
		if (okRow(fr)) {
			SetDisplayValue(er, fr, value, undoStack, notifications, true);
		}
	}

	public static void SetDisplayValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, object value) {
		SetDisplayValue(er, fr, value, null, true);
	}

	public static void SetDisplayValueNoUpdate(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, object value) {
		SetDisplayValue(er, fr, value, null, true, true);
	}

	public static void SetDisplayValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, object value, ArrayList undoStack, bool notifications) {
		SetDisplayValue(er, fr, value, undoStack, notifications, false);
	}

	/// <summary>
	/// Normalizes display input before storing. Field names here are compared directly with
	/// localized strings, whereas the getters localize fr.Name first.
	/// </summary>
	public static void SetDisplayValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, object value, ArrayList undoStack, bool notifications, bool noUpdate) {
		if (!okRow(er) || !okRow(fr)) {
			return;
		}
		try {
			if (fr.Name == FormWorkspace.getString("Name")) {
				// An empty or null Name is replaced by the localized "Unnamed".
				if (value == null || value.ToString().Length == 0) {
					value = FormWorkspace.getString("Unnamed");
				}
			}
			// Strips a trailing '%' and clamps to 0..100, e.g. "150%" gives 100 and "-5" gives 0.
			// decimal.Parse uses the current culture; a failure is swallowed by the outer catch
			// and nothing is stored.
			if (fr.Name == FormWorkspace.getString("Percent Completed") && value != null && value != DBNull.Value) {
				string val = value.ToString();
				if (val.EndsWith("%")) {
					val = val.Substring(0, val.Length - 1);
				}
				decimal pc = decimal.Parse(val);
				if (pc < 0) {
					pc = 0;
				} else if (pc > 100) {
					pc = 100;
				}
				value = pc;
			}
			DataSetOnProject.FieldTypesRow ftr = fr.FieldTypesRow;
			if (!okRow(ftr)) {
				return;
			}
			try {
				// Conversions here use the current culture; Boolean is stored as ToString() text,
				// e.g. true becomes "True". A null value or a failed parse throws, is caught, and
				// drops to the generic path below, which for null ends in SetValue clearing the
				// field.
				if (ftr.Name == "String" || ftr.Name == "Text" || ftr.Name == "Boolean") {
					SetValue(er, fr, value.ToString(), undoStack, notifications, noUpdate);
					return;
				} else if (ftr.Name == "Integer") {
					SetValue(er, fr, int.Parse(value.ToString()), undoStack, notifications, noUpdate);
					return;
				} else if (ftr.Name == "Decimal") {
					SetValue(er, fr, decimal.Parse(value.ToString()), undoStack, notifications, noUpdate);
					return;
				} else if (ftr.Name == "Double") {
					SetValue(er, fr, double.Parse(value.ToString()), undoStack, notifications, noUpdate);
					return;
				} else if (ftr.Name == "Date" || ftr.Name == "DateTime") {
					// Dates are parsed as local input and stored in UTC; getDisplayValue reverses
					// this with ToLocalTime.
					SetValue(er, fr, DateTime.Parse(value.ToString()).ToUniversalTime(), undoStack, notifications, noUpdate);
					return;
				}
			} catch {}
			// Choice-less custom types convert through the FieldTypes class's GetStorageValue if
			// it exists, invoked as a static method with the value as its only argument.
			DataSetOnProject.FieldTypeChoicesRow[] ftcrs = ftr.GetFieldTypeChoicesRows();
			if (ftcrs.Length == 0 && value != null && value != DBNull.Value) {
				Type t = GetOnProjectType(fr.FieldTypesRow.Name);
				MethodInfo mi = t.GetMethod("GetStorageValue");
				if (mi != null) {
					value = mi.Invoke(null, new object[] { value });
				}
			}
			SetValue(er, fr, value, undoStack, notifications, noUpdate);
		} catch {}
	}

	public static void SetValue(DataSetOnProject.EntitiesRow er, string fieldName, object value) {
		SetValue(er, fieldName, value, null, true);
	}

	public static void SetValue(DataSetOnProject.EntitiesRow er, string fieldName, object value, ArrayList undoStack, bool notifications) {
		// Passes GetField's result without its own check; SetValue rejects a field that fails
		// okRow.
		SetValue(er, GetField(er, fieldName), value, undoStack, notifications);
	}

	public static void SetValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, object value) {
		// Unlike the other SetValue overloads, this one first converts the value through
		// GetStorageValue; when the resolved class has no StorageValue property the result is
		// DBNull, which SetValue treats as clearing the field.
		SetValue(er, fr, GetStorageValue(fr, value), null, true);
	}

	public static object GetStorageValue(DataSetOnProject.FieldsRow fr, object value) {
		if (!okRow(fr)) {
			return DBNull.Value;
		}
		try {
			Type t = GetOnProjectType(fr.FieldTypesRow.Name);
			// StorageValue is read as an instance property of value itself, not of the field row.
			PropertyInfo pi = t.GetProperty("StorageValue");
			if (pi != null) {
				return pi.GetValue(value, null);
			}
		} catch {}
		return DBNull.Value;
	}

	public static void SetValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, object value, ArrayList undoStack, bool notifications) {
		SetValue(er, fr, value, undoStack, notifications, false);
	}

	public static void SetValue(DataSetOnProject.EntitiesRow er, DataSetOnProject.FieldsRow fr, object value, ArrayList undoStack, bool notifications, bool noUpdate) {
		// Serializes every write on setValueResource so the find, update and add sequence on the
		// entity's rows is not interleaved between threads.
		lock (setValueResource) {
			if (Data == null) {
				return;
			}
			if (!okRow(er) || !okRow(fr) || !okRow(fr.FieldTypesRow)) {
				return;
			}
			DataSetOnProject.FieldTypesRow ftr = fr.FieldTypesRow;
			// For non-text types DBNull is normalized to null, then a non-null value is passed
			// through the type's explicit conversion operator if one exists; a failed conversion
			// keeps the original value.
			if (ftr.Name != "String" && ftr.Name != "Text") {
				Type t = GetOnProjectType(fr.FieldTypesRow.Name);
				MethodInfo mi = t.GetMethod("op_Explicit");
				if (value == DBNull.Value) {
					value = null;
				}
				if (mi != null && value != null) {
					try {
						value = mi.Invoke(null, new object[] { value });
					} catch {}
				}
			}
			// v is the invariant string actually stored in the row; sv is the object form used to
			// build the display value for the log and the computed-value update.
			string v = value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : null;
			object sv = value != null ? value : DBNull.Value;
			// Notifications are raised only for Status, Start Date and End Date, even when the
			// caller asks for them.
			notifications = notifications && (
				fr.Name == FormWorkspace.getString("Status") ||
				fr.Name == FormWorkspace.getString("Start Date") ||
				fr.Name ==	FormWorkspace.getString("End Date"));
			// An existing row for the field is updated when the string differs, or deleted when
			// the new value is null. With no row, a non-null value adds one and a null value does
			// nothing. An unchanged value still pushes an empty undo group.
			foreach (DataSetOnProject.FieldValuesRow fvr in er.GetFieldValuesRows()) {
				if (okRow(fvr) && okRow(fvr.FieldsRow) && fvr.FieldsRow == fr) {
					ArrayList uc = new ArrayList();
					if (v != null) {
						if (!v.Equals(fvr.Value)) {
							object o = getDisplayValue(sv, fr);
							if (!noUpdate) {
								// The format puts the localized "To" ({3}) before the value ({2}),
								// giving text like "Set Status To 'Done'"; Password values are
								// masked as "...".
								DataSetOnProject.LogRow lr = AddLogEntry(uc, er, ActionType.EntityUpdate, string.Format(CultureInfo.InvariantCulture, "{0} {1} {3} '{2}'",
												FormWorkspace.getString("Set"),
												fr.Name,
												fr.Name == FormWorkspace.getString("Password") ? "..." : o,
												FormWorkspace.getString("To")
											));
								if (notifications) {
									GenerateNotifications(uc, lr);
								}
								updateEntity(er, uc);
								// The undo change must capture fvr.Value before the assignment
								// below overwrites it.
								PushUndo(uc, new UndoOperationChange(fvr, Data.FieldValues.ValueColumn, fvr.Value));
							}
							fvr.Value = v;
							if (!noUpdate) {
								// Computed values receive the display form, not the stored string.
								SetComputedValue(er, fr.Name, o, undoStack, notifications);
							}
						}
					} else {
						if (!noUpdate) {
							DataSetOnProject.LogRow lr = AddLogEntry(uc, er, ActionType.EntityUpdate, string.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}.",
											FormWorkspace.getString("Set"),
											fr.Name,
											FormWorkspace.getString("To"),
											FormWorkspace.getString("Null")
										));
							if (notifications) {
								GenerateNotifications(uc, lr);
							}
							updateEntity(er, uc);
							// ItemArray is captured before Delete, since a deleted row's current
							// values can no longer be read.
							PushUndo(uc, new UndoOperationRemove(Data.FieldValues, fvr.ItemArray));
						}
						fvr.Delete();
						if (!noUpdate) {
							SetComputedValue(er, fr.Name, getDisplayValue(sv, fr), undoStack, notifications);
						}
					}
					// All operations from this call go to the caller's stack as one group, so a
					// single undo reverses the log, stamps and value change together.
					PushUndo(undoStack, new UndoOperationGroup(uc));
					return;
				}
			}
			if (v != null) {
				ArrayList uc = new ArrayList();
				if (!noUpdate) {
					// A new row's log message shows the stored string v rather than the display
					// form used for updates.
					DataSetOnProject.LogRow lr = AddLogEntry(uc, er, ActionType.EntityUpdate, string.Format(CultureInfo.InvariantCulture, "{0} {1} {3} '{2}'",
									FormWorkspace.getString("Set"),
									fr.Name,
									fr.Name == FormWorkspace.getString("Password") ? "..." : v,
									FormWorkspace.getString("To")
								));
					if (notifications) {
						GenerateNotifications(uc, lr);
					}
					updateEntity(er, uc);
				}
				// The row is added after logging, and its undo Add is recorded only once the row
				// exists.
				DataSetOnProject.FieldValuesRow fvr = Data.FieldValues.AddFieldValuesRow(er, fr, v);
				if (!noUpdate) {
					PushUndo(uc, new UndoOperationAdd(fvr));
					SetComputedValue(er, fr.Name, getDisplayValue(sv, fr), undoStack, notifications);
				}
				PushUndo(undoStack, new UndoOperationGroup(uc));
				return;
			}
		}
	}

	/// <summary>
	/// Stamps the entity with the current user and time, pushing the old values into u first so
	/// undo can restore them.
	/// </summary>
	private static void updateEntity(DataSetOnProject.EntitiesRow er, ArrayList u) {
		// Modified By
		if (!okRow(er)) {
			return;
		}
		if (CurrentUser.IDIdentity != er.ModifiedBy) {
			PushUndo(u, new UndoOperationChange(er, Data.Entities.ModifiedByColumn, er.ModifiedBy));
			er.ModifiedBy = CurrentUser.IDIdentity;
		}
		// Modified Date
		DateTime nd = DateTime.UtcNow;
		// ModifiedDate is treated as UTC and moves only when at least 60 seconds have passed, e.g.
		// an edit 45 seconds after the last stamp leaves it unchanged.
		if ((nd - er.ModifiedDate).TotalSeconds >= 60) {
			PushUndo(u, new UndoOperationChange(er, Data.Entities.ModifiedDateColumn, er.ModifiedDate));
			er.ModifiedDate = nd;
		}
	}

	/// <summary>
	/// Reads the cached column names for this entity type and user from isolated storage, taking
	/// the Name column of the file's first table; a missing or unreadable file returns null.
	/// </summary>
	private static ArrayList getLocalCacheColumns(EntityType et) {
		try {
			DataSet ds = new DataSet("ColumnsDataSet");
			ds.EnforceConstraints = false;
			IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForDomain();
			IsolatedStorageFileStream fs = new IsolatedStorageFileStream(
								string.Format(CultureInfo.InvariantCulture, "Columns.{0}.{1}.cache.xml", et, FormLogin.currentUser),
								FileMode.Open,
								FileAccess.Read,
								isf);
			// ReadSchema restores the single-table layout that setLocalCacheColumns writes with
			// WriteSchema.
			ds.ReadXml(fs, XmlReadMode.ReadSchema);
			DataTable table=ds.Tables[0];
			ArrayList columns = new ArrayList();
			foreach (DataRow dr in table.Rows) {
				columns.Add((string) dr["Name"]);
			}
			fs.Close();
			isf.Close();
			return columns;
		} catch {}
		return null;
	}

	/// <summary>
	/// Writes the names as rows of a one-column Columns table to the same per-user file,
	/// overwriting any earlier cache via FileMode.Create; failures are ignored.
	/// </summary>
	private static void setLocalCacheColumns(EntityType et, ArrayList a) {
		try {
			DataSet ds = new DataSet("ColumnsDataSet");
			DataTable dt = new DataTable("Columns");
			dt.Columns.Add("Name");
			foreach (string s in a) {
				dt.Rows.Add(new object[] { s });
			}
			ds.Tables.Add(dt);
			IsolatedStorageFile isf = IsolatedStorageFile.GetUserStoreForDomain();
			IsolatedStorageFileStream fs = new IsolatedStorageFileStream(
			string.Format(CultureInfo.InvariantCulture, "Columns.{0}.{1}.cache.xml", et, FormLogin.currentUser),
			FileMode.Create,
			FileAccess.Write,
			isf);
			ds.WriteXml(fs, XmlWriteMode.WriteSchema);
			fs.Close();
			isf.Close();
		} catch {}
	}

	public static ArrayList GetColumns(EntityType et) {
		return GetColumns(et, true);
	}
}
}
