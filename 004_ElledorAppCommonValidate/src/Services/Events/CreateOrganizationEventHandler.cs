/*
 * Callback that takes OrganizationEventArgs, a type shared with the update and delete organization
 * delegates.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateOrganizationEventHandler(Object sender, OrganizationEventArgs e);
}
