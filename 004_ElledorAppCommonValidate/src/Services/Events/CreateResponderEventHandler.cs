/*
 * Callback that takes ResponderEventArgs, a type shared with the update and delete responder
 * delegates.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateResponderEventHandler(Object sender, ResponderEventArgs e);
}
