/*
 * String labels for activity kinds: qualification issue and expiry, plain issue and expiry,
 * qualifications, name and status changes, and new and delete entries.
 */
namespace Elledor.App.Common.Validate.Strings {
    public class SIVActivityType {

        public const string QualIssueDate = "Qualification Issued";
        public const string QualExpireDate = "Qualification Expired";
        public const string Qualifications = "Qualifications";
        public const string IssueDate = "Issued";
        public const string ExpireDate = "Expired";
        public const string Name = "Name";
        public const string Status = "Status";
        public const string New = "New";
        public const string Delete = "Delete";
    }
}
