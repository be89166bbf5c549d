/*
 * Type of ICompanyEquipmentService.DeleteEquipmentAsyncComplete, and it carries
 * CompanyEquipmentEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteCompanyEquipmentEventHandler(Object sender, CompanyEquipmentEventArgs e);
}
