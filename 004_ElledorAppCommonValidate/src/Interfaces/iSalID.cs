/*
 * Exposes a read-only SalIdentity through the SalID property.
 */
namespace Elledor.App.Common.Validate.Interfaces
{
    using Elledor.App.Common.Validate.Proxy;

    public interface ISalID
    {
        #region Properties
        SalIdentity SalID { get; }
        #endregion
    }
}
