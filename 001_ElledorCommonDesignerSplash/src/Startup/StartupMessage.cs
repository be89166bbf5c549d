using System.Drawing;
using System.Windows.Forms;
using Elledor.Common.DesignerSplash;

namespace Elledor.Common.Startup
{
    /// <summary>
    /// The text that the splash screen and the About box show: product name, version and the
    /// licence status in words, drawn inside the text area in the given font and colour.
    /// </summary>
    public class StartupMessage : Label
    {
        public StartupMessage(string productName, string version, LicenseStatus status, Font font, Color color, Rectangle textArea)
        {
            AutoSize = false;
            Bounds = textArea;
            BackColor = Color.Transparent;
            ForeColor = color;
            Font = font;
            Text = productName + "\nVersion " + version + "\n" + StatusText(status);
        }

        private static string StatusText(LicenseStatus status)
        {
            switch (status)
            {
                case LicenseStatus.Licensed:
                    return "Licensed";
                case LicenseStatus.Trial:
                    return "Trial version";
                case LicenseStatus.TrialExpired:
                    return "Trial expired";
                case LicenseStatus.Expired:
                    return "Licence expired";
                default:
                    return "Not licensed";
            }
        }
    }
}
