/*
 * Type of IResourceNoteService.UpdateNoteAsyncComplete, and it carries NoteEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void UpdateNoteEventHandler(Object sender, NoteEventArgs e);
}
