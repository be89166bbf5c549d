namespace Elledor.App.Common.Validate.Sockets
{
	/// <summary>
	/// Enumerations for Application Data package
	/// </summary>
	public class Enumerations
	{
		/// <summary>
		/// Family Type
		/// 0 = IP4, 1 = IP6
		/// </summary>
		public enum Family : int
		{
			IP4 = 0,
			/// <summary>
			/// IP6 takes the next value, 1, so reordering the members changes stored values.
			/// </summary>
			IP6
		}

		public Enumerations()
		{
		}
	}
}
