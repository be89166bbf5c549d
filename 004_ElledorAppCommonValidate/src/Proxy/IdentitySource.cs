namespace Elledor.App.Common.Validate.Proxy
{
	/// <summary>
	/// Source code, the first field of every identity string.
	/// </summary>
	public enum IdentitySource : int
	{
		Internal = 0
	}
}
