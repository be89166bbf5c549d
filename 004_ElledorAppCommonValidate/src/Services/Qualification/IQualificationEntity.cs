/*
 * Qualification record keyed by organization and qualification IDs, with a code, a description,
 * and resource kind and type strings.
 */
using System;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Services.Qualification
{
    public interface IQualificationEntity : Organization.IOrganizationIdentity, IQualificationIdentity
    {
        String Code { get; set; }
        String Description { get; set; }
        String ResourceKind { get; set; }
        String ResourceType { get; set; }
    }
}
