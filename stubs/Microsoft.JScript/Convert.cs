// Replacement of the JScript .NET runtime (Microsoft.JScript): conversions of values as JScript makes them.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using Microsoft.JScript.Vsa;

namespace Microsoft.JScript
{
    public class Convert
    {
        public static string ToString(object value, bool explicitOK)
        {
            if (value == null)
            {
                return "undefined";
            }
            if (value is DBNull)
            {
                return "null";
            }
            if (value is bool)
            {
                return (bool)value ? "true" : "false";
            }
            if (value is double)
            {
                return Jint.Runtime.TypeConverter.ToString((double)value);
            }
            IFormattable formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        public static bool ToBoolean(object value, bool explicitConversion)
        {
            if (value == null || value is DBNull)
            {
                return false;
            }
            if (value is string)
            {
                return ((string)value).Length > 0;
            }
            if (IsNumber(value))
            {
                double number = ToNumber(value);
                return number != 0 && !double.IsNaN(number);
            }
            return true;
        }

        public static object ToObject(object value, VsaEngine engine)
        {
            return value;
        }

        public static object ToObject2(object value, VsaEngine engine)
        {
            return value;
        }

        public static object Coerce2(object value, TypeCode target, bool truncationPermitted)
        {
            double number = ToNumber(value);
            // Integer targets get the number truncated first. NaN or an out-of-range value throws
            // OverflowException here, where JScript gives 0 or wraps the value.
            return System.Convert.ChangeType(target < TypeCode.Single ? Math.Truncate(number) : number, target, CultureInfo.InvariantCulture);
        }

        public static object CoerceT(object value, Type t, bool explicitOK)
        {
            if (t.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is string && double.IsNaN(ToNumber(value)))
            {
                return Enum.Parse(t, (string)value, true);
            }
            return Enum.ToObject(t, (long)ToNumber(value));
        }

        public static Array ToNativeArray(object value, RuntimeTypeHandle elementType)
        {
            if (value == null)
            {
                return null;
            }
            object[] items = ((IEnumerable)value).Cast<object>().ToArray();
            Array result = Array.CreateInstance(Type.GetTypeFromHandle(elementType), items.Length);
            Array.Copy(items, result, items.Length);
            return result;
        }

        internal static bool IsNumber(object value)
        {
            IConvertible convertible = value as IConvertible;
            TypeCode code = convertible == null ? TypeCode.Object : convertible.GetTypeCode();
            return code == TypeCode.Boolean || (code >= TypeCode.SByte && code <= TypeCode.Decimal);
        }

        internal static double ToNumber(object value)
        {
            if (value == null || value is DBNull)
            {
                return 0;
            }
            if (value is string)
            {
                string text = ((string)value).Trim();
                double number;
                if (text.Length == 0)
                {
                    return 0;
                }
                // Hex text such as "0x10" gives NaN here, while JScript reads it as 16.
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : double.NaN;
            }
            return IsNumber(value) ? System.Convert.ToDouble(value, CultureInfo.InvariantCulture) : double.NaN;
        }
    }
}
