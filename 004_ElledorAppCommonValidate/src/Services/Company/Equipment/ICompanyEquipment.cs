namespace Elledor.App.Common.Validate.Services.Company.Equipment
{
    /// <summary>
    /// Equipment in a company's member list.
    /// </summary>
    public interface ICompanyEquipment : Member.ICompanyMember
    {
    }
}
