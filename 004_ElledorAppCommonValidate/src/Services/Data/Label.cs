/*
 * Describes one label record: its own Guid, the Guid of the organization it belongs to, a tree
 * label type and a description. All four simply store what they are given, and the class does not
 * check that the organization key or the type text match anything.
 */
using System;
using Elledor.App.Common.Validate.Services.Organization;
using Elledor.App.Common.Validate.Services.Qualification.Tree.Label;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Organization logos, images, etc., type
    /// </summary>
    public class Label : ILabel
    {
        /// <summary>
        /// LabelID from DM
        /// </summary>
        private Guid _LabelID = Guid.Empty;
        public Guid LabelID
        {
            get
            {
                return this._LabelID;
            }
            set
            {
                this._LabelID = value;
            }
        }

        /// <summary>
        /// OrganizationID from DM
        /// </summary>
        private Guid _OrganizationID = Guid.Empty;
        /// <summary>
        /// Links the label to an organization by key only; no organization object is loaded or
        /// checked here.
        /// </summary>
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

        /// <summary>
        /// Label TreeLabelType
        /// </summary>
        private string _TreeLabelType = string.Empty;
        /// <summary>
        /// Held as a string rather than an enumeration, so any text is accepted.
        /// </summary>
        public string TreeLabelType
        {
            get
            {
                return this._TreeLabelType;
            }
            set
            {
                this._TreeLabelType = value;
            }
        }

        /// <summary>
        /// Label Description element
        /// </summary>
        private string _Description = string.Empty;
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }
    }
}
