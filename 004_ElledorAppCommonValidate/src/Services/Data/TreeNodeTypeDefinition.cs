using System;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// <Summary>Represents a piece of a TreeNode describing its Type and possible relationships to other TreeNodes.</Summary></summary>
    /// </summary>
    public class TreeNodeTypeDefinition
    {
        /// <summary>
        /// Description of the node type
        /// </summary>
        private readonly string _Description = string.Empty;

        /// <summary>
        /// Type of Tree Node
        /// </summary>
        private readonly TreeNodeTypes _NodeType;

        /// <summary>
        /// List of Tree Node types that are child-able to the current node type
        /// </summary>
        private readonly List<TreeNodeTypes> _ChildTreeNodeTypesAllowed= new List<TreeNodeTypes>() ;

        /// <summary>
        /// Flag designating whether or not the same node type can exist more than once in the immediate children rollups
        /// </summary>
        private readonly bool _AllowDuplicateChildren = false;

        /// <summary>
        /// Flag determining whether the current node type can be a child node within another node
        /// </summary>
        private readonly bool _AllowAsChildNode;

        /// <summary>
        /// Flag determining whether the current node type can be a root node
        /// </summary>
        private readonly bool _AllowAsRootNode;

        /// <summary>
        /// Flag assigning immediate children nodes sorted by node types
        /// </summary>
        private readonly bool _SortChildNodesByNodeType = false;

        /// <summary>
        /// Flag assigning immediate children nodes sorted by node description
        /// </summary>
        private readonly bool _SortChildNodesByDescription = false;

        /// <summary>
        /// default constructor
        /// </summary>
        public TreeNodeTypeDefinition()
        {}

        /// <summary>
        /// constructor initializing all properties
        /// </summary>
        /// <param name="nodeType"></param>
        /// <param name="description"></param>
        /// <param name="childTreeNodeTypesAllowed"></param>
        /// <param name="allowAsChildNode"></param>
        /// <param name="allowAsRootNode"></param>
        /// <param name="sortChildNodesByNodeType"></param>
        /// <param name="sortChildNodesByDescription"></param>
        public TreeNodeTypeDefinition(TreeNodeTypes nodeType, string description, IEnumerable<TreeNodeTypes> childTreeNodeTypesAllowed, bool allowAsChildNode, bool allowAsRootNode, bool sortChildNodesByNodeType, bool sortChildNodesByDescription)
        {
            // All fields are readonly, so a definition cannot change after construction.
            _NodeType = nodeType;
            // Stored exactly as passed; a null description stays null.
            _Description = description;

            // add child node types
            foreach (TreeNodeTypes nodeTypes in childTreeNodeTypesAllowed)
                _ChildTreeNodeTypesAllowed.Add(nodeTypes);

            // assign property flags
            _AllowAsChildNode = allowAsChildNode;
            // The child list is a copy of the argument, so later changes to the caller's sequence
            // do not affect it. A null sequence throws at the foreach above.
            _AllowAsRootNode = allowAsRootNode;

            // we have child nodes to sort
            if (_ChildTreeNodeTypesAllowed.Count > 0)
            {
                // assign property flags
                _SortChildNodesByNodeType = sortChildNodesByNodeType;
                // The sort flags are kept only when at least one child type is allowed; with no
                // children both stay false whatever was passed.
                _SortChildNodesByDescription = sortChildNodesByDescription;
            }
        }

        /// <summary>
        /// <Summary>Type of Tree Node</Summary></summary>
        /// </summary>
        /// <value>The node type.</value>
        public TreeNodeTypes NodeType
        {
            // Fixed by the constructor; the default constructor leaves it at the enum's default
            // value.
            get 
            { 
                return _NodeType; 
            }
        }

        /// <summary>
        /// <Summary>Description of the node type</Summary></summary>
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            // Empty when built with the default constructor.
            get 
            { 
                return _Description; 
            }
        }

        /// <summary>
        /// <Summary>List of Tree Node types that are child-able to the current node type</Summary></summary>
        /// </summary>
        /// <value>The child Tree Node types allowed.</value>
        public List<TreeNodeTypes> ChildTreeNodeTypesAllowed
        {
            // Returns the live internal list, so callers can add or remove types even though the
            // field is readonly.
            get 
            { 
                return _ChildTreeNodeTypesAllowed; 
            }
        }

        /// <summary>
        /// <Summary>Flag designating whether or not the same node type can exist more than once in the immediate children rollups</Summary></summary>
        /// </summary>
        /// <value><c>true</c> if [allow duplicate children]; otherwise, <c>false</c>.</value>
        public bool AllowDuplicateChildren
        {
            // Never set by either constructor, so it is always false.
            get 
            { 
                return _AllowDuplicateChildren; 
            }
        }

        /// <summary>
        /// <Summary>Flag determining whether the current node type can be a child node within another node</Summary></summary>
        /// </summary>
        /// <value><c>true</c> if [allow as child node]; otherwise, <c>false</c>.</value>
        public bool AllowAsChildNode
        {
            // Default constructor leaves it false.
            get 
            { 
                return _AllowAsChildNode; 
            }
        }

        /// <summary>
        /// <Summary>Flag determining whether the current node type can be a root node</Summary></summary>
        /// </summary>
        /// <value><c>true</c> if [allow as root node]; otherwise, <c>false</c>.</value>
        public bool AllowAsRootNode
        {
            // Default constructor leaves it false.
            get 
            { 
                return _AllowAsRootNode; 
            }
        }

        /// <summary>
        /// <Summary>Flag assigning immediate children nodes sorted by node types</Summary></summary>
        /// </summary>
        /// <value><c>true</c> if [sort child nodes by node type]; otherwise, <c>false</c>.</value>
        public bool SortChildNodesByNodeType
        {
            // False whenever no child types were given.
            get 
            { 
                return _SortChildNodesByNodeType; 
            }
        }

        /// <summary>
        /// <Summary>Flag assigning immediate children nodes sorted by node description</Summary></summary>
        /// </summary>
        /// <value><c>true</c> if [sort child nodes by description]; otherwise, <c>false</c>.</value>
        public bool SortChildNodesByDescription
        {
            // False whenever no child types were given.
            get 
            { 
                return _SortChildNodesByDescription; 
            }
        }
    }
}
