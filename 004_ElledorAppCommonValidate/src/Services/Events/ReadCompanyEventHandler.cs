/*
 * Callback for company reads that takes the plural CompaniesEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadCompanyEventHandler(Object sender, CompaniesEventArgs e);
}
