/*
 * Type of IResourceNoteService.ReadNoteAsyncComplete, and it takes the plural NotesEventArgs.
 */
using System;

namespace Elledor.App.Common.Validate.Services.Events
{
    public delegate void ReadNoteEventHandler(Object sender, NotesEventArgs e);
}
