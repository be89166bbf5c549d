/*
 * Models responders in three layers like the equipment types: a Guid identity, an entity adding
 * organization, identity code, name parts, rank, hire and termination dates and status, and a
 * detailed entity adding qualifications and a note.
 */
using System;
using Elledor.App.Common.Validate.Services.Note;

namespace Elledor.App.Common.Validate.Services.Data {
    public class ResponderIdentity
        : Elledor.App.Common.Validate.Services.Responder.IResponderIdentity {

        public System.Guid ResponderID { get { return _ResponderID; } set { _ResponderID = value; } }
        private System.Guid _ResponderID;
    }

    public class ResponderEntity
        : ResponderIdentity, Elledor.App.Common.Validate.Services.Responder.IResponderEntity {

        public System.Guid OrganizationID { get { return _OrganizationID; } set { _OrganizationID = value; } }
        private System.Guid _OrganizationID;

        public string IdentityCode { get { return _IdentityCode; } set { _IdentityCode = value; } }
        private string _IdentityCode = string.Empty;

        public string LastName { get { return _LastName; } set { _LastName = value; } }
        private string _LastName = string.Empty;

        public string FirstName { get { return _FirstName; } set { _FirstName = value; } }
        private string _FirstName = string.Empty;

        public string MiddleName { get { return _MiddleName; } set { _MiddleName = value; } }
        private string _MiddleName = string.Empty;

        public string NameTitle { get { return _NameTitle; } set { _NameTitle = value; } }
        private string _NameTitle = string.Empty;

        public string NameSuffix { get { return _NameSuffix; } set { _NameSuffix = value; } }
        private string _NameSuffix = string.Empty;

        public string Rank { get { return _Rank; } set { _Rank = value; } }
        private string _Rank = string.Empty;

        /// <summary>
        /// Both dates read DateTime.MinValue until assigned, so a responder with no termination
        /// date reports MinValue rather than null.
        /// </summary>
        public System.DateTime HireDate { get { return _HireDate; } set { _HireDate = value; } }
        private System.DateTime _HireDate = System.DateTime.MinValue;

        public System.DateTime TerminationDate { get { return _TerminationDate; } set { _TerminationDate = value; } }
        private System.DateTime _TerminationDate = System.DateTime.MinValue;

        /// <summary>
        /// Status starts null while every other string in ResponderEntity starts empty, so callers
        /// comparing it need a null check.
        /// </summary>
        public string Status { get { return _Status; } set { _Status = value; } }
        private string _Status;
    }

    /// <summary>
    /// Qualifications and Note start null; this type implements IResourceNote through Note, as
    /// EquipmentDetailedEntity does.
    /// </summary>
    public class ResponderDetailedEntity : ResponderEntity, IResourceNote {

        public System.Collections.Generic.List<QualificationResource> Qualifications { get { return _Qualifications; } set { _Qualifications = value; } }
        private System.Collections.Generic.List<QualificationResource> _Qualifications;

        public string Note { get { return _Note; } set { _Note = value; } }
        private string _Note;
    }
}
