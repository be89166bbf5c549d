/*
 * Carries only the responder's Guid key.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Responder
{
    public interface IResponderIdentity
    {
        Guid ResponderID { get; set; }
    }
}
