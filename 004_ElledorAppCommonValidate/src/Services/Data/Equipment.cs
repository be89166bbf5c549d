/*
 * Models equipment records in three layers: an identity holding only the Guid, an entity adding
 * organization, descriptive text, year and in-service date, and a detailed entity adding
 * qualifications and a note. Each layer derives from the one before, so a detailed entity can be
 * passed wherever an identity or entity is expected.
 */
using System;
using Elledor.App.Common.Validate.Services.Note;

namespace Elledor.App.Common.Validate.Services.Data {
    public class EquipmentIdentity
        : Elledor.App.Common.Validate.Services.Equipment.IEquipmentIdentity {

        public System.Guid EquipmentID { get { return _EquipmentID; } set { _EquipmentID = value; } }
        private System.Guid _EquipmentID;
    }

    public class EquipmentEntity
        : EquipmentIdentity, Elledor.App.Common.Validate.Services.Equipment.IEquipmentEntity {

        public System.Guid OrganizationID { get { return _OrganizationID; } set { _OrganizationID = value; } }
        private System.Guid _OrganizationID;

        public string IdentityCode { get { return _IdentityCode; } set { _IdentityCode = value; } }
        private string _IdentityCode = string.Empty;

        public string ManufactureMake { get { return _ManufactureMake; } set { _ManufactureMake = value; } }
        private string _ManufactureMake = string.Empty;

        public string Model { get { return _Model; } set { _Model = value; } }
        private string _Model = string.Empty;

        public string Description { get { return _Description; } set { _Description = value; } }
        private string _Description = string.Empty;

        public int ManufactureYear { get { return _ManufactureYear; } set { _ManufactureYear = value; } }
        /// <summary>
        /// An unassigned year reads as int.MinValue, not 0, and an unassigned in-service date as
        /// DateTime.MinValue; code testing for a missing value has to compare against these.
        /// </summary>
        private int _ManufactureYear = int.MinValue;

        public string EquipmentType { get { return _EquipmentType; } set { _EquipmentType = value; } }
        private string _EquipmentType = string.Empty;

        public System.DateTime InServiceDate { get { return _InServiceDate; } set { _InServiceDate = value; } }
        private System.DateTime _InServiceDate = System.DateTime.MinValue;
    }

    public class EquipmentDetailedEntity : EquipmentEntity, IResourceNote {

        public System.Collections.Generic.List<QualificationResource> Qualifications { get { return _Qualifications; } set { _Qualifications = value; } }
        /// <summary>
        /// Starts null, as does Note, so callers must check before enumerating; the other strings
        /// in this file start empty.
        /// </summary>
        private System.Collections.Generic.List<QualificationResource> _Qualifications;

        public string Note { get { return _Note; } set { _Note = value; } }
        private string _Note;
    }
}
