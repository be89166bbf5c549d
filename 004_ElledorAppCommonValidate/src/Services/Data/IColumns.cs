/*
 * Pairs column definitions, keyed by column name, with the validator that checks values against
 * them.
 */
using System;
using System.Collections.Generic;

namespace Elledor.App.Common.Validate.Services.Data
{
    public interface IColumns
    {
        IValidate Validator    { get; set; }
        Dictionary<String, clsColumn> ColumnDefs { get; set; }
    }
}
