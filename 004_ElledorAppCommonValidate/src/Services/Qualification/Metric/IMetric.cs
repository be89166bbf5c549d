/*
 * Definition of one metric: its type, a description, the content type of its value, a default,
 * required and editable flags, a maximum length and bounds.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Qualification.Metric
{
    public interface IMetric
    {
        String MetricType { get; set; }
        String Description { get; set; }
        String ValueContentType { get; set; }
        String DefaultValue { get; set; }
        Boolean Required { get; set; }
        Boolean Editable { get; set; }
        Int32 MaxLength { get; set; }
        /// <summary>
        /// Minimum and maximum are strings, each with a companion equation string, and nothing here
        /// parses or checks them.
        /// </summary>
        String ValueMinimim { get; set; }
        String ValueMinimimEquation { get; set; }
        String ValueMaximum { get; set; }
        String ValueMaximumEquation { get; set; }
    }
}
