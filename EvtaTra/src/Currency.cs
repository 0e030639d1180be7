/*
 * Reads and writes money amounts as text, with a sign and up to two currency symbols taken from
 * the "CurrencyType" choice rows. Parse strips parentheses as a minus sign, removes each row's
 * symbols and reads the rest as an invariant-culture decimal, keeping the symbols it found.
 * ToString writes the same shape back, so GetStorageValue normalizes input by parsing and
 * reformatting it. Conversions hand the amount on as text, decimal, Decimal or Real.
 */
using System;
using System.Data;
using System.Globalization;
using System.Collections;

namespace EvtaTra.FieldTypes {
  public class Currency {

   /// <summary>
   /// Currency values are held as their string form, the text that ToString produces.
   /// </summary>
   public static Type InternalType {
      get {
        return typeof(string);
      }
   }

   private decimal innerValue;
   private string currencyType1;
   private string currencyType2;

   private Currency( decimal innerValue, string currencyType1, string currencyType2 ) {
      this.innerValue = innerValue;
      this.currencyType1 = currencyType1;
      this.currencyType2 = currencyType2;
    }

   /// <summary>
   /// Returns null when no field type named "CurrencyType" exists. Parse then fails inside its try
   /// and returns null.
   /// </summary>
   public static DataSetOnProject.FieldTypeChoicesRow[] GetCurrencyTypes() {
      DataSetOnProject.FieldTypesDataTable fieldTypes = Util.Data.FieldTypes;
      DataRow[] rows = fieldTypes.Select( string.Format( CultureInfo.InvariantCulture, "Name='{0}'", "CurrencyType" ) );
      if( rows.Length == 0 ) {
        return null;
      }
      DataSetOnProject.FieldTypesRow currencyType = ( DataSetOnProject.FieldTypesRow ) rows[ 0 ];
      return currencyType.GetFieldTypeChoicesRows();
    }

    public static Currency Parse( string v ) {
      if( v == null ) {
        return null;
      }
      try {
        v = v.Trim();
        bool negative = false;
        // A whole text in parentheses is negative. For example, "($12.50 USD)" becomes "$12.50
        // USD" with negative set.
        if( v.StartsWith( "(" ) && v.EndsWith( ")" ) ) {
          v = v.Substring( 1, v.Length - 2 );
          negative = true;
        }
        string currencyType1 = null;
        string currencyType2 = null;
        decimal value = 0;
        bool parsed = false;
        DataSetOnProject.FieldTypeChoicesRow[] currencyTypes = GetCurrencyTypes();
        // Each choice row holds space-separated symbols. They are removed from the text as
        // written, in lower case and in upper case. The first row whose remainder parses as a
        // decimal gives the amount, and supplies the symbols if the text held them. Removals
        // from earlier rows carry over to later rows.
        foreach( DataSetOnProject.FieldTypeChoicesRow row in currencyTypes ) {
          string before = v;
          string[] elements = row.Value.Split( ' ' );
          ArrayList types = new ArrayList();
          foreach( string element in elements ) {
            if( element.Trim().Length > 0 ) {
              types.Add( element );
            }
          }
          foreach( string currencyType in types ) {
            v = v.Replace( currencyType, string.Empty );
            v = v.Replace( currencyType.ToLower(), string.Empty );
            v = v.Replace( currencyType.ToUpper(), string.Empty );
          }
          v = v.Trim();
          try {
            value = decimal.Parse( v, CultureInfo.InvariantCulture );
          }
          catch {
            continue;
          }
          parsed = true;
          // Symbols are kept only when this row's removals changed the text. With a row "$ USD",
          // "$12.50 USD" leaves "12.50", so the types become "$" and "USD".
          if( currencyType1 == null && types.Count > 0 && v != before ) {
            currencyType1 = ( string ) types[ 0 ];
          }
          if( currencyType2 == null && types.Count > 1 && v != before ) {
            currencyType2 = ( string ) types[ 1 ];
            break;
          }
          break;
        }
        // With no choice rows, the loop never runs and the text is read with NumberStyles.Number,
        // which allows a sign and group separators.
        if( currencyTypes.Length == 0 ) {
          parsed = decimal.TryParse( v, NumberStyles.Number, CultureInfo.InvariantCulture, out value );
        }
        // Text that no row reads is no amount, so the result is null, not a zero amount.
        if( !parsed ) {
          return null;
        }
        // Parentheses negate the parsed amount, so "(-5)" gives 5.
        Currency currency = new Currency( ( negative ? -1 : 1 ) * value, currencyType1, currencyType2 );
        return currency;
      }
      catch {
        return null;
      }
    }

    /// <summary>
    /// Negative amounts are written in parentheses as a magnitude, the form Parse reads back. Null
    /// symbols format as empty, so a bare amount still ends in a space.
    /// </summary>
    public override string ToString() {
      if( innerValue >= 0 ) {
	    return string.Format( CultureInfo.InvariantCulture, "{0}{1} {2}", 
		  currencyType1, innerValue.ToString( CultureInfo.InvariantCulture ), currencyType2 );
	  }
	  else {
	    return string.Format( CultureInfo.InvariantCulture, "({0}{1} {2})", 
		  currencyType1, ( -innerValue ).ToString( CultureInfo.InvariantCulture ), currencyType2 );
      }
    }

    public static implicit operator string( Currency v ) {
      if( v == null ) {
        return null;
      }
      return v.ToString();
    }

    /// <summary>
    /// A null Currency converts to zero, not to an error.
    /// </summary>
    public static implicit operator decimal( Currency v ) {
      if( v == null ) {
        return 0;
      }
      return v.innerValue;
    }

    /// <summary>
    /// This goes through the decimal conversion, so it keeps the exact value.
    /// </summary>
    public static implicit operator Decimal( Currency v ) {
      if( v == null ) {
        return null;
      }
      return ( Decimal ) ( decimal ) v;
    }

    public static implicit operator Real( Currency v ) {
      if( v == null ) {
        return null;
      }
      return ( Real ) ( double ) ( decimal ) v;
    }

    public static explicit operator Currency( string v ) {
      return Parse( v );
    }

    public string DisplayValue {
      get {
        return ToString();
      }
    }

    /// <summary>
    /// Returns null for text Parse cannot read. Otherwise it returns the reformatted text, for
    /// example "(12.5 )" for "(12.50)".
    /// </summary>
    public static string GetStorageValue( string v ) {
      return Parse( v );
    }
  }
}
