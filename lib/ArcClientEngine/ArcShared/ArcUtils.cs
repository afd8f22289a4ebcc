/*
 * Small static helpers: number checks, the callsign check behind the DX validity tag, translation
 * of wizard filter text into DataView expressions, and a version string.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using ArcInterfaces.Filters;

namespace ArcShared.ArcUtils
{
    public static class UtilsNumeric
    {
        private static readonly CultureInfo EnUs = new CultureInfo("en-US");

        public static bool IsDouble(string text)
        {
            return double.TryParse(text, NumberStyles.Float, EnUs, out _);
        }

        public static bool IsFloat(string text)
        {
            return float.TryParse(text, NumberStyles.Float, EnUs, out _);
        }
    }

    public static class UtilsCallsign
    {
        private static readonly Regex CallPattern = new Regex("^[A-Z0-9]+(/[A-Z0-9]+)*$", RegexOptions.IgnoreCase);

        public static bool IsValidCall(string call)
        {
            // Needs at least three characters and letters and digits in slash-separated groups. It
            // also needs at least one digit and one letter, in either case, so a word of letters
            // alone fails.
            return call != null && call.Length >= 3 && CallPattern.IsMatch(call)
                && call.Any(char.IsDigit) && call.Any(char.IsLetter);
        }
    }

    public static class UtilsSql
    {
        // Turns the filter text of the wizard into the DataTable/DataView expression dialect.
        public static string FormatSqlFilter(string filter, SqlFilterType type)
        {
            if (string.IsNullOrEmpty(filter))
                return string.Empty;
            // Example: LENGTH(CALL) > 4 AND CONTINENT = "EU" becomes LEN(CALL) > 4 AND CONTINENT =
            // 'EU'. The \b leaves LENGTH inside a longer word untouched.
            return Regex.Replace(filter, @"\bLENGTH\(", "LEN(", RegexOptions.IgnoreCase).Replace('"', '\'');
        }
    }

    public static class UtilsVersion
    {
        public static string LongVersionAndBits
        {
            get
            {
                Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
                // The assembly version followed by " 64 bit" or " 32 bit" for the running process.
                return assembly.GetName().Version + (Environment.Is64BitProcess ? " 64 bit" : " 32 bit");
            }
        }
    }
}
