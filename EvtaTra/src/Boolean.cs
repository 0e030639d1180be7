/*
 * Wraps a bool as a field value. Parse turns text into an instance, or null when the text is null
 * or not a boolean, and ToString writes it back in invariant form. The conversions give a plain
 * bool, with a missing instance reading as false.
 */
using System;
using System.Globalization;

namespace EvtaTra.FieldTypes {
  public class Boolean {
    public static Type InternalType {
      get {
        return typeof(bool);
      }
    }

    private bool innerValue;

    private Boolean( bool innerValue ) {
      this.innerValue = innerValue;
    }

    public static Boolean Parse( string v ) {
      if( v == null ) {
        return null;
      }
      try {
        // bool.Parse accepts "True" or "False" in any letter case, with surrounding white space.
        // Anything else throws, and the catch turns that into null.
        return new Boolean( bool.Parse( v ) );
      }
      catch {
        return null;
      }
    }

    public override string ToString() {
      return innerValue.ToString( CultureInfo.InvariantCulture );
    }

    public static implicit operator bool( Boolean v ) {
      if( v == null ) {
        return false;
      }
      return v.innerValue;
    }

    public static explicit operator Boolean( bool v ) {
      return new Boolean( v );
    }

    public bool DisplayValue {
      get {
        return ( bool ) this;
      }
    }

    public static bool GetStorageValue( bool v ) {
      return v;
    }
  }
}
