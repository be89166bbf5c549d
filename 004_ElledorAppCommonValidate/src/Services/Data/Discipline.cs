/*
 * Pairs a Guid key with a text description for one discipline; both properties simply store what
 * they are given, with no checks.
 */
using System;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Discipline type
    /// </summary>
    public class Discipline
    {
        /// <summary>
        /// DisciplineID from DM
        /// </summary>
        private Guid _DisciplineID = Guid.Empty;
        /// <summary>
        /// Starts as Guid.Empty until a caller sets it, and the setter accepts any value.
        /// </summary>
        public Guid DisciplineID
        {
            get
            {
                return this._DisciplineID;
            }
            set
            {
                this._DisciplineID = value;
            }
        }

        /// <summary>
        /// Discipline Description from DM
        /// </summary>
        private string _Description = string.Empty;
        /// <summary>
        /// A null is stored as given, so after an assignment callers cannot rely on the empty
        /// starting value.
        /// </summary>
        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
            }
        }

    }
}
