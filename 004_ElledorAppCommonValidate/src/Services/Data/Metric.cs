/*
 * Describes a metric: its type, description, content type and default, whether it is required and
 * editable, a maximum length, and minimum and maximum bounds, each held as text with a companion
 * equation string. MetricEntity adds a qualification Guid to tie the metric to a qualification.
 */
using System;
using Elledor.App.Common.Validate.Services.Qualification.Metric;


namespace Elledor.App.Common.Validate.Services.Data {
    public class Metric : IMetric {
        public string MetricType { get { return _MetricType; } set { _MetricType = value; } }
        private string _MetricType = string.Empty;

        public string Description { get { return _Description; } set { _Description = value; } }
        private string _Description = string.Empty;

        public string ValueContentType { get { return _ValueContentType; } set { _ValueContentType = value; } }
        private string _ValueContentType = string.Empty;

        public string DefaultValue { get { return _DefaultValue; } set { _DefaultValue = value; } }
        private string _DefaultValue = string.Empty;

        public bool Required { get { return _Required; } set { _Required = value; } }
        private bool _Required;

        public bool Editable { get { return _Editable; } set { _Editable = value; } }
        private bool _Editable;

        public int MaxLength { get { return _MaxLength; } set { _MaxLength = value; } }
        /// <summary>
        /// Reads int.MinValue until assigned, not 0, so a zero here is a value that was set.
        /// </summary>
        private int _MaxLength = int.MinValue;

        /// <summary>
        /// The bounds are strings and nothing in this file parses or compares them; they and their
        /// equations default to empty.
        /// </summary>
        public string ValueMinimim { get { return _ValueMinimim; } set { _ValueMinimim = value; } }
        private string _ValueMinimim = string.Empty;

        public string ValueMinimimEquation { get { return _ValueMinimimEquation; } set { _ValueMinimimEquation = value; } }
        private string _ValueMinimimEquation = string.Empty;

        public string ValueMaximum { get { return _ValueMaximum; } set { _ValueMaximum = value; } }
        private string _ValueMaximum = string.Empty;

        public string ValueMaximumEquation { get { return _ValueMaximumEquation; } set { _ValueMaximumEquation = value; } }
        private string _ValueMaximumEquation = string.Empty;
    }

    /// <summary>
    /// Also implements IQualificationIdentity through QualificationID, so it can be used where a
    /// qualification identity is expected.
    /// </summary>
    public class MetricEntity
        : Metric, Elledor.App.Common.Validate.Services.Qualification.IQualificationIdentity, IMetricEntity {

        public System.Guid QualificationID { get { return _QualificationID; } set { _QualificationID = value; } }
        private System.Guid _QualificationID;
    }
}
