/*
 * Event arguments that carry a list of organizations with notes, along with the Response inherited
 * from AppEventArgs.
 */
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// OrganizationDetails Event arguments
    /// </summary>
    public class OrganizationDetailsEventArgs : AppEventArgs
    {
        /// <summary>
        /// OrganizationDetailsList object
        /// </summary>
        private List<OrganizationDetailedEntity> _Organizations = null;
        /// <summary>
        /// Null until assigned, so handlers must treat no list and an empty list as separate cases.
        /// </summary>
        public List<OrganizationDetailedEntity> Organizations
        {
            get
            {
                return this._Organizations;
            }
            set
            {
                this._Organizations = value;
            }
        }
    }
}
