/*
 * Callback for organization updates that takes OrganizationEventArgs, the same arguments as create
 * and delete.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateOrganizationEventHandler(Object sender, OrganizationEventArgs e);
}
