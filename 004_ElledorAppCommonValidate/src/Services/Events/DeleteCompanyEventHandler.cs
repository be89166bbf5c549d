/*
 * Callback for company deletion that takes CompanyEventArgs, the same arguments as create and
 * update.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteCompanyEventHandler(Object sender, CompanyEventArgs e);
}
