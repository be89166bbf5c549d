/*
 * Type of ITreeNodeService.CreateTreeNodeAsyncComplete, and it carries TreeNodeEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateTreeNodeEventHandler(Object sender, TreeNodeEventArgs e);
}
