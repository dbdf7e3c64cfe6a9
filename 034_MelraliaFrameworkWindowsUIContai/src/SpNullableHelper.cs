/*
 * Converts values to a target type with Nullable<T> in mind. For a nullable target, null, DBNull
 * and strings that SpValueConvert.IsEmpty accepts all become null; anything else is converted to
 * the underlying type with Convert.ChangeType. FixDbNUllasNull maps DBNull to null only for types
 * that can hold null.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    // Nullable<T> Type Helper
    public class SpNullableHelper
    {
        public static object ChangeType(object value, Type type)
        {
            Type underlyingType = Nullable.GetUnderlyingType(type);

            if (underlyingType != null)
            {
                // For int?, the string "42" passes this test, and the recursive call converts it
                // with Convert.ChangeType to a boxed int 42.
                if (value is string && underlyingType != typeof(string))
                {
                    if (SpValueConvert.IsEmpty((string)value))
                        return null;
                }
                if (value == null || value is DBNull)
                    return null;
                // An underlying type is never itself Nullable<T>, so this recursion takes the else
                // branch on its single extra level.
                return ChangeType(value, underlyingType);
            }
            else
                return Convert.ChangeType(value, type);
        }

        public static object ChangeType(object value, Type type, System.IFormatProvider provider)
        {
            Type underlyingType = Nullable.GetUnderlyingType(type);

            if (underlyingType != null)
            {
                if (value is string && underlyingType != typeof(string))
                {
                    if (SpValueConvert.IsEmpty((string)value))
                        return null;
                }
                if (value == null || value is DBNull)
                    return null;
                return ChangeType(value, underlyingType, provider);
            }
            else
                return Convert.ChangeType(value, type, provider);
        }

        public static object FixDbNUllasNull(object value, Type type)
        {
            if (type == null)
                return value;

            Type underlyingType = Nullable.GetUnderlyingType(type);

            if (underlyingType != null)
            {
                if (value is DBNull)
                    return null;
            }

            // Nullable<T> is a value type, which is why it needs the separate check above. Here
            // reference types also turn DBNull into null, while DBNull for a plain value type is
            // returned unchanged.
            if (!type.IsValueType)
            {
                if (value is DBNull)
                    return null;
            }

            return value;
        }

        /// <summary>
        /// Returns null both for a null type and for any type that is not Nullable&lt;T&gt;.
        /// </summary>
        public static Type GetUnderlyingType(Type type)
        {
            return type == null ? null : Nullable.GetUnderlyingType(type);
        }
    } 
}
