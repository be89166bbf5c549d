/*
 * Company equipment operations are void calls, and each result comes back through the matching
 * Complete event, so callers should attach handlers before calling.
 */
using System;
using Elledor.App.Common.Validate.Services.Events;

namespace Elledor.App.Common.Validate.Services.Company.Equipment
{
	public interface ICompanyEquipmentService
	{
		void CreateEquipmentAsync(String userToken, Elledor.App.Common.Validate.Services.Company.Equipment.ICompanyEntityEquipment iee);

		/// <summary>
		/// Reads by one company ID instead of by entity, and its results arrive as
		/// CompanyEquipmentsEventArgs.
		/// </summary>
		void ReadEquipmentAsync(String userToken, Guid companyID);

		void UpdateEquipmentAsync(String userToken, Elledor.App.Common.Validate.Services.Company.Equipment.ICompanyEntityEquipment iee);

		void DeleteEquipmentAsync(String userToken, Elledor.App.Common.Validate.Services.Company.Equipment.ICompanyEntityEquipment iee);

		/// <summary>
		/// Takes only the token, and the column rules arrive through
		/// GetEquipmentValidationAsyncComplete.
		/// </summary>
		void GetEquipmentValidationAsync(String userToken);

		event CreateCompanyEquipmentEventHandler CreateEquipmentAsyncComplete;

		event ReadCompanyEquipmentEventHandler ReadEquipmentAsyncComplete;

		event UpdateCompanyEquipmentEventHandler UpdateEquipmentAsyncComplete;

		event DeleteCompanyEquipmentEventHandler DeleteEquipmentAsyncComplete;

		event CompanyEquipmentValidationEventHandler GetEquipmentValidationAsyncComplete;
	}
}
