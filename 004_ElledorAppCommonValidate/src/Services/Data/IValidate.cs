/*
 * Checks one named column value against an IColumns object and returns a string result.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Data
{
    public interface IValidate
    {
        String Validate(IColumns obj, String columnname, Object value);
    }
}
