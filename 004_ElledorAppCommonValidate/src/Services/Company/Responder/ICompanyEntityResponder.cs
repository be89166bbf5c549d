namespace Elledor.App.Common.Validate.Services.Company.Responder
{
    /// <summary>
    /// A responder as a member of a company.
    /// </summary>
    public interface ICompanyEntityResponder : ICompanyResponder, Member.ICompanyMemberEntity
    {
    }
}
