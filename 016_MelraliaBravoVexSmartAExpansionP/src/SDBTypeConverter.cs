/*
 * Converts database values (numeric primitives, DBNull, strings or boxed objects) into nullable
 * long or nullable decimal. Every method is static and keeps no state. The object overloads send
 * null and DBNull to null, exact strings to the string overloads, and anything else through
 * Convert. The string overloads trim their input, return a chosen default for blank text, and
 * throw FormatException for text that does not parse.
 */
using System;

namespace Melralia.BravoVex.SmartA.ExpansionPack
{
	public static class SDBTypeConverter
	{
		public static long? ToInt(byte value)
		{
		    return (long) value;
		}

        public static long? ToInt(sbyte value)
        {
            return (long)value;
        } 

        public static long? ToInt(short value)
        {
            return (long)value;
        } 

        public static long? ToInt(int value)
		{
            return (long)value;
        }

        public static long? ToInt(long value)
        {
            return (long)value;
        }
        public static long? ToInt(ushort value)
        {
            return (long)value;
        } 

        public static long? ToInt(uint value)
        {
            return (long)value;
        }

        public static long? ToInt(ulong value)
        {
            return (long)value;
        }

        /// <summary>
        /// Convert.ToInt64 rounds to the nearest integer, with ties going to the even one: 2.5
        /// gives 2 and 3.5 gives 4. It throws OverflowException if the value lies outside the long
        /// range.
        /// </summary>
        public static long? ToInt(float value)
        {
            return Convert.ToInt64(value);
        } 

        public static long? ToInt(double value)
        {
            return Convert.ToInt64(value);
        }

        public static long? ToInt(decimal value)
        {
            return Convert.ToInt64(value);
        }

        public static long? ToInt(DBNull value)
        {
            return null;
        }

        /// <summary>
        /// A null string gives null, but blank or whitespace-only text gives 0.
        /// </summary>
        public static long? ToInt(string value)
        {
            return ToInt(value, 0);
        }

        /// <summary>
        /// Null gives null. Text that trims to empty gives initValue. Any other text must parse as
        /// an int or a decimal under the current culture, or a FormatException is thrown.
        /// </summary>
        public static long? ToInt(string value, long? initValue)
        {
            if (value == null)
                return null;

            value = value.Trim();

            if (value == "")
                return initValue;

            {
                int _value;
                // Plain integers are tried first. Text such as "12.5" or "3000000000" fails this
                // step and falls through to the decimal parse below.
                if (int.TryParse(value, out _value))
                {
                    return (long?)_value;
                }
            }
            {
                decimal _value;
                if (decimal.TryParse(value, out _value))
                {
                    // A decimal result is rounded to even, so "12.5" gives 12 and "3000000000"
                    // gives 3000000000.
                    return Convert.ToInt64(_value);
                }
            }

            throw new FormatException(string.Format("[SDBTypeConverter::ToInt] 지정되지 않은 형식의 데이터입니다. ( value = {0} )", value));
        }

        public static long? ToInt(object value)
        {
            if(value == null || value == DBNull.Value)
            {
                long? o;
                o = null;
                return o;
            }

            // Only an exact string type matches here. This path applies the whitespace-to-0
            // default instead of letting Convert reject blank text.
            if(value.GetType() == typeof(string))
            {
                return ToInt(value.ToString());
            }

            // Any failure from Convert, including overflow or an unsupported type, is rethrown as
            // a FormatException that shows the value.
            try
            {
                return Convert.ToInt64(value);
            }catch
            {
                throw new FormatException(string.Format("[SDBTypeConverter::ToInt] 지정되지 않은 형식의 데이터입니다. ( value = {0} )", value));
            }
          
        }

        public static decimal? ToReal(byte value)
        {
            return (decimal)value;
        }

        public static decimal? ToReal(sbyte value)
        {
            return (decimal)value;
        }

        public static decimal? ToReal(short value)
        {
            return (decimal)value;
        }

        public static decimal? ToReal(int value)
        {
            return (decimal)value;
        }

        public static decimal? ToReal(long value)
        {
            return (decimal)value;
        }
        public static decimal? ToReal(ushort value)
        {
            return (decimal)value;
        }

        public static decimal? ToReal(uint value)
        {
            return (decimal)value;
        }

        public static decimal? ToReal(ulong value)
        {
            return (decimal)value;
        }

        /// <summary>
        /// Convert.ToDecimal keeps at most 7 significant digits from a float and 15 from a double,
        /// so extra digits are rounded away.
        /// </summary>
        public static decimal? ToReal(float value)
        {
            return Convert.ToDecimal(value);
        }

        public static decimal? ToReal(double value)
        {
            return Convert.ToDecimal(value);
        }

        public static decimal? ToReal(decimal value)
        {
           return value;
        }

        public static long? ToReal(DBNull value)
        {
            return null;
        }

        /// <summary>
        /// Same rules as the integer string overload: null gives null, and blank text gives 0m.
        /// </summary>
        public static decimal? ToReal(string value)
        {
            return ToReal(value, 0m);
        }

        public static decimal? ToReal(string value, decimal? initValue)
        {
            if (value == null)
                return null;

            value = value.Trim();

            if (value == "")
                return initValue;

            {
                decimal _value;
                // decimal.TryParse accepts the current culture's group and decimal separators.
                // Text that fails here is reported with the FormatException below.
                if (decimal.TryParse(value, out _value))
                {
                    return (decimal)_value;
                }
            }
            
            throw new FormatException(string.Format("[SDBTypeConverter::ToReal] 지정되지 않은 형식의 데이터입니다. ( value : {0} )", value));
            
        }

        public static decimal? ToReal(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                decimal? o;
                o = null;
                return o;
            }

            // Strings are parsed by the string overload, so blank text gives 0m rather than an
            // exception.
            if (value.GetType() == typeof(string))
            {
                return ToReal(value.ToString());
            }

            try
            {
                // Convert failures, such as a non-numeric type or a value outside the decimal
                // range, are rethrown as a FormatException.
                return Convert.ToDecimal(value);
            }
            catch
            {
                throw new FormatException(string.Format("[SDBTypeConverter::ToReal] 지정되지 않은 형식의 데이터입니다. ( value = {0} )", value));
            }

        }
    }
}
