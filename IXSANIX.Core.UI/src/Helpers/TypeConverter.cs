/*
 * Converts between string arrays and StringCollection in both directions. A null input gives an
 * empty collection or an empty array rather than null, so callers can use the result directly.
 */
using System.Collections.Specialized;

namespace IXSANIX.Core.UI
{
    /// <summary>
    /// String arrays to and from the StringCollection that user settings store.
    /// </summary>
    public static class TypeConverter
    {
        public static StringCollection ToStringCollection(string[] values)
        {
            StringCollection collection = new StringCollection();
            if (values != null)
            {
                collection.AddRange(values);
            }
            return collection;
        }

        public static string[] ToStringArray(StringCollection collection)
        {
            if (collection == null)
            {
                return new string[0];
            }
            string[] values = new string[collection.Count];
            // Copies into a new array, so later changes to the collection do not reach the result.
            collection.CopyTo(values, 0);
            return values;
        }
    }
}
