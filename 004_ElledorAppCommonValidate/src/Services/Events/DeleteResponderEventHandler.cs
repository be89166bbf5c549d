/*
 * Callback for responder deletion that takes ResponderEventArgs, the same arguments as create and
 * update.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteResponderEventHandler(Object sender, ResponderEventArgs e);
}
