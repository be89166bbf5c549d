/*
 * Type of ITreeNodeService.DeleteTreeNodeAsyncComplete, and it carries TreeNodeEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteTreeNodeEventHandler(Object sender, TreeNodeEventArgs e);
}
