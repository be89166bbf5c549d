/*
 * Declares project definitions as interfaces that implementations must make equatable and
 * comparable; IProjectDestination adds a Destination string.
 */
namespace Elledor.App.Common.Validate.Interfaces
{
    using System;

    public interface IProjectDefinition : IEquatable<IProjectDefinition>, IComparable<IProjectDefinition>
    {
        #region Properties
        string Output { get; set; }

        string Content { get; set; }

        string Project { get; set; }
        #endregion

        #region Methods
        void Copy( IProjectDefinition destination );
        #endregion
    }

    public interface IProjectDestination : IProjectDefinition, IEquatable<IProjectDestination>, IComparable<IProjectDestination>
    {
        #region Properties
        string Destination { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Sits beside the inherited Copy, so a call with an IProjectDestination argument resolves
        /// to this more specific overload.
        /// </summary>
        void Copy( IProjectDestination destination );
        #endregion
    }
}
