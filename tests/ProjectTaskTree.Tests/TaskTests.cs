using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ProjectTaskTree.Common.Log;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class TaskTests
	{
		/// <summary>
		/// Expected rows for the tree StartWithBuy builds, with the parent at level 0 and both
		/// subtasks at level 1.
		/// </summary>
		private static readonly string[] Buy = { "Купить", "  молоко", "  хлеб" };

		/// <summary>
		/// A project "Дом" with "Купить" (молоко, хлеб) and the further top tasks.
		/// </summary>
		private static frmMain StartWithBuy(params string[] more)
		{
			var main = Ui.StartMain();
			ProjectTests.AddProject(main, "Дом");
			// The project is selected first so that the tasks go into its tree. Subtasks come from
			// the parent row's add-menu entry "Подзадачу".
			ProjectTests.SelectProject(main, "Дом");
			var buy = Tasks.AddTask(main, "Купить");
			Tasks.AddFromMenu(main, buy, "Подзадачу", "молоко");
			Tasks.AddFromMenu(main, buy, "Подзадачу", "хлеб");
			// Extra top tasks come after Купить and its subtasks, in the order given.
			foreach (var text in more)
				Tasks.AddTask(main, text);
			return main;
		}

		[Fact]
		public void TasksSubtasksAndSimpleTasksAreAddedAndKept()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Дом", "Позвонить маме");
				ProjectTests.AddProject(main, "Работа");
				ProjectTests.SelectProject(main, "Дом");
				var buy = Tasks.AddTask(main, "Купить");
				Tasks.AddFromMenu(main, buy, "Подзадачу", "молоко");
				Tasks.AddFromMenu(main, buy, "Подзадачу", "хлеб");
				// The second AddProject argument is expected to show up as an entry in a row's add
				// menu. Picking it on the last row adds that text as a top task without typing.
				Tasks.AddFromMenu(main, Tasks.Rows(main).Last(), "Позвонить маме");
				Assert.Equal(new[] { "Купить", "  молоко", "  хлеб", "Позвонить маме" }, Tasks.Texts(main));

				// Leaving the project and coming back must rebuild the same rows, so the tree is
				// kept per project and not only on screen.
				ProjectTests.SelectProject(main, "Работа");
				Assert.Empty(Tasks.Texts(main));
				ProjectTests.SelectProject(main, "Дом");
				Assert.Equal(new[] { "Купить", "  молоко", "  хлеб", "Позвонить маме" }, Tasks.Texts(main));
				// SubTasks[0] in the file is Купить. Reading its own subtasks checks the nesting,
				// not just the flattened order.
				Assert.Equal(new[] { "молоко", "хлеб" }, Tasks.Saved(Tasks.Current(main)).SubTasks[0].SubTasks.Select(t => t.Text));
			});
		}

		[Fact]
		public void DoneGreysSubtaskUntilCtrlZAndMovesTaskToDoneAndBack()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				var bread = Tasks.Row(main, "хлеб");
				Tasks.Click(bread, "toolStripButtonDone");
				Assert.Equal(Color.Gray, Tasks.TextColor(bread));
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Contains("  хлеб:Done", Tasks.SavedTexts(main, true));
				Tasks.Key(bread, Keys.Control | Keys.Z);
				Assert.Equal(SystemColors.ControlText, Tasks.TextColor(bread));
				Assert.Contains("  хлеб:ToDo", Tasks.SavedTexts(main, true));

				// Marking the top task done moves the whole subtree from tab 0 to tab 2 and saves
				// every subtask as Done.
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonDone");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 2);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить:Done", "  молоко:Done", "  хлеб:Done" }, Tasks.SavedTexts(main, true));
				// no sibling is added in Сделано
				Tasks.Key(Tasks.Row(main, "молоко"), Keys.Control | Keys.Shift | Keys.Oemplus);
				Assert.Equal(Buy, Tasks.Texts(main));
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonDone");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 0);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal("Купить:ToDo", Tasks.SavedTexts(main, true)[0]);
			});
		}

		[Fact]
		public void DoneSubtaskSinksBelowItsSiblings()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				Tasks.Click(Tasks.Row(main, "молоко"), "toolStripButtonDone");
				// The done subtask moves below its undone sibling in both the rows and the saved
				// order.
				Assert.Equal(new[] { "Купить", "  хлеб", "  молоко" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить:ToDo", "  хлеб:ToDo", "  молоко:Done" }, Tasks.SavedTexts(main, true));
				// undoing one subtask of a done subtask undoes that parent, not the done sibling
				var bread = Tasks.Row(main, "хлеб");
				// The row is kept so that its colour can be checked after the undo.
				var fresh = Tasks.AddFromMenu(main, bread, "Подзадачу", "свежий");
				Tasks.AddFromMenu(main, bread, "Подзадачу", "белый");
				Tasks.Click(bread, "toolStripButtonDone");
				Tasks.Key(Tasks.Row(main, "белый"), Keys.Control | Keys.Z);
				Assert.Equal(new[] { Color.Gray, SystemColors.ControlText }, new[] { Tasks.TextColor(fresh), Tasks.TextColor(bread) });
				Assert.Equal(new[] { "  хлеб:ToDo", "    свежий:Done", "    белый:ToDo" }, Tasks.SavedTexts(main, true).Skip(2));
			});
		}

		[Fact]
		public void TaskMovedWhileTheOtherTabIsOpenShowsThere()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				// Tabs 2 and 3 are shown once before anything moves. The later moves must still
				// appear in them when they are opened again.
				Tasks.OpenTab(main, 2);
				Tasks.OpenTab(main, 3);
				Tasks.OpenTab(main, 0);
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonDone");
				Tasks.OpenTab(main, 2);
				Assert.Equal(Buy, Tasks.Texts(main));
				// From Done the maybe button sends the task to Archive. Only the top task becomes
				// Archive; its subtasks keep Done.
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonMayBe");
				Tasks.OpenTab(main, 3);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить:Archive", "  молоко:Done", "  хлеб:Done" }, Tasks.SavedTexts(main, true));
			});
		}

		[Fact]
		public void TaskGoesToMayBeAndBackWithItsSubtasks()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				// Unlike Archive, Maybe sets the state on every subtask as well as on the top
				// task.
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonMayBe");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 1);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить:Maybe", "  молоко:Maybe", "  хлеб:Maybe" }, Tasks.SavedTexts(main, true));
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonMayBe");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 0);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить:ToDo", "  молоко:ToDo", "  хлеб:ToDo" }, Tasks.SavedTexts(main, true));
			});
		}

		[Fact]
		public void OnlyTaskLeavesDoneForArchiveAndMayBeForToDo()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Дом");
				ProjectTests.SelectProject(main, "Дом");
				Tasks.AddTask(main, "Одна");
				Tasks.Click(Tasks.Row(main, "Одна"), "toolStripButtonDone");
				// nor is the only task that left Текущие
				Ui.OnMessageBox(DialogResult.OK);
				Ui.Field<Button>(main, "btnCopyTask").PerformClick();
				Ui.Pump(50);
				// Still a single saved line, so the duplicate button copied nothing once the only
				// task had left tab 0.
				Assert.Equal(new[] { "Одна:Done" }, Tasks.SavedTexts(main, true));
				Tasks.OpenTab(main, 2);
				// In the Done tab the maybe button moves the task to Archive, tab 3.
				Tasks.Click(Tasks.Row(main, "Одна"), "toolStripButtonMayBe");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 3);
				Assert.Equal(new[] { "Одна" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Одна:Archive" }, Tasks.SavedTexts(main, true));

				Tasks.OpenTab(main, 0);
				Tasks.AddTask(main, "Может");
				Tasks.Click(Tasks.Row(main, "Может"), "toolStripButtonMayBe");
				Tasks.OpenTab(main, 1);
				Tasks.Click(Tasks.Row(main, "Может"), "toolStripButtonMayBe");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 0);
				Assert.Equal(new[] { "Может" }, Tasks.Texts(main));
			});
		}

		[Fact]
		public void DoneTaskGoesToArchiveAndBackAndIsDeletedIntoTheLog()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonDone");
				Tasks.OpenTab(main, 2);
				// Done goes to Archive with the maybe button, and the same button in tab 3 brings
				// it back to Done.
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonMayBe");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 3);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal("Купить:Archive", Tasks.SavedTexts(main, true)[0]);
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonMayBe");
				Assert.Empty(Tasks.Texts(main));
				Tasks.OpenTab(main, 2);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal("Купить:Done", Tasks.SavedTexts(main, true)[0]);

				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonMayBe");
				Tasks.OpenTab(main, 3);
				var asked = new List<string>();
				// The first removal is answered No. The row stays and no log file exists yet, so
				// nothing is written until a removal is confirmed.
				Ui.OnMessageBox(DialogResult.No, asked);
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonRemove");
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.False(File.Exists(SimpleLogger.Filename));
				Ui.OnMessageBox(DialogResult.Yes, asked);
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonRemove");
				// One question is recorded for each press, whatever the answer.
				Assert.Equal(2, asked.Count);
				Assert.All(asked, text => Assert.StartsWith("Вы действительно хотите удалить задачу из Архива?", text));
				Assert.Empty(Tasks.Texts(main));
				Assert.Empty(Tasks.SavedTexts(main));
				// The log holds the removed task's text and each subtask behind its indent and a
				// '>' mark.
				var log = File.ReadAllText(SimpleLogger.Filename);
				Assert.Contains("Из архива удалена задача:", log);
				Assert.Contains("Купить", log);
				Assert.Contains("  >молоко", log);
				Assert.Contains("  >хлеб", log);
				// the log that exists is opened, or its failure told
				Ui.OnMessageBox(DialogResult.OK);
				Ui.Field<ToolStripButton>(main, "toolStripButtonLog").PerformClick();
				Ui.Pump();
			});
		}

		[Fact]
		public void LogButtonSaysThereIsNoLogYet()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				var said = new List<string>();
				Ui.OnMessageBox(DialogResult.OK, said);
				Ui.Field<ToolStripButton>(main, "toolStripButtonLog").PerformClick();
				// With nothing removed yet, the log button only reports that no log exists.
				Assert.Equal(new[] { "Лог-файла пока не существует." }, said);
			});
		}

		[Fact]
		public void SubtaskMovesUpAndDownAndIsLiftedOneLevel()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				var bread = Tasks.Row(main, "хлеб");
				// The Up button and Ctrl+Down move the same way: хлеб swaps with молоко and then
				// swaps back.
				Tasks.Click(bread, "toolStripButtonUp");
				Assert.Equal(new[] { "Купить", "  хлеб", "  молоко" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить", "  хлеб", "  молоко" }, Tasks.SavedTexts(main));
				Tasks.Key(bread, Keys.Control | Keys.Down);
				Assert.Equal(Buy, Tasks.Texts(main));
				Assert.Equal(Buy, Tasks.SavedTexts(main));
				// The row is focused before the lift, as in the other lift test. хлеб then leaves
				// Купить and becomes a top task after it.
				Tasks.Focus(main, bread);
				Tasks.Click(bread, "toolStripButtonUpLevel");
				Assert.Equal(new[] { "Купить", "  молоко", "хлеб" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить", "  молоко", "хлеб" }, Tasks.SavedTexts(main));
			});
		}

		[Fact]
		public void TopTaskMovesWithItsSubtasksAndStopsAtTheEnds()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy("Позвонить");
				var call = Tasks.Row(main, "Позвонить");
				// Ctrl+Up on the last top task moves it above Купить, which keeps молоко and хлеб
				// under it.
				Tasks.Key(call, Keys.Control | Keys.Up);
				Assert.Equal(new[] { "Позвонить", "Купить", "  молоко", "  хлеб" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Позвонить", "Купить", "  молоко", "  хлеб" }, Tasks.SavedTexts(main));
				// Each move here is at an end of its level: the first top task up, the last
				// subtask down, the first subtask up and the last top task down. The unchanged
				// rows show that each one does nothing.
				Tasks.Key(call, Keys.Control | Keys.Up);
				Tasks.Click(Tasks.Row(main, "хлеб"), "toolStripButtonDown");
				Tasks.Click(Tasks.Row(main, "молоко"), "toolStripButtonUp");
				Tasks.Click(Tasks.Row(main, "Купить"), "toolStripButtonDown");
				Assert.Equal(new[] { "Позвонить", "Купить", "  молоко", "  хлеб" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Позвонить", "Купить", "  молоко", "  хлеб" }, Tasks.SavedTexts(main));
				// the last subtask stays last even when a later task has a subtask of its level
				Tasks.AddFromMenu(main, Tasks.Row(main, "хлеб"), "Подзадачу", "свежий");
				// AddTask returns the new row, so краска is added under Ремонт directly.
				Tasks.AddFromMenu(main, Tasks.AddTask(main, "Ремонт"), "Подзадачу", "краска");
				Tasks.Click(Tasks.Row(main, "хлеб"), "toolStripButtonDown");
				var kept = new[] { "Позвонить", "Купить", "  молоко", "  хлеб", "    свежий", "Ремонт", "  краска" };
				Assert.Equal(kept, Tasks.Texts(main));
				Assert.Equal(kept, Tasks.SavedTexts(main));
			});
		}

		[Fact]
		public void LiftedSubtaskTakesItsSubtasksAndGoesAfterItsParent()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy("Позвонить");
				var milk = Tasks.Row(main, "молоко");
				Tasks.AddFromMenu(main, milk, "Подзадачу", "сливки");
				Tasks.Focus(main, milk);
				// The lifted row sits at level 0 between Купить's remaining subtree and Позвонить,
				// and сливки keeps level 1 under it.
				Tasks.Click(milk, "toolStripButtonUpLevel");
				var lifted = new[] { "Купить", "  хлеб", "молоко", "  сливки", "Позвонить" };
				Assert.Equal(lifted, Tasks.Texts(main));
				Assert.Equal(lifted, Tasks.SavedTexts(main));
			});
		}

		[Fact]
		public void RemoveDeletesTaskByButtonAndCtrlMinusInToDoAndMayBe()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy("Позвонить");
				// Removing a subtask takes only that row; the top task and its other subtask stay.
				Tasks.Click(Tasks.Row(main, "молоко"), "toolStripButtonRemove");
				Assert.Equal(new[] { "Купить", "  хлеб", "Позвонить" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Купить", "  хлеб", "Позвонить" }, Tasks.SavedTexts(main));
				// Ctrl+Minus removes the top task together with its remaining subtask.
				Tasks.Key(Tasks.Row(main, "Купить"), Keys.Control | Keys.OemMinus);
				Assert.Equal(new[] { "Позвонить" }, Tasks.Texts(main));
				Assert.Equal(new[] { "Позвонить" }, Tasks.SavedTexts(main));

				// The last task is sent to Maybe and removed from tab 1, which leaves the saved
				// tree empty.
				Tasks.Click(Tasks.Row(main, "Позвонить"), "toolStripButtonMayBe");
				Tasks.OpenTab(main, 1);
				Tasks.Click(Tasks.Row(main, "Позвонить"), "toolStripButtonRemove");
				Assert.Empty(Tasks.Texts(main));
				Assert.Empty(Tasks.SavedTexts(main));
				// the removed only task is no longer the one to duplicate
				Tasks.OpenTab(main, 0);
				var one = Tasks.AddTask(main, "Один");
				Tasks.Focus(main, one);
				Tasks.Click(one, "toolStripButtonRemove");
				Ui.OnMessageBox(DialogResult.OK);
				Ui.Field<Button>(main, "btnCopyTask").PerformClick();
				Ui.Pump(50);
				// Nothing is saved after the duplicate button, so the removed task is not copied
				// back.
				Assert.Empty(Tasks.SavedTexts(main));
			});
		}

		[Fact]
		public void DuplicateCopiesFocusedTaskWithSubtasks()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				Tasks.Focus(main, Tasks.Row(main, "Купить"));
				Ui.Field<Button>(main, "btnCopyTask").PerformClick();
				Ui.Pump(50);
				// The original three rows followed by their copy.
				var copied = Buy.Concat(Buy).ToArray();
				Assert.Equal(copied, Tasks.Texts(main));
				Assert.Equal(copied.Select(t => t + ":ToDo"), Tasks.SavedTexts(main, true));
			});
		}

		[Fact]
		public void DuplicatedSubtreeGoesRightAfterTheOriginal()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy("Позвонить");
				var milk = Tasks.Row(main, "молоко");
				Tasks.AddFromMenu(main, milk, "Подзадачу", "сливки");
				Tasks.Focus(main, milk);
				Ui.Field<Button>(main, "btnCopyTask").PerformClick();
				Ui.Pump(50);
				// The copy of молоко and сливки lands right after the original молоко subtree and
				// before хлеб.
				var copied = new[] { "Купить", "  молоко", "    сливки", "  молоко", "    сливки", "  хлеб", "Позвонить" };
				Assert.Equal(copied, Tasks.Texts(main));
				Assert.Equal(copied, Tasks.SavedTexts(main));
			});
		}

		[Fact]
		public void InProgressMarksFocusedTaskRedOnlyOnePerProject()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy("Позвонить");
				var inPro = Ui.Field<CheckBox>(main, "chkExtTaskInPro");
				var buy = Tasks.Row(main, "Купить");
				var call = Tasks.Row(main, "Позвонить");
				Tasks.Focus(main, buy);
				// Ticking the box for the focused task turns it red and saves it as DonePartially.
				Tasks.Click(inPro);
				Assert.Equal(Color.Red, Tasks.TextColor(buy));
				Assert.Equal("Купить:DonePartially", Tasks.SavedTexts(main, true)[0]);
				// Focusing another task clears the box for that task, while Купить keeps its red
				// mark.
				Tasks.Focus(main, call);
				Assert.False(inPro.Checked);
				Assert.Equal(Color.Red, Tasks.TextColor(buy));
				Tasks.Click(inPro);
				Assert.Equal(Color.Red, Tasks.TextColor(call));
				Assert.Equal(SystemColors.ControlText, Tasks.TextColor(buy));
				// The Where keeps only the top-level lines, since they carry the in-progress
				// state.
				Assert.Equal(new[] { "Купить:ToDo", "Позвонить:DonePartially" }, Tasks.SavedTexts(main, true).Where(t => !t.StartsWith(" ")));
			});
		}

		[Fact]
		public void TabGoesFromGridToTasksAndBackArrowsMoveBetweenRows()
		{
			Ui.Run(() =>
			{
				var main = StartWithBuy();
				var grid = Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid;
				var manager = Tasks.Manager(main);
				grid.Focus();
				Ui.Pump(50);
				Assert.True(grid.Focused);
				// Tab on the main form goes from the grid to the first task. The true results here
				// mean each key press was reported handled.
				Assert.True(Tasks.Key(main, Keys.Tab));
				Assert.Equal("Купить", Tasks.Focused(main).TaskText);
				Assert.True(Tasks.Key(manager, Keys.Down));
				Assert.Equal("молоко", Tasks.Focused(main).TaskText);
				// Getting from молоко to хлеб takes two Down presses in this test.
				Assert.True(Tasks.Key(manager, Keys.Down));
				Assert.True(Tasks.Key(manager, Keys.Down));
				Assert.Equal("хлеб", Tasks.Focused(main).TaskText);
				Assert.True(Tasks.Key(manager, Keys.Up));
				Assert.Equal("молоко", Tasks.Focused(main).TaskText);
				// The manager's FocusedHolder follows the row reached by the arrows.
				Assert.Same(Tasks.Row(main, "молоко"), manager.FocusedHolder);
				Assert.True(Tasks.Key(manager, Keys.Tab));
				Assert.True(grid.Focused);
				// Tab from the grid comes back to молоко, the last focused row, not to the first
				// task.
				Assert.True(Tasks.Key(main, Keys.Tab));
				Assert.Equal("молоко", Tasks.Focused(main).TaskText);
				// the tabs keep the focus over an empty tab, and arrows there are theirs
				var tabs = Ui.Field<TabControl>(manager, "tabCtrlTasks");
				Tasks.OpenTab(main, 2);
				tabs.Focus();
				Ui.Pump(50);
				Assert.Same(tabs, manager.ActiveControl);
				// Tab 2 has no rows here. The arrows are pressed with the tabs active, and nothing
				// is asserted.
				Tasks.Key(manager, Keys.Down);
				Tasks.Key(manager, Keys.Up);
			});
		}
	}
}
