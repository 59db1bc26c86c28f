/*
 * Extension methods that find and select TabControl pages by an integer kept in each page's Tag.
 * They also read the selected page's Tag as a number or as a ucTaskManager.TaskContext value.
 */
using AK.WinForms.Messages;
using System;
using System.Windows.Forms;
using static ProjectTaskTree.ucTaskManager;

namespace ProjectTaskTree.Extensions
{
	internal static class TabControlHelper
	{
		public static TabPage GetTabPageByTag(this TabControl tabCtrlTasks, int tag)
		{
			TabPage selTabPage = null;
			foreach (TabPage tabPage in tabCtrlTasks.TabPages)
			{
				// Convert.ToInt32 turns a null Tag into 0. The first page whose Tag matches is
				// returned, and null is returned when none match.
				int tg = Convert.ToInt32(tabPage.Tag);
				if (tg == tag)
				{
					selTabPage = tabPage;
					break;
				}
			}
			return selTabPage;
		}

		public static bool SetSelectedTab(this TabControl tabCtrlTasks, int tag)
		{
			var tabPage = tabCtrlTasks.GetTabPageByTag(tag);
			if (tabPage == null)
			{
				// The user sees an error, and false lets the caller stop loading the project.
				MsgBoxHelper.MsgErr("Не удалось загрузить проект. Вкладка с задачами не найдена!");
				return false;
			}
			tabCtrlTasks.SelectedTab = tabPage;
			return true;
		}

		public static ucTaskManager.TaskContext GetSelectedTabContext(this TabControl tabCtrlTasks)
		{
			return (ucTaskManager.TaskContext)tabCtrlTasks.GetSelectedTabTagInt32();
		}

		public static int GetSelectedTabTagInt32(this TabControl tabCtrlTasks)
		{
			return Convert.ToInt32(tabCtrlTasks.SelectedTab.Tag);
		}
	}
}
