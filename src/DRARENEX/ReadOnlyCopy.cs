using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DRARENEX
{
    internal static class ReadOnlyCopy
    {
        /// <summary>
        /// A read-only copy: later changes to the dictionary do not show through.
        /// </summary>
        public static IReadOnlyDictionary<TKey, TValue> Of<TKey, TValue>(Dictionary<TKey, TValue> dictionary)
        {
            return new ReadOnlyDictionary<TKey, TValue>(new Dictionary<TKey, TValue>(dictionary));
        }
    }
}
