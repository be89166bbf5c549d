/*
 * Callback that takes CompanyEventArgs, a type shared with the update and delete company
 * delegates.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateCompanyEventHandler(Object sender, CompanyEventArgs e);
}
