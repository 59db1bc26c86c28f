using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ProjectTaskTree.Common;
using ProjectTaskTree.Model;

namespace ProjectTaskTree.Tests
{
	/// <summary>
	/// Reaches the task rows of the main window the way a user's clicks do.
	/// </summary>
	static class Tasks
	{
		/// <summary>
		/// The task manager is a private field of the main window, so it is read by reflection.
		/// </summary>
		public static ucTaskManager Manager(frmMain main)
		{
			return Ui.Field<ucTaskManager>(main, "ucTManager");
		}

		public static List<ucToolStripHolder> Rows(frmMain main)
		{
			// Every child of the open tab's container must be a ucToolStripHolder, or the Cast
			// throws. The list includes the trailing add row.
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
			// the last row "Добавить" turns into the task and a new last row appears;
			// a user types after the project has loaded
			Ui.Pump(300);
			// The row is taken before the key press because Ctrl+N turns this row into the task.
			// Taking it after would return the new add row.
			var row = Rows(main).Last();
			Key(main, Keys.Control | Keys.N);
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
			// Single throws unless the menu click added exactly one row, so a click that adds none
			// or several fails here.
			var added = Rows(main).Except(before).Single();
			return text == null ? added : Type(added, text);
		}

		/// <summary>
		/// Types into the row's text field and leaves it.
		/// </summary>
		public static ucToolStripHolder Type(ucToolStripHolder row, string text)
		{
			var field = Field(row);
			field.GetTaskTextControl().Text = text;
			// After Text is set from code, the field's own check is invoked by hand. This stands
			// in for the user leaving the field.
			Ui.Call(field, "CheckTextChanged", field.GetTaskTextControl());
			return row;
		}

		private static ucToolStripTask Field(ucToolStripHolder row)
		{
			// Assumes the task field is the first control of the row's fill panel. Any other first
			// control makes the cast throw.
			return (ucToolStripTask)Ui.Field<Panel>(row, "pnFill").Controls[0];
		}

		public static Color TextColor(ucToolStripHolder row)
		{
			return Field(row).GetTaskTextControl().ForeColor;
		}

		/// <summary>
		/// The row that holds the keyboard focus.
		/// </summary>
		public static ucToolStripHolder Focused(frmMain main)
		{
			return Rows(main).FirstOrDefault(h => h.ContainsFocus);
		}

		/// <summary>
		/// Presses keys the way Windows Forms hands them to target before the focused field.
		/// </summary>
		public static bool Key(Control target, Keys keys)
		{
			// Only the key code goes into the message; the modifiers travel in the keys argument.
			// For Control|N the message carries N's code alone.
			var msg = Message.Create(target.Handle, 0x100, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero);
			// True when some handler in the chain took the keys.
			var handled = (bool)Ui.Call(target, "ProcessCmdKey", msg, keys);
			Ui.Pump(50);
			return handled;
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
			// Raised by hand after the pump, so the focus messages from SetFocus have already been
			// handled.
			Ui.Call(row, "OnAfterGotFocus", System.EventArgs.Empty);
		}

		/// <summary>
		/// Clicks a control of the main window (a check box toggles first).
		/// </summary>
		public static void Click(Control control)
		{
			Ui.Call(control, "OnClick", EventArgs.Empty);
			Ui.Pump(50);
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

		/// <summary>
		/// The saved task tree of the open project as "  " per level + text (+ ":" + state).
		/// </summary>
		public static List<string> SavedTexts(frmMain main, bool states = false)
		{
			var lines = new List<string>();
			// Declared null first so the lambda can call itself for the subtasks. Each parent is
			// listed before its children.
			Action<IEnumerable<ProjectTask>, int> add = null;
			add = (tasks, level) =>
			{
				foreach (var task in tasks)
				{
					lines.Add(new string(' ', 2 * level) + task.Text + (states ? ":" + task.State : ""));
					add(task.SubTasks, level + 1);
				}
			};
			// Read from the saved file, not from the window, so this shows what was written.
			add(Saved(Current(main)).SubTasks, 0);
			return lines;
		}

		public static ProjectView Current(frmMain main)
		{
			return Ui.Field<SelGridProjectView>(main, "selGrid").GetCurrentObject();
		}

		/// <summary>
		/// A task made in code with its subtasks; Done and Archive tasks get a closing date.
		/// </summary>
		public static ProjectTask Make(string text, TaskState state, params ProjectTask[] subTasks)
		{
			var task = new ProjectTask() { Text = text, State = state, DC = DateTime.Now.ToString() };
			if (state == TaskState.Done || state == TaskState.Archive)
				task.DU = DateTime.Now.ToString();
			task.SubTasks.AddRange(subTasks);
			return task;
		}

		/// <summary>
		/// Gives the task a time as its clock button would.
		/// </summary>
		public static ProjectTask Timed(ProjectTask task, TimesType timesType, int minutes)
		{
			task.TimeType = timesType;
			task.Minutes = minutes.ToString();
			return task;
		}

		/// <summary>
		/// Picks the kind of time in the combo of a ucTimes, then its two values.
		/// </summary>
		public static void SetTime(ucTimes times, TimesType timesType, int big, int little)
		{
			Ui.Field<ucTextComboHolder>(times, "ucCmbHolderTimes").SetSelectedValue(timesType);
			times.Value1 = big;
			times.Value2 = little;
		}

		/// <summary>
		/// Writes the tasks into the open project's file and opens the project again.
		/// </summary>
		public static void Fill(frmMain main, params ProjectTask[] tasks)
		{
			var project = Current(main);
			new XMLOneProjectService().SaveProject(new Project() { Id = project.Id, SubTasks = tasks.ToList() });
			// The wait below ends only once LoadProject has replaced this object and the tab shows
			// rows again.
			var before = Ui.Field<Project>(main, "_curProject");
			// LoadProject is private. It is looked up by its ProjectView parameter so only that
			// signature matches.
			typeof(frmMain).GetMethod("LoadProject", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(ProjectView) }, null)
				.Invoke(main, new object[] { project });
			Ui.WaitUntil(() => Ui.Field<Project>(main, "_curProject") != before && Rows(main).Count > 0);
			Ui.Pump(100);
		}
	}
}
