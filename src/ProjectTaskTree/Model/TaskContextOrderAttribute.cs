/*
 * Attaches a caption and an integer position to a property, at most once per property and
 * inherited by overrides; both values are fixed once constructed.
 */
using System;

namespace ProjectTaskTree.Model
{/// <summary>
/// Порядок отображения контекстного меню
/// </summary>
    [AttributeUsage( AttributeTargets.Property, AllowMultiple = false, Inherited = true )]
    public class TaskContextOrderAttribute : Attribute
    {
        public TaskContextOrderAttribute( String caption, Int32 order )
        {
            Caption = caption;
            Order = order;
        }

        public Int32 Order { get; private set; }
        public String Caption { get; private set; }
    }
}
