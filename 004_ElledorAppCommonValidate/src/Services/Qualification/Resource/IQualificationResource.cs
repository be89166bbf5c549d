/*
 * Links a qualification ID to the metric values recorded for it, each a pair of MetricType and
 * Value strings.
 */
using System;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate.Services.Qualification.Resource
{
    public interface IQualificationResource
    {
        Guid QualificationID { get; set; }

        IEnumerable<Resource.Metric.IMetricValue> MetricValues { get; set; }
    }
}
