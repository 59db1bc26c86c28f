/*
 * Filters sequences by AND-joining expression conditions and compiling the result into a delegate
 * for the LINQ-to-objects Where. It also checks whether one key value occurs more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using AK.Utility.ExpressionsExtensions;

namespace ProjectTaskTree.Extensions
{
    public static class IEnumerableHelper
    {
        public static IEnumerable<T> ApplyAndExpressions<T>(this IEnumerable<T> source, IEnumerable<Expression<Func<T, bool>>> andConditions)
        {
            // A null or empty condition list returns the source unfiltered. Count() enumerates the
            // conditions once here and again when they are composed.
            if (andConditions == null || andConditions.Count() == 0)
                return source;

            Expression<Func<T, bool>> composedAndCondition = ComposeAndExpressions(andConditions);

            return source.Where(composedAndCondition.Compile());
        }

        /// <summary>
        /// The first expression is joined with the composed conditions by the merge function. It is
        /// applied only when andConditions is non-empty; otherwise the source comes back
        /// unfiltered.
        /// </summary>
        public static IEnumerable<T> ApplyAndExpressions<T>(this IEnumerable<T> source, Expression<Func<T, bool>> first, IEnumerable<Expression<Func<T, bool>>> andConditions, Func<Expression, Expression, Expression> merge)
        {
            if (andConditions == null || andConditions.Count() == 0)
            {
                return source;
            }
            Expression<Func<T, bool>> composedAndCondition = ComposeAndExpressions(andConditions);
            composedAndCondition = first.Compose(composedAndCondition, merge);           

            return source.Where(composedAndCondition.Compile());
        }

        /// <summary>
        /// Folds the conditions left to right with And. Empty input yields null, so both callers
        /// check for emptiness first.
        /// </summary>
        private static Expression<Func<T, bool>> ComposeAndExpressions<T>(IEnumerable<Expression<Func<T, bool>>> andConditions)
        {
            Expression<Func<T, bool>> expr = null;
            bool isFirst = true;
            foreach (var condition in andConditions)
            {
                if (isFirst)
                {
                    expr = condition;
                    isFirst = false;
                }
                else
                {
                    expr = expr.And(condition);
                }
            }

            return expr;
        }

        /// <summary>
        /// True only if the group whose key equals testValue has more than one element. Example:
        /// with keys [1, 2, 2], testValue 2 gives true and testValue 1 gives false.
        /// </summary>
        public static bool HasDuplicates<T,K>(this IEnumerable<T> source, Func<T, K> keyPredicate, K testValue)
        {
            return source.GroupBy(keyPredicate).Any(gr => gr.Key.Equals(testValue) && gr.Count() > 1);
        }
    }
}
