using System.Collections.Generic;

namespace GalviDex.ShapeLibrary.Library.Vertexes
{
    /// <summary>
    /// Walks a LinkedList as a closed loop: after the last node comes the first, before the first
    /// the last.
    /// </summary>
    public static class CircularLinkedList
    {
        public static LinkedListNode<T> NextOrFirst<T>(LinkedListNode<T> current)
        {
            return current.Next ?? current.List.First;
        }

        public static LinkedListNode<T> PreviousOrLast<T>(LinkedListNode<T> current)
        {
            return current.Previous ?? current.List.Last;
        }
    }
}
