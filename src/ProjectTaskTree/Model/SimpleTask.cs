/*
 * Wraps one task name given at construction; the name can still be changed.
 */
using System;

namespace ProjectTaskTree.Model
{
    public class SimpleTask
    {
        public SimpleTask( String name )
        {
            Name = name;
        }

        public String Name { get; set; }
    }
}
