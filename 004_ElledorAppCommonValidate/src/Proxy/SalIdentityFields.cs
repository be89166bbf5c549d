namespace Elledor.App.Common.Validate.Proxy
{
	/// <summary>
	/// Indexes of the leading fields of an identity string.
	/// </summary>
	public enum SalIdentityFields : int
	{
		EntityTypeCode = 0,
		EntityType = 1,
		EntityCode = 2
	}
}
