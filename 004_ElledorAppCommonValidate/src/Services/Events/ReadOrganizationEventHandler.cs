/*
 * Callback for organization reads that takes the plural OrganizationsEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadOrganizationEventHandler(Object sender, OrganizationsEventArgs e);
}
