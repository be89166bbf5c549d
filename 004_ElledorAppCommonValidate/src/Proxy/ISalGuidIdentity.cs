/*
 * Adds a read-only Guid to the ISalIdentity contract.
 */
using System;
namespace Elledor.App.Common.Validate.Proxy
{
	public interface ISalGuidIdentity : ISalIdentity, IProxyIdentity, IComparable, ICloneable, IComparable<String>, IEquatable<String>
	{
		Guid GUID { get; }
	}
}
