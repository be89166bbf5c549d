/*
 * Type of ILabelService.ReadLabelAsyncComplete, and it takes the plural LabelsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadLabelEventHandler(Object sender, LabelsEventArgs e);
}
