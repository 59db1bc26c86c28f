/*
 * Reports true only for the Task and SubTask modes of ucToolStripHolder.
 */
using static ProjectTaskTree.ucToolStripHolder;

namespace ProjectTaskTree.Extensions
{
	public static class ToolStripHolderModeHelper
	{
		public static bool IsTaskOrSubTask(this Mode mode)
		{
			return mode == Mode.Task || mode == Mode.SubTask;
		}
	}
}
