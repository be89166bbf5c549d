/*
 * Display labels for the value types a configuration value can be declared as, such as "Integer
 * (32 bit)" or "Boolean (T/F)"; they are text only and nothing here converts between them.
 */
namespace Elledor.App.Common.Validate.Strings {

    public class ValueTypes {

        /// <summary>
        /// Use these as definitions for configuration editing and processing.
        /// </summary>
        public const string tString = "String";
        public const string tShort = "Short (16 bit)";
        public const string tInteger = "Integer (32 bit)";
        public const string tLong = "Long (64 bit)";
        public const string tDouble = "Double";
        public const string tDateTime = "Date Time";
        public const string tDecimal = "Decimal";
        public const string tBoolean = "Boolean (T/F)";
        public const string tDate = "Date";
    }
}
