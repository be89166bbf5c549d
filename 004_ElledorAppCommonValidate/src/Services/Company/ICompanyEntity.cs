/*
 * Company record keyed by both an organization ID and a company ID, with a name, a NimsType, a
 * designation and an active flag.
 */
using System;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Services.Company
{
    public interface ICompanyEntity : Organization.IOrganizationIdentity,ICompanyIdentity
	{
		String Name { get; set; }
		String NimsType { get; set; }
		String Designation { get; set; }
		bool IsActive { get; set; }
	}
}
