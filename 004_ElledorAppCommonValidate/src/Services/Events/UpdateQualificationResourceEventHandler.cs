/*
 * Type of IQualificationResourceService.UpdateResourceQualificationAsyncComplete, and it carries
 * QualificationResourceEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateQualificationResourceEventHandler(Object sender, QualificationResourceEventArgs e);
}
