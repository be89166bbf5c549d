using System;

namespace Elledor.App.Common.Validate.Proxy {
	/// <summary>
	/// class representing an entity type with a guid
	/// </summary>
	[Serializable]
	public class SalGuidIdentity : SalIdentity, ISalGuidIdentity {
		/// <summary>
		/// default constructor (required for [Serializable])
		/// </summary>
		public SalGuidIdentity() {
		}

		/// <summary>
		/// constructor construct a new instance using a standard ProxyIdentity
		/// </summary>
		/// <param name="identity">the identity source</param>
		public SalGuidIdentity( ISalGuidIdentity identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
		}

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <param name="contenttype">the SalEntityType</param>
		/// <returns>true if parsable, false if not</returns>
		public static bool IsParsable( string identity, int contenttype ) {
			string[] content = null;
			return IsParsable( identity, contenttype, out content );
		}

		/// <summary>
		/// Accepts only an identity of exactly three tab-separated fields whose type code matches
		/// contenttype and whose third field is non-empty. For example, type 12 expects a string
		/// like "0\tC\t&lt;guid text&gt;", because the code is read as hexadecimal. content holds
		/// the split fields when the base parse succeeds.
		/// </summary>
		public static bool IsParsable( string identity, int contenttype, out string[] content ) {
			bool b = false;
			content = null;

			// The base parse already requires at least three fields, a leading "0" and a type code
			// from 1 to 20. This adds the exact type match and a non-empty third field.
			if ( SalIdentity.IsParsable( identity , out content ) &&
					SalIdentity.EntityTypeParse( content ) == contenttype &&
					!String.IsNullOrEmpty( content[2] )  &&
					content != null ) {
				// A fourth field, even an empty one from a trailing tab, makes the string fail, so
				// these identities carry nothing after the GUID field.
				if (content.Length == 3) { 
					b = true;
				}
				else {
					b = false;
				}
			}

			return b;
		}

		/// <summary>
		/// gets the guid
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Guid GUID {
			get {
				// This is parsed again on every read and is not cached. It is Guid.Empty when the
				// type code has no GUID offset or there are too few fields.
				return GUIDParse();
			}
		}

		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// clone to a new instance
		/// </summary>
		public SalGuidIdentity CloneMe() {
			// The copy shares the identity string, description and primary key. A subclass
			// instance cloned through this method loses its subclass fields.
			return new SalGuidIdentity( this );
		}


		public bool Equals( SalGuidIdentity other ) {
			// Equality here is only a comparison of the identity strings; a null other is unequal.
			return other != null && CompareTo( other.Identity ) == 0;
		}
		/// <summary>
		/// This returns the same instance, not a copy. It throws unless source is already a
		/// SalGuidIdentity or a subclass of it.
		/// </summary>
		public static SalGuidIdentity From( IProxyIdentity source ) {
			SalGuidIdentity retval = source as SalGuidIdentity;
			if ( retval == null )
				throw new ArgumentException( "Identity not valid" );

			return retval;
		}
		/// <summary>
		/// This checks only the general SalIdentity rules, so any type code from 1 to 20 is
		/// accepted. It does not require the three-field GUID form.
		/// </summary>
		public static SalGuidIdentity From( String source ) {

			SalGuidIdentity retval = null;
			if ( SalIdentity.IsParsable( source ) ) {
				retval = new SalGuidIdentity();
				retval.Identity = source;
			}
			else {
				throw new ArgumentException( "Identity not valid" );
			}

			return retval;
		}
		/// <summary>
		/// This returns null rather than throwing when source is not a SalGuidIdentity.
		/// </summary>
		public static SalGuidIdentity Clone( IProxyIdentity source ) {
			SalGuidIdentity retval = null;
			SalGuidIdentity identifier = source as SalGuidIdentity;

			if ( identifier != null ) {
				retval = identifier.CloneMe();
			}

			return retval;
		}
	} // SalGuidIdentity

	/// <summary>
	/// encapsulates identity operations for assignment instance entities
	/// </summary>
	[Serializable]
	public class SalGuidIdentityAssignment : SalGuidIdentity {
		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityAssignment() {}

		#region properties
		/// <summary>
		/// gets/sets the organization for this assignment
		/// </summary>
		public SalGuidIdentityOrg Org {
			get { return _Org; }
			set { _Org = value; }
		}
		private SalGuidIdentityOrg _Org;

		/// <summary>
		/// gets/sets the logical response assignment ID
		/// </summary>
		public String AssignmentID {
			get { return _AssignmentID; }
			set { _AssignmentID = value; }
		}
		private String _AssignmentID;

		#endregion properties

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityAssignment(
			Guid guid,
			SalGuidIdentityOrg org,
			String assignmentID,
			String description,
			Int32 pk ) : this() {
			// Identity is set first, and the setter throws if the generated string does not carry
			// type 12.
			Identity = SalIDParser.GenerateSalGuidIdentityAssignment( guid );
			// The organization is copied, so later changes to the caller's org do not reach this
			// assignment.
			if ( org != null ) Org = new SalGuidIdentityOrg( org );
			AssignmentID = assignmentID;
			Description = description;
			PrimaryKey = pk;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityAssignment( SalGuidIdentityAssignment identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
			if ( identity.Org != null ) Org = new SalGuidIdentityOrg( identity.Org );
			AssignmentID = identity.AssignmentID;
		}

		#region necessary overrides
		/// <summary>
		/// gets/sets the identity string
		/// </summary>
		new public String Identity {
			get { return _Identity; }
			set {
				// This setter hides the base property. Assigning through a SalIdentity or
				// SalGuidIdentity reference skips this type-specific check and applies only the
				// general one.
				if ( ! IsParsable( value, SalEntityType ) )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalGuidIdentityAssignment bad identity content" );

				// The base setter validates the string again and resets the cached entity type and
				// ID.
				base.Identity = value;
			}
		}

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		public new static bool IsParsable( String identity ) {
			String[] content = null;
			return SalGuidIdentity.IsParsable( identity,
				SalGuidIdentityAssignment.SalEntityType, out content );
		}

		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// clone to a new instance
		/// </summary>
		new public SalGuidIdentityAssignment CloneMe() {
			return new SalGuidIdentityAssignment( this );
		}


		/// <summary>
		/// This compares identity strings only, so Org and AssignmentID play no part in equality.
		/// </summary>
		public bool Equals( SalGuidIdentityAssignment other ) {
			return other != null && CompareTo( other.Identity ) == 0;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityAssignment From( IProxyIdentity source ) {
			// This is a type check with no parsing: the same instance comes back, and any other
			// type throws ArgumentException.
			SalGuidIdentityAssignment retval = source as SalGuidIdentityAssignment;
			if ( retval == null )
				throw new ArgumentException( "Identity not valid" );

			return retval;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityAssignment From( String source ) {

			SalGuidIdentityAssignment retval = null;
			// The type-specific check here throws ArgumentException. The Identity setter below
			// repeats it and would throw ApplicationException instead.
			if ( SalGuidIdentityAssignment.IsParsable( source ) ) {
				retval = new SalGuidIdentityAssignment();
				retval.Identity = source;
			}
			else {
				throw new ArgumentException( "Identity not valid" );
			}

			return retval;
		}
		/// <summary>
		/// clone from a source
		/// </summary>
		new public static SalGuidIdentityAssignment Clone( IProxyIdentity source ) {
			SalGuidIdentityAssignment retval = null;
			// A source of any other identity type yields null.
			SalGuidIdentityAssignment identifier = source as SalGuidIdentityAssignment;

			if ( identifier != null ) {
				retval = identifier.CloneMe();
			}

			return retval;
		}
		#endregion necessary overrides

		/// <summary>
		/// gets the EntityType index
		/// </summary>
		public static Int32 SalEntityType = 12;
	} // SalGuidIdentityAssignment

	[Serializable]
	public class SalGuidIdentityQualification : SalGuidIdentity {
	    public SalGuidIdentityQualification() {
	    }

#region Properties
        /// <summary>
        /// gets/sets the organization for this qualification
        /// </summary>
        public SalGuidIdentityOrg Org {
            get { return _Org; }
            set { _Org = value; }
        }
        private SalGuidIdentityOrg _Org;

        /// <summary>
        /// gets/sets the qualification code
        /// </summary>
        public String QualCode {
            get { return _QualCode; }
            set { _QualCode = value; }
        }
        private String _QualCode;
#endregion Properties

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityQualification(
			Guid guid,
			SalGuidIdentityOrg org,
			String qualCode,
			String description,
			Int32 pk ) : this() {
			// The setter throws unless the generated string carries type 8.
			Identity = SalIDParser.GenerateSalGuidIdentityQualification( guid );
			if ( org != null ) Org = new SalGuidIdentityOrg( org );
			QualCode = qualCode;
			Description = description;
			PrimaryKey = pk;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityQualification( SalGuidIdentityQualification identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
			// Each copy gets its own organization instance.
			if ( identity.Org != null ) Org = new SalGuidIdentityOrg( identity.Org );
			QualCode = identity.QualCode;
		}

#region necessary overrides
#region Properties
		/// <summary>
		/// gets/sets the identity string
		/// </summary>
		new public String Identity {
			get { return _Identity; }
			set {
				// Because of the new modifier, this check runs only when assigning through a
				// SalGuidIdentityQualification reference.
				if ( ! IsParsable( value, SalGuidIdentityQualification.SalEntityType ) )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalGuidIdentityQualification bad identity content" );

				base.Identity = value;
			}
		}
#endregion Properties

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		new public static bool IsParsable( String identity ) {
			string[] content = null;
			return SalGuidIdentity.IsParsable( identity,
				SalGuidIdentityQualification.SalEntityType, out content );
		}

		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// clone to a new instance
		/// </summary>
		new public SalGuidIdentityQualification CloneMe() {
			return new SalGuidIdentityQualification( this );
		}


		/// <summary>
		/// QualCode and Org are not compared. Two qualifications with the same identity string are
		/// equal.
		/// </summary>
		public bool Equals( SalGuidIdentityQualification other ) {
			return other != null && CompareTo( other.Identity ) == 0;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityQualification From( IProxyIdentity source ) {
			SalGuidIdentityQualification retval = source as SalGuidIdentityQualification;
			if ( retval == null )
				throw new ArgumentException( "Identity not valid" );

			return retval;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityQualification From( String source ) {

			SalGuidIdentityQualification retval = null;
			if ( SalGuidIdentityQualification.IsParsable( source ) ) {
				retval = new SalGuidIdentityQualification();
				retval.Identity = source;
			}
			else {
				throw new ArgumentException( "Identity not valid" );
			}

			return retval;
		}
		/// <summary>
		/// clone from a source
		/// </summary>
		new public static SalGuidIdentityQualification Clone( IProxyIdentity source ) {
			SalGuidIdentityQualification retval = null;
			SalGuidIdentityQualification identifier = source as SalGuidIdentityQualification;

			if ( identifier != null ) {
				retval = identifier.CloneMe();
			}

			return retval;
		}
#endregion necessary overrides

        /// <summary>
        /// This must match the type code in the identity string. The value 8 is hexadecimal "8" in
        /// the second field.
        /// </summary>
        public static int SalEntityType = 8;
	}

	/// <summary>
	/// encapsulates identity operations for team instance entities
	/// </summary>
	[Serializable]
	public class SalGuidIdentityTeam : SalGuidIdentity {
		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityTeam() {}

		#region properties
		/// <summary>
		/// gets/sets the organization for this team
		/// </summary>
		public SalGuidIdentityOrg Org {
			get { return _Org; }
			set { _Org = value; }
		}
		private SalGuidIdentityOrg _Org;

		/// <summary>
		/// gets/sets the team ID
		/// </summary>
		public String TeamID {
			get { return _TeamID; }
			set { _TeamID = value; }
		}
		private String _TeamID;
		#endregion properties

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityTeam(
			Guid guid,
			SalGuidIdentityOrg org,
			String teamID,
			String description,
			Int32 pk ) : this() {
			// The setter throws unless the generated string carries type 10, hexadecimal "A".
			Identity = SalIDParser.GenerateSalGuidIdentityTeam( guid );
			if ( org != null ) Org = new SalGuidIdentityOrg( org );
			TeamID = teamID;
			Description = description;
			PrimaryKey = pk;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityTeam( SalGuidIdentityTeam identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
			if ( identity.Org != null ) Org = new SalGuidIdentityOrg( identity.Org );
			TeamID = identity.TeamID;
		}

		#region necessary overrides
		/// <summary>
		/// gets/sets the identity string
		/// </summary>
		new public String Identity {
			get { return _Identity; }
			set {
				// This runs only when assigning through a SalGuidIdentityTeam reference, because
				// the property is hidden, not overridden.
				if ( ! IsParsable( value, SalEntityType ) )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalGuidIdentityTeam bad identity content" );

				base.Identity = value;
			}
		}

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		new public static bool IsParsable( String identity ) {
			String[] content = null;
			return SalGuidIdentity.IsParsable( identity,
				SalGuidIdentityTeam.SalEntityType, out content );
		}

		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// clone to a new instance
		/// </summary>
		new public SalGuidIdentityTeam CloneMe() {
			return new SalGuidIdentityTeam( this );
		}


		public bool Equals( SalGuidIdentityTeam other ) {
			return other != null && CompareTo( other.Identity ) == 0;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityTeam From( IProxyIdentity source ) {
			SalGuidIdentityTeam retval = source as SalGuidIdentityTeam;
			if ( retval == null )
				throw new ArgumentException( "Identity not valid" );

			return retval;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityTeam From( String source ) {

			SalGuidIdentityTeam retval = null;
			// This is checked before construction, so a bad string throws ArgumentException and no
			// instance is created.
			if ( SalGuidIdentityTeam.IsParsable( source ) ) {
				retval = new SalGuidIdentityTeam();
				retval.Identity = source;
			}
			else {
				throw new ArgumentException( "Identity not valid" );
			}

			return retval;
		}
		/// <summary>
		/// clone from a source
		/// </summary>
		new public static SalGuidIdentityTeam Clone( IProxyIdentity source ) {
			SalGuidIdentityTeam retval = null;
			SalGuidIdentityTeam identifier = source as SalGuidIdentityTeam;

			if ( identifier != null ) {
				retval = identifier.CloneMe();
			}

			return retval;
		}
		#endregion necessary overrides

		/// <summary>
		/// gets the EntityType index
		/// </summary>
		public static Int32 SalEntityType = 10;
	} // SalGuidIdentityTeam


	/// <summary>
	/// encapsulates identity operations for equipment instance entities
	/// </summary>
	[Serializable]
	public class SalGuidIdentityEquipment : SalGuidIdentity {
		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityEquipment() {}

		#region properties
		/// <summary>
		/// gets/sets the organization for this equipment
		/// </summary>
		public SalGuidIdentityOrg Org {
			get { return _Org; }
			set { _Org = value; }
		}
		private SalGuidIdentityOrg _Org;

		/// <summary>
		/// gets/sets the equipment ID
		/// </summary>
		public String EquipmentID {
			get { return _EquipmentID; }
			set { _EquipmentID = value; }
		}
		private String _EquipmentID;
		#endregion properties

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityEquipment(
			Guid guid,
			SalGuidIdentityOrg org,
			String equipmentID,
			String description,
			Int32 pk ) : this() {
			// The setter throws unless the generated string carries type 6.
			Identity = SalIDParser.GenerateSalGuidIdentityEquipment( guid );
			if ( org != null ) Org = new SalGuidIdentityOrg( org );
			EquipmentID = equipmentID;
			Description = description;
			PrimaryKey = pk;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityEquipment( SalGuidIdentityEquipment identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
			// The organization is copied, not shared, with the source equipment.
			if ( identity.Org != null ) Org = new SalGuidIdentityOrg( identity.Org );
			EquipmentID = identity.EquipmentID;
		}

		#region necessary overrides
		/// <summary>
		/// gets/sets the identity string
		/// </summary>
		new public String Identity {
			get { return _Identity; }
			set {
				// This applies only through a SalGuidIdentityEquipment reference. The base setters
				// do not know about type 6.
				if ( ! IsParsable( value, SalEntityType ) )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalGuidIdentityEquipment bad identity content" );

				base.Identity = value;
			}
		}

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		new public static bool IsParsable( String identity ) {
			String[] content = null;
			return SalGuidIdentity.IsParsable( identity,
				SalGuidIdentityEquipment.SalEntityType, out content );
		}

		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// clone to a new instance
		/// </summary>
		new public SalGuidIdentityEquipment CloneMe() {
			return new SalGuidIdentityEquipment( this );
		}


		public bool Equals( SalGuidIdentityEquipment other ) {
			return other != null && CompareTo( other.Identity ) == 0;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityEquipment From( IProxyIdentity source ) {
			SalGuidIdentityEquipment retval = source as SalGuidIdentityEquipment;
			if ( retval == null )
				throw new ArgumentException( "Identity not valid" );

			return retval;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityEquipment From( String source ) {

			SalGuidIdentityEquipment retval = null;
			if ( SalGuidIdentityEquipment.IsParsable( source ) ) {
				retval = new SalGuidIdentityEquipment();
				retval.Identity = source;
			}
			else {
				throw new ArgumentException( "Identity not valid" );
			}

			return retval;
		}
		/// <summary>
		/// clone from a source
		/// </summary>
		new public static SalGuidIdentityEquipment Clone( IProxyIdentity source ) {
			SalGuidIdentityEquipment retval = null;
			SalGuidIdentityEquipment identifier = source as SalGuidIdentityEquipment;

			if ( identifier != null ) {
				retval = identifier.CloneMe();
			}

			return retval;
		}
		#endregion necessary overrides

		/// <summary>
		/// gets the EntityType index
		/// </summary>
		public static Int32 SalEntityType = 6;
	} // SalGuidIdentityEquipment

	/// <summary>
	/// encapsulates identity operations for responder instance entities
	/// </summary>
	[Serializable]
	public class SalGuidIdentityResponder : SalGuidIdentity {
		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityResponder() {}

		#region properties
		/// <summary>
		/// gets/sets the organization for this responder
		/// </summary>
		public SalGuidIdentityOrg Org {
			get { return _Org; }
			set { _Org = value; }
		}
		private SalGuidIdentityOrg _Org;

		/// <summary>
		/// gets/sets the responder ID
		/// </summary>
		public String ResponderID {
			get { return _ResponderID; }
			set { _ResponderID = value; }
		}
		private String _ResponderID;

		/// <summary>
		/// gets/sets the first name
		/// </summary>
		public String FirstName {
			get { return _FirstName; }
			set { _FirstName = value; }
		}
		private String _FirstName;

		/// <summary>
		/// gets/sets the last name
		/// </summary>
		public String LastName {
			get { return _LastName; }
			set { _LastName = value; }
		}
		private String _LastName;
		#endregion properties

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityResponder(
			Guid guid,
			SalGuidIdentityOrg org,
			String responderID,
			String lastName,
			String firstName,
			String description,
			Int32 pk ) : this() {
			// The setter throws unless the generated string carries type 4.
			Identity = SalIDParser.GenerateSalGuidIdentityResponder( guid );
			if ( org != null ) Org = new SalGuidIdentityOrg( org );
			ResponderID = responderID;
			// The parameter order is last name then first name, but the properties are assigned by
			// name, so this swap is intended.
			FirstName = firstName;
			LastName = lastName;
			Description = description;
			PrimaryKey = pk;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityResponder( SalGuidIdentityResponder identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
			if ( identity.Org != null ) Org = new SalGuidIdentityOrg( identity.Org );
			ResponderID = identity.ResponderID;
			FirstName = identity.FirstName;
			LastName = identity.LastName;
		}

		#region necessary overrides
		/// <summary>
		/// gets/sets the identity string
		/// </summary>
		new public String Identity {
			get { return _Identity; }
			set {
				// This applies only through a SalGuidIdentityResponder reference.
				if ( ! IsParsable( value, SalEntityType ) )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalGuidIdentityResponder bad identity content" );

				base.Identity = value;
			}
		}

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		new public static bool IsParsable( String identity ) {
			String[] content = null;
			return SalGuidIdentity.IsParsable( identity,
				SalGuidIdentityResponder.SalEntityType, out content );
		}

		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// clone to a new instance
		/// </summary>
		new public SalGuidIdentityResponder CloneMe() {
			return new SalGuidIdentityResponder( this );
		}


		/// <summary>
		/// Names, ResponderID and Org are ignored. Only the identity string is compared.
		/// </summary>
		public bool Equals( SalGuidIdentityResponder other ) {
			return other != null && CompareTo( other.Identity ) == 0;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityResponder From( IProxyIdentity source ) {
			SalGuidIdentityResponder retval = source as SalGuidIdentityResponder;
			if ( retval == null )
				throw new ArgumentException( "Identity not valid" );

			return retval;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityResponder From( String source ) {

			SalGuidIdentityResponder retval = null;
			if ( SalGuidIdentityResponder.IsParsable( source ) ) {
				retval = new SalGuidIdentityResponder();
				retval.Identity = source;
			}
			else {
				throw new ArgumentException( "Identity not valid" );
			}

			return retval;
		}
		/// <summary>
		/// clone from a source
		/// </summary>
		new public static SalGuidIdentityResponder Clone( IProxyIdentity source ) {
			SalGuidIdentityResponder retval = null;
			SalGuidIdentityResponder identifier = source as SalGuidIdentityResponder;

			if ( identifier != null ) {
				retval = identifier.CloneMe();
			}

			return retval;
		}
		#endregion necessary overrides

		/// <summary>
		/// gets the EntityType index
		/// </summary>
		public static Int32 SalEntityType = 4;
	} // SalGuidIdentityResponder

	/// <summary>
	/// encapsulates identity operations for organization instance entities
	/// </summary>
	[Serializable]
	public class SalGuidIdentityOrg : SalGuidIdentity {
		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityOrg() {}

		#region properties
		/// <summary>
		/// gets/sets the org country code this guid refers to
		/// </summary>
		public String OrgCountryCode {
			get { return _OrgCountryCode; }
			set { _OrgCountryCode = value; }
		}
		private String _OrgCountryCode;

		/// <summary>
		/// gets/sets the org state code this guid refers to
		/// </summary>
		public String OrgStateCode {
			get { return _OrgStateCode; }
			set { _OrgStateCode = value; }
		}
		private String _OrgStateCode;

		/// <summary>
		/// gets/sets the org type code this guid refers to
		/// </summary>
		public String OrgTypeCode {
			get { return _OrgTypeCode; }
			set { _OrgTypeCode = value; }
		}
		private String _OrgTypeCode;

		/// <summary>
		/// gets/sets the org ID code this guid refers to
		/// </summary>
		public String OrgID {
			get { return _OrgID; }
			set { _OrgID = value; }
		}
		private String _OrgID;
		#endregion properties

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityOrg(
			Guid guid,
			String orgCountryCode,
			String orgStateCode,
			String orgTypeCode,
			String orgID,
			String name,
			Int32 pk ) : this() {
			// The organization identity must carry type 1. The name argument becomes Description.
			Identity = SalIDParser.GenerateSalGuidIdentityOrg( guid );
			OrgCountryCode = orgCountryCode;
			OrgStateCode = orgStateCode;
			OrgTypeCode = orgTypeCode;
			OrgID = orgID;
			Description = name;
			PrimaryKey = pk;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public SalGuidIdentityOrg( SalGuidIdentityOrg identity ) : this() {
			Identity = identity.Identity;
			Description = identity.Description;
			PrimaryKey = identity.PrimaryKey;
			OrgCountryCode = identity.OrgCountryCode;
			OrgStateCode = identity.OrgStateCode;
			OrgTypeCode = identity.OrgTypeCode;
			OrgID = identity.OrgID;
		}

		#region necessary overrides
		/// <summary>
		/// gets/sets the identity string
		/// </summary>
		new public String Identity {
			get { return _Identity; }
			set {
				// This applies only through a SalGuidIdentityOrg reference.
				if ( ! IsParsable( value, SalEntityType ) )
					throw new System.ApplicationException( "Elledor.App.Common.Validate.Proxy.SalGuidIdentityOrg bad identity content" );

				base.Identity = value;
			}
		}

		/// <summary>
		/// Is Parsable determines if the identity string could be parsed into its
		/// component parts (contents will be discarded).
		/// </summary>
		/// <param name="identity">the identity as courier-separated string</param>
		/// <returns>true if parsable, false if not</returns>
		new public static bool IsParsable( String identity ) {
			String[] content = null;
			return SalGuidIdentity.IsParsable( identity,
				SalGuidIdentityOrg.SalEntityType, out content );
		}

		public object Clone() {
			return CloneMe();
		}

		/// <summary>
		/// clone to a new instance
		/// </summary>
		new public SalGuidIdentityOrg CloneMe() {
			return new SalGuidIdentityOrg( this );
		}

		public bool Equals( SalGuidIdentityOrg other ) {
			return other != null && CompareTo( other.Identity ) == 0;
		}

		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityOrg From( IProxyIdentity source ) {
			SalGuidIdentityOrg retval = source as SalGuidIdentityOrg;
			if ( retval == null )
				throw new ArgumentException( "Identity not valid" );

			return retval;
		}
		/// <summary>
		/// return a new instance given the source
		/// </summary>
		new public static SalGuidIdentityOrg From( String source ) {

			// This throws ArgumentException for anything but a three-field type 1 string with a
			// non-empty GUID field.
			SalGuidIdentityOrg retval = null;
			if ( SalGuidIdentityOrg.IsParsable( source ) ) {
				retval = new SalGuidIdentityOrg();
				retval.Identity = source;
			}
			else {
				throw new ArgumentException( "Identity not valid" );
			}

			return retval;
		}
		/// <summary>
		/// clone from a source
		/// </summary>
		new public static SalGuidIdentityOrg Clone( IProxyIdentity source ) {
			SalGuidIdentityOrg retval = null;
			SalGuidIdentityOrg identifier = source as SalGuidIdentityOrg;

			if ( identifier != null ) {
				retval = identifier.CloneMe();
			}

			return retval;
		}
		#endregion necessary overrides

		/// <summary>
		/// gets the EntityType index
		/// </summary>
		public static Int32 SalEntityType = 1;
	} // SalGuidIdentityOrg
}
