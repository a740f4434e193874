using System;
using System.Collections.Generic;

namespace WebLinkCollection
{
    /// <summary>
    /// Walks a tree from its root, depth first in the order the children are given: each node is
    /// visited before its children, and the visit returns the node's children.
    /// </summary>
    internal static class RecursivelyWalk
    {
        /// <summary>
        /// Visits root and its descendants, at most limit nodes in all.
        /// </summary>
        internal static void Go<T>(T root, Func<T, IEnumerable<T>> visit, int limit)
        {
            var pending = new Stack<T>();
            pending.Push(root);
            int visited = 0;
            while (pending.Count > 0 && visited < limit)
            {
                T node = pending.Pop();
                visited++;
                IEnumerable<T> children = visit(node);
                if (children == null)
                    continue;
                var list = new List<T>(children);
                for (int i = list.Count - 1; i >= 0; i--)
                    pending.Push(list[i]);
            }
        }
    }
}
