/*
 * Node kinds for the qualification tree, numbered from 0 for Root to 3 for Qualification.
 */
namespace Elledor.App.Common.Validate.Services.Data
{
    public enum TreeNodeTypes
    {
        Root,
        Discipline,
        Label,
        Qualification
    }
}
