/*
 * Label operations are void calls, and each result is delivered through the matching Complete
 * event, so subscribe first or the outcome is missed.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Elledor.App.Common.Validate.Services.Qualification.Tree.Label
{
	public interface ILabelService
	{
		void CreateLabelAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Tree.Label.ILabel ine);

		/// <summary>
		/// Reads several labels at once by ID, and the results arrive as LabelsEventArgs.
		/// </summary>
		void ReadLabelAsync(String userToken, IEnumerable<Guid> labelIDs);

		void UpdateLabelAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Tree.Label.ILabel ine);

		void DeleteLabelAsync(String userToken, Elledor.App.Common.Validate.Services.Qualification.Tree.Label.ILabel ine);

		/// <summary>
		/// Needs only the token, and ColumnsEventArgs come back through
		/// GetLabelValidationAsyncComplete.
		/// </summary>
		void GetLabelValidationAsync(String userToken);

		event Elledor.App.Common.Validate.Services.Events.CreateLabelEventHandler CreateLabelAsyncComplete;

		event Elledor.App.Common.Validate.Services.Events.ReadLabelEventHandler ReadLabelAsyncComplete;

		event Elledor.App.Common.Validate.Services.Events.UpdateLabelEventHandler UpdateLabelAsyncComplete;

		event Elledor.App.Common.Validate.Services.Events.DeleteLabelEventHandler DeleteLabelAsyncComplete;

		event Elledor.App.Common.Validate.Services.Events.LabelValidationEventHandler GetLabelValidationAsyncComplete;
	}
}
