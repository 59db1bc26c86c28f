/*
 * A task that can nest child tasks to any depth through its SubTasks list, along with its text,
 * state and time details.
 */
using System;
using System.Collections.Generic;
using AK.WinForms.Messages;
using ProjectTaskTree.Common;

namespace ProjectTaskTree.Model
{
    public class ProjectTask: ITask
    {
        public ProjectTask()
        {
            SubTasks = new List<ProjectTask>();
            // Text starts empty rather than null; the other string fields stay null.
            Text = String.Empty;
        }
        
        public ProjectTask AddSubTask( ProjectTask task )
        {
            // Duplicates are allowed; returning the task lets the caller keep using it.
            SubTasks.Add( task );
            
            return task;
        }

        public bool RemoveSubTask( ProjectTask task )
        {
            return SubTasks.Remove( task );
        }

        public String Text { get; set; }

        public String Ref { get; set; }
       
        public TaskState State { get; set; }
       
        public List<ProjectTask> SubTasks { get; set; }

        public String DC { get; set; }
        public String DU { get; set; }
        public TimesType TimeType { get; set; }
        public String Minutes { get; set; }
    }
}
