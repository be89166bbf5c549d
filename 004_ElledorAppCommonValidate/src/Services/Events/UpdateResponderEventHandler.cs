/*
 * Callback for responder updates that takes ResponderEventArgs, the same arguments as create and
 * delete.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateResponderEventHandler(Object sender, ResponderEventArgs e);
}
