/*
 * Extends the organization record with one free-text note. Unlike the inherited string fields, the
 * note starts as null, so readers must handle null.
 */
using Elledor.App.Common.Validate.Services.Note;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Organization type with note
    /// </summary>
    public class OrganizationDetailedEntity : OrganizationEntity, IResourceNote
    {
        /// <summary>
        /// Note element
        /// </summary>
        private string _Note = null;
        public string Note
        {
            get
            {
                return this._Note;
            }
            set
            {
                this._Note = value;
            }
        }
    }
}
