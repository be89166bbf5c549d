/*
 * Plain data holders for a qualification. The base type pairs a qualification Guid with a sequence
 * of metric values, and the entity type adds a resource Guid. The properties store exactly what
 * they are given, so MetricValues is null until it is set and a caller's collection is kept by
 * reference, not copied.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Elledor.App.Common.Validate.Services.Qualification.Resource.Metric;
using Elledor.App.Common.Validate.Services.Qualification.Resource;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class QualificationResource : IQualificationResource
    {
        private Guid _QualificationID;
        private IEnumerable<IMetricValue> _MetricValues;

        public Guid QualificationID
        {
            get
            {
                return _QualificationID;
            }
            set
            {
                _QualificationID = value;
            }
        }

        public IEnumerable<IMetricValue> MetricValues
        {
            get
            {
                return _MetricValues;
            }
            set
            {
                _MetricValues = value;
            }
        }

        public QualificationResource() { }
    }

    public class QualificationResourceEntity : QualificationResource, IQualificationResourceEntity
    {
        /// <summary>
        /// Like QualificationID, this Guid is Guid.Empty until it is assigned.
        /// </summary>
        private Guid _ResourceID;

        public Guid ResourceID
        {
            get
            {
                return _ResourceID;
            }
            set
            {
                _ResourceID = value;
            }
        }

        public QualificationResourceEntity() : base() { }
    }
}
