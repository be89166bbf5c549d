/*
 * Checks CValidate's text checks by content type, its free-form date and time parsing,
 * Validation.Validate against column definitions, clsColumn cloning, and relative date expressions
 * from ValueEquationFormats. The constructor fixes the thread culture to en-US, so decimal and
 * date parsing do not depend on the machine's settings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Elledor.App.Common.Validate;
using Elledor.App.Common.Validate.Services;
using Elledor.App.Common.Validate.Services.Data;
using Elledor.App.Common.Validate.Strings;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class ValidationTests
    {
        public ValidationTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        }

        [Fact]
        public void TextIsCheckedAgainstItsContentType()
        {
            // Currency needs two decimals and a value between the min and max strings: 12.50
            // passes, while 12.5 and 150.00 fail.
            Assert.True(CValidate.ValidateText("12.50", 0, ContentValidationType.Currency, "", false, "0", "100"));
            Assert.False(CValidate.ValidateText("12.5", 0, ContentValidationType.Currency, "", false, "0", "100"));
            Assert.False(CValidate.ValidateText("150.00", 0, ContentValidationType.Currency, "", false, "0", "100"));
            // Int16 rejects 40000, beyond its maximum of 32767, but accepts -300.
            Assert.False(CValidate.ValidateText("40000", 0, ContentValidationType.Int16, "", false, "", ""));
            Assert.True(CValidate.ValidateText("-300", 0, ContentValidationType.Int16, "", false, "", ""));
            // The custom pattern is matched case-sensitively, so lower-case letters fail.
            Assert.True(CValidate.ValidateText("AB-12", 0, ContentValidationType.CustomRegularExpression, "^[A-Z]{2}-\\d+$", false, "", ""));
            Assert.False(CValidate.ValidateText("ab-12", 0, ContentValidationType.CustomRegularExpression, "^[A-Z]{2}-\\d+$", false, "", ""));
            // With the blank-allowed flag true, whitespace passes even for Int32; without it, the
            // empty string fails.
            Assert.True(CValidate.ValidateText("  ", 0, ContentValidationType.Int32, "", true, "", ""));
            Assert.False(CValidate.ValidateText("", 0, ContentValidationType.Int32, "", false, "", ""));
            // A max length of 5 rejects six letters, while 0 sets no limit: the seven-character
            // text in the next call passes.
            Assert.False(CValidate.ValidateText("abcdef", 5, ContentValidationType.Alphabetic, "", false, "", ""));
            // AlphaNumeric here accepts a hyphen and a space as well.
            Assert.True(CValidate.ValidateText("AB-12 x", 0, ContentValidationType.AlphaNumeric, "", false, "", ""));

            // The Int32 pattern allows digits with an optional leading minus; both alternatives
            // also match an empty string.
            Assert.Equal("^-[0-9]*$|^[0-9]*$", CValidate.AllowedTypePattern(ContentValidationType.Int32));
            Assert.Equal("Currency expected (- . and 0-9)", CValidate.AllowedTypePatternErrorString(ContentValidationType.Currency));
            // The Int64 list holds the digits, the minus and a few control characters; Guid has an
            // empty list.
            Assert.Equal("0123456789-\b\u0003\u0016\u0018\u0001", CValidate.AllowedCharacters(ContentValidationType.Int64));
            Assert.Equal("", CValidate.AllowedCharacters(ContentValidationType.Guid));
            // ValidChars checks each character of the text against the class given, and x falls
            // outside [0-9-].
            Assert.True(CValidate.ValidChars("0-9", "[0-9-]"));
            Assert.False(CValidate.ValidChars("0x9", "[0-9-]"));
        }

        [Fact]
        public void FreeFormDatesAndTimes()
        {
            // Eight digits parse as year, month and day; twelve digits add hours and minutes.
            Assert.Equal(new DateTime(2024, 1, 31), CValidate.DateFromString("20240131", DateTime.MinValue));
            Assert.Equal(new DateTime(2024, 1, 31, 15, 30, 0), CValidate.DateFromString("202401311530", DateTime.MinValue));

            DateTime dt;
            // Day-first digits fail by default but parse with the flags true, false, false.
            Assert.False(CValidate.DateSafe("31122024"));
            Assert.True(CValidate.DateSafe("31122024", out dt, true, false, false));
            Assert.Equal(new DateTime(2024, 12, 31), dt);
            // Unparsable text returns the default passed in.
            Assert.Equal(new DateTime(2000, 1, 1), CValidate.DateFromString("not a date", new DateTime(2000, 1, 1)));

            // Five digits read as H mm ss, and a colon form is accepted too; 2460 is no valid
            // time, so the default of one hour comes back.
            Assert.Equal(new TimeSpan(9, 30, 15), CValidate.TimeFromString("93015", TimeSpan.Zero));
            Assert.Equal(new TimeSpan(7, 5, 0), CValidate.TimeFromString("7:05", TimeSpan.Zero));
            Assert.Equal(TimeSpan.FromHours(1), CValidate.TimeFromString("2460", TimeSpan.FromHours(1)));
            // Seven digits are not a time.
            Assert.False(CValidate.TimeSafe("1234567"));
        }

        /// <summary>
        /// Serves as both the column set and its own validator, so Validator.Validate calls route
        /// into Validation.Validate with this object's definitions.
        /// </summary>
        private class Columns : IColumns, IValidate
        {
            public Columns()
            {
                Validator = this;
                ColumnDefs = new Dictionary<string, clsColumn>();
            }

            public IValidate Validator { get; set; }

            public Dictionary<string, clsColumn> ColumnDefs { get; set; }

            public string Validate(IColumns obj, string columnname, object value)
            {
                return Validation.Validate(obj, columnname, value);
            }
        }

        [Fact]
        public void ColumnValueIsCheckedAgainstItsDefinition()
        {
            var columns = new Columns();
            // Arguments as used here: name, type name, a flag that is false only for Name, max
            // length, another flag, content type and, for Age, the min and max strings.
            columns.ColumnDefs["Name"] = new clsColumn("Name", "System.String", false, 5, true, ContentValidationType.Alphabetic);
            columns.ColumnDefs["Age"] = new clsColumn("Age", "System.Int32", true, 0, true, ContentValidationType.Int32, "0", "120");
            columns.ColumnDefs["When"] = new clsColumn("When", "System.DateTime", true, 0, true, ContentValidationType.Date);

            Assert.Null(columns.Validator.Validate(columns, "Name", "Ann"));
            // Name rejects null with "Required", while Age accepts an empty string; an over-long
            // value gives "Field Length Exceed", and a digit in Alphabetic text gives "Invalid
            // Value".
            Assert.Equal("Required", columns.Validator.Validate(columns, "Name", null));
            Assert.Equal("Field Length Exceed", columns.Validator.Validate(columns, "Name", "Annabel"));
            Assert.Equal("Invalid Value", columns.Validator.Validate(columns, "Name", "Ann1"));
            Assert.Null(columns.Validator.Validate(columns, "Age", 42));
            Assert.Null(columns.Validator.Validate(columns, "Age", ""));
            // 121 exceeds the max of 120, and "forty" or "no date" fail their content type, all as
            // "Invalid Value".
            Assert.Equal("Invalid Value", columns.Validator.Validate(columns, "Age", 121));
            Assert.Equal("Invalid Value", columns.Validator.Validate(columns, "Age", "forty"));
            Assert.Equal("Invalid Value", columns.Validator.Validate(columns, "When", "no date"));
            // A column without a definition yields "No column info".
            Assert.Equal("No column info", columns.Validator.Validate(columns, "Height", "1"));

            // A clone's child columns are its own.
            var person = new clsColumn("Person", "System.String", true, 0, true, "", "", "", "", ContentValidationType.None, "", new Dictionary<string, clsColumn> { { "Name", columns.ColumnDefs["Name"] } });
            clsColumn copy = person.CloneMe();
            copy.Columns["Name"].MaxLength = 50;
            copy.Columns.Clear();
            // A MaxLength of 5 shows that the original child was neither changed nor removed.
            Assert.Equal(5, person.Columns["Name"].MaxLength);
        }

        [Fact]
        public void RelativeDateExpressions()
        {
            DateTime before = DateTime.Now;
            // Now is read before and after, so the results are checked within that window rather
            // than against one instant.
            DateTime plus = ValueEquationFormats.Value(string.Format(ValueEquationFormats.tNowPlusDays, 3), DateTime.MinValue);
            // Free text in the "Now - n Minutes" form is parsed, as well as the format constant.
            DateTime minus = ValueEquationFormats.Value("Now - 10 Minutes", DateTime.MinValue);
            DateTime after = DateTime.Now;

            Assert.InRange(plus, before.AddDays(3), after.AddDays(3));
            Assert.InRange(minus, before.AddMinutes(-10), after.AddMinutes(-10));
            // An expression the parser does not know returns the default.
            Assert.Equal(new DateTime(2000, 1, 1), ValueEquationFormats.Value("Tomorrow", new DateTime(2000, 1, 1)));
        }
    }
}
