/*
 * Type of IMetricService.DeleteMetricAsyncComplete, and it carries MetricEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteMetricEventHandler(Object sender, MetricEventArgs e);
}
