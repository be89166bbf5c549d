/*
 * Extends IProxyIdentity with a read-only numeric entity type and a string ID.
 */
using System;
namespace Elledor.App.Common.Validate.Proxy
{
	public interface ISalIdentity : IProxyIdentity, IComparable, ICloneable, IComparable<String>, IEquatable<String>
	{
		int EntityType { get; }
		String ID { get; }
	}
}
