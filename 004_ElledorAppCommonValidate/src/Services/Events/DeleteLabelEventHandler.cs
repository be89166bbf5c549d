/*
 * Type of ILabelService.DeleteLabelAsyncComplete, and it carries LabelEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteLabelEventHandler(Object sender, LabelEventArgs e);
}
