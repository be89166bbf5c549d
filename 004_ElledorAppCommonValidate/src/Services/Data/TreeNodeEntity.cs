/*
 * Wraps one tree node together with the Guid of the organization that owns it.
 */
using System;
using Elledor.App.Common.Validate.Services.Organization;
using Elledor.App.Common.Validate.Services.Qualification.Tree;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Complete entity of a tree node
    /// </summary>
    public class TreeNodeEntity : ITreeNodeEntity, IOrganizationIdentity
    {
        /// <summary>
        /// TreeNode
        /// </summary>
        private ITreeNode _Node = null;
        /// <summary>
        /// Declared as the ITreeNode interface, so any implementation can be stored; null until
        /// assigned.
        /// </summary>
        public ITreeNode Node
        {
            get
            {
                return this._Node;
            }
            set
            {
                this._Node = value;
            }
        }

        /// <summary>
        /// OrganizationID from DM
        /// </summary>
        private Guid _OrganizationID = Guid.Empty;
        /// <summary>
        /// Kept apart from the node, so nothing here ensures that the node and this key belong
        /// together.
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
    }
}
