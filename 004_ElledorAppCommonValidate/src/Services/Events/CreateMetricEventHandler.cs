/*
 * Type of IMetricService.CreateMetricAsyncComplete, and it carries MetricEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateMetricEventHandler(Object sender, MetricEventArgs e);
}
