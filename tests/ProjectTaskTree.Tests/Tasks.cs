using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ProjectTaskTree.Model;

namespace ProjectTaskTree.Tests
{
	/// <summary>
	/// Reaches the task rows of the main window the way a user's clicks do.
	/// </summary>
	static class Tasks
	{
		public static ucTaskManager Manager(frmMain main)
		{
			return Ui.Field<ucTaskManager>(main, "ucTManager");
		}

		public static List<ucToolStripHolder> Rows(frmMain main)
		{
			return Ui.Field<ucContainer>(Manager(main), "_curContainer").ChildControls.Cast<ucToolStripHolder>().ToList();
		}

		/// <summary>
		/// The rows of the open tab as "  " per level + text.
		/// </summary>
		public static List<string> Texts(frmMain main)
		{
			return Rows(main).Where(h => h.TaskMode != ucToolStripHolder.Mode.Add)
				.Select(h => new string(' ', 2 * h.Level) + h.TaskText).ToList();
		}

		public static ucToolStripHolder Row(frmMain main, string text)
		{
			return Rows(main).First(h => h.TaskMode != ucToolStripHolder.Mode.Add && h.TaskText == text);
		}

		public static ucToolStripHolder AddTask(frmMain main, string text)
		{
			// the last row "Добавить" turns into the task and a new last row appears
			var row = Rows(main).Last();
			Manager(main).TryAddNewTask();
			return Type(row, text);
		}

		/// <summary>
		/// Picks menuText in the row's add menu and types text into the new row.
		/// </summary>
		public static ucToolStripHolder AddFromMenu(frmMain main, ucToolStripHolder row, string menuText, string text = null)
		{
			var before = Rows(main);
			Ui.Field<ToolStripSplitButton>(row, "toolStripDropDownButtonAdd").DropDownItems.Cast<ToolStripItem>()
				.First(item => item.Text == menuText).PerformClick();
			var added = Rows(main).Except(before).Single();
			return text == null ? added : Type(added, text);
		}

		/// <summary>
		/// Types into the row's text field and leaves it.
		/// </summary>
		public static ucToolStripHolder Type(ucToolStripHolder row, string text)
		{
			var field = (ucToolStripTask)Ui.Field<Panel>(row, "pnFill").Controls[0];
			field.GetTaskTextControl().Text = text;
			Ui.Call(field, "CheckTextChanged", field.GetTaskTextControl());
			return row;
		}

		public static void Click(ucToolStripHolder row, string button)
		{
			Ui.Field<ToolStripButton>(row, button).PerformClick();
			Ui.Pump(50);
		}

		public static void Focus(frmMain main, ucToolStripHolder row)
		{
			row.SetFocus();
			Ui.Pump(50);
			Ui.Call(row, "OnAfterGotFocus", System.EventArgs.Empty);
		}

		public static void OpenTab(frmMain main, int index)
		{
			Ui.Field<TabControl>(Manager(main), "tabCtrlTasks").SelectedIndex = index;
			Ui.Pump(50);
		}

		public static Project Saved(ProjectView project)
		{
			return new XMLOneProjectService().GetProject(project.Id).Item1;
		}

		public static ProjectView Current(frmMain main)
		{
			return Ui.Field<SelGridProjectView>(main, "selGrid").GetCurrentObject();
		}
	}
}
