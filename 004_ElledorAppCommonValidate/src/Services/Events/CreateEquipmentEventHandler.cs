/*
 * Callback that takes EquipmentEventArgs, a type shared with the update and delete equipment
 * delegates.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateEquipmentEventHandler(Object sender, EquipmentEventArgs e);
}
