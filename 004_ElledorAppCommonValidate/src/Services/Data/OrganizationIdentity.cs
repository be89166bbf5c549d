/*
 * Carries only the Guid key of an organization and is the base that OrganizationEntity extends
 * with descriptive fields; the key starts as Guid.Empty and is stored without checks.
 */
using System;
using Elledor.App.Common.Validate.Services.Organization;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Organization identity type
    /// </summary>
    public class OrganizationIdentity : IOrganizationIdentity
    {
        /// <summary>
        /// OrganizationID from DM
        /// </summary>
        private Guid _OrganizationID = Guid.Empty;
        public Guid OrganizationID
        {
            get
            {
                return this._OrganizationID;
            }
            set
            {
                this._OrganizationID = value;
            }
        }
    }
}
