/*
 * The user ID and password pair passed to ILoginService.CreateLoginAsync.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Login
{
    public interface ILoginEntity
    {
        String UserID { get; set; }
        String Password { get; set; }
    }
}
