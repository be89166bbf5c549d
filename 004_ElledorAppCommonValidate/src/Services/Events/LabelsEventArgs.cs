/*
 * Event arguments that add a list of labels to the Response inherited from AppEventArgs.
 */
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Common Event arguments
    /// </summary>
    public class LabelsEventArgs : AppEventArgs
    {
        /// <summary>
        /// LabelsList object
        /// </summary>
        private List<Label> _Labels = null;
        /// <summary>
        /// Starts null. The setter keeps the given list reference, so later changes to that list
        /// are seen by handlers.
        /// </summary>
        public List<Label> Labels
        {
            get
            {
                return this._Labels;
            }
            set
            {
                this._Labels = value;
            }
        }
    }
}
