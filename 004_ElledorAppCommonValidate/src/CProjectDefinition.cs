/*
 * Holds the output, content and project strings that identify a project item, and builds ordering
 * and equality on those three strings. CProjectDestination derives from it, adds a destination,
 * and declares its own Copy, CompareTo and Equals that take an IProjectDestination.
 */
using System;
using Strings = Elledor.App.Common.Validate.Strings;

namespace Elledor.App.Common.Validate
{
	public class CProjectDefinition : Interfaces.IProjectDefinition
        {
            public CProjectDefinition()
            {
            }
            /// <summary>
            /// The three parts are read from data before this constructor body runs, so a null data
            /// throws.
            /// </summary>
            public CProjectDefinition(Interfaces.IProjectDefinition data)
                : this(data.Output, data.Content, data.Project)
            {
            }
            public CProjectDefinition(String output, String content, String project)
                : this()
            {
                this.Output = output;
                this.Content = content;
                this.Project = project;
            }
            #region private members
            /// <summary>
            /// The fields start as empty strings, but the setters accept null.
            /// </summary>
            private String _Output = String.Empty;
            private String _Content = String.Empty;
            private String _Project = String.Empty;
            #endregion
            #region properties
            public String Output
            {
                get { return _Output; }
                set { _Output = value; }
            }
            public String Content
            {
                get { return _Content; }
                set { _Content = value; }
            }
            public String Project
            {
                get { return _Project; }
                set { _Project = value; }
            }
            #endregion
            #region public methods
            /// <summary>
            /// Writes this object's parts into destination, the opposite direction from the copy
            /// constructor. A null destination is ignored.
            /// </summary>
            public void Copy(Interfaces.IProjectDefinition destination)
            {
                if (destination != null)
                {
                    destination.Content = this.Content;
                    destination.Output = this.Output;
                    destination.Project = this.Project;
                }
            }
            #endregion
            #region IComparable<IProjectDefinition> Members
            /// <summary>
            /// Compares Content first, then Output, then Project, stopping at the first difference.
            /// String.Compare puts null before any string, and any instance sorts after a null
            /// other. For example, with Content 'A' on both sides, Output 'B' against 'A' gives a
            /// positive result and Project is never compared.
            /// </summary>
            public Int32 CompareTo(Interfaces.IProjectDefinition other)
            {
                if (other == null)
                {
                    return 1;
                }
                Int32 i = String.Compare(this.Content, other.Content);
                if (i == 0)
                {
                    i = String.Compare(this.Output, other.Output);
                }
                if (i == 0)
                {
                    i = String.Compare(this.Project, other.Project);
                }
                return i;
            }
            #endregion
            #region IEquatable<IProjectDefinition> Members
            /// <summary>
            /// Equal exactly when CompareTo returns 0, so equality follows the same
            /// culture-sensitive String.Compare rules.
            /// </summary>
            public Boolean Equals(Interfaces.IProjectDefinition other)
            {
                return (this.CompareTo(other) == 0);
            }
            #endregion
        }
}
