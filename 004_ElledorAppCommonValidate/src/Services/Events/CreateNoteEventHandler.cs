/*
 * Type of IResourceNoteService.CreateNoteAsyncComplete, and it carries NoteEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void CreateNoteEventHandler(Object sender, NoteEventArgs e);
}
