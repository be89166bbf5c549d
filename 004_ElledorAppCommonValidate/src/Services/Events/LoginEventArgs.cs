/*
 * Event arguments that add a user token string to the inherited Response.
 */
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Login Event arguments
    /// </summary>
    public class LoginEventArgs : AppEventArgs
    {
        /// <summary>
        /// User token
        /// </summary>
        private string _UserToken = null;
        /// <summary>
        /// Starts null and is stored as given, with no checks.
        /// </summary>
        public string UserToken
        {
            get 
            { 
                return this._UserToken;
            }
            set 
            {
                this._UserToken = value;
            }
        }
    }
}
