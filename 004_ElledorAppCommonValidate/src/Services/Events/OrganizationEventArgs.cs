/*
 * Event arguments that carry a single organization record, along with the Response inherited from
 * AppEventArgs.
 */
using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Organization Event arguments
    /// </summary>
    public class OrganizationEventArgs : AppEventArgs
    {
        /// <summary>
        /// Organization object from DM
        /// </summary>
        private OrganizationEntity _Organization = null;
        /// <summary>
        /// Declared as OrganizationEntity, so a note can only be reached by casting to
        /// OrganizationDetailedEntity; null until assigned.
        /// </summary>
        public OrganizationEntity Organization
        {
            get
            {
                return this._Organization;
            }
            set
            {
                this._Organization = value;
            }
        }

    }
}
