namespace Elledor.App.Common.Validate.Services.Company.Member
{
    /// <summary>
    /// A member together with the company it belongs to.
    /// </summary>
    public interface ICompanyMemberEntity : ICompanyMember, ICompanyIdentity
    {
    }
}
