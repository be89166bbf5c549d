using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Type of ITreeNodeService.GetTreeNodeValidationAsyncComplete, and it takes
    /// TreeNodeTypeDefinitionEventArgs.
    /// </summary>
    public delegate void TreeNodeTypeDefinitionEventHandler(Object sender, TreeNodeTypeDefinitionEventArgs e);
}
