/*
 * Takes a login entity without any user token, and the outcome arrives only through
 * CreateLoginAsyncComplete.
 */
using Elledor.App.Common.Validate.Services.Events;

namespace Elledor.App.Common.Validate.Services.Login
{
	public interface ILoginService
	{
		void CreateLoginAsync(Elledor.App.Common.Validate.Services.Login.ILoginEntity ice);

		event CreateLoginEventHandler CreateLoginAsyncComplete;
	}
}
