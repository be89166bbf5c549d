using Elledor.App.Common.Validate.Services.Company.Member;
using Elledor.App.Common.Validate.Services.Company.Responder;
using Elledor.App.Common.Validate.Proxy;
using Elledor.App.Common.Validate.Services.Company;

namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// A responder in a company's member list; its role, seat position and leader flag are in CompanyResponder.Crew.cs.
    /// </summary>
    public partial class CompanyResponder : CompanyMember, ICompanyResponder
    {
    }
}
