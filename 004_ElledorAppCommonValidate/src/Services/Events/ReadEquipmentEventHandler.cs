/*
 * Callback for equipment reads that takes the plural EquipmentsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadEquipmentEventHandler(Object sender, EquipmentsEventArgs e);
}
