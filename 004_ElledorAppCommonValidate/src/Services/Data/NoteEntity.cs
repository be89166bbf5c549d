/*
 * Pairs the resource identity inherited from ResourceIdentity with a free-text note, which is
 * stored as given and stays null until set.
 */
using System;
using Elledor.App.Common.Validate.Services.Note;

namespace Elledor.App.Common.Validate.Services.Data
{
    public class NoteEntity : ResourceIdentity, IResourceEntityNote
    {
        #region private member variables
        String _Note;
        #endregion
        #region IResourceEntityNote member
        public String Note
        {
            get { return _Note; }
            set { _Note = value; }
        }
        #endregion
    }
}
