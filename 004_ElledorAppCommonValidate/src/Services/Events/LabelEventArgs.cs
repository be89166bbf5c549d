using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Organization Event arguments
    /// </summary>
    public class LabelEventArgs : AppEventArgs
    {
        /// <summary>
        /// Label object from DM
        /// </summary>
        private Label _Label = null;
        /// <summary>
        /// Null until assigned.
        /// </summary>
        public Label Label
        {
            get
            {
                return this._Label;
            }
            set
            {
                this._Label = value;
            }
        }

    }
}
