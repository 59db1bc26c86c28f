/*
 * UI and storage tests for the project list. AddProject, SelectProject and the other helpers drive
 * frmMain through its private fields; each sets up a handler for the card or message box before
 * the click that raises it, then pumps messages. The tests check that the grid, the state-named
 * tabs, the add menu, the saved Projects.xml and the per-project task files follow adds, edits and
 * deletes. ProjectFilesRoundTrip checks the XML services directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AK.Utility;
using ProjectTaskTree.Model;
using ProjectTaskTree.Properties;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class ProjectTests
	{
		internal static void AddProject(frmMain main, string name, string simpleTasks = null)
		{
			Ui.OnDialog<frmProjectCard>(card =>
			{
				Ui.Field<TextBox>(card, "txtName").Text = name;
				// Simple tasks are typed only when given; null leaves the card's field as it
				// opened.
				if (simpleTasks != null)
					Ui.Field<TextBox>(card, "txtSimpleTasks").Text = simpleTasks;
				Ui.Field<Button>(card, "btnOk").PerformClick();
			});
			Ui.Field<ToolStripButton>(main, "toolStripButtonAddProject").PerformClick();
			Ui.Pump();
		}

		internal static void SelectProject(frmMain main, string name)
		{
			var grid = Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid;
			var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((ProjectView)r.DataBoundItem).Name == name);
			grid.CurrentCell = row.Cells["Name"];
			row.Selected = true;
			// Selecting the row is not enough on its own: the wait ends only when task rows exist
			// and _curProject carries the picked Id.
			Ui.WaitUntil(() => Tasks.Rows(main).Count > 0 && Ui.Field<Project>(main, "_curProject").Id == ((ProjectView)row.DataBoundItem).Id);
		}

		internal static List<string> ProjectNames(frmMain main)
		{
			return Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid.Rows.Cast<DataGridViewRow>()
				.Select(r => ((ProjectView)r.DataBoundItem).Name).ToList();
		}

		private static void Click(frmMain main, string button)
		{
			Ui.Field<ToolStripButton>(main, button).PerformClick();
			Ui.Pump();
		}

		private static TextBox StateBox(frmProjectCard card, int index)
		{
			// Index 0 is the first state name box; the tests show its text becoming the first
			// tab's title.
			var box = Ui.Field<ucContainer>(Ui.Field<ucTaskStates>(card, "ucTaskStates"), "ucCont").ChildControls.ElementAt(index);
			return Ui.Field<TextBox>(box, "txtValue");
		}

		private static string FirstTab(frmMain main)
		{
			return Ui.Field<TabControl>(Tasks.Manager(main), "tabCtrlTasks").TabPages[0].Text;
		}

		private static IEnumerable<string> AddMenu(ucToolStripHolder row)
		{
			return Ui.Field<ToolStripSplitButton>(row, "toolStripDropDownButtonAdd").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text);
		}

		private static string TaskFile(ProjectView project)
		{
			// Each project's tasks live in their own settings file named proj_ plus the Id plus
			// .xml, for example proj_2.xml for Id 2.
			return SettingsHelper.GetSettingsFilePath("proj_" + project.Id + ".xml");
		}

		[Fact]
		public void ListStartsEmptyAndKeepsItsSortAfterRestart()
		{
			Ui.Run(() =>
			{
				// сохранённая с прошлого раза сортировка, которую заменит новая
				Settings.Default.ProjectSortColumn = "CrDate";
				var main = Ui.StartMain();
				var grid = Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid;
				Assert.Empty(ProjectNames(main));
				// The first visible column has an empty header.
				Assert.Equal(new[] { "", "Проект", "Создан", "Изменен" }, grid.Columns.Cast<DataGridViewColumn>()
					.Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText));

				foreach (var name in new[] { "Жук", "ёж", "Ель", "альфа", "Бета" })
					AddProject(main, name);
				Ui.Field<SelGridProjectView>(main, "selGrid").Sort(grid.Columns["Name"], ListSortDirection.Descending);
				// Descending order that ignores case: lower-case альфа still sorts as А and comes
				// last.
				var sorted = new[] { "Жук", "Ель", "ёж", "Бета", "альфа" };
				Assert.Equal(sorted, ProjectNames(main));
				main.Close();

				// Reload reads the stored settings back, so these asserts check what closing the
				// form saved rather than values held in memory.
				Settings.Default.Reload();
				Assert.Equal("Name", Settings.Default.ProjectSortColumn);
				Assert.Equal((int)ListSortDirection.Descending, Settings.Default.ProjectSortDirection);
				main = Ui.StartMain();
				Assert.Equal(sorted, ProjectNames(main));
			});
		}

		[Fact]
		public void AddedProjectsAreListedAndSaved()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				AddProject(main, "Альфа");
				AddProject(main, "Бета");
				Assert.Equal(new[] { "Альфа", "Бета" }, ProjectNames(main));
				Assert.True(File.Exists(SettingsHelper.GetSettingsFilePath("Projects.xml")));
				var saved = new XMLProjectsService("Projects.xml").GetAll().Item1;
				Assert.Equal(new[] { "Альфа", "Бета" }, saved.Select(p => p.Name));
				// Only the date part is compared, so both stamps need only fall on the day the
				// test runs.
				Assert.All(saved, p => Assert.Equal(DateTime.Today, p.CrDate.Date));
				Assert.All(saved, p => Assert.Equal(DateTime.Today, p.UpdDate.Date));
			});
		}

		[Fact]
		public void CardRefusesEmptyOrUsedNameAndEmptyStateName()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				AddProject(main, "Альфа");
				var texts = new List<string>();
				var stillOpen = new List<bool>();
				Ui.OnDialog<frmProjectCard>(card =>
				{
					// Each attempt registers a message box answer that records its text, clicks OK
					// and records whether the card stayed visible.
					Action<string, string> tryOk = (name, state) =>
					{
						Ui.Field<TextBox>(card, "txtName").Text = name;
						StateBox(card, 0).Text = state;
						Ui.OnMessageBox(DialogResult.OK, texts);
						Ui.Field<Button>(card, "btnOk").PerformClick();
						Ui.Pump();
						stillOpen.Add(card.Visible);
					};
					// Padded with spaces, Альфа is still reported as existing.
					tryOk(" Альфа ", "Текущие");
					tryOk("  ", "Текущие");
					// Valid name but an empty first state name, which gets its own message.
					tryOk("Бета", "");
					Ui.Field<Button>(card, "btnCancel").PerformClick();
				});
				Click(main, "toolStripButtonAddProject");
				Assert.Equal(new[] { "Проект с таким названием уже существует!", "Задайте название проекта!", "Задайте названия всех состояний!" }, texts);
				// Each refusal must leave the card open.
				Assert.Equal(new[] { true, true, true }, stillOpen);
				Assert.Equal(new[] { "Альфа" }, ProjectNames(main));
			});
		}

		[Fact]
		public void CardThatShowedAMessageIsNotLeftForTheFinalizer()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				frmProjectCard shown = null;
				Ui.OnDialog<frmProjectCard>(card =>
				{
					shown = card;
					// The first OK has an empty name, so the card shows a message before the
					// second OK succeeds.
					Ui.OnMessageBox(DialogResult.OK);
					Ui.Field<Button>(card, "btnOk").PerformClick();
					Ui.Pump();
					Ui.Field<TextBox>(card, "txtName").Text = "Дом";
					Ui.Field<Button>(card, "btnOk").PerformClick();
				});
				Click(main, "toolStripButtonAddProject");
				// the finalizer thread may take the card's font before a message box the card still owns
				shown.Font.Dispose();
				foreach (var box in shown.OwnedForms)
					typeof(Form).GetMethod("Dispose", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(bool) }, null).Invoke(box, new object[] { false });
				shown = null;
				// Three rounds of collect, wait for finalizers and pump give any finalizer and the
				// messages it posts time to run before the next card opens.
				for (var i = 0; i < 3; i++)
				{
					GC.Collect();
					GC.WaitForPendingFinalizers();
					Ui.Pump(50);
				}
				// The next card must still open and save normally.
				AddProject(main, "Работа");
				Assert.Equal(new[] { "Дом", "Работа" }, ProjectNames(main));
			});
		}

		[Fact]
		public void EditRenamesRowTabAndFillsAddMenu()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				AddProject(main, "Альфа");
				AddProject(main, "Бета");
				SelectProject(main, "Бета");
				var task = Tasks.AddTask(main, "Задача");
				Ui.OnDialog<frmProjectCard>(card =>
				{
					Ui.Field<TextBox>(card, "txtName").Text = "Гамма";
					StateBox(card, 0).Text = "В работе";
					// Two simple tasks on separate lines; with chkSortSTByName on, the add menu
					// lists them after Подзадачу in name order, Написать before Позвонить.
					Ui.Field<TextBox>(card, "txtSimpleTasks").Text = "Позвонить\r\nНаписать";
					Ui.Field<CheckBox>(card, "chkSortSTByName").Checked = true;
					Ui.Field<Button>(card, "btnOk").PerformClick();
				});
				Click(main, "toolStripButtonEditProject");
				Assert.Equal(new[] { "Альфа", "Гамма" }, ProjectNames(main));
				Assert.Equal("В работе", FirstTab(main));
				// The menu of a row added before the edit already reflects the new simple tasks.
				Assert.Equal(new[] { "Подзадачу", "Написать", "Позвонить" }, AddMenu(task));

				SelectProject(main, "Альфа");
				Assert.Equal("Текущие", FirstTab(main));
				SelectProject(main, "Гамма");
				Assert.Equal("В работе", FirstTab(main));
				Assert.Equal(new[] { "Подзадачу", "Написать", "Позвонить" }, AddMenu(Tasks.Row(main, "Задача")));
				// Index 1 of the saved list is the renamed second project.
				Assert.Equal("Гамма", new XMLProjectsService("Projects.xml").GetAll().Item1[1].Name);

				// the project opened after a delete shows its own state names
				Ui.OnMessageBox(DialogResult.Yes);
				Click(main, "toolStripButtonDelProject");
				Assert.Equal(new[] { "Альфа" }, ProjectNames(main));
				Assert.Equal("Текущие", FirstTab(main));
			});
		}

		[Fact]
		public void DeleteAsksThenRemovesRowAndTaskFile()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				AddProject(main, "Альфа");
				AddProject(main, "Бета");
				SelectProject(main, "Альфа");
				Tasks.AddTask(main, "Задача");
				var alpha = Tasks.Current(main);
				Assert.True(File.Exists(TaskFile(alpha)));

				var texts = new List<string>();
				// Answering No leaves both projects; the message names the project in doubled
				// single quotes.
				Ui.OnMessageBox(DialogResult.No, texts);
				Click(main, "toolStripButtonDelProject");
				Assert.Equal(new[] { "Альфа", "Бета" }, ProjectNames(main));
				Assert.StartsWith("Вы действительно хотите удалить проект ''Альфа''?", texts.Single());

				Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid.Focus();
				Ui.OnMessageBox(DialogResult.Yes);
				// The Delete key goes through the form's protected ProcessCmdKey while the grid
				// has focus, the same method a real key press reaches.
				Ui.Call(main, "ProcessCmdKey", new Message(), Keys.Delete);
				Ui.Pump();
				Assert.Equal(new[] { "Бета" }, ProjectNames(main));
				Assert.False(File.Exists(TaskFile(alpha)));
				Assert.Equal(new[] { "Бета" }, new XMLProjectsService("Projects.xml").GetAll().Item1.Select(p => p.Name));

				// with the last project gone Ctrl+N and the duplicate button find no task
				SelectProject(main, "Бета");
				Tasks.Focus(main, Tasks.AddTask(main, "Ещё"));
				Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid.Focus();
				Ui.OnMessageBox(DialogResult.Yes);
				Ui.Call(main, "ProcessCmdKey", new Message(), Keys.Delete);
				Ui.Pump();
				Assert.Empty(ProjectNames(main));
				// Tasks.Key is expected to report Ctrl+N as not handled once no project is left.
				Assert.False(Tasks.Key(main, Keys.Control | Keys.N));
				texts.Clear();
				Ui.OnMessageBox(DialogResult.OK, texts);
				Ui.Field<Button>(main, "btnCopyTask").PerformClick();
				Ui.Pump(50);
				Assert.Equal(new[] { "Перейдите на задачу для дублирования!" }, texts);
				// nor is there a project to edit
				Ui.OnDialog<frmProjectCard>(card => card.Close());
				Click(main, "toolStripButtonEditProject");
				Assert.Empty(Application.OpenForms.OfType<frmProjectCard>());
			});
		}

		[Fact]
		public void SelectingProjectLoadsItsOwnTasks()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				AddProject(main, "Альфа");
				AddProject(main, "Бета");
				SelectProject(main, "Альфа");
				Tasks.AddTask(main, "Задача альфы");
				SelectProject(main, "Бета");
				Tasks.AddTask(main, "Задача беты");
				SelectProject(main, "Альфа");
				Assert.Equal(new[] { "Задача альфы" }, Tasks.Texts(main));
				SelectProject(main, "Бета");
				Assert.Equal(new[] { "Задача беты" }, Tasks.Texts(main));
			});
		}

		[Fact]
		public void ProjectFilesRoundTrip()
		{
			Ui.Run(() =>
			{
				var list = new XMLProjectsService("Projects.xml");
				var beta = new ProjectView() { Id = 2, Name = "Бета", ToDoStateName = "В работе", SortSTByName = true, CrDate = new DateTime(2020, 5, 1, 10, 30, 0) };
				beta.SimpleTasks.Add("Позвонить");
				// Saved as Бета then Альфа, with Ids 2 and 1, and expected back as Альфа then
				// Бета.
				Assert.True(list.SaveAll(new List<ProjectView>() { beta, new ProjectView() { Id = 1, Name = "Альфа" } }).Item1);
				var read = list.GetAll().Item1;
				Assert.Equal(new[] { "Альфа", "Бета" }, read.Select(p => p.Name));
				Assert.Equal(new[] { "В работе", "Может быть", "Сделано", "Архив" }, new[] { read[1].ToDoStateName, read[1].MayBeStateName, read[1].DoneStateName, read[1].ArchiveStateName });
				Assert.Equal(new[] { "Позвонить" }, read[1].SimpleTasks);
				Assert.True(read[1].SortSTByName);
				Assert.Equal(beta.CrDate, read[1].CrDate);
				// With Ids 1 and 2 stored, the next Id is expected to be 3.
				Assert.Equal(3, list.GetNewId(read));

				var tasks = new XMLOneProjectService();
				var project = new Project() { Id = 2 };
				var buy = new ProjectTask() { Text = "Купить" };
				// One nested Done subtask checks that subtasks and their states survive the round
				// trip.
				buy.AddSubTask(new ProjectTask() { Text = "молоко", State = TaskState.Done });
				project.SubTasks.Add(buy);
				Assert.True(tasks.SaveProject(project).Item1);
				var task = tasks.GetProject(2).Item1.SubTasks.Single();
				Assert.Equal(new[] { "молоко" }, task.SubTasks.Select(t => t.Text));
				Assert.Equal(TaskState.Done, task.SubTasks[0].State);

				// Deleting removes proj_2.xml; reading Id 2 afterwards is expected to succeed with
				// no tasks.
				Assert.True(tasks.DeleteProject(beta).Item1);
				Assert.False(File.Exists(TaskFile(beta)));
				Assert.Empty(tasks.GetProject(2).Item1.SubTasks);
			});
		}
	}
}
