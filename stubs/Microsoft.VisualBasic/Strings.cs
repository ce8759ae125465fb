// Stand-in for Microsoft's VB runtime (Debian's Mono ships none): only the members the program calls.
using System;
using System.Globalization;
using System.Text;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    public static class Constants
    {
        public const CompareMethod vbTextCompare = CompareMethod.Text;
    }

    public static class Strings
    {
        internal const CompareOptions TextOptions = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

        // ANSI code page of the Polish Windows the program was written for.
        static Encoding ansi;
        static Encoding Ansi => ansi ?? (ansi = Encoding.GetEncoding(1250, EncoderFallback.ReplacementFallback, DecoderFallback.ReplacementFallback));

        public static int Asc(char String)
        {
            if (String < 128) return String;
            byte[] b = Ansi.GetBytes(new[] { String });
            return b.Length == 1 ? b[0] : (b[0] << 8) | b[1];
        }

        public static int Asc(string String)
        {
            if (string.IsNullOrEmpty(String)) throw new ArgumentException("Length of argument 'String' must be greater than zero.", nameof(String));
            return Asc(String[0]);
        }

        public static char Chr(int CharCode)
        {
            if (CharCode < -32768 || CharCode > 65535) throw new ArgumentException("Argument 'CharCode' must be within the range of -32768 to 65535.", nameof(CharCode));
            if (CharCode >= 0 && CharCode < 128) return (char)CharCode;
            if (CharCode >= 0 && CharCode <= 255) return Ansi.GetChars(new[] { (byte)CharCode })[0];
            return (char)(CharCode & 0xFFFF);
        }

        public static string Left(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
            if (str == null) return "";
            return Length >= str.Length ? str : str.Substring(0, Length);
        }

        public static string Right(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
            if (str == null) return "";
            return Length >= str.Length ? str : str.Substring(str.Length - Length);
        }

        public static string Mid(string str, int Start, int Length)
        {
            if (Start <= 0) throw new ArgumentException("Argument 'Start' must be greater than zero.", nameof(Start));
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
            if (str == null || Start > str.Length) return "";
            return str.Substring(Start - 1, Math.Min(Length, str.Length - Start + 1));
        }

        public static string Trim(string str) => str == null ? "" : str.Trim(' ', '\u3000');

        public static string Replace(string Expression, string Find, string Replacement, int Start = 1, int Count = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            if (Count < -1) throw new ArgumentException("Argument 'Count' must be greater than or equal to -1.", nameof(Count));
            if (Start <= 0) throw new ArgumentException("Argument 'Start' must be greater than zero.", nameof(Start));
            if (Expression == null || Start > Expression.Length) return null;
            string s = Expression.Substring(Start - 1);
            if (string.IsNullOrEmpty(Find) || Count == 0) return s;
            CompareInfo ci = CultureInfo.CurrentCulture.CompareInfo;
            CompareOptions opt = Compare == CompareMethod.Text ? TextOptions : CompareOptions.Ordinal;
            var sb = new StringBuilder();
            int pos = 0, i;
            for (int n = 0; (Count == -1 || n < Count) && pos < s.Length && (i = ci.IndexOf(s, Find, pos, opt)) >= 0; n++)
            {
                sb.Append(s, pos, i - pos).Append(Replacement);
                pos = i + Find.Length;
            }
            return sb.Append(s, pos, s.Length - pos).ToString();
        }

        public static int StrComp(string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
            => CompilerServices.Operators.CompareString(String1, String2, Compare == CompareMethod.Text);
    }
}
