namespace Elledor.App.Common.Validate.Proxy
{
	/// <summary>
	/// Entity type codes of identity strings; each has the number of its ProxySalIDType constant.
	/// </summary>
	public enum IdentityType : int
	{
		EntityTypeUndefined = 0,
		EntityTypeOrganization = ProxySalIDType.Organization,
		EntityTypeResponder = ProxySalIDType.Responder,
		EntityTypePatient = ProxySalIDType.Patient,
		EntityTypeEquipment = ProxySalIDType.Equipment,
		EntityTypeQualification = ProxySalIDType.Qualification,
		EntityTypeMedical = ProxySalIDType.Medical,
		EntityTypeTeam = ProxySalIDType.Team,
		EntityTypeAssignment = ProxySalIDType.Assignment,
		EntityTypeEvacuee = ProxySalIDType.Evacuee,
		EntityTypeDevice = ProxySalIDType.Device,
		EntityTypeIncident = ProxySalIDType.Incident,
		EntityTypeApplicationKey = ProxySalIDType.ApplicationKey,
		EntityTypeLocation = ProxySalIDType.Location,
		EntityTypeRoster = ProxySalIDType.Roster,
		EntityTypeIncidentDevice = ProxySalIDType.IncidentDevice
	}
}
