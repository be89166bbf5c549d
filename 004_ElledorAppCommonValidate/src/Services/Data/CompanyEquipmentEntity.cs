/*
 * Equipment entity that also carries a company id; it adds only the ICompanyEntityEquipment
 * interface to CompanyMemberEntity.
 */
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Company;
using Elledor.App.Common.Validate.Services.Company.Equipment;
using Elledor.App.Common.Validate.Services.Company.Member;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class CompanyEquipmentEntity : CompanyMemberEntity, ICompanyEntityEquipment
    {
    }
}
