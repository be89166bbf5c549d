namespace Elledor.App.Common.Validate.Services.Company.Equipment
{
    /// <summary>
    /// Equipment as a member of a company.
    /// </summary>
    public interface ICompanyEntityEquipment : Member.ICompanyMemberEntity
    {
    }
}
