/*
 * Callback that takes QualificationDetailsEventArgs, which is separate from the plural
 * QualificationsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadQualificationDetailsEventHandler(Object sender, QualificationDetailsEventArgs e);
}
