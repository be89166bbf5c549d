/*
 * Type of IQualificationResourceService.CreateResourceQualificationAsyncComplete, and it carries
 * QualificationResourceEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateQualificationResourceEventHandler(Object sender, QualificationResourceEventArgs e);
}
