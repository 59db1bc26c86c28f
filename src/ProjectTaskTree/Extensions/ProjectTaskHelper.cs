/*
 * Helpers that read a task's Minutes text as an integer and build a new ProjectTask from a tool
 * strip holder's text and the task held in its Tag.
 */
using ProjectTaskTree.Model;

namespace ProjectTaskTree.Extensions
{
	public static class ProjectTaskHelper
	{
		public static int GetMinutes(this ProjectTask projTask)
		{
			// A null Minutes counts as 0; other text that is not a number, including an empty
			// string, makes int.Parse throw.
			return int.Parse(projTask.Minutes == null ? "0" : projTask.Minutes);
		}

		public static int GetInt32(this string minutes)
		{
			return int.Parse(minutes == null ? "0" : minutes);
		}

		public static ProjectTask GetCopiedTask(this ucToolStripHolder childControl)
		{
			// At level 0 the copy gets a new DC timestamp and keeps the source's TimeType and
			// Minutes; deeper levels copy only the text.
			var task = (ProjectTask)childControl.Tag;
			return
				childControl.Level == 0
				//Если управляющий элемент на уровне [ЗАДАЧА]
				? new ProjectTask()
				{
					DC = System.DateTime.Now.ToString(),
					Text = childControl.TaskText,
					TimeType = task.TimeType,
					Minutes = task.Minutes
				}
				//Если элемент на уровне [ПОДЗАДАЧА], [ИЗМЕНЕНИЕ], [ДЕЙСТВИЕ]
				: new ProjectTask() { Text = childControl.TaskText };
		}
	}
}
