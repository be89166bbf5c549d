/*
 * Three string keys for image settings, one each for people, equipment and organizations.
 */
namespace Elledor.App.Common.Validate.Strings {

    public class ImageSettingNames {

        public const string People = "People";
        public const string Equipment = "Equipment";
        public const string Organizations = "Organizations";
    }
}
