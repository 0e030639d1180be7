/*
 * Wraps a DateTime as a date field value, parsed from and written as invariant-culture text.
 * GetStorageValue converts to UTC for storing, and DisplayValue converts back to local time for
 * showing. A null instance converts to DateTime.MinValue, and the time of day is kept throughout.
 */
using System;
using System.Globalization;

namespace EvtaTra.FieldTypes {
  public class Date {
    public static Type InternalType {
      get {
        return typeof(System.DateTime);
      }
    }

    private System.DateTime innerValue;

    private Date( System.DateTime innerValue ) {
      this.innerValue = innerValue;
    }

    public static Date Parse( string v ) {
      if( v == null ) {
        return null;
      }
      try {
        // Parsed text with no offset has Kind Unspecified. ToLocalTime treats that as UTC and
        // ToUniversalTime treats it as local.
        return new Date( System.DateTime.Parse( v, CultureInfo.InvariantCulture ) );
      }
      catch {
        return null;
      }
    }

    public override string ToString() {
      return innerValue.ToString( CultureInfo.InvariantCulture );
    }

    public static implicit operator System.DateTime( Date v ) {
      if( v == null ) {
        return System.DateTime.MinValue;
      }
      return v.innerValue;
    }

    public static explicit operator Date( System.DateTime v ) {
      return new Date( v );
    }

    public System.DateTime DisplayValue {
		get {
			return ( ( System.DateTime ) this ).ToLocalTime();
		}
    }

	public static System.DateTime GetStorageValue( System.DateTime v ) {
		// Every stored value passes through here, so the table holds UTC times that DisplayValue
		// converts back.
		return v.ToUniversalTime();
	}
  }
}
