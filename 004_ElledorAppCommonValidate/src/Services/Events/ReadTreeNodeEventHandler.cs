/*
 * Type of ITreeNodeService.ReadTreeNodeAsyncComplete, and it takes the singular TreeNodeEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Unlike most reads, this one uses the same singular TreeNodeEventArgs as create, update and
    /// delete.
    /// </summary>
    public delegate void ReadTreeNodeEventHandler(Object sender, TreeNodeEventArgs e);
}
