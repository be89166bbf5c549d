/*
 * Callback for organization deletion that takes OrganizationEventArgs, the same arguments as
 * create and update.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteOrganizationEventHandler(Object sender, OrganizationEventArgs e);
}
