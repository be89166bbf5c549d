using Elledor.App.Common.Validate.Services.Company.Member;
using Elledor.App.Common.Validate.Services.Company.Responder;
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Company;

namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Marker type for a responder in a company's member list. It adds no data.
    /// </summary>
    public class CompanyResponder : CompanyMember, ICompanyResponder
    {
    }
}
