/*
 * Callback for equipment deletion that takes EquipmentEventArgs, the same arguments as create and
 * update.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteEquipmentEventHandler(Object sender, EquipmentEventArgs e);
}
