/*
 * Carries only the qualification's Guid key.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Qualification
{
    public interface IQualificationIdentity
    {
        Guid QualificationID { get; set; }
    }
}
