/*
 * Links between resources and qualifications are created, read, updated and deleted through void
 * calls, and every outcome is reported by the matching Complete event rather than by a return
 * value, so callers need to subscribe before calling.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Elledor.App.Common.Validate.Services.Events;
using Elledor.App.Common.Validate.Services.Qualification.Resource;

namespace Elledor.App.Common.Validate.Services.Qualification.Resource
{
	public interface IQualificationResourceService
	{
		/// <summary>
		/// The entity carries a resource ID, a qualification ID and metric values together, so one
		/// call can store the link with its readings.
		/// </summary>
		void CreateResourceQualificationAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Resource.IQualificationResourceEntity iqe);

		/// <summary>
		/// Takes many resource IDs at once, and all matches arrive together as
		/// QualificationResourcesEventArgs.
		/// </summary>
		void ReadResourceQualificationAsync(String userToken, IEnumerable<Guid> resourceIDs);

		void UpdateResourceQualificationAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Resource.IQualificationResourceEntity iqe);

		void DeleteResourceQualificationAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Resource.IQualificationResourceEntity iqe);

		/// <summary>
		/// Needs only the token, and the column rules arrive through
		/// GetResourceQualificationValidationAsyncComplete.
		/// </summary>
		void GetResourceQualificationValidationAsync(String userToken);

		event CreateQualificationResourceEventHandler CreateResourceQualificationAsyncComplete;

		event ReadQualificationResourceEventHandler ReadResourceQualificationAsyncComplete;

		event UpdateQualificationResourceEventHandler UpdateResourceQualificationAsyncComplete;

		event DeleteQualificationResourceEventHandler DeleteResourceQualificationAsyncComplete;

		event ResourceQualificationValidationEventHandler GetResourceQualificationValidationAsyncComplete;
	}
}
