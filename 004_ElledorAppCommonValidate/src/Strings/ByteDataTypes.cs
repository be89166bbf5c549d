namespace Elledor.App.Common.Validate.Strings
{
    /// <summary>
    /// List of Data Content Types
    /// </summary>
    public class ByteDataTypes
    {
        /// <summary>
        /// Undefined Content Type
        /// </summary>
        public const string Undefined = "Undefined";
        /// <summary>
        /// Photo Content Type
        /// </summary>
        public const string Photo = "Photo";
        /// <summary>
        /// FrontFacial Content Type
        /// </summary>
        public const string FrontFacial = "FrontFacial";
        /// <summary>
        /// Signature Content Type
        /// </summary>
        public const string Signature = "Signature";
        /// <summary>
        /// Logo Content Type
        /// </summary>
        public const string Logo = "Logo";
    }

}
