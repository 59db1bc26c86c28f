/*
 * Compares objects by a key that a selector function extracts from them, so two distinct instances
 * count as equal when their keys are equal.
 */
using System;
using System.Collections.Generic;

namespace ProjectTaskTree
{
   public class GenericCompare<T> : IEqualityComparer<T>
      where T : class
    {
        private Func<T, object> _expr { get; set; }
        
        public GenericCompare(Func<T, object> expr) 
        {
            this._expr = expr;
        }

        public bool Equals(T x, T y)
        {
            object first = _expr(x);
            object second = _expr(y);

            // object.Equals treats two null keys as equal and otherwise uses the key's own Equals.
            if ( object.Equals( first, second ) )
            {
                return true;
            }

            return false;
        }

        public int GetHashCode(T obj)
        {
            object key = _expr(obj);
            // Null keys hash to 0, consistent with Equals treating two null keys as equal.
            return key == null ? 0 : key.GetHashCode();
        }
    }
}
