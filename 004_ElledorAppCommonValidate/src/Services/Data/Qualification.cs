/*
 * Models qualifications in three layers: a Guid identity, an entity adding organization, code,
 * description and resource kind and type, and a detailed entity adding a list of metrics.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Data {
    public class QualificationIdentity : Elledor.App.Common.Validate.Services.Qualification.IQualificationIdentity {

        public System.Guid QualificationID { get { return _QualificationID; } set { _QualificationID = value; } }
        private System.Guid _QualificationID;
    }

    public class QualificationEntity
        : QualificationIdentity, Elledor.App.Common.Validate.Services.Qualification.IQualificationEntity {

        public System.Guid OrganizationID { get { return _OrganizationID; } set { _OrganizationID = value; } }
        private System.Guid _OrganizationID;

        /// <summary>
        /// Unlike the equipment and responder entities, these strings start null rather than empty.
        /// </summary>
        public string Code { get { return _Code; } set { _Code = value; } }
        private string _Code;

        public string Description { get { return _Description; } set { _Description = value; } }
        private string _Description;

        public string ResourceKind { get { return _ResourceKind; } set { _ResourceKind = value; } }
        private string _ResourceKind;

        public string ResourceType { get { return _ResourceType; } set { _ResourceType = value; } }
        private string _ResourceType;
    }

    public class QualificationDetailedEntity
        : QualificationEntity {
        public System.Collections.Generic.List<Metric> Metrics { get { return _Metrics; } set { _Metrics = value; } }
        /// <summary>
        /// Starts null; a detailed entity built with the default constructor has no list until one
        /// is assigned.
        /// </summary>
        private System.Collections.Generic.List<Metric> _Metrics;
    }
}
