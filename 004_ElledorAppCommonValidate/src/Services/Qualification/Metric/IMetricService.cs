/*
 * Metric operations are void calls whose results come back through the matching Complete events,
 * so handlers must be attached before a call to see its result.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Elledor.App.Common.Validate.Services.Events;
using Elledor.App.Common.Validate.Services.Qualification.Metric;

namespace Elledor.App.Common.Validate.Services.Qualification.Metric
{
	public interface IMetricService
	{
		void CreateMetricAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Metric.IMetricEntity ine);

		/// <summary>
		/// Reads the metrics for a set of qualification IDs in one call, not for a single parent,
		/// and the results arrive as MetricsEventArgs.
		/// </summary>
		void ReadMetricAsync(String userToken, IEnumerable<Guid> qualificationIDs);

		void UpdateMetricAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Metric.IMetricEntity ine);

		void DeleteMetricAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Metric.IMetricEntity ine);

		/// <summary>
		/// Needs only the token, and the result comes back through GetMetricValidationAsyncComplete
		/// as ColumnsEventArgs.
		/// </summary>
		void GetMetricValidationAsync(String userToken);

		event CreateMetricEventHandler CreateMetricAsyncComplete;

		event ReadMetricEventHandler ReadMetricAsyncComplete;

		event UpdateMetricEventHandler UpdateMetricAsyncComplete;

		event DeleteMetricEventHandler DeleteMetricAsyncComplete;

		event MetricValidationEventHandler GetMetricValidationAsyncComplete;
	}
}
