/*
 * Extension methods over lists of ProjectTask that swap two tasks by position and filter tasks by
 * one state or by a set of states. The filters use yield, so nothing is checked until the result
 * is enumerated, and changes made to the list before then are seen.
 */
using AK.Utility.GeneralExtensions;
using ProjectTaskTree.Model;
using System.Collections.Generic;
using System.Linq;

namespace ProjectTaskTree.Extensions
{
	public static class ProjectTaskEnumerableHelper
	{
		/// <summary>
		/// Меняю местами две задачи. Если второй задачи нет, то IndexOutOfRangeException
		/// </summary>
		public static void SwapTasks(this List<ProjectTask> tasks, ProjectTask first, ProjectTask second)
		{
			var idxFirst = tasks.IndexOf(first);
			var idxSecond = tasks.IndexOf(second);

			// A missing second task stops the method here, before SwapList is called with the two
			// found positions.
			if (idxSecond == -1) throw new System.IndexOutOfRangeException("Элемента не существует!");

			tasks.SwapList(idxFirst, idxSecond);
		}

		public static IEnumerable<ProjectTask> StateFilter(this List<ProjectTask> tasks, TaskState state)
		{
			foreach (var item in tasks)
			{
				if (item.State == state)
				{
					yield return item;
				}
			}
		}

		public static IEnumerable<ProjectTask> StateFilter(this IEnumerable<ProjectTask> tasks, IEnumerable<TaskState> states)
		{
			foreach (var item in tasks)
			{
				// Contains runs once per task, so a lazily built states sequence is enumerated
				// again for every item.
				if (states.Contains(item.State))
				{
					yield return item;
				}
			}
		}

		public static IEnumerable<ProjectTask> StateFilter(this List<ProjectTask> tasks, IEnumerable<TaskState> states)
		{
			foreach (var item in tasks)
			{
				if (states.Contains(item.State))
				{
					yield return item;
				}
			}
		}
	}
}
