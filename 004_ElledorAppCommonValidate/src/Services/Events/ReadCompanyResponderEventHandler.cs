/*
 * Type of ICompanyResponderService.ReadResponderAsyncComplete, and it takes the plural
 * CompanyRespondersEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadCompanyResponderEventHandler(Object sender, CompanyRespondersEventArgs e);
}
