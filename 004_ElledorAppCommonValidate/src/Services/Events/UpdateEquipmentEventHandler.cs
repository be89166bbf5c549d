/*
 * Callback for equipment updates that takes EquipmentEventArgs, the same arguments as create and
 * delete.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateEquipmentEventHandler(Object sender, EquipmentEventArgs e);
}
