using System.Collections.Generic;
namespace Elledor.App.Common.Validate.Services.Data
{
    /// <summary>
    /// Phone numbers grouped by category
    /// </summary>
    public class PhoneCategories : IPhoneCategories
    {
        /// <summary>
        /// Phone numbers keyed by category
        /// </summary>
        private Dictionary<string, List<string>> _Category = new Dictionary<string, List<string>>();
        /// <summary>
        /// Each category maps to a list of numbers. The setter replaces the whole dictionary and
        /// will accept null.
        /// </summary>
        public Dictionary<string, List<string>> Category
        {
            get
            {
                return this._Category;
            }
            set
            {
                this._Category = value;
            }
        }
    }
}
