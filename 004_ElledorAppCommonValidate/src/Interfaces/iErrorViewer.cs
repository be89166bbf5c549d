namespace Elledor.App.Common.Validate.Interfaces
{
    /// <summary>
    /// The iErrorViewer.
    /// </summary>
    public interface IErrorViewer
    {
        /// <summary>
        /// The Nice Message.
        /// </summary>
        /// <param name="caption">The Caption</param>
        /// <param name="msg">The Message</param>
        /// <param name="response">The Response</param>
        void NiceMessage(string caption, string msg, AppResponse response);
    }
}
