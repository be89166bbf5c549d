namespace Elledor.App.Common.Validate
{
    using System;

    /// <summary>
    /// These are agreed upon validation types shared with all programs.
    /// </summary>
    public enum ContentValidationType
    {
        /// <summary>
        /// No validation
        /// </summary>
        None = 0,

        /// <summary>
        /// Must be Alphabetic type.
        /// </summary>
        Alphabetic = 1,

        /// <summary>
        /// Must be AlphaNumeric.
        /// </summary>
        AlphaNumeric = 2,

        /// <summary>
        /// Must be Currency.
        /// </summary>
        Currency = 3,

        /// <summary>
        /// Must match a custom regular expression.
        /// </summary>
        CustomRegularExpression = 4,

        /// <summary>
        /// Must be a Date.
        /// </summary>
        Date = 5,

        /// <summary>
        /// Must be DateTime.
        /// </summary>
        DateTime = 6,

        /// <summary>
        /// Must be Image object (only used on load).
        /// </summary>
        Image = 7,

        /// <summary>
        /// Must be Int16.
        /// </summary>
        Int16 = 8,

        /// <summary>
        /// Must be Int32.
        /// </summary>
        Int32 = 9,

        /// <summary>
        /// Must be Int64
        /// </summary>
        Int64 = 10,
        /// <summary>
        /// Must be a valid Guid
        /// </summary>
        Guid = 11,

        /// <summary>
        /// Must be Paragraph-type text (alpha-numeric symbols, normal spaces).
        /// </summary>
        ParagraphText = 12,

        /// <summary>
        /// Must be Document-type text (alpha-numeric symbols, normal spaces, line returns, etc.).
        /// </summary>
        DocumentText = 13,

        /// <summary>
        /// Must be XML text.
        /// </summary>
        XML = 14,

        /// <summary>
        /// Must be a time of day (e.g. HH:mm)
        /// </summary>
        Time = 15,

        /// <summary>
        /// Must be in number + decimal format.
        /// </summary>
        Double = 16,

        /// <summary>
        /// Must be a phone number (digits, spaces and - . , ( ))
        /// </summary>
        PhoneNumber = 17,

        /// <summary>
        /// Must be a byte array
        /// </summary>
        ByteArray = 18
    }
}
