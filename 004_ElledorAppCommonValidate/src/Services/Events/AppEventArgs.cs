using System;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Common Event arguments
    /// </summary>
    public class AppEventArgs : EventArgs
    {
        /// <summary>
        /// Generic Response Data object
        /// </summary>
        private AppResponse _Response = null;
        /// <summary>
        /// Null until the sender fills it in.
        /// </summary>
        public AppResponse Response
        {
            get
            {
                return this._Response;
            }
            set
            {
                this._Response = value;
            }
        }
    }
}
