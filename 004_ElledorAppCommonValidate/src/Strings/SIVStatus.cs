/*
 * String values for processing states: unprocessed, processing and success, plus remove, block,
 * duplicate organization and a general error whose text reads "Server Error".
 */
namespace Elledor.App.Common.Validate.Strings {

    public class SIVStatus {

        public const string Unprocessed = "Unprocessed";
        public const string Processing = "Processing";
        public const string Remove = "Remove";
        public const string GeneralError = "Server Error";
        public const string Success = "Success";
        public const string DuplicateOrganization = "Duplicate Organization";
        public const string Block = "Block";
    }
}
