/*
 * Small extension helpers for enum flag tests, swapping list items, casting, taking property names
 * from lambdas and combining predicate expressions, each group in its own namespace so it comes
 * into scope only with its own using directive. Compose does the work for And: it rebinds the
 * second predicate's parameter to the first one through ParameterReplacer and joins the two bodies
 * into one lambda.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace AK.Utility.EnumerationExtensions
{
    public static class EnumerationExtensions
    {
        /// <summary>
        /// Установлены ли все флаги value
        /// </summary>
        public static Boolean Has<T>( this T type, T value ) where T : struct
        {
            // Both arguments are widened to Int64 through IConvertible; e.g. type 3 (bits 1 and 2)
            // and value 2 give 3 & 2 == 2, true, while value 4 gives 0, false. A zero value always
            // counts as set.
            Int64 flags = Convert.ToInt64( value );
            return ( Convert.ToInt64( type ) & flags ) == flags;
        }
    }
}

namespace AK.Utility.GeneralExtensions
{
    public static class GeneralExtensions
    {
        public static void SwapList<T>( this IList<T> list, Int32 first, Int32 second )
        {
            T tmp = list[first];
            list[first] = list[second];
            list[second] = tmp;
        }
    }
}

namespace AK.Utility.ReflectExtensions
{
    public static class ReflectExtensions
    {
        public static T To<T>( this Object obj )
        {
            // Plain cast: it unboxes value types and throws InvalidCastException when obj is of
            // another type.
            return (T)obj;
        }
    }
}

namespace AK.Utility.PropertyNameExtensions
{
    public static class PropertyNameExtensions
    {
        /// <summary>
        /// Имя свойства из выражения () => obj.Prop
        /// </summary>
        public static String PropertyName<T>( this Object obj, Expression<Func<T>> property )
        {
            // The lambda body must be a member access, e.g. () => task.Name gives "Name"; any
            // other body fails the cast.
            return ( (MemberExpression)property.Body ).Member.Name;
        }
    }
}

namespace AK.Utility.ExpressionsExtensions
{
    public static class ExpressionsExtensions
    {
        public static Expression<Func<T, Boolean>> And<T>( this Expression<Func<T, Boolean>> first, Expression<Func<T, Boolean>> second )
        {
            // AndAlso keeps short-circuiting, so the second condition is evaluated only when the
            // first is true.
            return first.Compose( second, Expression.AndAlso );
        }

        /// <summary>
        /// Соединяет тела двух условий через merge, подставляя параметр первого во второе
        /// </summary>
        public static Expression<Func<T, Boolean>> Compose<T>( this Expression<Func<T, Boolean>> first, Expression<Func<T, Boolean>> second,
            Func<Expression, Expression, Expression> merge )
        {
            // Without this step the second body would still use its own parameter, which the new
            // lambda does not declare; e.g. x => x.A and y => y.B become x => x.A && x.B.
            var secondBody = new ParameterReplacer( second.Parameters[0], first.Parameters[0] ).Visit( second.Body );
            return Expression.Lambda<Func<T, Boolean>>( merge( first.Body, secondBody ), first.Parameters );
        }

        private class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterReplacer( ParameterExpression from, ParameterExpression to )
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter( ParameterExpression node )
            {
                // Matches by reference, so only that exact parameter object is swapped and any
                // other parameters are left as they are.
                return node == _from ? _to : base.VisitParameter( node );
            }
        }
    }
}
