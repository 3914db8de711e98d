using System.Collections.Generic;

namespace GalviDex.ShapeLibrary
{
    public static class ListExtension
    {
        /// <summary>
        /// Appends the items to the list itself and returns that list, so calls can be chained.
        /// </summary>
        public static List<T> AddList<T>(this List<T> list, IEnumerable<T> items)
        {
            list.AddRange(items);
            return list;
        }
    }
}
