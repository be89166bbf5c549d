/*
 * Type of ICompanyResponderService.DeleteResponderAsyncComplete, and it carries
 * CompanyResponderEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteCompanyResponderEventHandler(Object sender, CompanyResponderEventArgs e);
}
