/*
 * Callback for company updates that takes CompanyEventArgs, the same arguments as create and
 * delete.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateCompanyEventHandler(Object sender, CompanyEventArgs e);
}
