/*
 * Finds GUID text inside a larger string with one case-insensitive regular expression, which
 * GetGuid and IsGuid share and which is built on first use. MyTryParse is an extension on int that
 * ignores the int it is called on and parses the given string instead.
 */
using System;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace Elledor.App.Common.Validate
{
     public static class GuidExtensions
    {
         /// <summary>
         /// Returns false and sets value to Int32.MinValue when Int32.Parse throws, for example on
         /// null, 'x' or a number beyond the Int32 range.
         /// </summary>
         public static Boolean MyTryParse(this int obj, string data, out Int32 value)
         {
             Boolean bParse = false;
             value = Int32.MinValue;
             try
             {
                 value = Int32.Parse(data);
                 bParse = true;
             }
             catch
             {
             }
             return bParse;
         }
        #region GuidExpression
        static Regex guidExpression;
        /// <summary>
        /// Built on first use and reused afterwards.
        /// </summary>
        static Regex GuidExpression
        {
            get
            {
                if (GuidExtensions.guidExpression == null)
                {
                    // Matches 32 hex digits grouped 8-4-4-4-12, with each hyphen between groups
                    // optional. The pattern is not anchored, so braces or other text around the
                    // digits do not prevent a match.
                    GuidExtensions.guidExpression = new Regex("[a-f0-9]{8}-?([a-f0-9]{4}-?){3}[a-f0-9]{12}",
                        RegexOptions.IgnoreCase | RegexOptions.Compiled);
                }
                return GuidExtensions.guidExpression;
            }
        }
        #endregion
        #region GetGuid
        /// <summary>
        /// Inputs shorter than 32 characters are rejected before matching, because 32 hex digits
        /// are the fewest the pattern accepts.
        /// </summary>
        public static bool GetGuid(String input, out Guid g)
        {
            // 00000000-0000-0000-0000-000000000000
            if ((input != null) && (input.Length > 31))
            {
                Match match = GuidExpression.Match(input);
                if (match.Success)
                {
                    // Only the matched substring is parsed, without its hyphens, since some may be
                    // missing. Any text around the GUID is ignored.
                    g = new Guid(match.Value.Replace("-", ""));
                    return true;
                }
            }
            g = Guid.Empty;
            return false;
        }
        #endregion
        #region IsGuid
        /// <summary>
        /// Runs the same test as GetGuid without building a value. True means some substring
        /// matches, not that the whole input is a GUID.
        /// </summary>
        public static bool IsGuid(String input)
        {
            if ((input != null) && (input.Length > 31))
            {
                return GuidExpression.IsMatch(input);
            }
            return false;
        }
        #endregion
    }
}
