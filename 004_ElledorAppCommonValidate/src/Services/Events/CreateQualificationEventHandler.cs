/*
 * Callback that takes QualificationEventArgs, a type shared with the update and delete
 * qualification delegates.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateQualificationEventHandler(Object sender, QualificationEventArgs e);
}
