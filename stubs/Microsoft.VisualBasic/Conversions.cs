// Stand-in for Microsoft's VB runtime (Debian's Mono ships none): only the members the program calls.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Conversions
    {
        const NumberStyles VbNumber = NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol;
        const DateTimeStyles VbDate = DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault;
        static readonly string[] IsoDates = { "yyyy/M/d", "yyyy-M-d", "yyyy.M.d", "yyyy/M/d H:m:s", "yyyy-M-d H:m:s", "yyyy.M.d H:m:s", "yyyy-M-d'T'H:m:s" };

        internal static string VbName(object v)
        {
            if (v == null) return "Nothing";
            switch (Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Boolean: return "Boolean";
                case TypeCode.Char: return "Char";
                case TypeCode.SByte: return "SByte";
                case TypeCode.Byte: return "Byte";
                case TypeCode.Int16: return "Short";
                case TypeCode.UInt16: return "UShort";
                case TypeCode.Int32: return "Integer";
                case TypeCode.UInt32: return "UInteger";
                case TypeCode.Int64: return "Long";
                case TypeCode.UInt64: return "ULong";
                case TypeCode.Single: return "Single";
                case TypeCode.Double: return "Double";
                case TypeCode.Decimal: return "Decimal";
                case TypeCode.DateTime: return "Date";
                case TypeCode.String: return "String";
                default: return v.GetType().Name;
            }
        }

        internal static InvalidCastException CastError(object v, string to) => new InvalidCastException(v is string s
            ? $"Conversion from string \"{s}\" to type '{to}' is not valid."
            : $"Conversion from type '{VbName(v)}' to type '{to}' is not valid.");

        static bool TryHexOct(string s, out long v)
        {
            v = 0;
            s = s.Trim();
            if (s.Length < 3 || s[0] != '&') return false;
            int b = char.ToUpperInvariant(s[1]) == 'H' ? 16 : char.ToUpperInvariant(s[1]) == 'O' ? 8 : 0;
            if (b == 0) return false;
            try { v = Convert.ToInt64(s.Substring(2), b); return true; }
            catch (FormatException) { return false; }
            catch (ArgumentException) { return false; }
            catch (OverflowException) { return false; }
        }

        // A string as a number: &H/&O prefix, else the current culture, then the invariant one.
        internal static bool TryParseNumber(string s, out object v)
        {
            v = null;
            if (s == null) return false;
            if (TryHexOct(s, out long l)) { v = l; return true; }
            if (double.TryParse(s, VbNumber, CultureInfo.CurrentCulture, out double d) || double.TryParse(s, VbNumber, CultureInfo.InvariantCulture, out d)) { v = d; return true; }
            return false;
        }

        static object ParseNumber(string s, string to)
        {
            if (s == null) return 0;
            if (TryParseNumber(s, out object v)) return v;
            throw CastError(s, to);
        }

        // A value ready for Convert.ToXxx (which rounds to even and checks range) by VB's rules.
        internal static object Num(object v, string to)
        {
            if (v == null) return 0;
            if (v is bool b) return b ? -1 : 0;
            if (v is string s) return ParseNumber(s, to);
            TypeCode tc = Type.GetTypeCode(v.GetType());
            if (tc >= TypeCode.SByte && tc <= TypeCode.Decimal) return v;
            throw CastError(v, to);
        }

        public static string ToString(object Value)
        {
            switch (Value)
            {
                case null: return "";
                case string s: return s;
                case bool b: return b ? "True" : "False";
                case char c: return c.ToString();
                case char[] a: return new string(a);
                case double d: return d.ToString("R", CultureInfo.CurrentCulture);
                case float f: return f.ToString("R", CultureInfo.CurrentCulture);
                case DateTime t:
                    if (t.TimeOfDay.Ticks == t.Ticks || (t.Year == 1899 && t.Month == 12 && t.Day == 30)) return t.ToString("T");
                    return t.TimeOfDay.Ticks == 0 ? t.ToString("d") : t.ToString("G");
            }
            TypeCode tc = Type.GetTypeCode(Value.GetType());
            if (tc >= TypeCode.SByte && tc <= TypeCode.Decimal) return ((IFormattable)Value).ToString(null, CultureInfo.CurrentCulture);
            throw CastError(Value, "String");
        }

        public static bool ToBoolean(object Value)
        {
            switch (Value)
            {
                case null: return false;
                case bool b: return b;
                case decimal m: return m != 0;
                case string s:
                    string t = s.Trim();
                    if (string.Equals(t, bool.TrueString, StringComparison.OrdinalIgnoreCase)) return true;
                    if (string.Equals(t, bool.FalseString, StringComparison.OrdinalIgnoreCase)) return false;
                    return Convert.ToDouble(ParseNumber(s, "Boolean")) != 0;
            }
            return Convert.ToDouble(Num(Value, "Boolean")) != 0;
        }

        public static byte ToByte(object Value) => Value is bool b ? (b ? byte.MaxValue : (byte)0) : Convert.ToByte(Num(Value, "Byte"));

        public static int ToInteger(string Value) => Convert.ToInt32(ParseNumber(Value, "Integer"));

        public static int ToInteger(object Value) => Convert.ToInt32(Num(Value, "Integer"));

        public static uint ToUInteger(string Value) => Convert.ToUInt32(ParseNumber(Value, "UInteger"));

        public static uint ToUInteger(object Value) => Value is bool b ? (b ? uint.MaxValue : 0u) : Convert.ToUInt32(Num(Value, "UInteger"));

        public static decimal ToDecimal(string Value)
        {
            if (Value == null) return 0;
            if (TryHexOct(Value, out long l)) return l;
            if (decimal.TryParse(Value, VbNumber, CultureInfo.CurrentCulture, out decimal d) || decimal.TryParse(Value, VbNumber, CultureInfo.InvariantCulture, out d)) return d;
            throw CastError(Value, "Decimal");
        }

        public static decimal ToDecimal(object Value) => Value is string s ? ToDecimal(s) : Convert.ToDecimal(Num(Value, "Decimal"));

        public static char ToChar(string Value) => string.IsNullOrEmpty(Value) ? '\0' : Value[0];

        public static char ToChar(object Value)
        {
            switch (Value)
            {
                case null: return '\0';
                case char c: return c;
                case string s: return ToChar(s);
            }
            throw CastError(Value, "Char");
        }

        public static DateTime ToDate(string Value)
        {
            if (Value == null) return default(DateTime);
            string s = Value.Trim();
            if (s.Length > 1 && s[0] == '#' && s[s.Length - 1] == '#') s = s.Substring(1, s.Length - 2);
            if (DateTime.TryParseExact(s, IsoDates, CultureInfo.InvariantCulture, VbDate, out DateTime d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, VbDate, out d)
                || DateTime.TryParse(s, CultureInfo.InvariantCulture, VbDate, out d)) return d;
            throw CastError(Value, "Date");
        }

        public static DateTime ToDate(object Value)
        {
            switch (Value)
            {
                case null: return default(DateTime);
                case DateTime d: return d;
                case string s: return ToDate(s);
            }
            throw CastError(Value, "Date");
        }
    }
}
