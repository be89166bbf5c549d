using System.Drawing;
using System.IO;

namespace Elledor.Common.DesignerSplash.Properties
{
    /// <summary>
    /// The images embedded in this assembly.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The splash and About box image, a blank placeholder; each read gives a new Bitmap.
        /// </summary>
        internal static Bitmap IDdesignerSplash
        {
            get
            {
                using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("Elledor.Common.DesignerSplash.Properties.IDdesignerSplash.png"))
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
        }
    }
}
