/*
 * Checks one field value, as text, against the column definition stored for its column name, and
 * returns a short error text or null when the value passes. The public Validate looks the column
 * up in the definitions of the IColumns object. CheckContents then applies the required rule and
 * picks a typed check from the column's DataType string, and each typed check compares the value
 * against optional minimum and maximum bounds held as strings. Date bounds may also be relative
 * expressions such as "Now - 18 Years", which the ValueEquationToDateTime overloads turn into a
 * UTC instant at the moment of checking. Every error is one of the fixed texts "Required",
 * "Invalid Value", "Field Length Exceed", "No column info" or the not-implemented text for byte
 * arrays.
 */
using System;

using Elledor.App.Common.Validate.Services.Data;
using System.Collections.Generic;



namespace Elledor.App.Common.Validate.Services
{
    /// <summary>
    /// Has no fields; all members are static.
    /// </summary>
    public class Validation
    {
        /// <summary>
        /// Returns null, meaning no error, when the column object or its Validator is null, so no
        /// checking happens; the Validator is not otherwise used here. The value goes on as its
        /// ToString() text, so a boxed 5 becomes "5" and null stays null.
        /// </summary>
        public static string Validate(IColumns columnobject, string columnname, object value)
        {
            string error = null;
            if ((columnobject == null) || (columnobject.Validator == null))
            {
                return null;
            }
            // The boolean returned here is discarded; callers learn the outcome only from error,
            // where null means no problem was found.
            Validate((value == null ? null : value.ToString()), columnname, columnobject.ColumnDefs, out error);
            return error;
        }

        /// <summary>
        /// Presets error to "No column info", so a column name missing from ColumnDefs yields that
        /// text with false; for example, "Age" fails this way when only "Name" is defined. When the
        /// name is found, CheckContents overwrites error. Dictionary.ContainsKey throws
        /// ArgumentNullException for a null columnName.
        /// </summary>
        private static bool Validate(string value, string columnName, Dictionary<string, clsColumn> ColumnDefs, out string error)
        {
            bool result = false;
            error = "No column info";
            if (ColumnDefs.ContainsKey(columnName))
            {
                result = CheckContents(ColumnDefs[columnName], value, out error);
            }
            return result;
        }
        /// <summary>
        /// An empty or null value fails with "Required" on a non-nullable column and passes on a
        /// nullable one. A non-empty value is converted according to DataType and handed to the
        /// matching typed check. Any exception inside the try becomes "Invalid Value". This covers
        /// a failed conversion, such as "abc" or "70000" for an Int16 column, and a malformed bound
        /// string in the column definition.
        /// </summary>
        private static bool CheckContents(clsColumn col, string fieldValue, out string error)
        {
            bool result = false;
            error = null;
            if (!col.IsNullable && string.IsNullOrEmpty(fieldValue))
            {
                result = false;
                error = "Required";
            }
            else if (!string.IsNullOrEmpty(fieldValue))
            {
                try
                {
                    // DataType is matched as an exact, case-sensitive string, with several
                    // spellings mapped to each type. A DataType that matches no label leaves
                    // result false and error null.
                    switch (col.DataType)
                    {
                        case "String":
                        case "System.String":
                            result = CheckStringContents(col, fieldValue, out error);
                            break;
                        case "Short (16 bit)":
                        case "System.Int16":
                        case "Int16":
                            // Convert.ToInt16 parses with the current culture and throws for text
                            // that is not an integer or lies outside -32768..32767; the catch
                            // below maps both cases to "Invalid Value".
                            result = CheckInt16Contents(col, Convert.ToInt16(fieldValue), out error);
                            break;
                        case "Integer (32 bit)":
                        case "System.Int32":
                        case "Int32":
                            result = CheckInt32Contents(col, Convert.ToInt32(fieldValue), out error);
                            break;
                        case "Long (64 bit)":
                        case "System.Int64":
                        case "Int64":
                            result = CheckInt64Contents(col, Convert.ToInt64(fieldValue), out error);
                            break;
                        case "Double":
                        case "System.Double":
                            result = CheckDoubleContents(col, Convert.ToDouble(fieldValue), out error);
                            break;
                        case "Date Time":
                        case "Date":
                        case "System.DateTime":
                        case "DateTime":
                            DateTime value = default(DateTime);
                            // A false return from DateSafe is mapped to "Invalid Value" here; an
                            // exception from it would reach the catch below with the same text.
                            if (!CValidate.DateSafe(fieldValue, out value))
                            {
                                result = false;
                                error = "Invalid Value";
                            }
                            else
                            {
                                result = CheckDateTimeContents(col, value, false, out error);
                            }
                            break;
                        case "Decimal":
                        case "System.Decimal":
                            result = CheckDecimalContents(col, Convert.ToDecimal(fieldValue), out error);
                            break;
                        case "Boolean (T/F)":
                        // ReSharper disable once RedundantCaseLabel
                        case "System.Boolean":
                        // ReSharper disable once RedundantCaseLabel
                        case "Boolean":
                            // Only the conversion is tested. Text that Convert.ToBoolean rejects,
                            // such as "yes", throws and becomes "Invalid Value", while "True" or
                            // "false" leave error null.
                            Convert.ToBoolean(fieldValue);
                            break;
                        case "System.Byte[]":
                        // ReSharper disable once RedundantCaseLabel
                        case "Byte[]":
                            // Any non-empty value for a byte-array column gets this fixed text; an
                            // empty value on a nullable column has already passed earlier.
                            result = false;
                            error = "The method or operation is not implemented.";
                            break;
                        case "System.Guid":
                        // ReSharper disable once RedundantCaseLabel
                        case "Guid":
                        {
                            // Constructing the Guid is only a format test: text that is not a GUID
                            // throws FormatException, which becomes "Invalid Value", and the
                            // parsed value is not kept.
                            var toGuid = new Guid(fieldValue);
                            break;
                        }
                    }
                }
                catch
                {
                    result = false;
                    error = "Invalid Value";
                }
            }
            else
            {
                // An empty value on a nullable column passes with error null.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Length is checked first. When MaxLength is positive, a 12-character value against
        /// MaxLength 10 fails with "Field Length Exceed"; MaxLength 0 or below means no length
        /// limit at this step. Only values within the limit reach CValidate.ValidateText, and a
        /// false result from it becomes "Invalid Value".
        /// </summary>
        private static bool CheckStringContents(clsColumn col, string data, out string error)
        {
            bool result = true;
            error = null;
            if (string.IsNullOrEmpty(data))
            {
                if (!col.IsNullable)
                {
                    result = false;
                    error = "Required";
                }
            }
            else if ((data.Length > col.MaxLength) && (col.MaxLength > 0))
            {
                result = false;
                error = "Field Length Exceed";
            }
            else if (!CValidate.ValidateText(data, col.MaxLength, col.ValidationType, col.CustomRegularExpression, col.IsNullable, col.ValueMinimim, col.ValueMaximum))
            {
                result = false;
                error = "Invalid Value";
            }
            return result;
        }
        /// <summary>
        /// Uses short.MinValue (-32768) as the no-value marker: that input fails with "Required" on
        /// a non-nullable column and skips the bounds on a nullable one. Otherwise each bound
        /// applies only when its string is non-empty. With ValueMinimim "1" and ValueMaximum "100",
        /// 0 and 101 both give "Invalid Value" and 50 passes. A bound that short.Parse cannot read
        /// throws, and CheckContents reports "Invalid Value".
        /// </summary>
        private static bool CheckInt16Contents(clsColumn col, short data, out string error)
        {
            bool result = true;
            error = null;
            if (data == short.MinValue)
            {
                if (!col.IsNullable)
                {
                    result = false;
                    error = "Required";
                }
            }
            else
            {
                // The two bound checks run independently rather than as else-if; whichever fails
                // sets the same text, so their order does not change the outcome.
                if ((!string.IsNullOrEmpty(col.ValueMinimim)) && (data.CompareTo(short.Parse(col.ValueMinimim)) < 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                if ((!string.IsNullOrEmpty(col.ValueMaximum)) && (data.CompareTo(short.Parse(col.ValueMaximum)) > 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
            }
            return result;
        }
        /// <summary>
        /// Same rules as the Int16 check, with int.MinValue as the no-value marker and int.Parse
        /// for the bounds.
        /// </summary>
        private static bool CheckInt32Contents(clsColumn col, int data, out string error)
        {
            bool result = true;
            error = null;
            if (data == int.MinValue)
            {
                if (!col.IsNullable)
                {
                    result = false;
                    error = "Required";
                }
            }
            else
            {
                if ((!string.IsNullOrEmpty(col.ValueMinimim)) && (data.CompareTo(int.Parse(col.ValueMinimim)) < 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                if ((!string.IsNullOrEmpty(col.ValueMaximum)) && (data.CompareTo(int.Parse(col.ValueMaximum)) > 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
            }
            return result;
        }
        /// <summary>
        /// Same rules as the Int16 check, with long.MinValue as the no-value marker and long.Parse
        /// for the bounds.
        /// </summary>
        private static bool CheckInt64Contents(clsColumn col, long data, out string error)
        {
            bool result = true;
            error = null;
            if (data == long.MinValue)
            {
                if (!col.IsNullable)
                {
                    result = false;
                    error = "Required";
                }
            }
            else
            {
                if ((!string.IsNullOrEmpty(col.ValueMinimim)) && (data.CompareTo(long.Parse(col.ValueMinimim)) < 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                if ((!string.IsNullOrEmpty(col.ValueMaximum)) && (data.CompareTo(long.Parse(col.ValueMaximum)) > 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
            }
            return result;
        }
        /// <summary>
        /// Same rules as the integer checks, with bounds read by decimal.Parse in the current
        /// culture.
        /// </summary>
        private static bool CheckDecimalContents(clsColumn col, decimal data, out string error)
        {
            bool result = true;
            error = null;
            // Three all-ones 32-bit parts with the sign bit set and scale 0 make decimal.MinValue,
            // the no-value marker matching the MinValue markers of the other numeric checks.
            decimal nullData = new decimal(-1, -1, -1, true, 0);
            if (data == nullData)
            {
                if (!col.IsNullable)
                {
                    result = false;
                    error = "Required";
                }
            }
            else
            {
                if ((!string.IsNullOrEmpty(col.ValueMinimim)) && (data.CompareTo(decimal.Parse(col.ValueMinimim)) < 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                if ((!string.IsNullOrEmpty(col.ValueMaximum)) && (data.CompareTo(decimal.Parse(col.ValueMaximum)) > 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
            }
            return result;
        }
        /// <summary>
        /// Same rules with double.MinValue as the no-value marker; the bounds are read by
        /// double.Parse, so how they parse depends on the current culture.
        /// </summary>
        private static bool CheckDoubleContents(clsColumn col, double data, out string error)
        {
            bool result = true;
            error = null;
            if (data == double.MinValue)
            {
                if (!col.IsNullable)
                {
                    result = false;
                    error = "Required";
                }
            }
            else
            {
                if ((!string.IsNullOrEmpty(col.ValueMinimim)) && (data.CompareTo(double.Parse(col.ValueMinimim)) < 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                if ((!string.IsNullOrEmpty(col.ValueMaximum)) && (data.CompareTo(double.Parse(col.ValueMaximum)) > 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
            }
            return result;
        }
        /// <summary>
        /// Uses DateTime.MinValue as the no-value marker, and up to four bounds apply, each only
        /// when its string is non-empty. Two are fixed texts, ValueMinimim and ValueMaximum, read
        /// by Conversion.ReadDateTime. The other two are relative expressions, ValueMinimimEquation
        /// and ValueMaximumEquation, evaluated at call time. For example, with ValueMaximumEquation
        /// "Now - 18 Years", a date later than the current UTC time minus 18 years gives "Invalid
        /// Value". DateTime.CompareTo compares ticks only and ignores Kind.
        /// </summary>
        private static bool CheckDateTimeContents(clsColumn col, DateTime data, bool IsNewRecord, out string error)
        {
            bool result = true;
            error = null;
            if (data == DateTime.MinValue)
            {
                if (!col.IsNullable)
                {
                    result = false;
                    error = "Required";
                }
            }
            else
            {
                if ((!string.IsNullOrEmpty(col.ValueMinimim)) && (data.CompareTo(Conversion.ReadDateTime(col.ValueMinimim, DateTime.MinValue)) < 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                if ((!string.IsNullOrEmpty(col.ValueMaximum)) && (data.CompareTo(Conversion.ReadDateTime(col.ValueMaximum, DateTime.MaxValue)) > 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                // The equation bound is recomputed from the current UTC time on every call, so the
                // same date can pass today and fail later.
                if ((!string.IsNullOrEmpty(col.ValueMinimimEquation)) && (data.CompareTo(ValueEquationToDateTime(col.ValueMinimimEquation)) < 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
                if ((!string.IsNullOrEmpty(col.ValueMaximumEquation)) && (data.CompareTo(ValueEquationToDateTime(col.ValueMaximumEquation)) > 0))
                {
                    result = false;
                    error = "Invalid Value";
                }
            }
            return result;
        }
        /// <summary>
        /// Evaluates against the current UTC time, which is also the value returned when the
        /// equation is not recognised.
        /// </summary>
        private static DateTime ValueEquationToDateTime(string ValueEquation)
        {
            return ValueEquationToDateTime(ValueEquation, DateTime.UtcNow);
        }
        /// <summary>
        /// Tokens are split on single spaces, so "Now + 3 Days" gives four tokens. A doubled space
        /// yields an empty token, which matches no case and falls back to dt.
        /// </summary>
        private static DateTime ValueEquationToDateTime(string valueEquation, DateTime dt)
        {
            DateTime result = dt;
            if (!string.IsNullOrEmpty(valueEquation))
            {
                result = ValueEquationToDateTime(valueEquation.Split(' '), dt);
            }
            return result;
        }
        /// <summary>
        /// Recognises "Now" and "Now.Year" as the first token. "Now" with at least four tokens
        /// reads token 1 as "+" or "-", token 2 as the amount and token 3 as the unit, from Years
        /// down to Seconds, so "Now + 3 Days" gives DateTime.UtcNow.AddDays(3). "Now" with three
        /// tokens or fewer gives the current time, and an unknown operator, unit or first token
        /// leaves dt. Each arithmetic branch starts from a fresh DateTime.UtcNow rather than dt, so
        /// dt serves only as the fallback. Tokens after the fourth are ignored.
        /// </summary>
        private static DateTime ValueEquationToDateTime(string[] valueEquations, DateTime dt)
        {
            DateTime result = dt;
            if ((valueEquations != null) && (valueEquations.Length > 0))
            {
                int nVal = 0;
                switch (valueEquations[0])
                {
                    case "Now":
                        if (valueEquations.Length > 3)
                        {
                            switch (valueEquations[1])
                            {
                                case "+":
                                    switch (valueEquations[3])
                                    {
                                        case "Years":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddYears(nVal);
                                            break;
                                        case "Months":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddMonths(nVal);
                                            break;
                                        case "Days":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddDays(nVal);
                                            break;
                                        case "Hours":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddHours(nVal);
                                            break;
                                        case "Minutes":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddMinutes(nVal);
                                            break;
                                        case "Seconds":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddSeconds(nVal);
                                            break;
                                    }
                                    break;
                                case "-":
                                    switch (valueEquations[3])
                                    {
                                        case "Years":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddYears(-(nVal));
                                            break;
                                        case "Months":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddMonths(-(nVal));
                                            break;
                                        case "Days":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddDays(-(nVal));
                                            break;
                                        case "Hours":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddHours(-(nVal));
                                            break;
                                        case "Minutes":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddMinutes(-(nVal));
                                            break;
                                        case "Seconds":
                                            nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                            result = DateTime.UtcNow.AddSeconds(-(nVal));
                                            break;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            result = DateTime.UtcNow;
                        }
                        break;
                    // "Now.Year" adjusts only by whole years: "Now.Year - 2" and "Now.Year - 2
                    // Years" both give the current UTC instant minus two years, keeping month, day
                    // and time. Any unit other than "Years" leaves dt, and "Now.Year" alone gives
                    // the current time.
                    case "Now.Year":
                        if (valueEquations.Length > 1)
                        {
                            switch (valueEquations[1])
                            {
                                case "+":
                                    if (valueEquations.Length > 3)
                                    {
                                        switch (valueEquations[3])
                                        {
                                            case "Years":
                                                nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                                result = DateTime.UtcNow.AddYears(nVal);
                                                break;
                                        }
                                    }
                                    else if (valueEquations.Length > 2)
                                    {
                                        nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                        result = DateTime.UtcNow.AddYears(nVal);
                                    }
                                    break;
                                case "-":
                                    if (valueEquations.Length > 3)
                                    {
                                        switch (valueEquations[3])
                                        {
                                            case "Years":
                                                nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                                result = DateTime.UtcNow.AddYears(-(nVal));
                                                break;
                                        }
                                    }
                                    else if (valueEquations.Length > 2)
                                    {
                                        nVal = Conversion.ReadInt32(valueEquations[2], 0);
                                        result = DateTime.UtcNow.AddYears(-(nVal));
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            result = DateTime.UtcNow;
                        }
                        break;
                }
            }
            return result;
        }
    }
}
