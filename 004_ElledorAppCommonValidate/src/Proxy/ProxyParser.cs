/*
 * Builds identity strings for the four ProxyIdentity subtypes by passing SalIDParser.SalIDString a
 * two-element array: the source number in uppercase hex, then the given ID.
 */
using System.Web;

namespace Elledor.App.Common.Validate.Proxy
{
    /// <summary>
    /// Generates proxy identity strings for the supported proxy source types.
    /// </summary>
    public class ProxyParser
    {
        /// <summary>
        /// A null ID throws NullReferenceException at ID.ToString().
        /// </summary>
        internal static string GenerateProxyIDPASS(string ID)
        {
            return SalIDParser.SalIDString(new string[] { 1.ToString("X"), ID.ToString() });
        }
        internal static string GenerateProxyIDCellPhone(string ID)
        {
            return SalIDParser.SalIDString(new string[] { 4.ToString("X"), ID.ToString() });
        }
        internal static string GenerateProxyIDDriversLicense(string ID)
        {
            return SalIDParser.SalIDString(new string[] { 5.ToString("X"), ID.ToString() });
        }
        internal static string GenerateProxyIDRadio(string ID)
        {
            return SalIDParser.SalIDString(new string[] { 2.ToString("X"), ID.ToString() });
        }
    }
}
