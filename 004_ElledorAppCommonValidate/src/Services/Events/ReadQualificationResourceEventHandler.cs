/*
 * Type of IQualificationResourceService.ReadResourceQualificationAsyncComplete, and it takes
 * QualificationResourcesEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadQualificationResourceEventHandler(Object sender, QualificationResourcesEventArgs e);
}
