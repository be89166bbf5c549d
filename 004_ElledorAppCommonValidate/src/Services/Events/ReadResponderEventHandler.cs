/*
 * Callback for responder reads that takes the plural RespondersEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadResponderEventHandler(Object sender, RespondersEventArgs e);
}
