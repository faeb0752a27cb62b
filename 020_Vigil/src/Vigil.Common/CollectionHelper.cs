using System.Collections.Specialized;

namespace Vigil.Common
{
    public static class CollectionHelper
    {
        /// <summary>The position of the key in the ordered collection, or -1 when it is absent.</summary>
        public static int GetIndex(OrderedDictionary collection, object key)
        {
            int index = 0;
            foreach (object k in collection.Keys)
            {
                if (Equals(k, key))
                {
                    return index;
                }
                index++;
            }
            return -1;
        }
    }
}
