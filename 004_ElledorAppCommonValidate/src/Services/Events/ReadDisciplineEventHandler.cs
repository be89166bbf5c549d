/*
 * Type of IDisciplineService.ReadDisciplineAsyncComplete, and it takes DisciplinesEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadDisciplineEventHandler(Object sender, DisciplinesEventArgs e);
}
