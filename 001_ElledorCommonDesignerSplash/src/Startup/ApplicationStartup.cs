using System.Drawing;
using Elledor.Common.DesignerSplash;
using Elledor.Common.Licensing;

namespace Elledor.Common.Startup
{
    /// <summary>
    /// Shows the splash screen or the About box with the licence status of the product.
    /// </summary>
    public static class ApplicationStartup
    {
        /// <summary>
        /// Asks the licence check for the status, shows the splash screen until it closes, and
        /// returns the status.
        /// </summary>
        public static LicenseStatus GoShowSplash(string version, string productName, string title, string licenseFile, int licenseMode, Font font, Color color, Image image, Rectangle textArea)
        {
            LicenseStatus status = LicenseCheck.GetStatus(licenseFile, licenseMode);
            using (SplashBox splash = new SplashBox(new StartupMessage(productName, version, status, font, color, textArea), image))
            {
                splash.ShowDialog();
            }
            return status;
        }

        /// <summary>
        /// Asks the licence check for the status and shows the About box until OK is pressed.
        /// </summary>
        public static void GoShowAbout(string version, string productName, string title, string licenseFile, int licenseMode, Font font, Color color, Image image, Rectangle textArea)
        {
            LicenseStatus status = LicenseCheck.GetStatus(licenseFile, licenseMode);
            using (AboutBox about = new AboutBox(title, new StartupMessage(productName, version, status, font, color, textArea), image))
            {
                about.ShowDialog();
            }
        }
    }
}
