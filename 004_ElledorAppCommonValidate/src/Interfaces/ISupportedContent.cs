/*
 * Declares five settable Support flags next to five read-only Supports properties, one of each for
 * assignments, teams, equipment, evacuees and people.
 */
using System;

namespace Elledor.App.Common.Validate.Interfaces
{
    public interface ISupportedContent
    {
        Boolean SupportAssignments { get; set; }
        Boolean SupportTeams { get; set; }
        Boolean SupportEquipment { get; set; }
        Boolean SupportEvacuees { get; set; }
        Boolean SupportPeople { get; set; }

        /// <summary>
        /// These are get-only, and nothing here ties them to the settable flags above, so each
        /// implementer decides how they relate.
        /// </summary>
        Boolean SupportsAssignments { get; }
        Boolean SupportsTeams { get; }
        Boolean SupportsEquipment { get; }
        Boolean SupportsEvacuees { get; }
        Boolean SupportsPeople { get; }

    }
}
