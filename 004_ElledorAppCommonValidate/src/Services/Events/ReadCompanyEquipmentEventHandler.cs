/*
 * Type of ICompanyEquipmentService.ReadEquipmentAsyncComplete, and it takes the plural
 * CompanyEquipmentsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadCompanyEquipmentEventHandler(Object sender, CompanyEquipmentsEventArgs e);
}
