/*
 * Callback that takes ResponderDetailsEventArgs, which is separate from the plural
 * RespondersEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadResponderDetailsEventHandler(Object sender, ResponderDetailsEventArgs e);
}
