/*
 * Generic tree utilities that work on any node type through a caller-supplied child selector. The
 * three TrueWhen methods test every descendant below a node, but not the node itself, one
 * generation at a time, and return as soon as a predicate settles the answer. The Traverse
 * variants walk depth-first with an explicit stack and pair each node with its depth, and
 * optionally with a ">"-joined path of ToString values. TraverseDepthFirst recurses instead and
 * pairs each projected value with its parent. All the iterator methods are lazy, so the child
 * selector runs only while results are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ProjectTaskTree
{
    public static class TreeHelper
    {

        /// <summary>
        /// Returns true as soon as any descendant meets subsConditionAtLeastOne; otherwise returns
        /// true only if every descendant met subsConditionNotAtAll. A leaf therefore yields true.
        /// Example: with children A (not-at-all false) and B (at-least-one true), A clears the
        /// flag, then B returns true.
        /// </summary>
        public static bool TrueWhenChildConditionsNotAtAllOrAtLeastOne<T>(this T t, Func<T, IEnumerable<T>> childSelector,
     Func<T, bool> subsConditionNotAtAll, Func<T, bool> subsConditionAtLeastOne)
        {
            List<T> processing = new List<T>();
            bool checkingNotAtAll = true;

            // process all direct children
            foreach (T child in childSelector(t))
            {
                if (subsConditionAtLeastOne(child)) return true;
                if (checkingNotAtAll && !subsConditionNotAtAll(child))
                {
                    checkingNotAtAll = false;
                }
                processing.Add(child);
            }

            // process children of children
            while (processing.Count > 0)
            {
                // Iterates over a snapshot because the loop removes the current generation from
                // processing and appends the next one; enumerating processing directly while
                // changing it would throw.
                foreach (T child in new List<T>(processing))
                {
                    processing.Remove(child);
                    if (subsConditionAtLeastOne(child)) return true;
                    if (checkingNotAtAll && !subsConditionNotAtAll(child)) checkingNotAtAll = false;
                    foreach (T newChild in childSelector(child))
                        processing.Add(newChild);
                }
            }
            // Reached only when no descendant met the at-least-one condition.
            return checkingNotAtAll;
        }
        /// <summary>
        /// True on the first descendant that matches subsCondition, false for a leaf or when none
        /// match.
        /// </summary>
        public static bool TrueWhenChildConditionsAtLeastOne<T>(this T t, Func<T, IEnumerable<T>> childSelector, Func<T, bool> subsCondition)
        {
            List<T> processing = new List<T>();

            // process all direct children
            foreach (T child in childSelector(t))
            {
                if (subsCondition(child)) return true;
                processing.Add(child);
            }

            // process children of children
            while (processing.Count > 0)
            {
                foreach (T child in new List<T>(processing))
                {
                    processing.Remove(child);
                    if (subsCondition(child)) return true;
                    foreach (T newChild in childSelector(child))
                        processing.Add(newChild);
                }
            }
            return false;
        }

        /// <summary>
        /// False on the first descendant that fails subsCondition; a leaf gives true.
        /// </summary>
        public static bool TrueWhenChildConditionsNotAtAll<T>(this T t, Func<T, IEnumerable<T>> childSelector, Func<T, bool> subsCondition)
        {
            List<T> processing = new List<T>();

            // process all direct children
            foreach (T child in childSelector(t))
            {
                if (!subsCondition(child)) return false;
                processing.Add(child);
            }

            // process children of children
            while (processing.Count > 0)
            {
                foreach (T child in new List<T>(processing))
                {
                    processing.Remove(child);
                    if (!subsCondition(child)) return false;
                    foreach (T newChild in childSelector(child))
                        processing.Add(newChild);
                }
            }
            return true;
        }
        /// <summary>
        /// Yields the root at startLevel and each child one level deeper. Children are pushed in
        /// order and popped in reverse, so for root R with children A and B the output is (R,0),
        /// (B,1), then B's subtree, then (A,1).
        /// </summary>
        public static IEnumerable<Tuple<T, int>> Traverse<T>(T item, Func<T, IEnumerable<T>> childSelector, int startLevel)
        {
            var stack = new Stack<Tuple<T, int>>();
            stack.Push(new Tuple<T, int>(item, startLevel));
            while (stack.Any())
            {
                var next = stack.Pop();
                // startLevel is reused as the popped node's depth, and its incremented value
                // becomes the depth of that node's children.
                startLevel = next.Item2;
                yield return next;
                startLevel++;
                foreach (var child in childSelector(next.Item1))
                    stack.Push(new Tuple<T, int>(child, startLevel));
            }
        }

        public static IEnumerable<Tuple<T, int>> Traverse<T>(T item, Func<T, IEnumerable<T>> childSelector, int startLevel, int upToLevel)
        {
            var stack = new Stack<Tuple<T, int>>();
            stack.Push(new Tuple<T, int>(item, startLevel));
            while (stack.Any())
            {
                var next = stack.Pop();
                startLevel = next.Item2;
                yield return next;
                startLevel++;
                // Children are pushed only if their depth is within upToLevel. With startLevel 0
                // and upToLevel 1, the root and its children are yielded, and the selector is
                // never called on level-1 nodes.
                if (startLevel <= upToLevel)
                    foreach (var child in childSelector(next.Item1))
                        stack.Push(new Tuple<T, int>(child, startLevel));
            }
        }

        public static IEnumerable<Tuple<T, int, string>> TraverseWithNames<T>(T item, Func<T, IEnumerable<T>> childSelector, int startLevel)
        {
            var stack = new Stack<Tuple<T, int, string>>();
            // The path starts with the root's ToString, so a null root throws here.
            stack.Push(new Tuple<T, int, string>(item, startLevel, item.ToString()));
            while (stack.Any())
            {
                var next = stack.Pop();
                startLevel = next.Item2;
                yield return next;
                startLevel++;
                foreach (var child in childSelector(next.Item1))
                    stack.Push(new Tuple<T, int, string>(child, startLevel, next.Item3 + ">" + child.ToString()));
            }
        }
        /// <summary>
        /// Yields from the last index to the first, reading the list by index only while it is
        /// being enumerated.
        /// </summary>
        public static IEnumerable<T> Reverse<T>(this IList<T> list)
        {
            for (int i = list.Count - 1; i >= 0; i--)
                yield return list[i];
        }

        public static IEnumerable<R> TraverseDepthFirst<T, R>(this T t, Func<T, R> valueselect, Func<T, IEnumerable<T>> childselect)
        {
            return t.TraverseDepthFirstWithParent(valueselect, childselect).Select(x => x.Key);
        }

        public static IEnumerable<KeyValuePair<R, T>> TraverseDepthFirstWithParent<T, R>(this T t, Func<T, R> valueselect, Func<T, IEnumerable<T>> childselect)
        {
            // The root is reported with default(T) as its parent, which is null for reference
            // types.
            return t.TraverseDepthFirstWithParent(default(T), valueselect, childselect);
        }

        /// <summary>
        /// Pre-order recursion: the node comes first, then each child's full subtree in selector
        /// order, with every nested level re-yielded through its callers.
        /// </summary>
        static IEnumerable<KeyValuePair<R, T>> TraverseDepthFirstWithParent<T, R>(this T t, T parent, Func<T, R> valueselect, Func<T, IEnumerable<T>> childselect)
        {
            yield return new KeyValuePair<R, T>(valueselect(t), parent);
            foreach (var child in childselect(t))
            {
                foreach (var grandchild in child.TraverseDepthFirstWithParent(t, valueselect, childselect))
                {
                    yield return grandchild;
                }
            }
        }
    }
}
