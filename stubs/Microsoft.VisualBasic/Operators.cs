// Stand-in for Microsoft's VB runtime (Debian's Mono ships none): only the members the program calls.
using System;
using System.Globalization;

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Operators
    {
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            Left = Left ?? "";
            Right = Right ?? "";
            int r = TextCompare ? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right, Strings.TextOptions) : string.CompareOrdinal(Left, Right);
            return Math.Sign(r);
        }

        static InvalidCastException OpError(string op, object a, object b)
        {
            string Name(object v) => v is string s ? $"string \"{s}\"" : $"type '{Conversions.VbName(v)}'";
            return new InvalidCastException($"Operator '{op}' is not defined for {Name(a)} and {Name(b)}.");
        }

        // Numeric width by VB's widening: 0 Byte, 1 Short, 2 Integer, 3 Long, 4 Decimal, 5 Single, 6 Double.
        static int Rank(object v, string op, object a, object b)
        {
            switch (v == null ? TypeCode.Empty : Type.GetTypeCode(v.GetType()))
            {
                case TypeCode.Empty: case TypeCode.Byte: return 0;
                case TypeCode.Boolean: case TypeCode.SByte: case TypeCode.Int16: return 1;
                case TypeCode.UInt16: case TypeCode.Int32: return 2;
                case TypeCode.UInt32: case TypeCode.Int64: return 3;
                case TypeCode.UInt64: case TypeCode.Decimal: return 4;
                case TypeCode.Single: return 5;
                case TypeCode.Double: case TypeCode.String: return 6;
                default: throw OpError(op, a, b);
            }
        }

        // Smallest type of at least rank k holding r; Decimal past Long.
        static object Narrow(decimal r, int k)
        {
            if (k <= 0 && r >= byte.MinValue && r <= byte.MaxValue) return (byte)r;
            if (k <= 1 && r >= short.MinValue && r <= short.MaxValue) return (short)r;
            if (k <= 2 && r >= int.MinValue && r <= int.MaxValue) return (int)r;
            if (k <= 3 && r >= long.MinValue && r <= long.MaxValue) return (long)r;
            return r;
        }

        static object Arith(object a, object b, string op)
        {
            if (a == null && b == null) return 0;
            int k = Math.Max(Rank(a, op, a, b), Rank(b, op, a, b));
            if (k >= 5)
            {
                double x = Convert.ToDouble(Conversions.Num(a, "Double")), y = Convert.ToDouble(Conversions.Num(b, "Double"));
                double r = op == "+" ? x + y : x * y;
                return k == 5 && !float.IsInfinity((float)r) ? (object)(float)r : r;
            }
            decimal m = Convert.ToDecimal(Conversions.Num(a, "Decimal")), n = Convert.ToDecimal(Conversions.Num(b, "Decimal"));
            try { return Narrow(op == "+" ? m + n : m * n, k); }
            catch (OverflowException) { return op == "+" ? (double)m + (double)n : (double)m * (double)n; }
        }

        static bool IsText(object v) => v is string || v is char;

        public static object AddObject(object Left, object Right)
        {
            if ((IsText(Left) || Left is DateTime) && (IsText(Right) || Right is DateTime || Right == null || Right is DBNull)
                || (IsText(Right) || Right is DateTime) && (Left == null || Left is DBNull))
                return Conversions.ToString(Left is DBNull ? null : Left) + Conversions.ToString(Right is DBNull ? null : Right);
            return Arith(Left, Right, "+");
        }

        public static object MultiplyObject(object Left, object Right) => Arith(Left, Right, "*");

        public static object AndObject(object Left, object Right)
        {
            if ((Left is bool || Left == null) && (Right is bool || Right == null) && (Left != null || Right != null))
                return Left is bool l && l && Right is bool r && r;
            int k = Math.Max(Rank(Left, "And", Left, Right), Rank(Right, "And", Left, Right));
            long x = Convert.ToInt64(Conversions.Num(Left, "Long")), y = Convert.ToInt64(Conversions.Num(Right, "Long"));
            return Narrow(x & y, Math.Min(k, 3));
        }

        static object DefaultLike(object v)
        {
            switch (v)
            {
                case string _: case char _: return "";
                case DateTime _: return default(DateTime);
                case bool _: return false;
                default: return 0;
            }
        }

        // VB's Object comparison: Nothing as the other side's default, strings by CompareString, numbers by value; DBNull is an error.
        static int CompareObject(object a, object b, bool text, string op)
        {
            if (a is DBNull || b is DBNull) throw OpError(op, a, b);
            if (a == null && b == null) return 0;
            object x = a ?? DefaultLike(b), y = b ?? DefaultLike(a);
            if (IsText(x) && IsText(y)) return CompareString(Conversions.ToString(x), Conversions.ToString(y), text);
            if (x is DateTime || y is DateTime)
            {
                if ((x is DateTime || x is string) && (y is DateTime || y is string)) return DateTime.Compare(Conversions.ToDate(x), Conversions.ToDate(y));
                throw OpError(op, a, b);
            }
            if (x is bool && (y is bool || y is string) || y is bool && x is string)
                return (Conversions.ToBoolean(x) ? -1 : 0).CompareTo(Conversions.ToBoolean(y) ? -1 : 0);
            int k = Math.Max(Rank(x, op, a, b), Rank(y, op, a, b));
            if (k >= 5) return Convert.ToDouble(Conversions.Num(x, "Double")).CompareTo(Convert.ToDouble(Conversions.Num(y, "Double")));
            return Convert.ToDecimal(Conversions.Num(x, "Decimal")).CompareTo(Convert.ToDecimal(Conversions.Num(y, "Decimal")));
        }

        public static object CompareObjectEqual(object Left, object Right, bool TextCompare) => CompareObject(Left, Right, TextCompare, "=") == 0;

        public static bool ConditionalCompareObjectEqual(object Left, object Right, bool TextCompare) => CompareObject(Left, Right, TextCompare, "=") == 0;

        public static bool ConditionalCompareObjectNotEqual(object Left, object Right, bool TextCompare) => CompareObject(Left, Right, TextCompare, "<>") != 0;

        public static bool ConditionalCompareObjectGreater(object Left, object Right, bool TextCompare) => CompareObject(Left, Right, TextCompare, ">") > 0;
    }

    public static class ProjectData
    {
        [ThreadStatic] internal static Exception LastError;

        public static void SetProjectError(Exception ex) => LastError = ex;

        public static void ClearProjectError() => LastError = null;

        public static void EndApp() => Environment.Exit(0);
    }

    public static class Versioned
    {
        public static bool IsNumeric(object Expression) => Information.IsNumeric(Expression);
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class DesignerGeneratedAttribute : Attribute
    {
    }
}
