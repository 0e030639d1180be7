/*
 * Wraps a DateTime, date and time together, as a field value in invariant-culture text. It is
 * stored as UTC through GetStorageValue and shown in local time through DisplayValue. A null
 * instance reads as DateTime.MinValue.
 */
using System;
using System.Globalization;

namespace EvtaTra.FieldTypes {
  public class DateTime {
    public static Type InternalType {
      get {
        return typeof(System.DateTime);
      }
    }

    private System.DateTime innerValue;

    private DateTime( System.DateTime innerValue ) {
      this.innerValue = innerValue;
    }

    public static DateTime Parse( string v ) {
      if( v == null ) {
        return null;
      }
      try {
        // A string with an explicit offset or "Z" is converted to local time on parsing. Text with
        // neither keeps Kind Unspecified.
        return new DateTime( System.DateTime.Parse( v, CultureInfo.InvariantCulture ) );
      }
      catch {
        return null;
      }
    }

    public override string ToString() {
      return innerValue.ToString( CultureInfo.InvariantCulture );
    }

    public static implicit operator System.DateTime( DateTime v ) {
      if( v == null ) {
        return System.DateTime.MinValue;
      }
      return v.innerValue;
    }

    public static explicit operator DateTime( System.DateTime v ) {
      return new DateTime( v );
    }

    public System.DateTime DisplayValue {
		get {
			// ToLocalTime converts from UTC; a MinValue that came from a null instance stays near
			// the low end of the range.
			return ( ( System.DateTime ) this ).ToLocalTime();
		}
    }

	public static System.DateTime GetStorageValue( System.DateTime v ) {
		return v.ToUniversalTime();
	}
  }
}
