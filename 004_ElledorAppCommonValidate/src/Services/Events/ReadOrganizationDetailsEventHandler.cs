/*
 * Callback that takes OrganizationDetailsEventArgs, which is separate from the plural
 * OrganizationsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadOrganizationDetailsEventHandler(Object sender, OrganizationDetailsEventArgs e);
}
