/*
 * Type of ICompanyResponderService.CreateResponderAsyncComplete, and it carries
 * CompanyResponderEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateCompanyResponderEventHandler(Object sender, CompanyResponderEventArgs e);
}
