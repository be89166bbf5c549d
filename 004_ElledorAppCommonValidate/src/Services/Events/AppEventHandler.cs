/*
 * General callback shape that takes a sender and AppEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void AppEventHandler(Object sender, AppEventArgs e);
}
