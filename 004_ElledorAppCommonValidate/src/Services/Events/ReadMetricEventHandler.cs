/*
 * Type of IMetricService.ReadMetricAsyncComplete, and it takes the plural MetricsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadMetricEventHandler(Object sender, MetricsEventArgs e);
}
