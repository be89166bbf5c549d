namespace Elledor.App.Common.Validate.Enums
{
    /// <summary>
    /// The ImageCropSettings.
    /// </summary>
    public enum ImageCropSettings
    {
        /// <summary>
        /// Maintain the overall image aspect.
        /// </summary>
        MaintainAspect,

        /// <summary>
        /// Maintain the specified image size.
        /// </summary>
        MaintainSize
    }
}
