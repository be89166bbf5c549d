/*
 * Checks the identity classes that encode an entity as a tab-separated string. Each constructor
 * builds the string, properties read fields back from it, and SalIdentity.Resolve maps a string to
 * the subclass its type code selects. The Sal identities shown here start with "0" and a type
 * code, followed by the organisation path and the entity's own ID or a Guid; proxy identities
 * start with "1". Further tests cover the Identity setter refusing another type's string, case
 * rules in proxy comparisons, the type-code name table that needs Init, and which message
 * context/action pairs each message version allows.
 */
using System;
using Elledor.App.Common.Validate.Proxy;
using Xunit;

namespace Elledor.Tests.ElledorAppCommonValidate
{
    public class IdentityTests
    {
        [Fact]
        public void OrganizationIdentitiesBuildParseAndResolve()
        {
            // The organisation's identity ends at the org ID, so ID returns the fourth constructor
            // argument "42"; the name "Fire" and the trailing number do not appear in the string.
            var org = new SalIdentityOrganization("USA", "TEX", "FD", "42", "Fire", 1);
            Assert.Equal("0\t1\tUSA\tTEX\tFD\t42", org.Identity);
            Assert.Equal("42", org.ID);
            Assert.Equal("TEX", org.SalOrgStateCode);
            Assert.IsType<SalIdentityOrganization>(SalIdentity.Resolve(org.Identity));

            // A responder appends its own ID R7 after the org path under type code 4; the surname
            // and given name stay out of the identity string.
            var responder = new SalIdentityResponder("USA", "TEX", "FD", "42", "R7", "Doe", "Jane", 2);
            Assert.Equal("0\t4\tUSA\tTEX\tFD\t42\tR7", responder.Identity);
            // The formatted key joins the org path with dots and adds the entity ID after a tab,
            // as traced here: USA, TEX, FD, 42, then R7.
            Assert.Equal("Person: USA.TEX.FD.42\t ID: R7", responder.ResourceLogicalKeyFormatted);
            Assert.IsType<SalIdentityResponder>(SalIdentity.Resolve(responder.Identity));

            // Equipment's ID is its own ID E1, not the org ID, while SalOrgTypeCode still reads
            // the third field, FD.
            var equipment = new SalIdentityEquipment("USA", "TEX", "FD", "42", "E1", "Engine", 3);
            Assert.Equal("E1", equipment.ID);
            Assert.Equal("FD", equipment.SalOrgTypeCode);
            Assert.IsType<SalIdentityEquipment>(SalIdentity.Resolve(equipment.Identity));

            // For a team, Name returns the team ID T1 rather than the display name Alpha passed
            // after it.
            var team = new SalIdentityTeam("USA", "TEX", "FD", "42", "T1", "Alpha", 4);
            Assert.Equal("0\tA\tUSA\tTEX\tFD\t42\tT1", team.Identity);
            Assert.Equal("T1", team.Name);
            Assert.IsType<SalIdentityTeam>(SalIdentity.Resolve(team.Identity));
        }

        [Fact]
        public void QualificationIdentityBuildsAndParses()
        {
            // Description combines the name and the ID, as in "CPR cert [CPR]".
            var qualification = new SalIdentityQualification("USA", "TEX", "FD", "42", "CPR", "CPR cert", 3);
            Assert.Equal("0\t8\tUSA\tTEX\tFD\t42\tCPR", qualification.Identity);
            Assert.Equal("CPR", qualification.ID);
            Assert.Equal("Qualification: USA.TEX.FD.42\t ID: CPR", qualification.ResourceLogicalKeyFormatted);
            Assert.Equal("CPR cert [CPR]", qualification.Description);
            // IsParsable needs both the qualification type code 8 and all seven fields: dropping
            // the ID, or switching the code to 4, fails.
            Assert.True(SalIdentityQualification.IsParsable("0\t8\tUSA\tTEX\tFD\t42\tCPR"));
            Assert.False(SalIdentityQualification.IsParsable("0\t8\tUSA\tTEX\tFD\t42"));
            Assert.False(SalIdentityQualification.IsParsable("0\t4\tUSA\tTEX\tFD\t42\tCPR"));
            // No class of its own in Resolve: the plain identity comes back.
            Assert.Equal(typeof(SalIdentity), SalIdentity.Resolve(qualification.Identity).GetType());
        }

        [Fact]
        public void ShortIdentitiesBuildParseAndResolve()
        {
            // Patient, evacuee, assignment, device and application-key identities carry no org
            // path, only the type code and their own fields.
            var patient = new SalIdentityPatient("P1", "patient", 5);
            Assert.Equal("0\t5\tP1", patient.Identity);
            Assert.Equal("Patient ID: P1", patient.ResourceLogicalKeyFormatted);
            Assert.IsType<SalIdentityPatient>(SalIdentity.Resolve(patient.Identity));

            var evacuee = new SalIdentityEvacuee("V1", "evacuee", 6);
            Assert.Equal("0\tD\tV1", evacuee.Identity);
            Assert.Equal("V1", evacuee.ID);
            Assert.IsType<SalIdentityEvacuee>(SalIdentity.Resolve(evacuee.Identity));

            var assignment = new SalIdentityAssignment("Staging", "Staging area", 7);
            Assert.Equal("Staging", assignment.Name);
            Assert.Equal("Assignment ID: Staging", assignment.ResourceLogicalKeyFormatted);
            Assert.IsType<SalIdentityAssignment>(SalIdentity.Resolve(assignment.Identity));
            // The off-scene identity is a fixed static instance whose name takes the place of an
            // ID.
            Assert.Equal("0\tC\tOff Scene", SalIDParser.OffSceneIdentity.Identity);

            // A device keeps both its UID and its name in the string, so ID and Name read the
            // third and fourth fields.
            var device = new SalIdentityDevice("UID9", "Radio 9", "device");
            Assert.Equal("0\tF\tUID9\tRadio 9", device.Identity);
            Assert.Equal("Radio 9", device.Name);
            Assert.Equal("UID9", device.ID);
            Assert.IsType<SalIdentityDevice>(SalIdentity.Resolve(device.Identity));

            var key = new SalIdentityApplicationKey("KEY-1", "app");
            Assert.Equal("0\t11\tKEY-1", key.Identity);
            Assert.IsType<SalIdentityApplicationKey>(SalIdentity.Resolve(key.Identity));
        }

        [Fact]
        public void GuidIdentitiesCarryTheirGuid()
        {
            Guid g = Guid.NewGuid();
            // The Guid follows the type code in its default string form, and GUID parses it back.
            var incident = new SalIdentityIncident(g, "incident", 1);
            Assert.Equal("0\t10\t" + g, incident.Identity);
            Assert.Equal(g, incident.GUID);
            Assert.IsType<SalIdentityIncident>(SalIdentity.Resolve(incident.Identity));

            var location = new SalIdentityLocation(g, "location", 2);
            Assert.Equal(g, location.GUID);
            Assert.IsType<SalIdentityLocation>(SalIdentity.Resolve(location.Identity));
            // A plain identity of a known type is copied, not lost.
            Assert.Equal(incident.Identity, SalIDParser.Clone(new ProxyIdentity(incident.Identity)).Identity);

            // An org with a Guid serves as parent for the Guid-based team, responder, equipment,
            // qualification and assignment identities below; each reports the Guid it was built
            // with.
            var org = new SalGuidIdentityOrg(g, "USA", "TEX", "FD", "42", "org", 1);
            Assert.Equal(g, org.GUID);
            var team = new SalGuidIdentityTeam(g, org, "T1", "team", 4);
            // The Guid team shares type code A with the path-based team, but its string holds just
            // the Guid, while the org stays reachable through Org.
            Assert.Equal("0\tA\t" + g, team.Identity);
            Assert.Equal(g, team.GUID);
            Assert.Equal("42", team.Org.OrgID);
            Assert.Equal(g, new SalGuidIdentityResponder(g, org, "R1", "Doe", "Jane", "responder", 5).GUID);
            Assert.Equal(g, new SalGuidIdentityEquipment(g, org, "E1", "equipment", 6).GUID);
            Assert.Equal(g, new SalGuidIdentityQualification(g, org, "CPR", "qualification", 7).GUID);
            Assert.Equal(g, new SalGuidIdentityAssignment(g, org, "A1", "assignment", 8).GUID);

            // IsParsable accepts exactly three fields with code A; a trailing tab adds an empty
            // fourth field and fails.
            Assert.True(SalGuidIdentityTeam.IsParsable("0\tA\t" + g));
            Assert.False(SalGuidIdentityTeam.IsParsable("0\t4\t" + g));
            Assert.False(SalGuidIdentityTeam.IsParsable("0\tA\t" + g + "\t"));
        }

        [Fact]
        public void IdentitySetterRefusesAnotherTypesString()
        {
            var responder = new SalIdentityResponder("USA", "TEX", "FD", "42", "R7", "Doe", "Jane", 2);
            // Setting a responder's Identity to a team string throws and leaves the old value in
            // place, as the next assertion checks.
            Assert.Throws<ApplicationException>(() => responder.Identity = "0\tA\tUSA\tTEX\tFD\t42\tT1");
            Assert.Equal("0\t4\tUSA\tTEX\tFD\t42\tR7", responder.Identity);
            Assert.Throws<ApplicationException>(() => new SalIdentityPatient().Identity = "0\t4\tUSA\tTEX\tFD\t42\tR7");
            // A first field of "1" is not a Sal identity: the setter throws, Resolve returns null,
            // and EntityType reports EntityTypeUndefined.
            Assert.Throws<ApplicationException>(() => new SalIdentity().Identity = "1\t4\tx");
            Assert.Null(SalIdentity.Resolve("1\t4\tx"));
            string[] content;
#pragma warning disable 612
            Assert.Equal((int)IdentityType.EntityTypeUndefined, SalIDParser.EntityType("1\t4\tx", out content, true));
#pragma warning restore 612
        }

        [Fact]
        public void ProxyIdentitiesCompareByTheirStrings()
        {
            // A proxy identity is "1", a tab and the value given; each proxy subclass sets its own
            // EntitySource.
            Assert.Equal("1\tP-77", new ProxyIdentityPASS("P-77").Identity);
            Assert.Equal(ProxySource.Radio, new ProxyIdentityRadio("R1").EntitySource);
            Assert.Equal(ProxySource.CellPhone, new ProxyIdentityCellPhone("555").EntitySource);
            Assert.Equal(ProxySource.DriversLicense, new ProxyIdentityDriversLicense("DL9").EntitySource);

            var pass = new ProxyIdentityPASS("abc");
            // Against a string the comparison ignores case; against another identity it does not.
            Assert.True(pass.Equals("1\tABC"));
            Assert.Equal(0, pass.CompareTo("1\tABC"));
            Assert.False(pass.Equals((object)new ProxyIdentityPASS("ABC")));
            Assert.True(pass.Equals((object)new ProxyIdentityPASS("abc")));
            // The == operator compares the same way as Equals against another identity.
            Assert.True(pass == new ProxyIdentityPASS("abc"));
            // The ProxyIdentity string constructor throws when the value contains no tab.
            Assert.Throws<ApplicationException>(() => new ProxyIdentity("no tab"));
        }

        [Fact]
        public void TypeCodeNamesNeedInit()
        {
            // Names come only after Init; before it every code is Unknown.
            if (ProxySalIDTypeHelper.Current == null)
            {
                Assert.Equal("Unknown", ProxySalIDTypeHelper.ConvertToString(ProxySalIDType.Team));
            }
            // Init fills the name table held in Current. That state is static and shared across
            // tests, so the Unknown check above runs only if no earlier test has called Init.
            ProxySalIDTypeHelper.Init();
            Assert.Equal("Team", ProxySalIDTypeHelper.ConvertToString(ProxySalIDType.Team));
            Assert.Equal("IncidentDevice", ProxySalIDTypeHelper.ConvertToString(ProxySalIDType.IncidentDevice));
            // 21 is not a defined code, so it maps to Unknown even after Init.
            Assert.Equal("Unknown", ProxySalIDTypeHelper.ConvertToString(21));
        }

        [Fact]
        public void MessageContextActionPairs()
        {
            // IsVersion1ContextActions is true only for pairs in the version 1 table: Incident
            // with Close is there, while Timer or Leader with Add are not.
            Assert.True(MessageVersion.IsVersion1ContextActions(MessageContext.Incident, MessageAction.Close));
            Assert.False(MessageVersion.IsVersion1ContextActions(MessageContext.Timer, MessageAction.Add));
            Assert.False(MessageVersion.IsVersion1ContextActions(MessageContext.Leader, MessageAction.Add));
            // Version 2 lists Remove for Leader, and its ICS entry equals the version 1 entry.
            Assert.Contains(MessageAction.Remove, MessageVersion.Version2ContextActions()[MessageContext.Leader]);
            Assert.Equal(MessageVersion.Version1ContextActions()[MessageContext.ICS], MessageVersion.Version2ContextActions()[MessageContext.ICS]);
        }
    }
}
