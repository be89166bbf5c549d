namespace Elledor.App.Common.Validate.Services.Note
{
    /// <summary>
    /// A note together with the resource it is on.
    /// </summary>
    public interface IResourceEntityNote : IResourceNote, Data.IResourceIdentity
    {
    }
}
