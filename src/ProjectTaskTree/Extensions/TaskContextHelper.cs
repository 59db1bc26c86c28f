/*
 * Maps a ucTaskManager task context, and for one method also a task, to UI choices: the
 * in-progress state to report and whether the time button is shown.
 */
using ProjectTaskTree.Model;

namespace ProjectTaskTree.Extensions
{
    public static class TaskContextHelper
    {
		public static ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState GetInProState(this ucTaskManager.TaskContext tc, ProjectTask pt)
		{
			if (tc == ucTaskManager.TaskContext.ToDo)
			{
				if (pt.State == TaskState.Done) return ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.NA;
				if (pt.State == TaskState.DonePartially) return ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.True;
				return ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.False;
			}
			return ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.NA;
		}

		public static bool NeedShowTimeButton(this ucTaskManager.TaskContext tc, int level)
		{
			return tc == ucTaskManager.TaskContext.ToDo && level == 0;
		}

		public static bool NeedShowTimeButton(this ucTaskManager.TaskContext tc)
		{
			return tc == ucTaskManager.TaskContext.ToDo;
		}
	}
}
