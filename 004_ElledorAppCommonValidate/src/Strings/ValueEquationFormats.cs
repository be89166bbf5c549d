/*
 * Turns relative date text such as "Now + 5 Days" into a DateTime measured from the local clock;
 * the constants list the text forms that configuration uses. Value first checks the "Now" prefix,
 * then the unit suffix, then the sign prefix. It cuts out the text between prefix and suffix by
 * fixed lengths and applies the parsed count as an offset. Text that does not start with "Now"
 * leaves the caller's default unchanged.
 */
using System;

namespace Elledor.App.Common.Validate.Strings {

    public class ValueEquationFormats {

        /// <summary>
        /// Use these as definitions for configuration editing and processing.
        /// </summary>
        public const string tNowPlusYears = "Now + {0} Years";
        public const string tNowPlusMonths = "Now + {0} Months";
        public const string tNowPlusDays = "Now + {0} Days";
        public const string tNowPlusHours = "Now + {0} Hours";
        public const string tNowPlusMinutes = "Now + {0} Minutes";
        public const string tNowPlusSeconds = "Now + {0} Seconds";
        public const string tNowMinusYears = "Now - {0} Years";
        public const string tNowMinusMonths = "Now - {0} Months";
        public const string tNowMinusDays = "Now - {0} Days";
        public const string tNowMinusHours = "Now - {0} Hours";
        public const string tNowMinusMinutes = "Now - {0} Minutes";
        public const string tNowMinusSeconds = "Now - {0} Seconds";
        /// <summary>
        /// tNow and tNowYear have no count or unit suffix, so Value returns the current date and
        /// time for them with no offset.
        /// </summary>
        public const string tNow = "Now";
        /// <summary>
        /// Value treats these exactly like the "Now +" and "Now -" year forms. It offsets the full
        /// current date and time by whole years and keeps the month, day and time of day.
        /// </summary>
        public const string tNowYearPlusYears = "Now.Year + {0} Years";
        public const string tNowYearMinusYears = "Now.Year - {0} Years";
        public const string tNowYear = "Now.Year";

        /// <summary>
        /// Returns defaultvalue when data is null, empty or does not begin with "Now"; otherwise it
        /// starts from DateTime.Now and applies at most one offset.
        /// </summary>
        public static DateTime Value(string data, DateTime defaultvalue) {
            var value = (DateTime) defaultvalue;

            // Once the prefix matches, the result is the current time even if no unit or sign
            // matches or the count fails to parse. So "Now + x Days" yields the present moment,
            // not the default.
            if (!String.IsNullOrEmpty(data) && data.StartsWith(tNow)) {
                value = DateTime.Now;
                var number = 0;

                // Each branch strips the sign prefix from the front and the unit suffix from the
                // back: "Now + 5 Years" has 13 characters, so the cut length is 13 - 6 - 6 = 1,
                // giving "5".
                if (data.EndsWith(" Years")) {

                    if (data.StartsWith("Now + ")) {

                        // The offset is applied only when GuidExtensions.MyTryParse returns true,
                        // using the number it writes to its out argument.
                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 6), out number))
                            value = value.AddYears(number);
                    }
                    else if (data.StartsWith("Now.Year + ")) {

                        // "Now.Year + " is 11 characters, so "Now.Year + 5 Years" (18 characters)
                        // gives Substring(11, 18 - 6 - 11 = 1), which is "5".
                        if (GuidExtensions.MyTryParse(number, data.Substring(11, data.Length - 6 - 11), out number))
                            value = value.AddYears(number);
                    }
                    else if (data.StartsWith("Now - ")) {

                        // Minus forms negate the count, so "Now - 2 Years" moves back two years; a
                        // result outside DateTime's range makes AddYears throw
                        // ArgumentOutOfRangeException.
                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 6), out number))
                            value = value.AddYears(number * -1);
                    }
                    else if (data.StartsWith("Now.Year - ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(11, data.Length - 6 - 11), out number))
                            value = value.AddYears(number * -1);
                    }
                }
                else if (data.EndsWith(" Months")) {

                    // " Months" is 7 characters, so "Now + 3 Months" (14 characters) cuts 14 - 6 -
                    // 7 = 1 character. Only the year unit accepts the "Now.Year" prefix, so
                    // "Now.Year + 3 Months" returns the current time.
                    if (data.StartsWith("Now + ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 7), out number))
                            value = value.AddMonths(number);
                    }
                    else if (data.StartsWith("Now - ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 7), out number))
                            value = value.AddMonths(number * -1);
                    }
                }
                else if (data.EndsWith(" Days")) {

                    // " Days" is 5 characters, so "Now - 2 Days" (12 characters) gives
                    // Substring(6, 1), which is "2", followed by AddDays(-2).
                    if (data.StartsWith("Now + ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 5), out number))
                            value = value.AddDays(number);
                    }
                    else if (data.StartsWith("Now - ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 5), out number))
                            value = value.AddDays(number * -1);
                    }
                }
                else if (data.EndsWith(" Hours")) {

                    if (data.StartsWith("Now + ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 6), out number))
                            value = value.AddHours(number);
                    }
                    else if (data.StartsWith("Now - ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 6), out number))
                            value = value.AddHours(number * -1);
                    }
                }
                else if (data.EndsWith(" Minutes")) {

                    // " Minutes" and " Seconds" are both 8 characters long, so both branches cut a
                    // length of data.Length - 14.
                    if (data.StartsWith("Now + ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 8), out number))
                            value = value.AddMinutes(number);
                    }
                    else if (data.StartsWith("Now - ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 8), out number))
                            value = value.AddMinutes(number * -1);
                    }
                }
                else if (data.EndsWith(" Seconds")) {

                    if (data.StartsWith("Now + ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 8), out number))
                            value = value.AddSeconds(number);
                    }
                    else if (data.StartsWith("Now - ")) {

                        if (GuidExtensions.MyTryParse(number, data.Substring(6, data.Length - 6 - 8), out number))
                            value = value.AddSeconds(number * -1);
                    }
                }
            }
            return value;
        }
    }
}
