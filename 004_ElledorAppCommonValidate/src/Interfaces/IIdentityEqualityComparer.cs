namespace Elledor.App.Common.Validate.Interfaces
{
    /// <summary>
    /// Compares the identities of two objects.
    /// </summary>
    /// <typeparam name="T">The type of the objects compared.</typeparam>
    public interface IIdentityEqualityComparer<T>
    {
        /// <param name="x">The first object to use to do the identity comparison.</param>
        /// <param name="y">The second object to use to do the identity comparison.</param>
        /// <returns>bool</returns>
        bool IdentitiesAreEqual(T x, T y);

        /// <value>string identity of X object.</value>
        string Identity_of_x { get; }

        /// <value>string identity of Y object.</value>
        string Identity_of_y { get; }
    }
}
