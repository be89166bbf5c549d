namespace Elledor.App.Common.Validate.Interfaces
{
    using Elledor.App.Common.Validate.Enums;

    /// <summary>
    /// The iImageSetting.
    /// </summary>
    public interface IImageSetting
    {
        /// <summary>
        /// Gets or sets the Image Setting Name.
        /// </summary>
        string ImageSettingName { get; set; }

        /// <summary>
        /// Gets or sets the ImageWidth.
        /// </summary>
        int ImageWidth { get; set; }

        /// <summary>
        /// Gets or sets the ImageHeight.
        /// </summary>
        int ImageHeight { get; set; }

        /// <summary>
        /// Gets or sets the Image Crop Setting.
        /// </summary>
        ImageCropSettings ImageCropSetting { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether you allow to resize.
        /// </summary>
        bool ImageAllowResize { get; set; }

        /// <summary>
        /// Gets or sets the JPegImageQuality.
        /// </summary>
        long JPegImageQuality { get; set; }

        /// <summary>
        /// Image Setting Copy.
        /// </summary>
        /// <param name="setting">The Setting.</param>
        void ImageSettingCopy(IImageSetting setting);
    }
}
