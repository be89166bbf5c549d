/*
 * Type of ILoginService.CreateLoginAsyncComplete, and it carries LoginEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateLoginEventHandler(Object sender, LoginEventArgs e);
}
