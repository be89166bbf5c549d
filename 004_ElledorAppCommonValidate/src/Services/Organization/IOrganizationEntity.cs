/*
 * Organization record with an identity code, location names, a type, a name, a parent link,
 * address data, phone numbers and a URL.
 */
using System;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Services.Organization
{
    public interface IOrganizationEntity : IOrganizationIdentity
    {
        String IdentityCode { get; set; }
        String CountryName { get; set; }
        String StateTerritoryName { get; set; }
        String OrganizationType { get; set; }

        String Name { get; set; }
        /// <summary>
        /// A Guid cannot be null, so an organization without a parent still has to carry some Guid
        /// value here.
        /// </summary>
        Guid ParentOrganizationID { get; set; }

        /// <summary>
        /// Both this and PhoneNumbers use concrete classes from the Data namespace rather than
        /// interfaces.
        /// </summary>
        Data.Address AddressData { get; set; }

        Data.PhoneCategories PhoneNumbers { get; set; }

        String URL { get; set; }
    }
}
