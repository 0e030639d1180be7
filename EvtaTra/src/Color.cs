/*
 * Holds an RGB colour as a field value, read from and written as "R,G,B" text in invariant
 * culture. A null instance converts to SystemColors.ControlText. Storage and display both use the
 * System.Drawing.Color unchanged.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace EvtaTra.FieldTypes {
  public class Color {
    public static Type InternalType {
      get {
        return typeof(System.Drawing.Color);
      }
    }

    private System.Drawing.Color innerValue = SystemColors.ControlText;

    private Color( System.Drawing.Color innerValue ) {
      this.innerValue = innerValue;
    }

    public static Color Parse( string v ) {
      string[] values = v.Split( ',' );
      // Exactly three parts are required, so "10,20" and "1,2,3,4" both give null.
      if( values.Length != 3 ) {
        return null;
      }
      try {
        int[] intValues = new int[ 3 ];
        for( int i = 0; i < 3; i++ ) {
          // Each part is trimmed, so "255, 128 ,0" parses. A part that is not a number throws, and
          // the catch below turns that into null.
          intValues[ i ] = int.Parse( values[ i ].Trim(), CultureInfo.InvariantCulture );
        }
        // FromArgb sets alpha to 255. It throws ArgumentException for any part outside 0–255, such
        // as 300, and that also ends in null.
        System.Drawing.Color color = System.Drawing.Color.FromArgb( intValues[ 0 ], intValues[ 1 ], intValues[ 2 ] );
        Color result = new Color( color );
		return result;
      }
      catch {
      }
      return null;
    }

    public override string ToString() {
	  System.Drawing.Color color = innerValue;
      // Only R, G and B are written, so a round trip through text drops alpha.
      return string.Format( CultureInfo.InvariantCulture, "{0},{1},{2}", color.R, color.G, color.B );
    }

    public static implicit operator System.Drawing.Color( Color v ) {
      if( v == null ) {
        return SystemColors.ControlText;
      }
      return v.innerValue;
    }

    public static explicit operator Color( System.Drawing.Color v ) {
      return new Color( v );
    }

    public System.Drawing.Color DisplayValue {
      get {
        return ( System.Drawing.Color ) this;
      }
    }

	public static System.Drawing.Color GetStorageValue( System.Drawing.Color v ) {
		return v;
	}
  }
}
