/*
 * Describes a selectable service entry by its name, its endpoint string and a selection flag.
 */
using System;

namespace Elledor.App.Common.Validate.Interfaces
{
    public interface IWcfService
    {
        String ServiceName { get; set; }

        String ServiceEndpoint { get; set; }

        Boolean Selected { get; set; }
    }
}
