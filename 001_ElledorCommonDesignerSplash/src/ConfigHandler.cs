/*
 * Holds the splash-screen text layout and license settings read from a configuration file. The
 * section contains a text-settings group (area, colour, font) and a license element. Each leaf
 * element reads and writes its values by attribute name through the ConfigurationElement indexer.
 * Its explicit operator turns those values into the System.Drawing type used for drawing. Missing
 * elements or attributes fall back to declared defaults, so even a bare section yields a complete
 * set of values.
 */
using System.Configuration;
using System.Drawing;

namespace Elledor.Common.DesignerSplash
{
    /// <summary>
    /// Configuration section bound to "elledor.common.designerSplash"; each nested element falls
    /// back to its declared defaults when the element or attribute is absent from the file.
    /// </summary>
    internal sealed class ConfigHandler : ConfigurationSection
    {
        /// <summary>
        /// No DefaultValue is needed here because the configuration system supplies an element
        /// instance even when the tag is missing, and that element's own attribute defaults then
        /// apply.
        /// </summary>
        [ConfigurationProperty("textSettings")]
        public TextSettingsElement TextSettings
        {
            get { return (TextSettingsElement)base["textSettings"]; }
        }
        [ConfigurationProperty("license")]
        public LicenseElement License
        {
            get { return (LicenseElement)base["license"]; }
        }
    }

    internal sealed class LicenseElement : ConfigurationElement
    {
        [ConfigurationProperty("appName", DefaultValue = "ID Designer")]
        public string ApplicationName
        {
            get { return (string)this["appName"]; }
            set { this["appName"] = value; }
        }
        /// <summary>
        /// The path is kept as a plain string; nothing here checks that the file exists or that the
        /// value is a valid path.
        /// </summary>
        [ConfigurationProperty("path", DefaultValue = @"C:\ProgramData\Fabrikam\IDsPlus\IDDesigner.dat")]
        public string FilePath
        {
            get { return (string)this["path"]; }
            set { this["path"] = value; }
        }
    }

    internal sealed class TextSettingsElement : ConfigurationElement
    {
        [ConfigurationProperty("area")]
        public AreaElement Area
        {
            get { return (AreaElement)base["area"]; }
        }
        [ConfigurationProperty("color")]
        public ColorElement Color
        {
            get { return (ColorElement)base["color"]; }
        }
        [ConfigurationProperty("font")]
        public FontElement Font
        {
            get { return (FontElement)base["font"]; }
        }
    }

    internal sealed class AreaElement : ConfigurationElement
    {
        /// <summary>
        /// With all four defaults the area spans x 160 to 440 and y 255 to 315.
        /// </summary>
        [ConfigurationProperty("x", DefaultValue = 160)]
        public int X
        {
            get { return (int)this["x"]; }
            set { this["x"] = value; }
        }
        [ConfigurationProperty("y", DefaultValue = 255)]
        public int Y
        {
            get { return (int)this["y"]; }
            set { this["y"] = value; }
        }
        [ConfigurationProperty("width", DefaultValue = 280)]
        public int Width
        {
            get { return (int)this["width"]; }
            set { this["width"] = value; }
        }
        [ConfigurationProperty("height", DefaultValue = 60)]
        public int Height
        {
            get { return (int)this["height"]; }
            set { this["height"] = value; }
        }

        /// <summary>
        /// Values are copied as given, so a zero or negative width or height from configuration
        /// reaches the Rectangle unchanged.
        /// </summary>
        public static explicit operator Rectangle(AreaElement el)
        {
            return new Rectangle(el.X, el.Y, el.Width, el.Height);
        }
    }

    internal sealed class ColorElement : ConfigurationElement
    {
        /// <summary>
        /// The default is cast to byte so its type matches the property's type, which the
        /// configuration system requires.
        /// </summary>
        [ConfigurationProperty("red", DefaultValue = (byte)255)]
        public byte Red
        {
            get { return (byte)this["red"]; }
            set { this["red"] = value; }
        }
        [ConfigurationProperty("green", DefaultValue = (byte)255)]
        public byte Green
        {
            get { return (byte)this["green"]; }
            set { this["green"] = value; }
        }
        [ConfigurationProperty("blue", DefaultValue = (byte)255)]
        public byte Blue
        {
            get { return (byte)this["blue"]; }
            set { this["blue"] = value; }
        }

        /// <summary>
        /// FromArgb with three components gives a fully opaque colour, so the defaults produce
        /// opaque white and alpha cannot be configured.
        /// </summary>
        public static explicit operator Color(ColorElement el)
        {
            return Color.FromArgb(el.Red, el.Green, el.Blue);
        }
    }

    internal sealed class FontElement : ConfigurationElement
    {
        [ConfigurationProperty("name", DefaultValue = "Verdana")]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }
        [ConfigurationProperty("size", DefaultValue = 7.5f)]
        public float Size
        {
            get { return (float)this["size"]; }
            set { this["size"] = value; }
        }

        /// <summary>
        /// Font(string, float) measures size in points, so the default is 7.5 pt Verdana; each
        /// conversion creates a new Font.
        /// </summary>
        public static explicit operator Font(FontElement el)
        {
            return new Font(el.Name, el.Size);
        }
    }
}
