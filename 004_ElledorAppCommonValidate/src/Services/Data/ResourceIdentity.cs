using System;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Resource identity type
    /// </summary>
    public class ResourceIdentity : IResourceIdentity
    {
        /// <summary>
        /// ResourceID from DM
        /// </summary>
        private Guid _ResourceID = Guid.Empty;
        /// <summary>
        /// Guid.Empty means no resource ID has been assigned.
        /// </summary>
        public Guid ResourceID
        {
            get
            {
                return this._ResourceID;
            }
            set
            {
                this._ResourceID = value;
            }
        }
    }
}
