/*
 * Equipment record keyed by organization and equipment IDs, with code, make, model, description,
 * year, type and in-service date.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Equipment
{
    public interface IEquipmentEntity : Organization.IOrganizationIdentity,IEquipmentIdentity
    {
        String IdentityCode { get; set; }
        String ManufactureMake { get; set; }
        String Model { get; set; }
        String Description { get; set; }
        Int32 ManufactureYear { get; set; }
        String EquipmentType { get; set; }
        /// <summary>
        /// DateTime is a value type, so this property can never hold null.
        /// </summary>
        DateTime InServiceDate { get; set; }
    }
}
