/*
 * Responder 4 and Equipment 6 match Enum_ProxySalIDType, but Company 10 shares Team's number
 * there.
 */
namespace Elledor.App.Common.Validate.Proxy
{
	public enum Enum_ProxySalIDTypeQual : int
	{
		Responder = 4,
		Equipment = 6,
		Company = 10
	}
}
