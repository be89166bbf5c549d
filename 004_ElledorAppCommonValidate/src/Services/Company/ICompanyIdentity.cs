/*
 * Carries only the company's Guid key, which ICompanyEntity inherits.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Company
{
    public interface ICompanyIdentity
    {
        Guid CompanyID { get; set; }
    }
}
