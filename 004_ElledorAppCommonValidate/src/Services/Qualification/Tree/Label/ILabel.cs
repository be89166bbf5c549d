/*
 * Tree label with its own ID and an organization ID, plus a label type and a description.
 */
using System;
using Elledor.App.Common.Validate.Services.Data;

namespace Elledor.App.Common.Validate.Services.Qualification.Tree.Label
{
    public interface ILabel : ILabelIdentity ,Organization.IOrganizationIdentity
    {
        String TreeLabelType { get; set; }
        String Description { get; set; }
    }
}
