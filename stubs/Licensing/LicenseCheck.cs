// Stand-in for the product's licence verification, which is not part of this code. No licence
// format or key is known here, so it accepts no file: every file, present or not, is NotLicensed.
// Compiled into part 001 (Elledor.Common.DesignerSplash).
using Elledor.Common.DesignerSplash;

namespace Elledor.Common.Licensing
{
    internal static class LicenseCheck
    {
        internal static LicenseStatus GetStatus(string licenseFile, int licenseMode)
        {
            return LicenseStatus.NotLicensed;
        }
    }
}
