using System;
using System.Xml.Serialization;
namespace Elledor.App.Common.Validate.Proxy
{
    /// <summary>
    /// Organization Identity records
    /// </summary>
    [Serializable]
    public class SalIdentityOrganization : SalIdentity, ISalOrganizationIdentity
    {
        public const int SalEntityType = ProxySalIDType.Organization;
        #region Public Ctors
        /// <summary>
        /// Default ctor, no arguments
        /// </summary>
        public SalIdentityOrganization() { ;}
        /// <summary>
        /// non Default ctor, initialize with another
        /// </summary>
        /// <param name="identity"></param>
        public SalIdentityOrganization(IProxyIdentity identity) : this() { Identity = identity.Identity; Description = identity.Description; PrimaryKey = identity.PrimaryKey; }
        /// <summary>
        /// Create new identity from parts
        /// </summary>
        /// <param name="country">Abbreviation for Country - e.g. USA</param>
        /// <param name="state">Abbreviation for State (or 3 character territory code) - e.g. TEX</param>
        /// <param name="type">Organization Type</param>
        /// <param name="ORGID">Organization ID</param>
        /// <param name="description">Organization Description</param>
        /// <param name="TraxID">TRAX ID of organization record</param>
        public SalIdentityOrganization(String country, String state, String type, String ORGID, String description, Int32 TraxID) : this() { Identity = SalIDParser.GenerateSalIDOrganization(country, state, type, ORGID); Description = description; PrimaryKey = TraxID; }
        #endregion Public Ctors

        #region Public Properties
        /// <summary>
        /// Identity Element
        /// </summary>
        public new String Identity
        {
            // Returns the stored identity string; every value reaching it has already passed
            // IsParsable in the setter below.
            get { return _Identity; }

            // Hides the base Identity so that only organization-shaped identities can be assigned;
            // anything else throws ApplicationException and the previous value is kept.
            set
            {
                // check it
                if (!IsParsable(value))
                    throw new ApplicationException("Elledor.App.Common.Validate.Proxy.SalIdentityOrganization bad identity content");

                // go, and drop the parts cached from the previous identity
                base.Identity = value;
                _SalOrgID = null;
                _OrgIdentity = null;

            } // end set
        }

        /// <summary>
        /// Return true if string is parsable into this type of object and contains all required elements
        /// </summary>
        /// <param name="identity">identity string</param>
        /// <returns>true or false</returns>
        public static bool IsParsable(String identity)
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
        public static bool IsParsable(String identity, out String[] content)
        {
            // be pessimistic
            bool result = false;
            // Cleared first so callers never see parts from an earlier call when the check fails
            // early.
            content = null;

            // empty not ok
            if (String.IsNullOrEmpty(identity) == true)
                return result;

            // check that is a SalID and is correct for this class
            if (Array.IndexOf(SalIDParser.OrganizationContextTypes, EntityTypeParse(identity, out content, true)) < 0)
                return result;

            // have dataset to continue?
            if (content == null)
                return result;

            // have enough elements?
            if (content.Length <= 5)
                return result;

            // count known - some types
            if (EntityTypeParse(content) == ProxySalIDType.Organization)
            {
                // not last length
                if (content.Length == 6)
                    result = true;
            }
            else
                // is last length
                result = true;

            // At least six parts are required. An OrganizationInformation identity must have
            // exactly six, while the other organization context types accept six or more. That is
            // how a seven-part qualification identity still passes this check.
            return result;
        }
        #endregion Public Properties

        #region Serializer Subs
        /// <summary>
        /// Country code from SALID
        /// </summary>
        [XmlIgnore]
        public String SalOrgCountryCode
        {
            // Part 2 is the country. An identity that does not parse as an organization type, or
            // that has too few parts, gives an empty string instead of throwing.
            get
            {
                // default
                String result = String.Empty;

                // have content
                String[] content = null;
                // The Length > 5 guard covers the highest index read by these getters, which is 5.
                if (Array.IndexOf(SalIDParser.OrganizationContextTypes, EntityTypeParse(Identity, out content, false)) >= 0 && content.Length > 5)
                    result = content[2];

                // Empty string, not null, is the fallback value.
                return result;
            }
        }
        /// <summary>
        /// State code from SALID
        /// </summary>
        [XmlIgnore]
        public String SalOrgStateCode
        {
            // Part 3 is the state or territory code. It has the same empty-string fallback as the
            // country code.
            get
            {
                // default
                String result = String.Empty;

                // have content
                String[] content = null;
                // The same guard as for the country code, so content[3] is always within range.
                if (Array.IndexOf(SalIDParser.OrganizationContextTypes, EntityTypeParse(Identity, out content, false)) >= 0 && content.Length > 5)
                    result = content[3];

                // Empty string when the identity does not parse as an organization.
                return result;
            }
        }
        /// <summary>
        /// Type code from SALID
        /// </summary>
        [XmlIgnore]
        public String SalOrgTypeCode
        {
            // Part 4 is the organization type code. It has the same empty-string fallback.
            get
            {
                // default
                String result = String.Empty;

                // have content
                String[] content = null;
                // The same guard, so content[4] is always within range.
                if (Array.IndexOf(SalIDParser.OrganizationContextTypes, EntityTypeParse(Identity, out content, false)) >= 0 && content.Length > 5)
                    result = content[4];

                // Empty string when the identity does not parse as an organization.
                return result;
            }
        }

        /// <summary>
        /// OrgID from SALID
        /// </summary>
        String _SalOrgID = null;
        /// <summary>
        /// Cached after the first non-empty read, until Identity is set again.
        /// </summary>
        [XmlIgnore]
        public String SalOrgID
        {
            // Unlike the other part getters, this one returns null, not an empty string, when the
            // identity does not parse.
            get
            {
                // is it null?
                if (String.IsNullOrEmpty(_SalOrgID))
                {
                    // have content
                    String[] content = null;
                    // Part 5 is the organization ID, the last part that organizations and
                    // qualifications share.
                    if (Array.IndexOf(SalIDParser.OrganizationContextTypes, EntityTypeParse(Identity, out content, false)) >= 0 && content.Length > 5)
                        _SalOrgID = content[5];
                } // end if

                // Either the cached value, or null when nothing could be read.
                return _SalOrgID;
            }
        }

        /// <summary>
        /// Organization identity built from the SALID parts
        /// </summary>
        SalIdentityOrganization _OrgIdentity;
        /// <summary>
        /// Lazily builds an organization-level identity from parts 2 to 5. For a qualification this
        /// drops the qualification code. It has an empty description and Int32.MinValue as its
        /// primary key.
        /// </summary>
        [XmlIgnore]
        public SalIdentityOrganization OrgIdentity
        {
            // Built once and then reused until Identity is set again.
            get
            {
                // make organization identity, if will have to
                if (_OrgIdentity == null)
                    _OrgIdentity = new SalIdentityOrganization(SalOrgCountryCode, SalOrgStateCode, SalOrgTypeCode, SalOrgID, String.Empty, Int32.MinValue);

                // The same instance is returned on every later read of this identity.
                return _OrgIdentity;
            }
        }
        #endregion Serializer Subs

        #region ICloneable
        /// <summary>
        /// Default Elledor.App.Common.Validate.Proxy.SalIdentityOrganization returns deep copy of Elledor.App.Common.Validate.Proxy.SalOrganizationIdentity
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
        public new SalIdentityOrganization CloneMe()
        {
            // new me
            return new SalIdentityOrganization(this);
        }
        #endregion ICloneable

        #region IEquatable<T>
        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="other">other object to check</param>
        /// <returns>true or false</returns>
        new public bool Equals(SalIdentityOrganization other)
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
        public static SalIdentityOrganization From(IProxyIdentity source)
        {
            // Returns the same instance, not a copy, so changes made through the result also
            // affect the source.
            SalIdentityOrganization result = source as SalIdentityOrganization;
            // Anything that is not a SalIdentityOrganization, including null, is rejected.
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
        public static SalIdentityOrganization From(String source)
        {
            // The string is checked before an object is built, so bad input raises
            // ArgumentException rather than the setter's ApplicationException.
            SalIdentityOrganization result = null;
            // Null, empty or short strings all take the exception path below.
            if (IsParsable(source))
            {
                // The default constructor leaves Identity unset until the next line assigns it.
                result = new SalIdentityOrganization();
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
        public static SalIdentityOrganization Clone(IProxyIdentity source)
        {
            // Stays null when the source is not the matching type.
            SalIdentityOrganization result = null;

            // A null source also gives null here, without throwing.
            SalIdentityOrganization test = source as SalIdentityOrganization;
            // Copies through the copy constructor, which re-validates the identity.
            if (test != null)
                result = test.CloneMe();

            // Null means the source was not a SalIdentityOrganization.
            return result;
        }
        #endregion Public Static Methodss

    }
}
