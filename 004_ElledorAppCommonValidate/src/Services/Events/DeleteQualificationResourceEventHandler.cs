/*
 * Type of IQualificationResourceService.DeleteResourceQualificationAsyncComplete, and it carries
 * QualificationResourceEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteQualificationResourceEventHandler(Object sender, QualificationResourceEventArgs e);
}
