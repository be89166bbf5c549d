[assembly:System.CLSCompliant(true)]

namespace Elledor.App.Common.Validate
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Validation helpers for text entries of the agreed content types.
    /// </summary>
    public static class CValidate
    {
        /// <summary>
        /// The custom expression that describes a fraction of two numbers (e.g. 12/34).
        /// </summary>
        private const string FractionExpression = "^\\s*\\d{1,3}\\w*/\\w*\\d{1,3}\\s*$";

        /// <summary>
        /// Validates the text against the content type, the maximum length and the optional range.
        /// </summary>
        /// <param name="sText">The text.</param>
        /// <param name="iMaxLength">The maximum length (0 or less for no limit).</param>
        /// <param name="eTextType">The content type.</param>
        /// <param name="sCustomRegularExpression">The custom regular expression.</param>
        /// <param name="bIsNullable">Whether an empty entry is allowed.</param>
        /// <param name="sTextMinimum">The minimum value (empty for none).</param>
        /// <param name="sTextMaximum">The maximum value (empty for none).</param>
        /// <returns>True when the text is valid.</returns>
        public static bool ValidateText(string sText, int iMaxLength, ContentValidationType eTextType, string sCustomRegularExpression, bool bIsNullable, string sTextMinimum, string sTextMaximum)
        {
            // A null text throws here, so callers pass an empty string for no entry; a text of
            // only spaces counts as empty.
            if (sText.Trim().Length <= 0)
            {
                return bIsNullable;
            }

            // The limit is measured on the untrimmed text, so surrounding spaces count toward it.
            if (iMaxLength > 0 && sText.Length > iMaxLength)
            {
                return false;
            }

            switch (eTextType)
            {
                case ContentValidationType.None:
                    return true;

                case ContentValidationType.Alphabetic:
                case ContentValidationType.AlphaNumeric:
                case ContentValidationType.DocumentText:
                case ContentValidationType.ParagraphText:
                case ContentValidationType.PhoneNumber:
                    // Minimum and maximum are compared as text, not as numbers; both must be
                    // non-null even when unused.
                    return MatchesType(sText, eTextType) && TextInRange(sText, sTextMinimum, sTextMaximum);

                case ContentValidationType.Currency:
                case ContentValidationType.Double:
                    // The pattern check runs first so the conversion only sees digits, an optional
                    // minus and a dot.
                    return MatchesType(sText, eTextType) && NumberInRange<double>(sText, sTextMinimum, sTextMaximum, double.MinValue, double.MaxValue, Convert.ToDouble);

                case ContentValidationType.Int16:
                    // A value that matches the pattern but overflows the type fails the
                    // conversion, and the range check then returns false.
                    return MatchesType(sText, eTextType) && NumberInRange<short>(sText, sTextMinimum, sTextMaximum, short.MinValue, short.MaxValue, Convert.ToInt16);

                case ContentValidationType.Int32:
                    return MatchesType(sText, eTextType) && NumberInRange<int>(sText, sTextMinimum, sTextMaximum, int.MinValue, int.MaxValue, Convert.ToInt32);

                case ContentValidationType.Int64:
                    return MatchesType(sText, eTextType) && NumberInRange<long>(sText, sTextMinimum, sTextMaximum, long.MinValue, long.MaxValue, Convert.ToInt64);

                case ContentValidationType.CustomRegularExpression:
                    // The range check here is textual, so "9" is greater than "10".
                    if (!new Regex(sCustomRegularExpression).IsMatch(sText) || !TextInRange(sText, sTextMinimum, sTextMaximum))
                    {
                        return false;
                    }

                    // The fraction check runs only when the caller passes exactly this expression
                    // string.
                    if (sCustomRegularExpression.Equals(FractionExpression))
                    {
                        return IsFraction(sText);
                    }

                    return true;

                case ContentValidationType.Date:
                case ContentValidationType.DateTime:
                    // The date must parse before the range is checked, because DateInRange ignores
                    // parse failures.
                    return DateSafe(sText) && DateInRange(sText, sTextMinimum, sTextMaximum);

                case ContentValidationType.Time:
                    // Time entries ignore the minimum and maximum.
                    return TimeSafe(sText);

                default:
                    // Guid, Image, XML and ByteArray always fail here.
                    return false;
            }
        }

        /// <summary>
        /// Gets the error text shown when an entry does not match the content type.
        /// </summary>
        /// <param name="eTextType">The content type.</param>
        /// <returns>The error text.</returns>
        public static string AllowedTypePatternErrorString(ContentValidationType eTextType)
        {
            switch (eTextType)
            {
                case ContentValidationType.None:
                    return "";
                case ContentValidationType.Alphabetic:
                    return "Alphabetic characters expected (a-z, A-Z and <Space>)";
                case ContentValidationType.AlphaNumeric:
                    return "Alpha-numeric expected (a-z, A-Z, <Space>, - and 0-9)";
                case ContentValidationType.Currency:
                    return "Currency expected (- . and 0-9)";
                case ContentValidationType.CustomRegularExpression:
                    return "Invalid value";
                case ContentValidationType.Date:
                    return "Date expected";
                case ContentValidationType.DateTime:
                    return "DateTime expected";
                case ContentValidationType.Time:
                    return "Time expected";
                case ContentValidationType.DocumentText:
                    return "Printable characters expected (Keyboard chars including <Tab>, <Carriage Return>, <Vertical Tab>, <Form Feed>, <New Line>";
                case ContentValidationType.Guid:
                    return "Guid expected";
                case ContentValidationType.Image:
                    return "Image expected";
                case ContentValidationType.Int16:
                case ContentValidationType.Int32:
                case ContentValidationType.Int64:
                    return "Numbers expected (- and 0-9)";
                case ContentValidationType.Double:
                    return "Numbers expected (- and 0-9 and .)";
                case ContentValidationType.PhoneNumber:
                    return "Numbers expected (0-9 spaces and -.,())";
                case ContentValidationType.ParagraphText:
                    return "Paragraph  characters expected (AlphaNumeric and [`~!@#$%^&*()_+={}|\\:;\"'<>,./?)]";
                case ContentValidationType.XML:
                    return "XML formatting expected";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the regular expression an entry of the content type must match.
        /// </summary>
        /// <param name="eTextType">The content type.</param>
        /// <returns>The regular expression, or an empty string when there is none.</returns>
        public static string AllowedTypePattern(ContentValidationType eTextType)
        {
            switch (eTextType)
            {
                case ContentValidationType.Alphabetic:
                    return "^[a-zA-Z ]*$";
                case ContentValidationType.AlphaNumeric:
                    return "^[a-zA-Z0-9 \\-]*$";
                case ContentValidationType.Currency:
                    return "^-?\\d+(\\.\\d{2})?$";
                case ContentValidationType.DocumentText:
                    return "^[a-zA-Z0-9 \\t\\r\\v\\f\\n\\e-`~!@#\\$%\\^&\\*\\(\\)_\\+=\\{}\\|\\\\:;\"'<>,\\./\\?\\[\\]]*$";
                case ContentValidationType.Int16:
                case ContentValidationType.Int32:
                case ContentValidationType.Int64:
                    // The empty string matches every pattern here, but ValidateText has already
                    // rejected empty entries.
                    return "^-[0-9]*$|^[0-9]*$";
                case ContentValidationType.Double:
                    // The second branch accepts a leading dot without a zero, for example ".5" or
                    // "-.25".
                    return "^-?\\d+(\\.\\d+)?$|^-?\\.\\d+?$";
                case ContentValidationType.PhoneNumber:
                    return "^[0-9 \\(\\)\\-,\\.]*$";
                case ContentValidationType.ParagraphText:
                    return "^[a-zA-Z0-9 -`~!@#\\$%\\^&\\*\\(\\)_\\+=\\{}\\|\\\\:;\"'<>,\\./\\?\\[\\]]*$";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the characters that may be typed for the content type, including the editing keys
        /// (backspace, Ctrl+C, Ctrl+V, Ctrl+X and Ctrl+A).
        /// </summary>
        /// <param name="eTextType">The content type.</param>
        /// <returns>The allowed characters, or an empty string when any character is allowed.</returns>
        public static string AllowedCharacters(ContentValidationType eTextType)
        {
            string characters;
            switch (eTextType)
            {
                case ContentValidationType.Alphabetic:
                    characters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ ";
                    break;
                case ContentValidationType.AlphaNumeric:
                    characters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ 0123456789-";
                    break;
                case ContentValidationType.Int16:
                case ContentValidationType.Int32:
                case ContentValidationType.Int64:
                    characters = "0123456789-";
                    break;
                case ContentValidationType.Double:
                    characters = "0123456789-.";
                    break;
                case ContentValidationType.PhoneNumber:
                    characters = "0123456789 -.,()";
                    break;
                case ContentValidationType.ParagraphText:
                    characters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ 0123456789-`~!@#$%^&*()_+-={}[]|\\:;\"'<>,.?/";
                    break;
                default:
                    characters = string.Empty;
                    break;
            }

            if (characters.Length <= 0)
            {
                return string.Empty;
            }

            // Appends backspace, Ctrl+C, Ctrl+V, Ctrl+X and Ctrl+A so editing keys are not blocked
            // while typing.
            return characters + "\b\u0003\u0016\u0018\u0001";
        }

        /// <summary>
        /// Checks that every character of the entry matches the regular expression.
        /// </summary>
        /// <param name="sEntry">The entry.</param>
        /// <param name="sRegularExpressionPattern">The regular expression each character must match.</param>
        /// <returns>True when the entry is not empty and all characters match.</returns>
        public static bool ValidChars(string sEntry, string sRegularExpressionPattern)
        {
            if (sEntry.Length <= 0)
            {
                return false;
            }

            bool valid = true;
            try
            {
                // Non-ASCII characters become '?' in the ASCII encoding, so they are tested as '?'
                // against the pattern.
                foreach (byte character in Encoding.ASCII.GetBytes(sEntry))
                {
                    if (!Regex.IsMatch(Convert.ToString(Convert.ToChar(character)), sRegularExpressionPattern))
                    {
                        valid = false;
                        break;
                    }
                }
            }
            catch
            {
            }

            return valid;
        }

        /// <summary>
        /// Converts the entry to a date, or returns the default when it is not a date.
        /// </summary>
        /// <param name="sStringEntry">The entry.</param>
        /// <param name="dtDefault">The default date.</param>
        /// <returns>The date.</returns>
        public static DateTime DateFromString(string sStringEntry, DateTime dtDefault)
        {
            DateTime dt;
            // Month-first, English-only layouts are the defaults used by every shorter overload.
            if (!DateSafe(sStringEntry, out dt, true, true, false))
            {
                dt = dtDefault;
            }

            return dt;
        }

        /// <summary>
        /// Checks whether the entry is a date.
        /// </summary>
        /// <param name="sStringEntry">The entry.</param>
        /// <returns>True when the entry is a date.</returns>
        public static bool DateSafe(string sStringEntry)
        {
            DateTime dt;
            return DateSafe(sStringEntry, out dt, true, true, false);
        }

        /// <summary>
        /// Converts the entry to a date.
        /// </summary>
        /// <param name="sStringEntry">The entry.</param>
        /// <param name="dt">The date, or DateTime.MinValue.</param>
        /// <returns>True when the entry is a date.</returns>
        public static bool DateSafe(string sStringEntry, out DateTime dt)
        {
            return DateSafe(sStringEntry, out dt, true, true, false);
        }

        /// <summary>
        /// Converts the entry to a date, trying the standard parser first and then digit layouts.
        /// </summary>
        /// <param name="sStringEntry">The entry.</param>
        /// <param name="dt">The date, or DateTime.MinValue.</param>
        /// <param name="bTestmmddyyFirst">Whether month-first layouts are tried before year-first ones.</param>
        /// <param name="bEnglishFormatsOnly">Whether day-first layouts are left out.</param>
        /// <param name="bSkipEnglishFormats">Whether month-first and year-first layouts are left out.</param>
        /// <returns>True when the entry is a date.</returns>
        public static bool DateSafe(string sStringEntry, out DateTime dt, bool bTestmmddyyFirst, bool bEnglishFormatsOnly, bool bSkipEnglishFormats)
        {
            bool isDate = false;
            // A null or empty entry never reaches the parser and returns false with MinValue.
            string entry = string.IsNullOrEmpty(sStringEntry) ? null : sStringEntry.Trim();
            dt = DateTime.MinValue;
            try
            {
                if (!string.IsNullOrEmpty(entry))
                {
                    // The culture-aware parser is tried first; the digit layouts are a fallback
                    // only for entries it rejects.
                    if (DateTime.TryParse(entry, out dt))
                    {
                        isDate = true;
                    }
                    else
                    {
                        // Only layouts with exactly as many letters as the entry has digits are
                        // tried; for example "31122024" has 8 digits and so only tries 8-letter
                        // layouts such as "mmddyyyy".
                        int digitCount = Regex.Matches(entry, "[0-9]").Count;
                        foreach (string format in DateFormats(bTestmmddyyFirst, bEnglishFormatsOnly, bSkipEnglishFormats))
                        {
                            if (digitCount != format.Length)
                            {
                                continue;
                            }

                            try
                            {
                                string pattern = DatePattern(entry, format);
                                // The matched parts are rebuilt as month/day/year so the standard
                                // parser can read them; for example "20240131" with "yyyymmdd"
                                // becomes "01/31/2024".
                                StringBuilder replacement = new StringBuilder("${month}/${day}/${year}");
                                if (pattern.Contains("?<hours>"))
                                {
                                    replacement.Append(" ${hours}");
                                }

                                if (pattern.Contains("?<minutes>"))
                                {
                                    replacement.Append(":${minutes}");
                                }

                                if (pattern.Contains("?<seconds>"))
                                {
                                    replacement.Append(":${seconds}");
                                }

                                // Parse throws for an impossible date such as month 13, and the
                                // catch moves on to the next layout.
                                dt = DateTime.Parse(Regex.Replace(entry, pattern, replacement.ToString()));
                                isDate = true;
                                break;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
            catch
            {
                dt = DateTime.MinValue;
            }

            return isDate;
        }

        /// <summary>
        /// Converts the entry to a time, or returns the default when it is not a time.
        /// </summary>
        /// <param name="sStringEntry">The entry.</param>
        /// <param name="tsDefault">The default time.</param>
        /// <returns>The time.</returns>
        public static TimeSpan TimeFromString(string sStringEntry, TimeSpan tsDefault)
        {
            TimeSpan ts;
            if (!TimeSafe(sStringEntry, out ts))
            {
                ts = tsDefault;
            }

            return ts;
        }

        /// <summary>
        /// Checks whether the entry is a time of day.
        /// </summary>
        /// <param name="sStringEntry">The entry.</param>
        /// <returns>True when the entry is a time of day.</returns>
        public static bool TimeSafe(string sStringEntry)
        {
            TimeSpan ts;
            return TimeSafe(sStringEntry, out ts);
        }

        /// <summary>
        /// Converts the entry (H:mm[:ss], Hmm, HHmm, Hmmss or HHmmss) to a time of day.
        /// </summary>
        /// <param name="sStringEntry">The entry.</param>
        /// <param name="ts">The time, or TimeSpan.MinValue.</param>
        /// <returns>True when the entry is a time of day.</returns>
        public static bool TimeSafe(string sStringEntry, out TimeSpan ts)
        {
            bool isTime = false;
            ts = TimeSpan.MinValue;
            try
            {
                int hours = int.MinValue;
                int minutes = int.MinValue;
                int seconds = int.MinValue;
                // A null entry throws and is caught, returning false.
                string[] parts = sStringEntry.Split(':');
                if (parts.Length == 1)
                {
                    switch (sStringEntry.Length)
                    {
                        // Three digits mean H then mm, so "930" is 9:30:00.
                        case 3:
                            hours = Convert.ToInt32(sStringEntry.Substring(0, 1));
                            minutes = Convert.ToInt32(sStringEntry.Substring(1, 2));
                            seconds = 0;
                            break;
                        case 4:
                            hours = Convert.ToInt32(sStringEntry.Substring(0, 2));
                            minutes = Convert.ToInt32(sStringEntry.Substring(2, 2));
                            seconds = 0;
                            break;
                        // Five digits mean H, mm then ss, so "93015" is 9:30:15.
                        case 5:
                            hours = Convert.ToInt32(sStringEntry.Substring(0, 1));
                            minutes = Convert.ToInt32(sStringEntry.Substring(1, 2));
                            seconds = Convert.ToInt32(sStringEntry.Substring(3, 2));
                            break;
                        case 6:
                            hours = Convert.ToInt32(sStringEntry.Substring(0, 2));
                            minutes = Convert.ToInt32(sStringEntry.Substring(2, 2));
                            seconds = Convert.ToInt32(sStringEntry.Substring(4, 2));
                            break;
                    }
                }
                else
                {
                    seconds = parts.Length > 2 ? Convert.ToInt32(parts[2]) : 0;
                    hours = Convert.ToInt32(parts[0]);
                    minutes = Convert.ToInt32(parts[1]);
                }

                // Lengths other than 3 to 6 leave the parts at int.MinValue, which fails this
                // check.
                if (hours >= 0 && hours <= 23 && minutes >= 0 && minutes <= 59 && seconds >= 0 && seconds <= 59)
                {
                    ts = new TimeSpan(hours, minutes, seconds);
                    isTime = true;
                }
            }
            catch
            {
            }

            return isTime;
        }

        /// <summary>
        /// Checks the text against the pattern of the content type.
        /// </summary>
        private static bool MatchesType(string text, ContentValidationType type)
        {
            return Regex.IsMatch(text, AllowedTypePattern(type));
        }

        /// <summary>
        /// Compares the text with the optional minimum and maximum texts.
        /// </summary>
        private static bool TextInRange(string text, string minimum, string maximum)
        {
            if (minimum.Length == 0 && maximum.Length == 0)
            {
                return true;
            }

            if (minimum.Length > 0 && maximum.Length > 0)
            {
                // Comparison is culture-sensitive string ordering, not numeric or ordinal.
                return text.CompareTo(minimum) >= 0 && text.CompareTo(maximum) <= 0;
            }

            if (minimum.Length > 0)
            {
                return text.CompareTo(minimum) >= 0;
            }

            return text.CompareTo(maximum) <= 0;
        }

        /// <summary>
        /// Converts the text and checks it against the optional minimum and maximum;
        /// a minimum or maximum that can not be converted is ignored.
        /// </summary>
        private static bool NumberInRange<T>(string text, string minimum, string maximum, T lowest, T highest, Func<string, T> convert)
            where T : IComparable<T>
        {
            bool inRange = false;
            try
            {
                T value = convert(text);
                T lower = lowest;
                T upper = highest;
                try
                {
                    if (minimum.Length > 0)
                    {
                        // An unconvertible minimum is ignored and the type's lowest value is kept.
                        lower = convert(minimum);
                    }
                }
                catch
                {
                }

                try
                {
                    if (maximum.Length > 0)
                    {
                        upper = convert(maximum);
                    }
                }
                catch
                {
                }

                // If the text itself fails to convert, the outer catch leaves the result false.
                inRange = value.CompareTo(lower) >= 0 && value.CompareTo(upper) <= 0;
            }
            catch
            {
            }

            return inRange;
        }

        /// <summary>
        /// Checks the date text against the optional minimum and maximum dates.
        /// </summary>
        private static bool DateInRange(string text, string minimum, string maximum)
        {
            if (minimum.Length == 0 && maximum.Length == 0)
            {
                return true;
            }

            DateTime value;
            // An unparsable bound leaves MinValue, so a bad maximum rejects every date while a bad
            // minimum accepts any.
            DateSafe(text, out value);
            DateTime lower = DateTime.MinValue;
            DateTime upper = DateTime.MaxValue;
            if (minimum.Length > 0)
            {
                DateSafe(minimum, out lower);
            }

            if (maximum.Length > 0)
            {
                DateSafe(maximum, out upper);
            }

            return value >= lower && value <= upper;
        }

        /// <summary>
        /// Checks that the text consists of two numbers of up to three digits separated by a slash.
        /// </summary>
        private static bool IsFraction(string text)
        {
            // Entries with spaces around the slash fail here even though the fraction expression
            // allows them.
            string[] parts = text.Split('/');
            if (parts.Length != 2)
            {
                return false;
            }

            bool valid = true;
            Regex number = new Regex("^\\d{1,3}$");
            foreach (string part in parts)
            {
                if (!number.IsMatch(part))
                {
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Gets the digit layouts tried in order when the standard parser fails.
        /// </summary>
        private static List<string> DateFormats(bool monthFirst, bool englishOnly, bool skipEnglish)
        {
            List<string> formats = new List<string>();
            if (!skipEnglish)
            {
                string[] monthFormats = { "mmddyyyyHhNnSs", "mmddyyyyHhNn", "mmddyyyy", "mmddyyHhNnSs", "mmddyyHhNn", "mmddyy" };
                string[] yearFormats = { "yyyymmddHhNnSs", "yyyymmddHhNn", "yyyymmdd", "yymmddHhNnSs", "yymmddHhNn", "yymmdd" };
                // With month first, "010203" is read as January 2, 2003 before year-first tries it
                // as 2001-02-03.
                formats.AddRange(monthFirst ? monthFormats : yearFormats);
                formats.AddRange(monthFirst ? yearFormats : monthFormats);
            }

            if (!englishOnly)
            {
                // Day-first layouts come after both English groups, so an entry valid in both is
                // read month-first.
                formats.AddRange(new[] { "ddmmyyyyHhNnSs", "ddmmyyyyHhNn", "ddmmyyyy", "ddmmyyHhNnSs", "ddmmyyHhNn", "ddmmyy" });
            }

            // These unusual orders are always tried last, whatever the flags.
            formats.AddRange(new[]
            {
                "mmyyyyddHhNnSs", "mmyyyyddHhNn", "mmyyyydd", "mmyyddHhNnSs", "mmyyddHhNn", "mmyydd",
                "ddyyyymmHhNnSs", "ddyyyymmHhNn", "ddyyyymm", "ddyymmHhNnSs", "ddyymmHhNn", "ddyymm",
                "yyyyddmmHhNnSs", "yyyyddmmHhNn", "yyyyddmm", "yyddmmHhNnSs", "yyddmmHhNn", "yyddmm"
            });

            return formats;
        }

        /// <summary>
        /// Builds a regular expression with named date parts by laying the layout over the digits of the entry.
        /// </summary>
        private static string DatePattern(string entry, string format)
        {
            StringBuilder pattern = new StringBuilder("\\b");
            // When the entry has no separators, the layout is used as is; otherwise each digit is
            // replaced by the next layout letter and separators are kept, so "01/31/2024" with
            // "mmddyyyy" becomes "mm/dd/yyyy".
            if (entry.Length == format.Length)
            {
                pattern.Append(format);
            }
            else
            {
                string ascii = Encoding.ASCII.GetString(Encoding.ASCII.GetBytes(entry));
                int position = 0;
                foreach (char character in ascii)
                {
                    if (character >= '0' && character <= '9')
                    {
                        pattern.Append(format[position]);
                        position++;
                    }
                    else
                    {
                        pattern.Append(character);
                    }
                }
            }

            pattern.Append("\\b");

            // Four-letter years are replaced first so "yyyy" is not split into two two-digit
            // years.
            if (format.Contains("yyyy"))
            {
                pattern.Replace("yyyy", "(?<year>\\d{4})");
            }
            else if (format.Contains("yy"))
            {
                pattern.Replace("yy", "(?<year>\\d{2})");
            }

            // Month is "mm" and minutes are "Nn" so the two do not collide in the replacements.
            if (format.Contains("mm"))
            {
                pattern.Replace("mm", "(?<month>\\d{2})");
            }

            if (format.Contains("dd"))
            {
                pattern.Replace("dd", "(?<day>\\d{2})");
            }

            if (format.Contains("Hh"))
            {
                pattern.Replace("Hh", "(?<hours>\\d{2})");
            }

            if (format.Contains("Nn"))
            {
                pattern.Replace("Nn", "(?<minutes>\\d{2})");
            }

            if (format.Contains("Ss"))
            {
                pattern.Replace("Ss", "(?<seconds>\\d{2})");
            }

            return pattern.ToString();
        }
    }
}
