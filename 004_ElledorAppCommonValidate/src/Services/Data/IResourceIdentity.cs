/*
 * Carries only a resource's Guid key.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Data
{
    public interface IResourceIdentity
    {
        Guid ResourceID { get; set; }
    }
}
