/*
 * Callback that takes EquipmentDetailsEventArgs, which is separate from the plural
 * EquipmentsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadEquipmentDetailsEventHandler(Object sender, EquipmentDetailsEventArgs e);
}
