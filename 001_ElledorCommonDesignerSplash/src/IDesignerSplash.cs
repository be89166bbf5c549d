using System;
using System.Runtime.InteropServices;

namespace Elledor.Common.DesignerSplash
{
    /// <summary>
    /// The numeric values cross the COM boundary, so existing members must keep their numbers.
    /// </summary>
    [Guid("BE2D3645-3590-3AF1-B8CA-D8EEE442F80F")]
    public enum LicenseStatus
    {
        NotLicensed = 0,
        Expired = 1,
        TrialExpired = 2,
        Trial = 3,
        Licensed = 4
    }

    /// <summary>
    /// Members are exposed to COM in declaration order; reordering changes the vtable seen by
    /// existing clients.
    /// </summary>
    public interface IDesignerSplash
    {
        void ShowAbout(string text);

        /// <summary>
        /// Displays the Show Splash Screen sequence in the simplest of methods.
        /// </summary>
        /// <returns>License status</returns>
        LicenseStatus ShowSplash(string text, int timeout);

    }
}
