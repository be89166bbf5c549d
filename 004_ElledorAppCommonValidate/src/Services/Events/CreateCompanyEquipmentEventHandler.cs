/*
 * Type of ICompanyEquipmentService.CreateEquipmentAsyncComplete, and it carries
 * CompanyEquipmentEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateCompanyEquipmentEventHandler(Object sender, CompanyEquipmentEventArgs e);
}
