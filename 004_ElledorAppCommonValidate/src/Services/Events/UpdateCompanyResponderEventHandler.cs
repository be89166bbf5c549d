/*
 * Type of ICompanyResponderService.UpdateResponderAsyncComplete, and it carries
 * CompanyResponderEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateCompanyResponderEventHandler(Object sender, CompanyResponderEventArgs e);
}
