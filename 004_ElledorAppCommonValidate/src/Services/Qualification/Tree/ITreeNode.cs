/*
 * Tree node with a type, a Guid and a list of Data.TreeNode children, so trees can nest.
 */
using System;
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Data;

namespace Elledor.App.Common.Validate.Services.Qualification.Tree
{
    public interface ITreeNode
    {
        Data.TreeNodeTypes NodeType { get; set; }
        Guid NodeID { get; set; }
        List<Data.TreeNode> Nodes { get; set; }
    }
}
