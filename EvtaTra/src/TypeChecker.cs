/*
 * Defines wrapper types for typed field values, one per kind (string, text, integer, decimal,
 * real, percent). Each exposes the storage CLR type through InternalType. Parse turns a string
 * into the wrapper, or into null on null or unparseable input. ToString formats with the invariant
 * culture. Implicit conversions map a null wrapper to 0 for numbers or to null for strings, and
 * widen to other wrappers: Integer to Decimal and Real, Decimal to Real, Percent to Decimal and
 * Real, String to Text. GetStorageValue normalizes a raw value for storage. Inside this namespace,
 * String and Decimal refer to these classes, not to System.String and System.Decimal.
 */
using System;
using System.Globalization;

namespace EvtaTra.FieldTypes
{
	public class String
	{
		public static Type InternalType
		{
			get
			{
				return typeof(string);
			}
		}
		private String(string innerValue)
		{
			this.innerValue = innerValue;
		}

		public static String Parse(string v)
		{	
			if (v == null)
			{
				return null;
			}

			// Carriage returns and line feeds are removed, keeping the value on one line; for
			// example, "a\r\nb" becomes "ab".
			return new String(v.Replace("\r", string.Empty).Replace("\n", string.Empty));
		}

		public override string ToString()
		{
			return innerValue;
		}

		public static implicit operator string(String v)
		{
			if (v == null)
			{
				return null;
			}

			return v.innerValue;
		}

		public static implicit operator Text(String v)
		{
			if (v == null)
			{
				return null;
			}

			// Goes through Text's explicit operator, which keeps the content unchanged.
			return (Text)v.innerValue;
		}

		public static explicit operator String(string v)
		{
			if (v == null)
			{
				return null;
			}

			// The stripping here is repeated inside Parse, which is harmless because stripping
			// twice gives the same result.
			return String.Parse(v.Replace("\r", string.Empty).Replace("\n", string.Empty));
		}

		public string DisplayValue
		{
			get
			{
				// Returns through the implicit conversion to string, that is, innerValue.
				return this;
			}
		}

		public static string GetStorageValue(string v)
		{
			return v;
		}

		string innerValue;
	}

	public class Text
	{
		public static Type InternalType
		{
			get
			{
				return typeof(string);
			}
		}
		private Text(string innerValue)
		{
			this.innerValue = innerValue;
		}

		/// <summary>
		/// Unlike String, Text keeps line breaks.
		/// </summary>
		public static Text Parse(string v)
		{
			if (v == null)
			{
				return null;
			}

			return new Text(v);
		}

		public override string ToString()
		{
			return innerValue;
		}

		public static implicit operator string(Text v)
		{
			if (v == null)
			{
				return null;
			}

			return v.innerValue;
		}

		public static explicit operator Text(string v)
		{
			if (v == null)
			{
				return null;
			}

			return new Text(v);
		}

		public string DisplayValue
		{
			get
			{
				return this;
			}
		}

		public static string GetStorageValue(string v)
		{
			return v;
		}

		string innerValue;
	}

	public class Integer
	{
		public static Type InternalType
		{
			get
			{
				return typeof(int);
			}
		}
		private Integer(int innerValue)
		{
			this.innerValue = innerValue;
		}

		public static Integer Parse(string v)
		{
			if (v == null)
			{
				return null;
			}
			try
			{
				// Parses with the invariant culture, and any failure yields null; for example,
				// "12" gives 12, while "1,000", "2.5" or a value past int.MaxValue give null.
				return new Integer(int.Parse(v, CultureInfo.InvariantCulture));
			}
			catch
			{
				return null;
			}
		}

		public override string ToString()
		{
			return innerValue.ToString(CultureInfo.InvariantCulture);
		}

		public static implicit operator int(Integer v)
		{
			if (v == null)
			{
				// A null wrapper converts to 0, so a missing value and a stored 0 look the same
				// after conversion.
				return (int)0;
			}

			return v.innerValue;
		}

		public static implicit operator Decimal(Integer v)
		{
			if (v == null)
			{
				return null;
			}

			// Casts to decimal first, then goes through Decimal's explicit operator to build the
			// wrapper.
			return (Decimal)(decimal)v.innerValue;
		}

		public static implicit operator Real(Integer v)
		{
			if (v == null)
			{
				return null;
			}

			return (Real)(double)v.innerValue;
		}

		public static explicit operator Integer(int v)
		{
			return new Integer(v);
		}

		public int DisplayValue
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// An int passes through unchanged; anything else is parsed from its ToString text with the
		/// invariant culture, so 2.5 throws a FormatException.
		/// </summary>
		public static int GetStorageValue(object v)
		{
			if (v.GetType() == typeof(int))
				return (int)v;
			return int.Parse(v.ToString(), CultureInfo.InvariantCulture);
		}

		int innerValue;
	}

	public class Decimal
	{
		public static Type InternalType
		{
			get
			{
				return typeof(decimal);
			}
		}
		private Decimal(decimal innerValue)
		{
			this.innerValue = innerValue;
		}

		public static Decimal Parse(string v)
		{
			if (v == null)
			{
				return null;
			}
			try
			{
				return new Decimal(decimal.Parse(v, CultureInfo.InvariantCulture));
			}
			catch
			{
				return null;
			}
		}

		public override string ToString()
		{
			return innerValue.ToString(CultureInfo.InvariantCulture);
		}

		public static implicit operator decimal(Decimal v)
		{
			if (v == null)
			{
				return (decimal)0;
			}

			return v.innerValue;
		}

		public static implicit operator Real(Decimal v)
		{
			if (v == null)
			{
				return null;
			}

			return (Real)(double)v.innerValue;
		}

		public static explicit operator Decimal(decimal v)
		{
			return new Decimal(v);
		}

		public decimal DisplayValue
		{
			get
			{
				return this;
			}
		}

		public static decimal GetStorageValue(object v)
		{
			if (v.GetType() == typeof(decimal))
				return (decimal)v;
			return decimal.Parse(v.ToString(), CultureInfo.InvariantCulture);
		}

		decimal innerValue;
	}

	public class Real
	{
		public static Type InternalType
		{
			get
			{
				return typeof(double);
			}
		}
		private Real(double innerValue)
		{
			this.innerValue = innerValue;
		}

		public static Real Parse(string v)
		{
			if (v == null)
			{
				return null;
			}
			try
			{
				// Uses the invariant culture, so "." is the decimal separator whatever the user's
				// locale.
				return new Real(double.Parse(v, CultureInfo.InvariantCulture));
			}
			catch
			{
				return null;
			}
		}

		public override string ToString()
		{
			return innerValue.ToString(CultureInfo.InvariantCulture);
		}

		public static implicit operator double(Real v)
		{
			if (v == null)
			{
				return (double)0;
			}

			return (double)v.innerValue;
		}

		public static explicit operator Real(double v)
		{
			return new Real(v);
		}

		public double DisplayValue
		{
			get
			{
				return this;
			}
		}

		public static double GetStorageValue(object v)
		{
			if (v.GetType() == typeof(double))
				return (double)v;
			return double.Parse(v.ToString(), CultureInfo.InvariantCulture);
		}

		double innerValue;
	}

	public class Percent
	{
		public static Type InternalType
		{
			get
			{
				return typeof(decimal);
			}
		}
		private Percent(decimal innerValue)
		{
			this.innerValue = innerValue;
		}

		public static Percent Parse(string v)
		{
			if (v == null)
			{
				return null;
			}

			// Removes every "%" and trims, so "12.5 %" parses to 12.5. The number is kept as
			// written, not divided by 100, and ToString gives "12.5%" back.
			v = v.Replace("%", string.Empty).Trim();
			try
			{
				decimal d = decimal.Parse(v, CultureInfo.InvariantCulture);
				return new Percent(d);
			}
			catch
			{
				return null;
			}
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0}%", innerValue.ToString(CultureInfo.InvariantCulture));
		}

		public static implicit operator decimal(Percent v)
		{
			if (v == null)
			{
				return (decimal)0;
			}

			return v.innerValue;
		}

		public static implicit operator Decimal(Percent v)
		{
			if (v == null)
			{
				return null;
			}

			return (Decimal)v.innerValue;
		}

		public static implicit operator Real(Percent v)
		{
			if (v == null)
			{
				return null;
			}

			return (Real)(double)v.innerValue;
		}

		public static explicit operator Percent(decimal v)
		{
			return new Percent(v);
		}

		public decimal DisplayValue
		{
			get
			{
				// Math.Round on a decimal rounds half to even by default, so 12.5 displays as 12
				// and 13.5 as 14.
				return Math.Round(this);
			}
		}

		/// <summary>
		/// The stored value is rounded the same way, so fractional percentages are lost on storage;
		/// for example, 12.5 is stored as 12.
		/// </summary>
		public static decimal GetStorageValue(object v)
		{
			if (v.GetType() == typeof(decimal))
				return Math.Round((decimal)v);
			
			return Math.Round(decimal.Parse(v.ToString(), CultureInfo.InvariantCulture));
		}

		decimal innerValue;
	}
}
