/*
 * Holds static version and author strings, and maps small integer codes to short symbol strings,
 * with a fallback text for any number outside the map.
 */
namespace ObdaTo.Checker
{
    using System.Collections.Generic;

    public static class VersionInfo
    {
        /// <summary>
        /// Only NewVersion is a get-only property; the other three are public non-readonly fields
        /// that any caller can reassign.
        /// </summary>
        public static string NewVersion => "1.1.0";
        public static string OldVersion = "1.0.0";
        public static string Author = "ObdaTo";
        public static string VersionTag = " (Beta)";
    }

    public static class ErrorCodes
    {
        /// <summary>
        /// Only keys 0 through 4 exist, so GetErrorCode(7) returns "Unknown Error".
        /// </summary>
        public static string GetErrorCode(int errorNumber)
        {
            if (errorCodeDictionary.ContainsKey(errorNumber))
            {
                return errorCodeDictionary[errorNumber];
            }
            else
            {
                return "Unknown Error";
            }
        }

        private static readonly Dictionary<int, string> errorCodeDictionary = new Dictionary<int, string>
        {
            { 0, "🛠\uFE0F" },
            { 1, "❌" },
            { 2, "⚠\uFE0F" },
            { 3, "✅" },
            { 4, "ℹ\uFE0F" }
        };
    }
}
