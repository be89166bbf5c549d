/*
 * One metric reading: the metric type and its value, both held as strings.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Qualification.Resource.Metric
{
    public interface IMetricValue
    {
        String MetricType { get; set; }
        String Value { get; set; }
    }
}
