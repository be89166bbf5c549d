/*
 * Builds and reads tab-separated identity strings. In each one the first field is the source code
 * and the second is the entity type, both written as upper-case hex of enum values, and
 * type-specific fields follow. Every Generate method goes through SalIDString. The lazily built
 * offset maps are keyed by the same hex text, so a type field split out of an identity can be
 * looked up in them directly. The static constructor prepares the shared on-scene, off-scene and
 * empty assignment identities. Clone sends each internal identity to a per-type copy helper, and
 * SalIdentityIncidentDevice is one such typed identity, checking its string on every assignment.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Elledor.App.Common.Validate.Proxy
{
#region SalIDParser
    /// <summary>
    /// Holds only static state, and its static constructor runs once, before the first access to
    /// any of these members, including the lazily built maps.
    /// </summary>
    public static class SalIDParser
    {
        /// <summary>
        /// SalIDString inserts this separator between fields and EntityTypeCode splits on it, so a
        /// field value that itself contains a tab is read back as two fields.
        /// </summary>
        public const char ProxyFieldDelimeter = '\t';

        /// <summary>
        /// Set once by the static constructor: these match what GenerateSalIDAssignment returns for
        /// "Off Scene" and "On Scene", and EmptySalid matches an assignment with an empty
        /// description.
        /// </summary>
        public static string OffSceneSalid;
        public static string OnSceneSalid;
        public static string EmptySalid;
        /// <summary>
        /// Created once in the static constructor, so every reader of these fields gets the same
        /// object rather than a new one.
        /// </summary>
        public static SalIdentityAssignment OffSceneIdentity;
        public static SalIdentityAssignment OnSceneIdentity;
        public static SalIdentityDevice CommandSync;

        /// <summary>
        /// Entity types whose string-based Generate methods write country, state, type and
        /// organization fields after the source and type; OrgTypeCode reads a type code only from
        /// identities whose type is in this list.
        /// </summary>
        internal static int[] OrganizationContextTypes;

        /// <summary>
        /// Built lazily on first read; like the other offset maps, a concurrent first read waits
        /// until it is filled.
        /// </summary>
        internal static Dictionary<string, int> ApplicationKeyOffset
        {
            // Synchronized on a static accessor locks on the SalIDParser type itself, so all four
            // map getters share one lock and wait on each other, not only on themselves.
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                if (_AppKeyOffset == null)
                {
                    _AppKeyOffset = new Dictionary<string, int>();
                    // Keys are the upper-case hex text of the type code, the same form SalIDString
                    // writes into the type field, so a lookup with a lower-case or decimal code
                    // misses. Indexing a Dictionary with a missing key throws
                    // KeyNotFoundException, so types not listed need TryGetValue or ContainsKey.
                    _AppKeyOffset.Add(((int)IdentityType.EntityTypeApplicationKey).ToString("X"), 2);
                }
                return _AppKeyOffset;
            }
        }
        internal static Dictionary<string, int> IDOffset
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                if (_IDOffset == null)
                {
                    _IDOffset = new Dictionary<string, int>();
                    // Covers the same fifteen types that have a Generate method in this class.
                    // Each value matches the zero-based index of the last field those string-based
                    // methods write: GenerateSalIDOrganization puts ORGID at 5, the seven-field
                    // responder, equipment, qualification, medical, team and roster forms end at
                    // 6, and the rest end at 2.
                    _IDOffset.Add(((int)IdentityType.EntityTypeOrganization).ToString("X"), 5);
                    _IDOffset.Add(((int)IdentityType.EntityTypeResponder).ToString("X"), 6);
                    _IDOffset.Add(((int)IdentityType.EntityTypePatient).ToString("X"), 2);
                    _IDOffset.Add(((int)IdentityType.EntityTypeEquipment).ToString("X"), 6);
                    _IDOffset.Add(((int)IdentityType.EntityTypeQualification).ToString("X"), 6);
                    _IDOffset.Add(((int)IdentityType.EntityTypeMedical).ToString("X"), 6);
                    _IDOffset.Add(((int)IdentityType.EntityTypeTeam).ToString("X"), 6);
                    _IDOffset.Add(((int)IdentityType.EntityTypeAssignment).ToString("X"), 2);
                    _IDOffset.Add(((int)IdentityType.EntityTypeEvacuee).ToString("X"), 2);
                    _IDOffset.Add(((int)IdentityType.EntityTypeDevice).ToString("X"), 2);
                    _IDOffset.Add(((int)IdentityType.EntityTypeIncident).ToString("X"), 2);
                    _IDOffset.Add(((int)IdentityType.EntityTypeApplicationKey).ToString("X"), 2);
                    _IDOffset.Add(((int)IdentityType.EntityTypeLocation).ToString("X"), 2);
                    _IDOffset.Add(((int)IdentityType.EntityTypeRoster).ToString("X"), 6);
                    _IDOffset.Add(((int)IdentityType.EntityTypeIncidentDevice).ToString("X"), 2);
                }
                return _IDOffset;
            }
        }
        internal static Dictionary<string, int> GuidOffset
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                if (_GuidOffset == null)
                {
                    _GuidOffset = new Dictionary<string, int>();
                    // Lists exactly the nine types that have a Guid-taking Generate method, and
                    // each of those writes the Guid text at index 2, right after source and type,
                    // which is the value stored here for all of them.
                    _GuidOffset.Add(((int)IdentityType.EntityTypeIncidentDevice).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeIncident).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeLocation).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeOrganization).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeResponder).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeEquipment).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeQualification).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeTeam).ToString("X"), 2);
                    _GuidOffset.Add(((int)IdentityType.EntityTypeAssignment).ToString("X"), 2);
                }
                return _GuidOffset;
            }
        }
        internal static Dictionary<string, int> NameOffset
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            get
            {
                if (_NameOffset == null)
                {
                    _NameOffset = new Dictionary<string, int>();
                    // Values line up with where the name-like field is written: index 2 for the
                    // assignment description and the application key, 3 for the device name after
                    // the device uid, and 6 for the team description and roster identity after the
                    // four organization fields.
                    _NameOffset.Add(((int)IdentityType.EntityTypeAssignment).ToString("X"), 2);
                    _NameOffset.Add(((int)IdentityType.EntityTypeTeam).ToString("X"), 6);
                    _NameOffset.Add(((int)IdentityType.EntityTypeRoster).ToString("X"), 6);
                    _NameOffset.Add(((int)IdentityType.EntityTypeDevice).ToString("X"), 3);
                    _NameOffset.Add(((int)IdentityType.EntityTypeApplicationKey).ToString("X"), 2);
                }
                return _NameOffset;
            }
        }

        /// <summary>
        /// Null until ApplicationKeyOffset is first read; the getter then fills it once and returns
        /// the same instance on every later read.
        /// </summary>
        private static Dictionary<string, int> _AppKeyOffset;
        /// <summary>
        /// Construct and compile a Save format string.
        /// </summary>
        /// <param name="content">String delimted by, at most, 0x09</param>
        /// <returns>Tab delimited string</returns>
        internal static string SalIDString(string[] content)
        {
            // A tab is added only once the result is non-empty, so leading empty or null fragments
            // leave no placeholder: {"", "a"} gives "a", while {"1", null, "x"} gives "1\t\tx"
            // because null appends nothing after its tab. A null array throws when it is
            // enumerated.
            string value = string.Empty;
            foreach (string fragment in content)
            {
                if (!string.IsNullOrEmpty(value))
                    value += SalIDParser.ProxyFieldDelimeter;
                value += fragment;
            }
            return value;
        }
        /// <summary>
        /// Construct Assignment identity
        /// </summary>
        /// <param name="content">Description - Name</param>
        internal static string GenerateSalIDAssignment(string description)
        {
            // The source and type codes are never empty, so every later argument gets its own tab:
            // an empty description yields "<source>\t<type>\t", the same text as EmptySalid, and
            // "Off Scene" yields exactly OffSceneSalid.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeAssignment).ToString("X")
                                                        , description 
                                                        });
        }
        /// <summary>
        /// Construct Team identity
        /// </summary>
        /// <param name="content">Description - Name</param>
        internal static string GenerateSalIDTeam(string country
                                            , string state
                                            , string type
                                            , string ORGID
                                            , string description)
        {
            // Produces seven fields in order: source, type, country, state, the type argument,
            // ORGID and description. A null argument still keeps its slot as an empty field, so
            // the positions of later fields never shift.
            return SalIDParser.SalIDString(new string[] {
                                                            ((int)IdentitySource.Internal).ToString("X")
                                                            , ((int)IdentityType.EntityTypeTeam).ToString("X")
                                                            , country
                                                            , state
                                                            , type
                                                            , ORGID
                                                            , description
                                                        }
                                );
        }

        /// <summary>
        /// Uses the same seven-field layout as the team and roster identities, with the code in the
        /// last slot at index 6; only the type field tells these apart.
        /// </summary>
        internal static string GenerateSalIDQualification(string country
                            , string state
                            , string type
                            , string ORGID
                            , string code)
        {
            return SalIDParser.SalIDString(new string[] {
                ((int)IdentitySource.Internal).ToString("X")
                , ((int)IdentityType.EntityTypeQualification).ToString("X")
                , country
                , state
                , type
                , ORGID
                , code
            }
                                );
        }

        /// <summary>
        /// The roster identity text sits at index 6 of the seven fields, matching the roster
        /// entries in IDOffset and NameOffset.
        /// </summary>
        internal static string GenerateSalIDRoster(string country
                            , string state
                            , string type
                            , string ORGID
                            , string rosterIdentity)
        {
            return SalIDParser.SalIDString(new string[] {
                ((int)IdentitySource.Internal).ToString("X")
                , ((int)IdentityType.EntityTypeRoster).ToString("X")
                , country
                , state
                , type
                , ORGID
                , rosterIdentity
            }
                                );
        }

        /// <summary>
        /// Construct Incident identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalIDIncident(Guid ID)
        {
            // Guid.ToString() gives the default hyphenated 36-character form, so the result has
            // three fields with the Guid text at index 2.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeIncident).ToString("X")
                                                        , ID.ToString() 
                                                        });
        }
        /// <summary>
        /// Construct Incident Device identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalIDIncidentDevice(Guid ID)
        {
            // Has the same three-field shape as the incident identity and differs only in the type
            // field; SalIdentityIncidentDevice.IsParsable requires exactly this count.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeIncidentDevice).ToString("X")
                                                        , ID.ToString() 
                                                        });
        }
        /// <summary>
        /// Construct Location identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalIDLocation(Guid ID)
        {
            // Three fields: source, the location type and the Guid text at index 2, as listed in
            // GuidOffset.
            return SalIDParser.SalIDString(new string[]{   ((int)IdentitySource.Internal).ToString("X")
                                                        ,  ((int)IdentityType.EntityTypeLocation).ToString("X")
                                                        , ID.ToString()
                                                        });
        }
        /// <summary>
        /// Construct Organization identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalGuidIdentityOrg(Guid ID)
        {
            // This Guid form of an organization has three fields, while GenerateSalIDOrganization
            // writes six for the same type code, so OrgTypeCode returns an empty string for this
            // form because it needs more than five fields.
            return SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                            , ((int)IdentityType.EntityTypeOrganization).ToString("X")
                                            , ID.ToString() 
                                            });
        }

        /// <summary>
        /// Construct Responder identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalGuidIdentityResponder(Guid ID)
        {
            // Three-field Guid form; the string-based GenerateSalIDResponder writes seven fields
            // under the same type code.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeResponder).ToString("X")
                                                        , ID.ToString() 
                                                        });
        }

        /// <summary>
        /// Construct Equipment identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalGuidIdentityEquipment(Guid ID)
        {
            // Three fields with the Guid at index 2, sharing its type code with the seven-field
            // output of GenerateSalIDEquipment.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeEquipment).ToString("X")
                                                        , ID.ToString() 
                                                        });
        }

        /// <summary>
        /// Construct Team identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalGuidIdentityTeam(Guid ID)
        {
            // Three-field team form; the seven-field form from GenerateSalIDTeam has the
            // description at index 6 instead.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeTeam).ToString("X")
                                                        , ID.ToString() 
                                                        });
        }

        /// <summary>
        /// Three fields with the Guid at index 2, alongside the seven-field form from
        /// GenerateSalIDQualification under the same type code.
        /// </summary>
        internal static string GenerateSalGuidIdentityQualification(Guid ID)
        {
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeQualification).ToString("X")
                                                        , ID.ToString()
                                                        });
        }

        /// <summary>
        /// Construct Assignment identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalGuidIdentityAssignment(Guid ID)
        {
            // Has three fields, the same count as GenerateSalIDAssignment output, so the shape of
            // an assignment identity alone does not show whether index 2 holds Guid text or a
            // description.
            return SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                            , ((int)IdentityType.EntityTypeAssignment).ToString("X")
                                            , ID.ToString() 
                                            });
        }

        /// <summary>
        /// Construct Device identity
        /// </summary>
        /// <param name="content"></param>
        internal static string GenerateSalIDDevice(string deviceuid
                                                , string devicename)
        {
            // Four fields: source, type, device uid and device name, with the name at index 3 as
            // NameOffset records; a null uid still keeps its slot as an empty field.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeDevice).ToString("X")
                                                        , deviceuid
                                                        , devicename
                                                        });
        }

        /// <summary>
        /// Construct Application key
        /// </summary>
        internal static string GenerateSalIDApplicationKey(string key)
        {
            // Three fields with the key at index 2, the value recorded for this type in
            // ApplicationKeyOffset, IDOffset and NameOffset.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeApplicationKey).ToString("X")
                                                        , key 
                                                        });
        }

        /// <summary>
        /// Construct Patient identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalIDPatient(string ID)
        {
            // Takes the ID as a string, not a Guid, and writes it as given at index 2 of three
            // fields.
            return SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X"), ((int)IdentityType.EntityTypePatient).ToString("X"), ID });
        }

        /// <summary>
        /// Construct Evacuee identity
        /// </summary>
        /// <param name="Guid"></param>
        internal static string GenerateSalIDEvacuee(string ID)
        {
            // Three fields with the string ID at index 2, the same shape as the patient identity
            // apart from the type code.
            return SalIDParser.SalIDString(new string[] { ((int)IdentitySource.Internal).ToString("X")
                                                        , ((int)IdentityType.EntityTypeEvacuee).ToString("X")
                                                        , ID 
                                                        });
        }

        /// <summary>
        /// Construct Organization identity 
        /// </summary>
        /// <param name="content">Country - State - Type - ORGID</param>
        internal static string GenerateSalIDOrganization(string country
                                            , string state
                                            , string type
                                            , string ORGID)
        {
            // Six fields: source, type, country, state, the type argument and ORGID. Because that
            // is more than five, OrgTypeCode returns the type argument from index 4.
            return SalIDString(new string[] {
                ((int)IdentitySource.Internal).ToString("X"),
                ((int)IdentityType.EntityTypeOrganization).ToString("X"),
                country,
                state,
                type,
                ORGID
            }
                                );
        }

        /// <summary>
        /// Construct Responder identity
        /// </summary>
        /// <param name="content">Country - State - Type - ORGID - ID</param>
        internal static string GenerateSalIDResponder(string country
                                            , string state
                                            , string type
                                            , string ORGID
                                            , string ID)
        {
            // Seven fields with the ID at index 6, matching the responder entry in IDOffset.
            return SalIDParser.SalIDString(new string[]
                                            {
                                                ((int)IdentitySource.Internal).ToString("X")
                                                , ((int)IdentityType.EntityTypeResponder).ToString("X")
                                                ,country
                                                ,state
                                                ,type
                                                ,ORGID
                                                ,ID
                                            }
                                            );
        }

        /// <summary>
        /// Construct Medical identity
        /// </summary>
        /// <param name="content">Country - State - Type - ORGID - ID</param>
        internal static string GenerateSalIDMedical(string country
                                            , string state
                                            , string type
                                            , string ORGID
                                            , string ID)
        {
            // Same layout as the responder identity, differing only in the type code.
            return SalIDParser.SalIDString(new string[]
                                            {
                                                ((int)IdentitySource.Internal).ToString("X")
                                                ,((int)IdentityType.EntityTypeMedical).ToString("X")
                                                ,country
                                                ,state
                                                ,type
                                                ,ORGID
                                                ,ID
                                            }
                                );
        }

        /// <summary>
        /// Construct Equipment identity
        /// </summary>
        /// <param name="content">Country - State - Type - ORGID - ID</param>
        internal static string GenerateSalIDEquipment(string country
                                            , string state
                                            , string type
                                            , string ORGID
                                            , string ID)
        {
            // Seven fields with the ID at index 6; the Guid form from
            // GenerateSalGuidIdentityEquipment shares this type code but has three fields.
            return SalIDParser.SalIDString(new string[] {
                ((int)IdentitySource.Internal).ToString("X")
                , ((int)IdentityType.EntityTypeEquipment).ToString("X")
                , country
                , state
                , type
                , ORGID
                , ID
            }
                                );
        }

        [Obsolete]
        public static string OrgTypeCode(string identity)
        {
            // Returns index 4 only when the entity type is in OrganizationContextTypes and there
            // are more than five fields. For example, GenerateSalIDOrganization("C", "S", "T",
            // "O") splits into six fields and yields "T", while a three-field Guid form yields an
            // empty string. Parse errors are not ignored here, so a malformed non-empty identity
            // throws.
            string value = string.Empty;
            string[] content;
            if (Array.IndexOf(OrganizationContextTypes, EntityType(identity, out content, false)) >= 0 && content.Length > 5)
                value = content[4];
            return value;
        }

        [Obsolete]
        public static string EntityTypeCode(string identity, out string[] content, bool IgnoreParseError)
        {
            // Splits on the tab. With two or fewer fields, or when the field at
            // SalIdentityFields.EntityTypeCode is not the internal source code, it throws
            // ApplicationException unless IgnoreParseError is set, and then returns an empty
            // string. On success it returns the raw hex text at SalIdentityFields.EntityType. A
            // null identity throws from Split before these checks, and content is assigned even
            // when parsing fails.
            string value = string.Empty;
            content = identity.Split(SalIDParser.ProxyFieldDelimeter);
            if (content != null)
            {
                if (content.Length > 2)
                {
                    if (!(content[(int)SalIdentityFields.EntityTypeCode].Equals(((int)IdentitySource.Internal).ToString("X"))))
                    {
                        if (!IgnoreParseError)
                            throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIDParser.EntityTypeCode bad identity content");
                    }
                    else
                        value = content[(int)SalIdentityFields.EntityType];
                }
                else
                    if (!IgnoreParseError)
                        throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIDParser.EntityTypeCode bad identity content");
            }
            else
                if (!IgnoreParseError)
                    throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIDParser.EntityTypeCode bad identity content");

            return value;
        }

        [Obsolete]
        public static int EntityType(string identity)
        {
            // Discards the split fields and does not ignore parse errors, so malformed non-empty
            // content throws.
            string[] content;
            return EntityType(identity, out content, false);
        }

        [Obsolete]
        public static int EntityType(string identity, out string[] content, bool IgnoreParseError)
        {
            int value = (int)IdentityType.EntityTypeUndefined;
            content = null;
            // Null or empty input gives EntityTypeUndefined without parsing, and so does bad
            // content when parse errors are ignored, since EntityTypeCode then gives an empty code.
            if (identity != null && identity != string.Empty)
            {
                string code = EntityTypeCode(identity, out content, IgnoreParseError);
                // The code is hex text, so AllowHexSpecifier reads "1A" as 26; text that is not
                // valid hex throws FormatException even when IgnoreParseError is set.
                if (code != string.Empty)
                    value = int.Parse(code, System.Globalization.NumberStyles.AllowHexSpecifier);
            }
            return value;
        }

        /// <summary>
        /// Returns null when the source is not internal. A source that is not already of its type's
        /// subtype, for which the type-specific Clone returns null, is copied as a SalIdentity.
        /// </summary>
        public static SalIdentity Clone(ProxyIdentity source)
        {
            SalIdentity  value = null;
            // A null source throws on this EntitySource read.
            if (source.EntitySource == (int)IdentitySource.Internal)
            {
                // A ProxyIdentity that is not a SalIdentity is wrapped only so that its EntityType
                // can be read for the switch; the per-type Clone calls still receive the original
                // source.
                SalIdentity identity = source as SalIdentity;
                if (identity == null)
                    identity = new SalIdentity(source);

                switch (identity.EntityType)
                {
                    case (int)IdentityType.EntityTypeApplicationKey:
                        value = SalIdentityApplicationKey.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeAssignment:
                        value = SalIdentityAssignment.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeDevice:
                        value = SalIdentityDevice.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeEquipment:
                        value = SalIdentityEquipment.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeIncident:
                        value = SalIdentityIncident.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeIncidentDevice:
                        value = SalIdentityIncidentDevice.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeLocation:
                        value = SalIdentityLocation.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeMedical:
                        value = SalIdentityMedical.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeOrganization:
                        value = SalIdentityOrganization.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypePatient:
                        value = SalIdentityPatient.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeResponder:
                        value = SalIdentityResponder.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeRoster:
                        value = SalIdentityRoster.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeTeam:
                        value = SalIdentityTeam.Clone(source);
                        break;
                    case (int)IdentityType.EntityTypeEvacuee:
                        value = SalIdentityEvacuee.Clone(source);
                        break;
                    default:
                        // For a type not listed, the result is identity itself: the source object
                        // when it already was a SalIdentity, and the new wrapper otherwise.
                        value = identity;
                        break;
                }
                if (value == null)
                    value = new SalIdentity(source);
            }
            return value;
        }

        static SalIDParser()
        {
            OffSceneSalid = ((int)IdentitySource.Internal).ToString("X")
                            + SalIDParser.ProxyFieldDelimeter
                            + ((int)IdentityType.EntityTypeAssignment).ToString("X")
                            + SalIDParser.ProxyFieldDelimeter
                            + "Off Scene";
            OnSceneSalid = ((int)IdentitySource.Internal).ToString("X")
                            + SalIDParser.ProxyFieldDelimeter
                            + ((int)IdentityType.EntityTypeAssignment).ToString("X")
                            + SalIDParser.ProxyFieldDelimeter
                            + "On Scene";
            // EmptySalid ends with a tab, so splitting it gives three fields with an empty last
            // field.
            EmptySalid = ((int)IdentitySource.Internal).ToString("X")
                            + SalIDParser.ProxyFieldDelimeter
                            + ((int)IdentityType.EntityTypeAssignment).ToString("X")
                            + SalIDParser.ProxyFieldDelimeter;
            OffSceneIdentity = new SalIdentityAssignment("Off Scene", "Off Scene", int.MinValue);
            OnSceneIdentity = new SalIdentityAssignment("On Scene", "On Scene", int.MinValue);
            CommandSync = new SalIdentityDevice("CommandSync", "CommandSync", "CommandSync");
            OrganizationContextTypes = new int[] { (int)IdentityType.EntityTypeEquipment
                                                 , (int)IdentityType.EntityTypeMedical
                                                 , (int)IdentityType.EntityTypeOrganization
                                                 , (int)IdentityType.EntityTypeResponder
                                                 , (int)IdentityType.EntityTypeTeam
                                                 , (int)IdentityType.EntityTypeRoster
                                                 , (int)IdentityType.EntityTypeQualification
                                                 };
        }

        /// <summary>
        /// Backing fields for IDOffset, GuidOffset and NameOffset, each null until its property is
        /// first read.
        /// </summary>
        private static Dictionary<string, int> _IDOffset;
        private static Dictionary<string, int> _GuidOffset;
        private static Dictionary<string, int> _NameOffset;
    }
#endregion

#region SalIdentityIncidentDevice
    /// <summary>
    /// The Identity setter accepts only a three-field internal string of this type, so every value
    /// assigned through this class has passed IsParsable.
    /// </summary>
    [Serializable]
    public class SalIdentityIncidentDevice : SalIdentity, ISalGuidIdentity
    {
        public const int SalEntityType = ProxySalIDType.IncidentDevice;
        #region initialization
        public SalIdentityIncidentDevice()
            : base()
        {

        }
        /// <summary>
        /// Copies Identity, Description and PrimaryKey in that order. Identity goes through the
        /// validating setter, so a source of another type throws ApplicationException before
        /// Description is copied.
        /// </summary>
        public SalIdentityIncidentDevice(IProxyIdentity identity)
            : this()
        {
            Identity = identity.Identity;
            Description = identity.Description;
            PrimaryKey = identity.PrimaryKey;
        }

        public SalIdentityIncidentDevice(Guid guid
                                        , string description
                                        , int incidentdeviceid)
            : this()
        {
            // The identity is always built from the Guid, so this type holds only Guid text, not a
            // name or string ID, at index 2.
            Identity = SalIDParser.GenerateSalIDIncidentDevice(guid);
            Description = description;
            PrimaryKey = incidentdeviceid;
        }
        #endregion

        #region SalIdentity Creator Accessor
        /// <summary>
        /// Elledor.App.Common.Validate.Proxy.SalIdentityIncidentDevice
        /// </summary>
        public new string Identity
        {
            // Because the property is declared with new, the check runs only when the setter is
            // reached through a SalIdentityIncidentDevice reference; assigning through a
            // SalIdentity reference calls the base setter directly.
            get { return _Identity; }
            set
            {
                // The check comes before storing, so a rejected value leaves the previous identity
                // unchanged.
                if (!IsParsable(value))
                    throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityIncidentDevice bad identity content");
                base.Identity = value;
            }
        }

        public static bool IsParsable(string identity)
        {
            string[] content;
            return IsParsable(identity, out content);
        }

        /// <summary>
        /// Needs the base parse to succeed, the type field to be IncidentDevice, a non-empty field
        /// at SalIdentityFields.EntityCode and exactly three fields, which is the output of
        /// GenerateSalIDIncidentDevice. An incident identity with the same shape fails only on its
        /// type. Evaluation stops at the first false condition.
        /// </summary>
        public static bool IsParsable(string identity, out string[] content)
        {
            bool value = false;
            content = null;
            if (SalIdentity.IsParsable(identity, out content)
                && SalIdentity.EntityTypeParse(content) == (int)IdentityType.EntityTypeIncidentDevice
                && !string.IsNullOrEmpty(content[(int)SalIdentityFields.EntityCode])
                && content != null && content.Length == (3))
                value = true;

            return value;
        }
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing this value, which GUIDParse recomputes on
        /// every read rather than storing.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public Guid GUID { get { return GUIDParse(); }}
        #endregion

        #region IClone
        /// <summary>
        /// Both return a new instance built through the copying constructor, which runs the
        /// identity check again.
        /// </summary>
        public object Clone() { return CloneMe(); }
        public SalIdentityIncidentDevice CloneMe() { return new SalIdentityIncidentDevice((IProxyIdentity)this); }
        /// <summary>
        /// Compares the identity strings; a null other is not equal.
        /// </summary>
        public bool Equals(SalIdentityIncidentDevice other) { return other != null && (CompareTo(other.Identity) == 0); }
        #endregion

        #region From Clone
        public static SalIdentityIncidentDevice From(IProxyIdentity source) 
        {
            // Returns the same instance, not a copy; a null source or a source of another type
            // throws ArgumentException.
            SalIdentityIncidentDevice value = source as SalIdentityIncidentDevice;
            if (value == null)
                throw new ArgumentException("Identity not valid"); 
            return value;
        }
        public static SalIdentityIncidentDevice From(string source) 
        {
            // IsParsable runs here and again in the Identity setter; Description and PrimaryKey
            // keep the defaults of the parameterless constructor.
            SalIdentityIncidentDevice value = null;
            if (IsParsable(source))
            {
                value = new SalIdentityIncidentDevice();
                value.Identity = source;
            }
            else
                 throw new ArgumentException("Identity not valid"); 
            return value;
        }
        #endregion

        #region Clone static Methods
        /// <summary>
        /// Returns null when the source is not of this type; SalIDParser.Clone then copies it as a
        /// SalIdentity.
        /// </summary>
        public static SalIdentityIncidentDevice Clone(IProxyIdentity source)
        {
            // When the source is of this type, the copy goes through CloneMe, giving a new object
            // with the same identity, description and key.
            SalIdentityIncidentDevice value = null;
            SalIdentityIncidentDevice identity = source as SalIdentityIncidentDevice;
            if (identity != null)
                value = identity.CloneMe();
            return value;
        }
        #endregion
    }
    #endregion
}
