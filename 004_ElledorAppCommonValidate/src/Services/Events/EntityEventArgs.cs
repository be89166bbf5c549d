/*
 * Event argument classes, each derived from AppEventArgs, that carry either one entity or a list
 * of entities of a given kind. Each class adds a single property over a private field with no
 * checks, so the value is null until it is set, and lists are shared by reference rather than
 * copied. Plural names carry a List and singular names carry one entity. The Details variants
 * carry the detailed entity types instead of the plain ones.
 */
using System.Collections.Generic;
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Data;

namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Column definitions keyed by string; lookups use the default case-sensitive ordinal string
    /// comparison unless the assigned dictionary was built with another comparer.
    /// </summary>
    public class ColumnsEventArgs : AppEventArgs
    {
        private Dictionary<string, clsColumn> _ColumnDefs;
        public Dictionary<string, clsColumn> ColumnDefs { get { return _ColumnDefs; } set { _ColumnDefs = value; } }
    }

    /// <summary>
    /// The plural "Equipments" class carries a list of company equipment, while
    /// CompanyEquipmentEventArgs below carries a single entity.
    /// </summary>
    public class CompanyEquipmentsEventArgs : AppEventArgs
    {
        private List<CompanyEquipmentEntity> _Equipment;
        public List<CompanyEquipmentEntity> Equipment { get { return _Equipment; } set { _Equipment = value; } }
    }

    public class CompanyEquipmentEventArgs : AppEventArgs
    {
        private CompanyEquipmentEntity _Equipment;
        public CompanyEquipmentEntity Equipment { get { return _Equipment; } set { _Equipment = value; } }
    }

    public class NotesEventArgs : AppEventArgs
    {
        private List<NoteEntity> _Notes;
        public List<NoteEntity> Notes { get { return _Notes; } set { _Notes = value; } }
    }

    public class NoteEventArgs : AppEventArgs
    {
        private NoteEntity _Note;
        public NoteEntity Note { get { return _Note; } set { _Note = value; } }
    }

    public class CompanyRespondersEventArgs : AppEventArgs
    {
        private List<CompanyResponderEntity> _Responders;
        public List<CompanyResponderEntity> Responders { get { return _Responders; } set { _Responders = value; } }
    }

    public class CompanyResponderEventArgs : AppEventArgs
    {
        private CompanyResponderEntity _Responder;
        public CompanyResponderEntity Responder { get { return _Responder; } set { _Responder = value; } }
    }

    /// <summary>
    /// Carries CompanyDetailedEntity items, while CompaniesEventArgs carries plain CompanyEntity
    /// items; handlers must check which one an event raises.
    /// </summary>
    public class CompanyDetailsEventArgs : AppEventArgs
    {
        private List<CompanyDetailedEntity> _Companies;
        public List<CompanyDetailedEntity> Companies { get { return _Companies; } set { _Companies = value; } }
    }

    public class CompaniesEventArgs : AppEventArgs
    {
        private List<CompanyEntity> _Companies;
        public List<CompanyEntity> Companies { get { return _Companies; } set { _Companies = value; } }
    }

    public class CompanyEventArgs : AppEventArgs
    {
        private CompanyEntity _Company;
        public CompanyEntity Company { get { return _Company; } set { _Company = value; } }
    }

    public class ResponderDetailsEventArgs : AppEventArgs
    {
        private List<ResponderDetailedEntity> _Responders;
        public List<ResponderDetailedEntity> Responders { get { return _Responders; } set { _Responders = value; } }
    }

    public class RespondersEventArgs : AppEventArgs
    {
        private List<ResponderEntity> _Responders;
        public List<ResponderEntity> Responders { get { return _Responders; } set { _Responders = value; } }
    }

    public class ResponderEventArgs : AppEventArgs
    {
        private ResponderEntity _Responder;
        public ResponderEntity Responder { get { return _Responder; } set { _Responder = value; } }
    }

    public class EquipmentDetailsEventArgs : AppEventArgs
    {
        private List<EquipmentDetailedEntity> _Equipment;
        public List<EquipmentDetailedEntity> Equipment { get { return _Equipment; } set { _Equipment = value; } }
    }

    public class EquipmentsEventArgs : AppEventArgs
    {
        private List<EquipmentEntity> _Equipment;
        public List<EquipmentEntity> Equipment { get { return _Equipment; } set { _Equipment = value; } }
    }

    public class EquipmentEventArgs : AppEventArgs
    {
        private EquipmentEntity _Equipment;
        public EquipmentEntity Equipment { get { return _Equipment; } set { _Equipment = value; } }
    }

    /// <summary>
    /// Each item is a QualificationResourceEntity, so it brings a ResourceID along with the
    /// QualificationID and MetricValues inherited from QualificationResource.
    /// </summary>
    public class QualificationResourcesEventArgs : AppEventArgs
    {
        private List<QualificationResourceEntity> _Qualifications;
        public List<QualificationResourceEntity> Qualifications { get { return _Qualifications; } set { _Qualifications = value; } }
    }

    public class QualificationResourceEventArgs : AppEventArgs
    {
        private QualificationResourceEntity _Qualification;
        public QualificationResourceEntity Qualification { get { return _Qualification; } set { _Qualification = value; } }
    }

    /// <summary>
    /// A list of metrics here, against a single MetricEntity in MetricEventArgs; neither checks for
    /// null or empty values.
    /// </summary>
    public class MetricsEventArgs : AppEventArgs
    {
        private List<MetricEntity> _Metrics;
        public List<MetricEntity> Metrics { get { return _Metrics; } set { _Metrics = value; } }
    }

    public class MetricEventArgs : AppEventArgs
    {
        private MetricEntity _Metric;
        public MetricEntity Metric { get { return _Metric; } set { _Metric = value; } }
    }

    /// <summary>
    /// Detailed counterpart of QualificationsEventArgs, carrying QualificationDetailedEntity items
    /// instead of QualificationEntity.
    /// </summary>
    public class QualificationDetailsEventArgs : AppEventArgs
    {
        private List<QualificationDetailedEntity> _Qualifications;
        public List<QualificationDetailedEntity> Qualifications { get { return _Qualifications; } set { _Qualifications = value; } }
    }

    public class QualificationsEventArgs : AppEventArgs
    {
        private List<QualificationEntity> _Qualifications;
        public List<QualificationEntity> Qualifications { get { return _Qualifications; } set { _Qualifications = value; } }
    }

    public class QualificationEventArgs : AppEventArgs
    {
        private QualificationEntity _Qualification;
        public QualificationEntity Qualification { get { return _Qualification; } set { _Qualification = value; } }
    }
}
