namespace Elledor.App.Common.Validate.Services.Qualification.Metric
{
    /// <summary>
    /// A metric together with the qualification it belongs to.
    /// </summary>
    public interface IMetricEntity : IMetric, IQualificationIdentity
    {
    }
}
