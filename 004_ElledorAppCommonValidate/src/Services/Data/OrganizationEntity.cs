/*
 * Extends the organization identity key with descriptive data: an identity code, country and state
 * names, type, name, parent key, a mailing address, phone numbers and a web address. Each property
 * simply stores its value, with no checks. The string fields start empty, but AddressData and
 * PhoneNumbers start null, so callers must create and assign an Address and a PhoneCategories
 * before reading through them.
 */
using System;
using Elledor.App.Common.Validate.Services.Organization;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Organization type
    /// </summary>
    public class OrganizationEntity : OrganizationIdentity, IOrganizationEntity
    {
        /// <summary>
        /// Identity code element
        /// </summary>
        private string _IdentityCode = string.Empty;
        /// <summary>
        /// A separate text field; nothing here derives it from the inherited OrganizationID or
        /// checks it against that key.
        /// </summary>
        public string IdentityCode
        {
            get
            {
                return this._IdentityCode;
            }
            set
            {
                this._IdentityCode = value;
            }
        }

        /// <summary>
        /// Country element
        /// </summary>
        private string _CountryName = string.Empty;
        /// <summary>
        /// Country and state are held as names rather than codes and are not checked against each
        /// other.
        /// </summary>
        public string CountryName
        {
            get
            {
                return this._CountryName;
            }
            set
            {
                this._CountryName = value;
            }
        }

        /// <summary>
        /// State or territory element
        /// </summary>
        private string _StateTerritoryName = string.Empty;
        public string StateTerritoryName
        {
            get
            {
                return this._StateTerritoryName;
            }
            set
            {
                this._StateTerritoryName = value;
            }
        }

        /// <summary>
        /// Organization type element
        /// </summary>
        private string _OrganizationType = string.Empty;
        public string OrganizationType
        {
            get
            {
                return this._OrganizationType;
            }
            set
            {
                this._OrganizationType = value;
            }
        }

        /// <summary>
        /// Name element
        /// </summary>
        private string _Name = string.Empty;
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                this._Name = value;
            }
        }

        /// <summary>
        /// Parent OrganizationID from DM
        /// </summary>
        private Guid _ParentOrganizationID = Guid.Empty;
        /// <summary>
        /// Refers to the parent organization by key only. This class neither loads the parent nor
        /// checks that it exists, and a record could name its own OrganizationID here.
        /// </summary>
        public Guid ParentOrganizationID
        {
            get
            {
                return this._ParentOrganizationID;
            }
            set
            {
                this._ParentOrganizationID = value;
            }
        }

        /// <summary>
        /// Mailing address element
        /// </summary>
        private Address _AddressData = null;
        /// <summary>
        /// Null until assigned. The setter keeps the given reference rather than a copy, so later
        /// edits to that Address object show through here.
        /// </summary>
        public Address AddressData
        {
            get
            {
                return this._AddressData;
            }
            set
            {
                this._AddressData = value;
            }
        }

        /// <summary>
        /// Phone numbers by category
        /// </summary>
        private PhoneCategories _PhoneNumbers = null;
        /// <summary>
        /// Also null until assigned, unlike the Category dictionary inside PhoneCategories, which
        /// starts as an empty dictionary.
        /// </summary>
        public PhoneCategories PhoneNumbers
        {
            get
            {
                return this._PhoneNumbers;
            }
            set
            {
                this._PhoneNumbers = value;
            }
        }

        /// <summary>
        /// Web address element
        /// </summary>
        private string _URL = string.Empty;
        public string URL
        {
            get
            {
                return this._URL;
            }
            set
            {
                this._URL = value;
            }
        }
    }
}
