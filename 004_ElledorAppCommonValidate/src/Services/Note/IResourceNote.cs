/*
 * Holds a single free-text Note string.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Note
{
    public interface IResourceNote
    {
        String Note { get; set; }
    }
}
