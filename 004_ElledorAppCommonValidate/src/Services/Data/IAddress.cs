/*
 * Postal address held as seven free-form strings: two address lines, a type, a city, a state, a
 * postal code and a country name.
 */
using System;
using Elledor.App.Common.Validate.Proxy;

namespace Elledor.App.Common.Validate.Services.Data
{
    public interface IAddress
    {
        String AddressLine1 { get; set; }
        String AddressLine2 { get; set; }
        String AddressType { get; set; }
        String City { get; set; }
        String CountryName { get; set; }
        String PostalCode { get; set; }
        /// <summary>
        /// None of these fields is typed or constrained here, so any checking happens elsewhere.
        /// </summary>
        String StateName { get; set; }
    }
}
