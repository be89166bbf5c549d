/*
 * Exposes a COM-visible entry point that shows an about box or splash screen using settings from
 * the configuration file beside this assembly. The constructor loads that section once into
 * _config and falls back to an all-default section on any failure. Each display method converts
 * the stored elements to a Font, Color and Rectangle. It passes them, with the license settings
 * and the embedded splash image, to ApplicationStartup.
 */
using System;
using System.Reflection;
using System.Configuration;
using System.Drawing;
using System.Security.Permissions;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Elledor.Common.DesignerSplash.Properties;
using Elledor.Common.Startup;

namespace Elledor.Common.DesignerSplash
{
    /// <summary>
    /// ClassInterfaceType.None means COM clients reach this class only through IDesignerSplash, and
    /// the fixed Guid keeps its class id stable.
    /// </summary>
    [Guid("D87AB43C-ADDF-3039-BD71-C62E71B04546")]
    [ClassInterface(ClassInterfaceType.None)]
    public class DesignerSplash : IDesignerSplash
    {
        #region Constructor and Startup

        ConfigHandler _config;

        public DesignerSplash()
        {
            try
            {
                // Given a path, OpenExeConfiguration loads that path plus ".config", so this reads
                // the file next to this assembly, not the host process's file.
                Configuration config =
                    ConfigurationManager.OpenExeConfiguration(
                        Assembly.GetAssembly(typeof(DesignerSplash)).Location);
                _config = config.GetSection("elledor.common.designerSplash") as ConfigHandler;
            }
            catch(Exception e)
            {
                Trace.WriteLine("Unable to load configuration: " + e.ToString());
            }
            // Null covers both a failed load and a section that is missing or of another type,
            // since the cast uses as; a new ConfigHandler yields every declared default.
            if(_config == null)
            {
                Trace.WriteLine("Using default configuration.");
                _config = new ConfigHandler();
            }
        }

        #endregion Constructor and Startup

        #region IDesignerSplash Members

        public void ShowAbout(string version)
        {
            ApplicationStartup.GoShowAbout(
                version,
                _config.License.ApplicationName,
                _config.License.ApplicationName,
                _config.License.FilePath,
                0,
                (Font)_config.TextSettings.Font,
                (Color)_config.TextSettings.Color,
                Resources.IDdesignerSplash,
                (Rectangle)_config.TextSettings.Area);
        }

        /// <summary>
        /// Displays the Show Splash Screen sequence in the simplest of methods.
        /// </summary>
        /// <param name="version">The <b>Version</b> number to display.</param>
        /// <returns>License status</returns>
        public LicenseStatus ShowSplash(string version, int timeout)
        {
            return ApplicationStartup.GoShowSplash(
                version,
                _config.License.ApplicationName,
                _config.License.ApplicationName,
                _config.License.FilePath,
                0,
                (Font)_config.TextSettings.Font,
                (Color)_config.TextSettings.Color,
                Resources.IDdesignerSplash,
                (Rectangle)_config.TextSettings.Area);
        }

        #endregion

    }
}
