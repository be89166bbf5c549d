/*
 * Responder record keyed by organization and responder IDs, with name parts, an identity code, a
 * rank, a status and employment dates.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Responder
{
    public interface IResponderEntity : Organization.IOrganizationIdentity,IResponderIdentity
    {
        String IdentityCode { get; set; }
        String LastName { get; set; }
        String FirstName { get; set; }
        String MiddleName { get; set; }
        String NameTitle { get; set; }
        String NameSuffix { get; set; }
        String Rank { get; set; }
        DateTime HireDate { get; set; }
        /// <summary>
        /// DateTime cannot be null, so a responder who is still employed still carries some
        /// termination date value.
        /// </summary>
        DateTime TerminationDate { get; set; }
        String Status { get; set; }
    }
}
