/*
 * Represents one tree node by its type, its Guid key and a list of child nodes of the same class,
 * which makes the structure recursive. The node does not check its children against any type
 * rules.
 */
using System;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Qualification.Tree;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Tree node with its child nodes
    /// </summary>
    public class TreeNode : ITreeNode
    {
        /// <summary>
        /// Type of Tree Node
        /// </summary>
        private TreeNodeTypes _NodeType;
        public TreeNodeTypes NodeType
        {
            get
            {
                return this._NodeType;
            }
            set
            {
                this._NodeType = value;
            }
        }

        /// <summary>
        /// NodeID from DM
        /// </summary>
        private Guid _NodeID = Guid.Empty;
        public Guid NodeID
        {
            get
            {
                return this._NodeID;
            }
            set
            {
                this._NodeID = value;
            }
        }

        /// <summary>
        /// Child nodes
        /// </summary>
        private List<TreeNode> _Nodes = null;
        /// <summary>
        /// Null until assigned, so a leaf may hold a null list rather than an empty one, and code
        /// that walks the tree must allow for both.
        /// </summary>
        public List<TreeNode> Nodes
        {
            get
            {
                return this._Nodes;
            }
            set
            {
                this._Nodes = value;
            }
        }
    }
}
