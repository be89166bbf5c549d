/*
 * Numeric entity-type codes, where each unassigned member counts on from the one before it.
 */
namespace Elledor.App.Common.Validate.Proxy
{
	public enum Enum_ProxySalIDType : int
	{
		Unknown = 0,
		Organization,
		Server,
		Resource,
		Responder = 4,
		Patient,
		Equipment = 6,
		Facility,
		Qualification,
		Medical,
		Team = 10,
		Vehicle,
		Assignment,
		Evacuee,
		Card,
		Device,
		Incident,
		ApplicationKey,
		Location,
		Roster,
		/// <summary>
		/// Counting on from Team at 10, this member comes out as 20.
		/// </summary>
		IncidentDevice
	}
}
