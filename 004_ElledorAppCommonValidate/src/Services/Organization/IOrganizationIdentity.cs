/*
 * Organization Guid key, inherited by the company, equipment, responder and other entity
 * interfaces.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Organization
{
    public interface IOrganizationIdentity
    {
        Guid OrganizationID { get; set; }
    }
}
