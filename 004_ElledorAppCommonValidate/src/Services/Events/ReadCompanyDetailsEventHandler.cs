/*
 * Callback that takes CompanyDetailsEventArgs, which is separate from the plural
 * CompaniesEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadCompanyDetailsEventHandler(Object sender, CompanyDetailsEventArgs e);
}
