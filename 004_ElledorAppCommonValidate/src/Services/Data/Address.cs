/*
 * Holds one mailing address as seven separate string properties, each backed by a private field
 * that starts as an empty string. No property checks or changes its value, and none depends on
 * another, so they can be set in any order. Each getter returns whatever was last stored.
 */
using System;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Mailing Address type
    /// </summary>
    public class Address : IAddress
    {
        /// <summary>
        /// Address Type
        /// </summary>
        private string _AddressType = string.Empty;
        /// <summary>
        /// Free-form text: nothing in this class limits which address types are allowed.
        /// </summary>
        public string AddressType
        {
            get
            {
                return this._AddressType;
            }
            set
            {
                // No check is made here, so a null is stored as given and read back as null rather
                // than as the empty starting value.
                this._AddressType = value;
            }
        }

        /// <summary>
        /// Address Line 1 element
        /// </summary>
        private string _AddressLine1 = string.Empty;
        public string AddressLine1
        {
            get
            {
                return this._AddressLine1;
            }
            set
            {
                this._AddressLine1 = value;
            }
        }
        /// <summary>
        ///Address Line 2 element
        /// </summary>
        private string _AddressLine2 = string.Empty;
        /// <summary>
        /// Kept separate from AddressLine1; the two lines are never combined here.
        /// </summary>
        public string AddressLine2
        {
            get
            {
                return this._AddressLine2;
            }
            set
            {
                this._AddressLine2 = value;
            }
        }

        /// <summary>
        /// City element
        /// </summary>
        private string _City = string.Empty;
        public string City
        {
            get
            {
                return this._City;
            }
            set
            {
                this._City = value;
            }
        }

        /// <summary>
        /// State element
        /// </summary>
        private string _StateName = string.Empty;
        /// <summary>
        /// Stored as given; nothing ties it to CountryName, so a state and country that do not
        /// match are kept as they are.
        /// </summary>
        public string StateName
        {
            get
            {
                return this._StateName;
            }
            set
            {
                this._StateName = value;
            }
        }

        /// <summary>
        /// Country element
        /// </summary>
        private string _CountryName = string.Empty;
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
        /// Postal Code element
        /// </summary>
        private string _PostalCode = string.Empty;
        /// <summary>
        /// Held as a string, so leading zeros and letters are kept; no format check is made.
        /// </summary>
        public string PostalCode
        {
            get
            {
                return this._PostalCode;
            }
            set
            {
                this._PostalCode = value;
            }
        }

    }
}
