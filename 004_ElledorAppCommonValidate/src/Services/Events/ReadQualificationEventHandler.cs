/*
 * Callback for qualification reads that takes the plural QualificationsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadQualificationEventHandler(Object sender, QualificationsEventArgs e);
}
