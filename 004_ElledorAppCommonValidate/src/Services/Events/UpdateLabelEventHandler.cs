/*
 * Type of ILabelService.UpdateLabelAsyncComplete, and it carries LabelEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateLabelEventHandler(Object sender, LabelEventArgs e);
}
