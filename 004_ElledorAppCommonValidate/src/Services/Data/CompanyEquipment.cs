/*
 * Equipment in a company's member list; it adds only the ICompanyEquipment interface to
 * CompanyMember.
 */
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Company;
using Elledor.App.Common.Validate.Services.Company.Equipment;
using Elledor.App.Common.Validate.Services.Company.Member;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class CompanyEquipment : CompanyMember, ICompanyEquipment
    {
    }
}
