using System;
using System.Xml.Serialization;
namespace Elledor.App.Common.Validate.Proxy
{
    /// <summary>
    /// Package identity record
    /// </summary>
    [Serializable]
    public class SalIdentityQualification : SalIdentityOrganization, ISalOrganizationIdentity
    {
        #region Public Ctors
        /// <summary>
        /// Default ctor, no arguments
        /// </summary>
        public SalIdentityQualification() { ;}

        /// <summary>
        /// non Default ctor, initialize with another
        /// </summary>
        /// <param name="identity"></param>
        public SalIdentityQualification(IProxyIdentity identity) : this() { Identity = identity.Identity; Description = identity.Description; PrimaryKey = identity.PrimaryKey; }

        /// <summary>
        /// Create new identity from parts
        /// </summary>
        /// <param name="country">Abbreviation for Country - e.g. USA</param>
        /// <param name="state">Abbreviation for State (or 3 character territory code) - e.g. TEX</param>
        /// <param name="type">Organization Type</param>
        /// <param name="ORGID">Organization ID</param>
        /// <param name="code">Qualification Code</param>
        /// <param name="description">Qualification Description</param>
        /// <param name="TraxID">TRAX ID of package record</param>
        public SalIdentityQualification(String country, String state, String type, String ORGID, String code, String description, Int32 TraxID) : this() { Identity = SalIDParser.GenerateSalIDQualification(country, state, type, ORGID, code ); Description = description + " [" + code + "]"; PrimaryKey = TraxID; }
        #endregion Public Ctors

        #region Public Properties
        /// <summary>
        /// Identity Element
        /// </summary>
        public new String Identity
        {
            // Returns the stored identity string; every value reaching it has already passed the
            // qualification IsParsable in the setter below.
            get { return _Identity; }

            // Uses the qualification IsParsable, which hides the organization one, so only
            // seven-part QualificationInformation identities are accepted.
            set
            {
                // check it
                if (!IsParsable(value))
                    throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityQualification bad identity content");

                // go
                base.Identity = value;

            } // end set
        }
        #endregion Public Properties

        #region Serializer Subs
        /// <summary>
        /// ResourceLogicalKeyFormatted element
        /// </summary>
        [XmlIgnore]
        public String ResourceLogicalKeyFormatted
        {
            // Report text built from the organization parts plus ID, for example "Qualification:
            // USA.TEX.T.42\t ID: 7".
            get
            {
                // Reads through OrgIdentity, so the first call builds and caches that object.
                return
                String.Format("Qualification: {0}.{1}.{2}.{3}\t ID: {4}", OrgIdentity.SalOrgCountryCode, OrgIdentity.SalOrgStateCode, OrgIdentity.SalOrgTypeCode, OrgIdentity.SalOrgID, ID);
            }

        }
        #endregion Serializer Subs

        #region Public Static Methods
        /// <summary>
        /// Return true if string is parsable into this type of object and contains all required elements
        /// </summary>
        /// <param name="identity">identity string</param>
        /// <returns>true or false</returns>
        public new static bool IsParsable(String identity)
        {
            // The parsed parts are thrown away here; callers that need them use the overload with
            // the out parameter.
            String[] content = null;

            // Null or empty input returns false rather than throwing.
            return IsParsable(identity, out content);
        }

        /// <summary>
        /// Return true if string is parsable into this type of object and contains all required elements
        /// </summary>
        /// <param name="identity">identity string</param>
        /// <param name="content">return content element</param>
        /// <returns>true or false</returns>
        public new static bool IsParsable(String identity, out String[] content)
        {
            // be pessimistic
            bool result = false;
            // Cleared first so callers never see stale parts when the check fails.
            content = null;

            // check that is a SalID and is correct for this class
            if (SalIdentityOrganization.IsParsable(identity, out content) && EntityTypeParse(content) == ProxySalIDType.Qualification)
            // have enough elemements to parse?
                if (content != null && content.Length == 7)
                    result = true;

            // True only when the organization rules pass, the type is QualificationInformation,
            // and there are exactly seven parts (the six organization parts plus the code).
            return result;
        }
        #endregion Public Static Methods

        #region ICloneable
        /// <summary>
        /// Default Elledor.App.Common.Validate.Proxy.SalIdentityQualification returns deep copy of Elledor.App.Common.Validate.Proxy.SalOrganizationIdentity
        /// </summary>
        /// <returns>deep copy of Elledor.App.Common.Validate.Proxy.SalOrganizationIdentity</returns>
        public new object Clone()
        {
            // clone it
            return CloneMe();
        }

        /// <summary>
        /// Default Elledor.App.Common.Validate.Proxy.SalIdentityOrganization strongly typed deep copy
        /// </summary>
        /// <returns>deep copy of Elledor.App.Common.Validate.Proxy.SalOrganizationIdentity</returns>
        public new SalIdentityQualification CloneMe()
        {
            // new me
            return new SalIdentityQualification(this);
        }
        #endregion ICloneable

        #region IEquatable<T>
        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="other">other object to check</param>
        /// <returns>true or false</returns>
        new public bool Equals(SalIdentityQualification other)
        {
            // Equality is decided by the Identity string alone; Description and PrimaryKey are
            // ignored. A null other is not equal.
            return other != null && CompareTo(other.Identity) == 0;
        }
        #endregion IEquatable<T>

        #region Public Static Methodss
        /// <summary>
        /// From interface
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static new SalIdentityQualification From(IProxyIdentity source)
        {
            // Returns the same instance, not a copy, so changes made through the result also
            // affect the source.
            SalIdentityQualification result = source as SalIdentityQualification;
            // A plain SalIdentityOrganization or a null source is rejected.
            if (result == null)
                throw new ArgumentException("Identity not valid");

            // Always the caller's own object.
            return result;
        }
        /// <summary>
        /// From string
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static new SalIdentityQualification From(String source)
        {
            // The string is checked before an object is built, so bad input raises
            // ArgumentException rather than the setter's ApplicationException.
            SalIdentityQualification result = null;
            // Calls the qualification IsParsable, so an organization-only identity is refused.
            if (IsParsable(source))
            {
                // The default constructor leaves Identity unset until the next line assigns it.
                result = new SalIdentityQualification();
                // The setter parses the string a second time; the check above has already passed.
                result.Identity = source;
            }
            else
                throw new ArgumentException("Identity not valid");

            // Never null here; a failed parse throws instead.
            return result;
        }
        /// <summary>
        /// Shortcut to clone if the source is a SalIdenifyOrganization type
        /// </summary>
        /// <param name="source">IProxyIdentity derived object</param>
        /// <returns>SalIdentityOrganization.CloneMe else null if source not SalIdentityOrganization type</returns>
        public static SalIdentityQualification Clone(IProxyIdentity source)
        {
            // Stays null when the source is not the matching type.
            SalIdentityQualification result = null;

            // Only the qualification type passes this cast; a plain organization identity gives
            // null.
            SalIdentityQualification test = source as SalIdentityQualification;
            // Copies through the copy constructor, which re-validates the identity.
            if (test != null)
                result = test.CloneMe();

            // Null means the source was not a SalIdentityQualification.
            return result;
        }
        #endregion Public Static Methodss
    }
}
