/*
 * Identity that is cloneable and can be compared and equated with plain strings, and that also
 * carries a source, a description and a key.
 */
using System;
namespace Elledor.App.Common.Validate.Proxy
{
	public interface IProxyIdentity : IComparable, ICloneable, IComparable<String>, IEquatable<String>
	{
		int EntitySource { get; }

		String Identity { get; set; }

		String Description { get; set; }

		int PrimaryKey { get; set; }
	}
}
