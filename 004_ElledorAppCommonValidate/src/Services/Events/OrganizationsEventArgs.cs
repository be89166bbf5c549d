/*
 * Event arguments that carry a list of organization records, declared as plain OrganizationEntity
 * items, along with the inherited Response.
 */
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Organizations Event arguments
    /// </summary>
    public class OrganizationsEventArgs : AppEventArgs
    {
        /// <summary>
        /// OrganizationsList object
        /// </summary>
        private List<OrganizationEntity> _Organizations = null;
        /// <summary>
        /// Null until assigned; the setter stores the list reference as given rather than a copy.
        /// </summary>
        public List<OrganizationEntity> Organizations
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
