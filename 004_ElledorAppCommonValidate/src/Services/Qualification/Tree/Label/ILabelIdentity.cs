/*
 * Carries only the label's Guid key.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Qualification.Tree.Label
{
    public interface ILabelIdentity
    {
        Guid LabelID { get; set; }
    }
}
