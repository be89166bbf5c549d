/*
 * Adds a destination name to a project definition; the copy constructors accept either interface,
 * and a plain definition gets an empty destination. Copy, CompareTo and Equals here take an
 * IProjectDestination and are declared new. A call through a base-typed reference, or with an
 * argument typed only as IProjectDefinition, therefore runs the base versions, which ignore
 * Destination.
 */
using System;

namespace Elledor.App.Common.Validate
{
	public class CProjectDestination : CProjectDefinition, Interfaces.IProjectDestination
        {
            public CProjectDestination() : base() { }
            public CProjectDestination(Interfaces.IProjectDefinition data) : this(String.Empty, data.Output, data.Content, data.Project) { }
            public CProjectDestination(Interfaces.IProjectDestination data) : this(data.Destination, data.Output, data.Content, data.Project) { }
            public CProjectDestination(String destination, String output, String content, String project) : this()
            {
                this.Destination = destination;
                this.Output = output;
                this.Content = content;
                this.Project = project;
            }
            private String _Destination = String.Empty;
            #region IProjectDestination Members
            public String Destination
            {
                get { return _Destination; }
                set { _Destination = value; }
            }
            #region public methods
            /// <summary>
            /// Writes the three base parts through the base Copy, then the destination. A null
            /// destination is ignored.
            /// </summary>
            public new void Copy(Interfaces.IProjectDestination destination)
            {
                if (destination != null)
                {
                    base.Copy(destination);
                    destination.Destination = this.Destination;
                }
            }
            #endregion
            #region IComparable<IProjectDestination> Members
            /// <summary>
            /// Destination is the primary key, followed by the base order of Content, Output and
            /// Project. For example, destinations 'A' and 'B' give a negative result whatever the
            /// other parts are.
            /// </summary>
            public new Int32 CompareTo(Interfaces.IProjectDestination other)
            {
                if (other == null)
                {
                    return 1;
                }
                Int32 i = String.Compare(this.Destination, other.Destination);
                if (i == 0)
                {
                    i = base.CompareTo(other);
                }
                return i;
            }
            #endregion
            #region IEquatable<IProjectDestination> Members
            /// <summary>
            /// Equal only when the destination and all three base parts match.
            /// </summary>
            public new Boolean Equals(Interfaces.IProjectDestination other)
            {
                return (this.CompareTo(other) == 0);
            }
            #endregion
            #endregion
        }
}
