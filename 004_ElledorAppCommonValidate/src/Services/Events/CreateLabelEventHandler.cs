/*
 * Type of ILabelService.CreateLabelAsyncComplete, and it carries LabelEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateLabelEventHandler(Object sender, LabelEventArgs e);
}
