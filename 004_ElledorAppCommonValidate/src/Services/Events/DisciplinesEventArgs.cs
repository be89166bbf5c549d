/*
 * Event arguments that add a list of disciplines to the Response inherited from AppEventArgs.
 */
using System.Collections.Generic;
using Elledor.App.Common.Validate.Services.Data;
namespace Elledor.App.Common.Validate.Services.Events
{
    /// <summary>
    /// Common Event arguments
    /// </summary>
    public class DisciplinesEventArgs : AppEventArgs
    {
        /// <summary>
        /// DisciplinesList object
        /// </summary>
        private List<Discipline> _Disciplines = null;
        /// <summary>
        /// Null until assigned, so a handler must tell an unset list apart from an empty one.
        /// </summary>
        public List<Discipline> Disciplines
        {
            get
            {
                return this._Disciplines;
            }
            set
            {
                this._Disciplines = value;
            }
        }
    }
}
