/*
 * Three string labels for event kinds: organization, responder and issuers.
 */
namespace Elledor.App.Common.Validate.Strings {

    public class SIVEventType {

        public const string Organization = "Organization";
        public const string Responder = "Responder";
        public const string Issuers = "Issuers";
    }
}
