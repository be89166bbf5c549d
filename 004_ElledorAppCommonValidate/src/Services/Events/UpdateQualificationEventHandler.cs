/*
 * Callback for qualification updates that takes QualificationEventArgs, the same arguments as
 * create and delete.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateQualificationEventHandler(Object sender, QualificationEventArgs e);
}
