/*
 * A project with an integer Id and a list of top-level tasks, which the constructor creates empty.
 */
using System;
using System.Collections.Generic;


namespace ProjectTaskTree.Model
{
    public class Project: ITask, IEquatable<Project>
    {
        public Int32 Id { get; set; }

        public Project()
        {
            SubTasks = new List<ProjectTask>();
        }

        public List<ProjectTask> SubTasks { get; set; }

        public Boolean RemoveSubTask( ProjectTask task )
        {
            return SubTasks.Remove( task );
        }

        public bool Equals( Project other )
        {
            if ( other == null )
                return false;

            // Only Id decides equality; subtasks are ignored, and null gives false.
            return Id.Equals( other.Id );
        }
    }
}
