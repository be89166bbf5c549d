/*
 * An ISalIdentity that also exposes a read-only organization ID along with country, state and type
 * code strings.
 */
using System;
namespace Elledor.App.Common.Validate.Proxy
{
	public interface ISalOrganizationIdentity : ISalIdentity, IProxyIdentity, IComparable, ICloneable, IComparable<String>, IEquatable<String>
	{
		String SalOrgCountryCode { get; }
		String SalOrgID { get; }
		String SalOrgStateCode { get; }
		String SalOrgTypeCode { get; }
	}
}
