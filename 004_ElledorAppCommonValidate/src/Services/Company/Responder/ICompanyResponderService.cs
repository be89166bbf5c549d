/*
 * Company responder operations mirror the equipment service: each void call reports back only
 * through its own Complete event, so handlers should be attached first.
 */
using System;
using Elledor.App.Common.Validate.Services.Events;

namespace Elledor.App.Common.Validate.Services.Company.Responder
{
	public interface ICompanyResponderService
	{
		void CreateResponderAsync(String userToken, Elledor.App.Common.Validate.Services.Company.Responder.ICompanyEntityResponder ire);

		/// <summary>
		/// Takes a single company ID, and the list arrives as CompanyRespondersEventArgs.
		/// </summary>
		void ReadResponderAsync(String userToken, Guid companyID);

		void UpdateResponderAsync(String userToken, Elledor.App.Common.Validate.Services.Company.Responder.ICompanyEntityResponder ire);

		void DeleteResponderAsync(String userToken, Elledor.App.Common.Validate.Services.Company.Responder.ICompanyEntityResponder ire);

		/// <summary>
		/// Takes only the token, and the validation columns come back through
		/// GetResponderValidationAsyncComplete.
		/// </summary>
		void GetResponderValidationAsync(String userToken);

		event CreateCompanyResponderEventHandler CreateResponderAsyncComplete;

		event ReadCompanyResponderEventHandler ReadResponderAsyncComplete;

		event UpdateCompanyResponderEventHandler UpdateResponderAsyncComplete;

		event DeleteCompanyResponderEventHandler DeleteResponderAsyncComplete;

		event CompanyResponderValidationEventHandler GetResponderValidationAsyncComplete;
	}
}
