/*
 * Adds the owning resource's Guid to a qualification resource link.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Qualification.Resource
{
    public interface IQualificationResourceEntity : IQualificationResource
    {
        Guid ResourceID { get; set; }
    }
}
