/*
 * Type of IResourceNoteService.DeleteNoteAsyncComplete, and it carries NoteEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void DeleteNoteEventHandler(Object sender, NoteEventArgs e);
}
