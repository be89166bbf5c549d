/*
 * Describes how an image is sized and encoded: a name, width, height, crop mode, whether resizing
 * is allowed and a JPEG quality clamped to 0 through 100. A setting travels as a single
 * tab-separated line written by ToSettingString and read back by TryParse. TryParse builds a value
 * through the string constructor and keeps it only when it serializes back to the exact input
 * text.
 */
using System;
using Elledor.App.Common.Validate.Interfaces;
using Elledor.App.Common.Validate.Enums;


namespace Elledor.App.Common.Validate {
    public class ImageSettingValue : IImageSetting {
        public ImageSettingValue() { ;}

        public ImageSettingValue(IImageSetting imageSetting) : this() {
            ImageSettingCopy(imageSetting);
        }

        public ImageSettingValue(string imageSettingName, int imageWidth, int imageHeight, Elledor.App.Common.Validate.Enums.ImageCropSettings imageCropSetting, bool imageAllowResize, long jpegImageQuality) : this() {
            ImageWidth = imageWidth;
            ImageHeight = imageHeight;
            ImageCropSetting = imageCropSetting;
            ImageAllowResize = imageAllowResize;
            ImageSettingName = imageSettingName;
            JPegImageQuality = jpegImageQuality;
        }

        /// <summary>
        /// Each field parses on its own, and any failure, whether null, non-numeric or too large
        /// for the type, falls back to a default, so this constructor does not throw on bad text.
        /// For example, a width of "abc" becomes 375. The crop argument is not parsed; the crop
        /// setting is set to MaintainSize.
        /// </summary>
        public ImageSettingValue(string imageSettingName, string imageWidth, string imageHeight, string imageCropSetting, string imageAllowResize, string jpegImageQuality) : this() {
            ImageSettingName = imageSettingName;

            int width = 0;
            try {
                width = int.Parse(imageWidth);
            } catch {
                // Use a default 'width' if the parsing above failed.
                width = 375;
            }
            ImageWidth = width;

            int height = 0;
            try {
                height = int.Parse(imageHeight);
            } catch {
                // Use a default 'height' if the parsing above failed.
                height = 300;
            }
            ImageHeight = height;

            ImageCropSetting = ImageCropSettings.MaintainSize;

            bool allowResize = false;
            try {
                allowResize = bool.Parse(imageAllowResize);
            } catch {
                // Use a default 'allowResize' if the parsing above failed.
                allowResize = true;
            }
            ImageAllowResize = allowResize;

            long jpegQuality = 100;
            try {
                jpegQuality = long.Parse(jpegImageQuality);
            } catch {
                // Use a default 'jpeg quality' if the parsing above failed.
                jpegQuality = 100;
            }
            JPegImageQuality = jpegQuality;
        }

        private string _ImageSettingName = string.Empty;
        public string ImageSettingName {
            get { return _ImageSettingName; }
            set { _ImageSettingName = value; }
        }

        private int _ImageWidth = 300;
        public int ImageWidth {
            get { return _ImageWidth; }
            set { _ImageWidth = value; }
        }

        private int _ImageHeight = 375;
        public int ImageHeight {
            get { return _ImageHeight; }
            set { _ImageHeight = value; }
        }

        private ImageCropSettings _ImageCropSetting = ImageCropSettings.MaintainSize;
        public Elledor.App.Common.Validate.Enums.ImageCropSettings ImageCropSetting {
            get { return _ImageCropSetting; }
            set { _ImageCropSetting = ImageCropSettings.MaintainSize; }
        }

        private bool _ImageAllowResize = true;
        public bool ImageAllowResize {
            get { return _ImageAllowResize; }
            set { _ImageAllowResize = value; }
        }

        private long _JPegImageQuality = 100L;
        public long JPegImageQuality {
            get { return _JPegImageQuality; }
            set {
                // Clamps into 0 through 100: 150 is stored as 100 and -5 as 0.
                _JPegImageQuality = (value < 0L) ? 0L : (value > 100L) ? 100L : value;
            }
        }

        #region Settings Serialization Support Methods
        /// <summary>
        /// Goes through this object's setters, so the quality clamp applies to the copied values.
        /// </summary>
        public void ImageSettingCopy(IImageSetting setting) {
            ImageAllowResize = setting.ImageAllowResize;
            ImageCropSetting = setting.ImageCropSetting;
            ImageHeight = setting.ImageHeight;
            ImageWidth = setting.ImageWidth;
            ImageSettingName = setting.ImageSettingName;
            JPegImageQuality = setting.JPegImageQuality;
        }

        /// <summary>
        /// Writes the six tab-separated fields in the order TryParse reads them; the boolean
        /// appears as True or False and the crop setting by its enum name.
        /// </summary>
        public string ToSettingString() {
            return String.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}", ImageSettingName, ImageWidth, ImageHeight, ImageCropSetting.ToString(), ImageAllowResize, JPegImageQuality);
        }

        /// <summary>
        /// A null value throws at Split, and input with other than six fields returns false. The
        /// round-trip test rejects anything the constructor changed or defaulted: "true" comes back
        /// as "True", a quality of 150 as 100 and a width of "0300" as 300, so each of these
        /// returns false with a null result.
        /// </summary>
        public static bool TryParse(string value, out ImageSettingValue result) {
            bool parseReturn = false;

            result = null;
            string[] parts = value.Split(new char[] { '\t' });

            if (parts.Length == 6) {
                result = new ImageSettingValue(parts[0], parts[1], parts[2], parts[3], parts[4], parts[5]);
                if (result.ToSettingString().Equals(value)) {
                    parseReturn = true;
                } else {
                    result = null;
                }
            }

            return parseReturn;
        }
        #endregion
    }
}
