/*
 * Maps each category key to a list of strings.
 */
using System;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate.Services.Data
{
    public interface IPhoneCategories
    {
        Dictionary<String, List<String>> Category { get; set; }
    }
}
