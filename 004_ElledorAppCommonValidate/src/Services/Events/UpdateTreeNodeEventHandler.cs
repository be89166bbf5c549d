/*
 * Type of ITreeNodeService.UpdateTreeNodeAsyncComplete, and it carries TreeNodeEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateTreeNodeEventHandler(Object sender, TreeNodeEventArgs e);
}
