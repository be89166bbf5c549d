/*
 * Type of ICompanyEquipmentService.UpdateEquipmentAsyncComplete, and it carries
 * CompanyEquipmentEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateCompanyEquipmentEventHandler(Object sender, CompanyEquipmentEventArgs e);
}
