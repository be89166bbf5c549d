/*
 * Callback for qualification deletion that takes QualificationEventArgs, the same arguments as
 * create and update.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteQualificationEventHandler(Object sender, QualificationEventArgs e);
}
