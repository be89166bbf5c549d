/*
 * Carries only the equipment's Guid key, which IEquipmentEntity inherits.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Equipment
{
    public interface IEquipmentIdentity
    {
        Guid EquipmentID { get; set; }
    }
}
