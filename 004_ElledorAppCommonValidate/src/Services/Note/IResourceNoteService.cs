/*
 * Note operations on a resource are void calls, and each result is delivered by the Complete event
 * of the same name, so subscribe before calling.
 */
using System;
using Elledor.App.Common.Validate.Services.Events;
using Elledor.App.Common.Validate.Services.Note;

namespace Elledor.App.Common.Validate.Services.Note
{
	public interface IResourceNoteService
	{
		void CreateNoteAsync(String userToken, Elledor.App.Common.Validate.Services.Note.IResourceEntityNote ine);

		/// <summary>
		/// Reads by one resource ID, and the notes arrive together as NotesEventArgs.
		/// </summary>
		void ReadNoteAsync(String userToken, Guid resourceID);

		void UpdateNoteAsync(String userToken, Elledor.App.Common.Validate.Services.Note.IResourceEntityNote ine);

		void DeleteNoteAsync(String userToken, Elledor.App.Common.Validate.Services.Note.IResourceEntityNote ine);

		/// <summary>
		/// Needs only the token, and the column rules arrive through
		/// GetNoteValidationAsyncComplete.
		/// </summary>
		void GetNoteValidationAsync(String userToken);

		event CreateNoteEventHandler CreateNoteAsyncComplete;

		event ReadNoteEventHandler ReadNoteAsyncComplete;

		event UpdateNoteEventHandler UpdateNoteAsyncComplete;

		event DeleteNoteEventHandler DeleteNoteAsyncComplete;

		event NoteValidationEventHandler GetNoteValidationAsyncComplete;
	}
}
