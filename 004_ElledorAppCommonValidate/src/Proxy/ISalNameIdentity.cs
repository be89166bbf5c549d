/*
 * Exposes only a read-only Name and inherits no identity interfaces.
 */
using System;
namespace Elledor.App.Common.Validate.Proxy
{
	public interface ISalNameIdentity
	{
		String Name { get; }
	}
}
