/*
 * Eleven validation delegates that all share the sender and ColumnsEventArgs shape, so one method
 * can handle any of them, but a delegate instance of one type cannot be subscribed to another
 * type's event.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CompanyValidationEventHandler(Object sender, ColumnsEventArgs e);
    /// <summary>
    /// Type of ICompanyResponderService.GetResponderValidationAsyncComplete.
    /// </summary>
    public delegate void CompanyResponderValidationEventHandler(Object sender, ColumnsEventArgs e);
    /// <summary>
    /// Type of ICompanyEquipmentService.GetEquipmentValidationAsyncComplete.
    /// </summary>
    public delegate void CompanyEquipmentValidationEventHandler(Object sender, ColumnsEventArgs e);

    public delegate void EquipmentValidationEventHandler(Object sender, ColumnsEventArgs e);

    /// <summary>
    /// These three are the types of the label, metric and note services' validation events.
    /// </summary>
    public delegate void LabelValidationEventHandler(Object sender, ColumnsEventArgs e);
    public delegate void MetricValidationEventHandler(Object sender, ColumnsEventArgs e);
    public delegate void NoteValidationEventHandler(Object sender, ColumnsEventArgs e);

    public delegate void OrganizationValidationEventHandler(Object sender, ColumnsEventArgs e);
    public delegate void QualificationValidationEventHandler(Object sender, ColumnsEventArgs e);
    /// <summary>
    /// Type of IQualificationResourceService.GetResourceQualificationValidationAsyncComplete, whose
    /// name puts Resource before Qualification.
    /// </summary>
    public delegate void ResourceQualificationValidationEventHandler(Object sender, ColumnsEventArgs e);
    public delegate void ResponderValidationEventHandler(Object sender, ColumnsEventArgs e);
}
