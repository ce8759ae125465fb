// Stand-in for Microsoft's VB runtime (Debian's Mono ships none): only the members the program calls.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    public static class Conversion
    {
        public static string Hex(int Number) => Number.ToString("X");

        public static string Hex(object Number)
        {
            if (Number == null) return "0";
            TypeCode tc = Type.GetTypeCode(Number.GetType());
            if (tc >= TypeCode.SByte && tc <= TypeCode.UInt64) return ((IFormattable)Number).ToString("X", null);
            return Convert.ToInt64(Conversions.Num(Number, "Long")).ToString("X");
        }

        static readonly Regex ValNumber = new Regex(@"^[+-]?(\d+\.?\d*|\.\d+)([eEdD][+-]?\d+)?");

        public static double Val(string InputStr)
        {
            if (InputStr == null) return 0;
            string s = InputStr.Replace(" ", "").Replace("\t", "").Replace("\n", "").Replace("\r", "");
            if (s.Length > 2 && s[0] == '&' && "HhOo".IndexOf(s[1]) >= 0)
            {
                int b = char.ToUpperInvariant(s[1]) == 'H' ? 16 : 8, i = 2;
                long v = 0;
                for (int d; i < s.Length && (d = "0123456789ABCDEF".IndexOf(char.ToUpperInvariant(s[i]))) >= 0 && d < b; i++) v = unchecked(v * b + d);
                return v;
            }
            Match m = ValNumber.Match(s);
            return m.Success ? double.Parse(m.Value.Replace('d', 'e').Replace('D', 'e'), NumberStyles.Float, CultureInfo.InvariantCulture) : 0;
        }
    }

    public static class Information
    {
        public static bool IsDBNull(object Expression) => Expression is DBNull;

        public static bool IsNothing(object Expression) => Expression == null;

        public static bool IsNumeric(object Expression)
        {
            if (Expression is string s) return Conversions.TryParseNumber(s, out _);
            if (Expression is char c) return Conversions.TryParseNumber(c.ToString(), out _);
            if (Expression == null) return false;
            TypeCode tc = Type.GetTypeCode(Expression.GetType());
            return tc == TypeCode.Boolean || (tc >= TypeCode.SByte && tc <= TypeCode.Decimal);
        }
    }
}
