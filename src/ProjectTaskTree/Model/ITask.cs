using System;
using System.Collections.Generic;

namespace ProjectTaskTree.Model
{
    /// <summary>
    /// То, у чего есть подзадачи: проект или задача
    /// </summary>
    public interface ITask
    {
        List<ProjectTask> SubTasks { get; }

        Boolean RemoveSubTask( ProjectTask task );
    }
}
