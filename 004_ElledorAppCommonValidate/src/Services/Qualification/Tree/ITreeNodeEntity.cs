/*
 * Wraps one tree node together with its organization ID.
 */
namespace Elledor.App.Common.Validate.Services.Qualification.Tree
{
    public interface ITreeNodeEntity : Organization.IOrganizationIdentity
    {
        ITreeNode Node { get; set; }
    }
}
