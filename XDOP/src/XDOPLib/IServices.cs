using System.Collections;

namespace XDOPLib
{
    /// <summary>
    /// Collection of services.
    /// </summary>
    public interface IServices : IEnumerable
    {
        /// <summary>
        /// Looked up by service id, not by position, so the key must match the id of a loaded
        /// service.
        /// </summary>
        IService this[string bstrServiceId]
        {
            get;
        }


        /// <summary>
        /// Gets the enumerator.
        /// </summary>
        /// <returns>A enumerator for the collection.</returns>
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Gets the number of loaded services.
        /// </summary>
        int Count { get; }
    }
}
