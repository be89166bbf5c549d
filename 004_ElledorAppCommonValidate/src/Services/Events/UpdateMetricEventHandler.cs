/*
 * Type of IMetricService.UpdateMetricAsyncComplete, and it carries MetricEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateMetricEventHandler(Object sender, MetricEventArgs e);
}
