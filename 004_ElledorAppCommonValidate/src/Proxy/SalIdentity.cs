using System;
using System.Globalization;
using System.Xml.Serialization;

namespace Elledor.App.Common.Validate.Proxy {
	/// <summary>
	/// The SalIdentity class encapsulates the identity string functionality
	/// into an actionable class
	/// </summary>
	[Serializable]
	public class SalIdentity : ProxyIdentity,
		ISalIdentity {
		private Int32 _EntityType;
		private String _ID;

		/// <summary>
		/// default consturctor (required for [Serializable])
		/// </summary>
		public SalIdentity() {
			// Int32.MinValue marks the entity type as not yet parsed. Any value below 1 triggers a
			// reparse in EntityType.
			_EntityType = Int32.MinValue;
			_ID = null;
		}

		/// <summary>
		/// This routes through the validating Identity setter, so an unparsable source identity
		/// throws here.
		/// </summary>
		public SalIdentity( IProxyIdentity identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
		}

		#region Properties
		/// <summary>
		/// gets/sets the identity string
		/// </summary>
		new public String Identity {
			get { return _Identity; }
			set {
				// check specified value to make sure we can parse it
				// otherwise, throw up
				if ( ! IsParsable( value ) )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalIdentity bad identity content" );

				// since we're changing the identity, wipe out
				// the status values so they'll be reparsed
				// when they're needed
				_ID = null;
				// The caches are cleared only after validation succeeds, so a rejected value
				// leaves the old identity and caches intact.
				_EntityType = Int32.MinValue;

				base.Identity = value;
			}
		}
		#endregion Properties

		#region static Members
		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		public static bool IsParsable( String identity ) {
			String[] content = null;
			return SalIdentity.IsParsable( identity, out content );
		}

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		public static bool IsParsable( String identity, out String[] content ) {
			bool b = false;
			content = null;

			// A null or empty identity is never parsable.
			if ( !String.IsNullOrEmpty( identity )) {
				// if valid data, check for: "EntityType = value
				int eType = SalIdentity.EntityTypeParse( identity, out content , true );

				// A non-numeric code parses to 0 and fails here, as does a code above hexadecimal
				// 14 (decimal 20).
				if ( eType >=1 && eType <= 20 )
					b = true;
			}

			return b;
		}
		#endregion static Members

		#region public members
		/// <summary>
		/// gets the SalEntityType as an integer
		/// </summary>
		[XmlIgnore]
		public Int32 EntityType {
			get {
				// check to see if we have done this already, if not, then
				// get the appropriate entity type from the Identity string
				if ( _EntityType < 1 ) {
					String[] content = null;
					_EntityType = SalIdentity.EntityTypeParse( Identity, out content , false );
				}

				return _EntityType;
			}
		}

		/// <summary>
		/// gets the contents of qthe basic id
		/// </summary>
		[XmlIgnore]
		public String ID {
			get {
				// A null or empty result is not cached and is parsed again on each read.
				if ( String.IsNullOrEmpty( _ID ) ) {
					_ID = IDParse();
				}
				return _ID;
			}
		}

		/// <summary>
		/// gets the identity fields that follow the entity type, tab-separated
		/// </summary>
		[XmlIgnore]
		public String ResourceLogicalKey {
			get {
				String retval = null;

				// This throws if Identity is null, as on a default-constructed instance.
				String[] parserIdentity = Identity.Split( new char[] { '\t' });
				if ( parserIdentity != null && parserIdentity.Length > 1 ) {
					// Fields 0 and 1, the source and the type code, are skipped. For example,
					// "0\t4\tabc\tdef" gives "abc\tdef", and a two-field identity gives null.
					for ( int i = 2; i < parserIdentity.Length; i++ ) {
						if ( retval != null )
							retval += '\t';
						else
							retval = String.Empty;

						retval += parserIdentity[i];
					}
				}

				return retval;
			}
		}

		/// <summary>
		/// gets the logical key for display
		/// </summary>
		[XmlIgnore]
		public String ResourceLogicalKeyFormatted {
			get {
				return ResourceLogicalKey;
			}
		}
		#endregion public members

		#region protected members
		/// <summary>
		/// gets the basic entity type
		/// </summary>
		protected static Int32 EntityTypeParse( string identity, out string[] content, bool IgnoreParseError ) {
			Int32 entType = 0;

			content = null;
			if ( identity != null && identity != String.Empty ) {
				// Splitting keeps empty fields, so consecutive tabs still count as separate
				// positions.
				String code = EntityTypeCodeParse( identity, out content, IgnoreParseError );
				// With errors ignored, a bad code leaves entType at 0, which callers reject.
				// Otherwise a bad hex code throws FormatException.
				if ( IgnoreParseError )
					Int32.TryParse( code, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out entType );
				else
					entType = Int32.Parse( code, NumberStyles.AllowHexSpecifier );
			}

			return entType;
		}

		/// <summary>
		/// entitytypeparse will extract the entity type from the content array rather than
		/// from the raw identity string.
		/// </summary>
		protected static Int32 EntityTypeParse( String[] content ) {
			Int32 entType = 0;
			if ( content != null && content.Length > 2 ) {
				// The code is read as hexadecimal without a culture. A non-hex code throws here,
				// unlike the tolerant path above.
				entType = Int32.Parse( content[1], NumberStyles.AllowHexSpecifier );
			}
			return entType;
		}

		/// <summary>
		/// gets the basic entity type
		/// </summary>
		protected static String EntityTypeCodeParse( string identity, out string[] content , bool IgnoreParseError ) {
			string retval = String.Empty;

			// identity needs to placed into a pre set structure
			// which is a series of fields headed by a code field
			// code 0 == entitytype (basically)

			content = identity.Split( new char[] { '\t' }); // two tabs in a row works...
			if ( content != null && content.Length > 2 ) {
				// the first slot should be '0', the second slot contains the code
				if ( !(content[0].Equals( 0.ToString("X") )) ) {
					if ( ! IgnoreParseError )
						throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalIDParser.EntityTypeCode bad identity content" );
				}
				else {
					retval = content[1];
				}
			}
			else {
				if ( ! IgnoreParseError )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalIDParser.EntityTypeCode bad identity content" );
			}

			return retval;
		}

		/// <summary>
		/// gets the guid associated with the EntityType
		/// </summary>
		protected Guid GUIDParse() {
			Guid retval = Guid.Empty;

			// split the identity up via tabs -- following the format stated previously
			String[] parserIdentity = Identity.Split( new char[] { '\t' });
			// there are sufficient tabs to retrieve the GUID
			if ( parserIdentity != null && parserIdentity.Length > 1
				&& SalIDParser.GuidOffset.ContainsKey( parserIdentity[1] )
				&& parserIdentity.Length > SalIDParser.GuidOffset[parserIdentity[1]] )
				retval = new Guid( parserIdentity[ SalIDParser.GuidOffset[parserIdentity[1]]]  );

			return retval;
		}

		/// <summary>
		/// gets the name associated with the EntityType
		/// </summary>
		protected String NameParse() {
			String retval = String.Empty;

			// split the identity up via tabs -- following the format stated previously
			String[] parserIdentity = Identity.Split( new char[] { '\t' });
			// there are sufficient tabs to retrieve the Name,
			// there is an Name_ID location for the EntityType str

			if ( parserIdentity != null && parserIdentity.Length > 0
				&& SalIDParser.NameOffset.ContainsKey( parserIdentity[1] )
				&& parserIdentity.Length > SalIDParser.NameOffset[parserIdentity[1]]  )
				retval = parserIdentity[ SalIDParser.NameOffset[parserIdentity[1]]];

			return retval;
		}

		/// <summary>
		/// gets the basic id (stored typically as nvarchar) associated with the EntityType
		/// </summary>
		protected String IDParse() {
			String retval = null;

			// split the identity up via tabs -- following the format stated previously
			String[] parserIdentity = Identity.Split( new char[] { '\t' });
			// there are sufficient tabs to retrieve the ID String

			if ( parserIdentity != null && parserIdentity.Length > 1
				&& SalIDParser.IDOffset.ContainsKey( parserIdentity[1] )
				&& parserIdentity.Length > SalIDParser.IDOffset[parserIdentity[1]]  )
				retval = parserIdentity[ SalIDParser.IDOffset[parserIdentity[1]]];

			return retval;
		}

		#endregion protected members

		#region Operations
		/// <summary>
		/// safe IClone interface function - returns a hard copy of the current
		/// SalIdentity
		/// </summary>
		/// <returns>a new copy of the current SalIdentity as an object</returns>
		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// deep copy method on an instance of SalIdentity
		/// </summary>
		/// <returns>a new copy of the current SalIdentity as a SalIdentity</returns>
		public SalIdentity CloneMe() {
			// This delegates to SalIDParser, so the copy rules live there, not here.
			return SalIDParser.Clone( this );
		}

		/// <summary>
		/// IEquatable comparison function (allows == to work correctly)
		/// </summary>
		public bool Equals( SalIdentity other ) {
			// test for nulls, then attempt a match on the identity strings
			return other == null ? false : CompareTo( other.Identity ) == 0;
		}

		/// <summary>
		/// a comparison test on a source that returns the correct SalIdentity instance
		/// based on the identity.  Returns null if the identity is not the correct type.
		/// </summary>
		public static SalIdentity Resolve( String source ) {
			SalIdentity retval = null;
			if ( ! String.IsNullOrEmpty( source ) ) {

				// intialize the ProxyIdentity with the source
				ProxyIdentity tempIdentity = new ProxyIdentity( source );
				// check if the source is one of our known sources
				// the first tab entry will equal 0
				if ( tempIdentity.EntitySource == 0 ) {
					SalIdentity elledor = new SalIdentity( tempIdentity );
					// convert the identity to an actual SalIdentity type and
					// return the correct instance
					switch ( elledor.EntityType ) {
						case SalIdentityApplicationKey.SalEntityType:
						retval = SalIdentityApplicationKey.From( source );
						break;
						case SalIdentityAssignment.SalEntityType:
						retval = SalIdentityAssignment.From( source );
						break;
						case SalIdentityDevice.SalEntityType:
						retval = SalIdentityDevice.From( source );
						break;
						case SalIdentityEquipment.SalEntityType:
						retval = SalIdentityEquipment.From( source );
						break;
						case SalIdentityIncident.SalEntityType:
						retval = SalIdentityIncident.From( source );
						break;
						case SalIdentityIncidentDevice.SalEntityType:
						retval = SalIdentityIncidentDevice.From( source );
						break;
						case SalIdentityLocation.SalEntityType:
						retval = SalIdentityLocation.From( source );
						break;
						case SalIdentityMedical.SalEntityType:
						retval = SalIdentityMedical.From( source );
						break;
						case SalIdentityOrganization.SalEntityType:
						retval = SalIdentityOrganization.From( source );
						break;
						case SalIdentityPatient.SalEntityType:
						retval = SalIdentityPatient.From( source );
						break;
						case SalIdentityResponder.SalEntityType:
						retval = SalIdentityResponder.From( source );
						break;
						case SalIdentityRoster.SalEntityType:
						retval = SalIdentityRoster.From( source );
						break;
						case SalIdentityTeam.SalEntityType:
						retval = SalIdentityTeam.From( source );
						break;
						case SalIdentityEvacuee.SalEntityType:
						retval = SalIdentityEvacuee.From( source );
						break;
						default:
						// A valid type code with no specific class falls back to the plain
						// SalIdentity.
						retval = elledor;
						break;
					}
				}
			}
			return retval;
		}
		#endregion Operations
	}
}
