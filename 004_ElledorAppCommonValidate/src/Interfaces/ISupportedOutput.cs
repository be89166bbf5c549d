/*
 * Adds settable and read-only flag pairs to the content flags, covering the ID designer, the ID
 * centre and three kinds of card encoding.
 */
using System;

namespace Elledor.App.Common.Validate.Interfaces
{
    public interface ISupportedOutput : ISupportedContent
    {
        Boolean SupportIDDesigner { get; set; }
        Boolean SupportIDCentre { get; set; }
        Boolean SupportSmartCardEncoding { get; set; }
        Boolean SupportFargoEncoding { get; set; }
        Boolean SupportDatacardEncoding { get; set; }

        /// <summary>
        /// These are the read-only side of each pair, and implementers decide how they reflect the
        /// settable flags.
        /// </summary>
        Boolean SupportsIDDesigner { get; }
        Boolean SupportsIDCentre { get; }
        Boolean SupportsSmartCardEncoding { get; }
        Boolean SupportsFargoEncoding { get; }
        Boolean SupportsDatacardEncoding { get; }
    }
}
