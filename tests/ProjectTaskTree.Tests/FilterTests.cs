using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ProjectTaskTree.Common;
using ProjectTaskTree.Filters;
using ProjectTaskTree.Model;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class FilterTests
	{
		static readonly string[] AllToDo = { "Купить", "  молоко", "Позвонить", "Отчёт", "  черновик", "  таблица", "Ремонт" };

		/// <summary>
		/// Текущие: "Купить" (молоко), "Позвонить" 30 м, "Отчёт" 2 ч (one subtask done), "Ремонт" in progress;
		/// on each other tab "Купить" (молоко) and "Позвонить".
		/// </summary>
		static frmMain Open()
		{
			var main = Ui.StartMain();
			ProjectTests.AddProject(main, "Дом");
			var tasks = new List<ProjectTask>()
			{
				Tasks.Make("Купить", TaskState.ToDo, Tasks.Make("молоко", TaskState.ToDo)),
				Tasks.Timed(Tasks.Make("Позвонить", TaskState.ToDo), TimesType.HourAndMinute, 30),
				Tasks.Timed(Tasks.Make("Отчёт", TaskState.ToDo, Tasks.Make("черновик", TaskState.Done), Tasks.Make("таблица", TaskState.ToDo)), TimesType.HourAndMinute, 120),
				Tasks.Make("Ремонт", TaskState.DonePartially),
			};
			// Each other state gets the same two tasks, so every other tab should show Купить and
			// Позвонить at top level.
			foreach (var state in new[] { TaskState.Maybe, TaskState.Done, TaskState.Archive })
			{
				tasks.Add(Tasks.Make("Купить", state, Tasks.Make("молоко", state)));
				tasks.Add(Tasks.Make("Позвонить", state));
			}
			Tasks.Fill(main, tasks.ToArray());
			return main;
		}

		static List<string> Tops(frmMain main)
		{
			return Tasks.Texts(main).Where(t => !t.StartsWith(" ")).ToList();
		}

		static ucTextCheckFilter TextFilter(frmMain main, string name)
		{
			return Ui.Field<ucTextCheckFilter>(Tasks.Manager(main), name);
		}

		static void EnterText(ucTextCheckFilter filter, string text)
		{
			// Sets the text, then sends Enter through the protected OnKeyDown so the control
			// reacts as to a key press; the pump lets the resulting refresh run.
			var box = Ui.Field<TextBox>(filter, "txtFilter");
			box.Text = text;
			Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));
			Ui.Pump(50);
		}

		static void Check(CheckBox box, bool value)
		{
			box.Checked = value;
			Ui.Pump(50);
		}

		static List<string> Filter(IEnumerable<ProjectTask> tasks, ucTaskManager.ToDoFilter state, string text, int notLess = 0, int notMore = 0, bool timeApplied = true)
		{
			// Null text turns the text predicate off, while an empty string keeps it on; the
			// assertions below expect an upper bound left at 0 to impose no limit.
			var time = new TimeFilterDTO() { TimeFilterApplied = timeApplied, NotLessMinutes = notLess, NotMoreMinutes = notMore };
			var filter = new ToDoProjectTaskFilter(new ToDoFilterTaskStatesPredicateProvider(state, text != null, text, time), new ToDoComposeAndsFilterTaskStatesApplier(text != null));
			return filter.Filter(tasks).Select(t => t.Text).ToList();
		}

		[Fact]
		public void TextFilterOnCurrentKeepsMatchingTaskWithSubtasks()
		{
			Ui.Run(() =>
			{
				var main = Open();
				var filter = TextFilter(main, "ucTxtChekFilterToDo");
				EnterText(filter, "МОЛ");
				Assert.True(filter.FilterApplied);
				// МОЛ matches only the subtask молоко in another case, yet its parent Купить is
				// kept with it.
				Assert.Equal(new[] { "Купить", "  молоко" }, Tasks.Texts(main));
				// the hidden task in progress is not replaced through the task card either
				Tasks.Focus(main, Tasks.Row(main, "Купить"));
				// Starts true so the assertion also fails if the card never opens.
				var inPro = true;
				Ui.OnDialog<frmTaskCard>(card =>
				{
					inPro = Ui.Field<CheckBox>(card, "chkInPro").Enabled;
					Ui.Field<Button>(card, "btnCancel").PerformClick();
				});
				Ui.Field<Button>(main, "blnEdit").PerformClick();
				Assert.False(inPro);
				Check(Ui.Field<CheckBox>(filter, "chkApplied"), false);
				Assert.Equal(AllToDo, Tasks.Texts(main));
			});
		}

		[Fact]
		public void TextFilterWorksOnMayBeDoneAndArchive()
		{
			Ui.Run(() =>
			{
				var main = Open();
				var tabs = new[] { Tuple.Create(1, "ucTxtChekFilterMayBe"), Tuple.Create(2, "ucTxtChekFilterDone"), Tuple.Create(3, "ucTxtChekFilterArchive") };
				foreach (var tab in tabs)
				{
					Tasks.OpenTab(main, tab.Item1);
					var filter = TextFilter(main, tab.Item2);
					// On these tabs the text is applied by ticking chkApplied instead of pressing
					// Enter.
					Ui.Field<TextBox>(filter, "txtFilter").Text = "мОл";
					Check(Ui.Field<CheckBox>(filter, "chkApplied"), true);
					Assert.Equal(new[] { "Купить", "  молоко" }, Tasks.Texts(main));
					Check(Ui.Field<CheckBox>(filter, "chkApplied"), false);
					// Sorted before comparing, so only which tasks show is checked, not their
					// order.
					Assert.Equal(new[] { "Купить", "Позвонить" }, Tops(main).OrderBy(t => t));
				}
			});
		}

		[Fact]
		public void StateFilterChoicesKeepWhatTheirNamesSay()
		{
			Ui.Run(() =>
			{
				var main = Open();
				var combo = Ui.Field<ucTextComboHolder>(Tasks.Manager(main), "ucCmbHolderDoneState");
				var expected = new[]
				{
					Tuple.Create(ucTaskManager.ToDoFilter.InPro, new[] { "Отчёт", "Ремонт" }),
					Tuple.Create(ucTaskManager.ToDoFilter.AtLeastOneSubTaskToDo, new[] { "Купить", "Отчёт", "Ремонт" }),
					Tuple.Create(ucTaskManager.ToDoFilter.NotDoneAtAll, new[] { "Купить", "Позвонить", "Ремонт" }),
					Tuple.Create(ucTaskManager.ToDoFilter.All, new[] { "Купить", "Позвонить", "Отчёт", "Ремонт" }),
				};
				foreach (var choice in expected)
				{
					combo.SetSelectedValue(choice.Item1);
					Ui.Pump(50);
					Assert.Equal(choice.Item2, Tops(main));
				}
			});
		}

		[Fact]
		public void ComboHolderShowsFirstEntryUnknownValueAndPickedSavedText()
		{
			Ui.Run(() =>
			{
				var form = new Form();
				var choices = new ucTextComboHolder() { ReadOnly = true };
				var texts = new ucTextComboHolder() { CheckChange = ucTextComboHolder.CheckChangeType.OnSelectedIndexChanged };
				form.Controls.Add(choices);
				form.Controls.Add(texts);
				form.Show();
				Ui.Pump(50);
				// Two choices plus a first entry Все; index 0 selects that entry.
				choices.SetDataSource(new[] { Tuple.Create(1, "один"), Tuple.Create(2, "два") }, "Все", 0);
				choices.SetSelectedIndex(0);
				Assert.Equal("Все", choices.Path);
				// 5 matches no choice, so the field is expected to go blank.
				choices.SetSelectedValue(5);
				Assert.Equal("", choices.Path);
				// with nothing chosen, Up stays put and Enter keeps the choices
				var message = new Message();
				Assert.Equal(false, Ui.Call(choices, "ProcessCmdKey", message, Keys.Up));
				Ui.Call(Ui.Field<TextBox>(choices, "txtPath"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
				Assert.Equal(3, Ui.Field<ComboBox>(choices, "cmbSavedTexts").Items.Count);

				// a saved text picked from the list goes into the field and is reported
				var reported = new List<string>();
				texts.AfterPathChanged += (s, e) => reported.Add(e.TextValue);
				// After both texts are fixed, index 0 of the saved list is expected to hold
				// черновик, and only the pick, not the FixPathChanged calls, is expected to be
				// reported.
				foreach (var text in new[] { "черновик", "отчёт" })
				{
					texts.Path = text;
					texts.FixPathChanged();
				}
				Ui.Field<ComboBox>(texts, "cmbSavedTexts").SelectedIndex = 0;
				Assert.Equal("черновик", texts.Path);
				Assert.Equal(new[] { "черновик" }, reported);
			});
		}

		[Fact]
		public void TimeFilterKeepsLongTasksTurnsOffAndOnAndIsCleared()
		{
			Ui.Run(() =>
			{
				var main = Open();
				var timeFilter = Ui.Field<ucTimeFilter>(main, "ucTFTasks");
				var applied = Ui.Field<CheckBox>(timeFilter, "chkApplied");
				Func<string> tip = () => Ui.Field<ToolTip>(timeFilter, "toolTip").GetToolTip(applied) ?? "";
				Ui.OnDialog<frmTimeFilter>(form =>
				{
					// Not less than 1 hour 0 minutes: Позвонить at 30 minutes and the untimed
					// Купить drop out, Отчёт at 120 stays, and Ремонт stays although it has no
					// time.
					Tasks.SetTime(Ui.Field<ucTimes>(form, "ucTimeNotLess"), TimesType.HourAndMinute, 1, 0);
					Ui.Field<Button>(form, "btnOk").PerformClick();
				});
				Ui.Field<Button>(timeFilter, "btnSetFilter").PerformClick();
				Ui.Pump();
				Assert.Equal(new[] { "Отчёт", "Ремонт" }, Tops(main));
				Assert.Equal("не менее 1 час 0 минут", tip());
				Assert.True(applied.Checked && applied.Enabled);

				// Unticking suspends the filter without losing it, so ticking again brings back
				// the same rows.
				Check(applied, false);
				Assert.Equal(AllToDo, Tasks.Texts(main));
				Check(applied, true);
				Assert.Equal(new[] { "Отчёт", "Ремонт" }, Tops(main));
				// the in-progress task stays only while no text filter is on
				EnterText(TextFilter(main, "ucTxtChekFilterToDo"), "о");
				Assert.Equal(new[] { "Отчёт" }, Tops(main));
				Check(Ui.Field<CheckBox>(TextFilter(main, "ucTxtChekFilterToDo"), "chkApplied"), false);

				Ui.OnDialog<frmTimeFilter>(form =>
				{
					// Choosing NotSet for the lower bound clears the filter: all rows return, the
					// checkbox ends unticked and disabled, and its tooltip is empty.
					Ui.Field<ucTextComboHolder>(Ui.Field<ucTimes>(form, "ucTimeNotLess"), "ucCmbHolderTimes").SetSelectedValue(TimesType.NotSet);
					Ui.Field<Button>(form, "btnOk").PerformClick();
				});
				Ui.Field<Button>(timeFilter, "btnSetFilter").PerformClick();
				Ui.Pump();
				Assert.Equal(AllToDo, Tasks.Texts(main));
				Assert.False(applied.Checked || applied.Enabled);
				Assert.Equal("", tip());
			});
		}

		[Fact]
		public void StateAndTextPredicatesLookThroughAllLevels()
		{
			var tasks = new[]
			{
				Tasks.Make("Дача", TaskState.ToDo, Tasks.Make("грядки", TaskState.ToDo, Tasks.Make("полить", TaskState.Done))),
				Tasks.Make("Сдать", TaskState.ToDo, Tasks.Make("бланк", TaskState.Done)),
				Tasks.Make("Ремонт", TaskState.DonePartially),
				Tasks.Make("Позвонить", TaskState.ToDo),
			};
			// полить sits two levels under Дача, so Дача counts as in progress and fails
			// NotDoneAtAll; Сдать has only a Done subtask, so it fails AtLeastOneSubTaskToDo.
			Assert.Equal(new[] { "Дача", "Сдать", "Ремонт" }, Filter(tasks, ucTaskManager.ToDoFilter.InPro, null));
			Assert.Equal(new[] { "Дача", "Ремонт" }, Filter(tasks, ucTaskManager.ToDoFilter.AtLeastOneSubTaskToDo, null));
			Assert.Equal(new[] { "Ремонт", "Позвонить" }, Filter(tasks, ucTaskManager.ToDoFilter.NotDoneAtAll, null));
			// text: own text or any subtask at any depth, any case; with it on the in-progress task is not kept for free
			Assert.Equal(new[] { "Дача" }, Filter(tasks, ucTaskManager.ToDoFilter.All, "ПОЛ"));
			// Ремонт matches рем ignoring case, so the state side alone empties the result.
			Assert.Empty(Filter(tasks, ucTaskManager.ToDoFilter.InPro, "рем"));
			// An empty text keeps the predicate on but matches every task.
			Assert.Equal(tasks.Select(t => t.Text), Filter(tasks, ucTaskManager.ToDoFilter.All, ""));
			// a direct subtask that breaks "not at all" still has its own subtasks searched for "at least one"
			Assert.True(tasks[0].TrueWhenChildConditionsNotAtAllOrAtLeastOne(t => t.SubTasks, st => st.State == TaskState.Done, st => st.Text == "полить"));
		}

		[Fact]
		public void TimePredicatesAreInclusiveAndOnlyWhileApplied()
		{
			var tasks = new[]
			{
				Tasks.Timed(Tasks.Make("Позвонить", TaskState.ToDo), TimesType.HourAndMinute, 30),
				Tasks.Timed(Tasks.Make("Час", TaskState.ToDo), TimesType.HourAndMinute, 60),
				Tasks.Timed(Tasks.Make("Отчёт", TaskState.ToDo), TimesType.DayAndHour, 600),
				Tasks.Make("Ремонт", TaskState.DonePartially),
			};
			// A lower bound of 60 keeps Час at exactly 60, so the bound is inclusive; with the
			// upper bound at 0 no upper limit is expected, and the untimed Ремонт stays.
			Assert.Equal(new[] { "Час", "Отчёт", "Ремонт" }, Filter(tasks, ucTaskManager.ToDoFilter.All, null, 60));
			Assert.Equal(new[] { "Позвонить", "Час", "Ремонт" }, Filter(tasks, ucTaskManager.ToDoFilter.All, null, 0, 60));
			// Both bounds at 60 leave only Час, which is also the only task containing а.
			Assert.Equal(new[] { "Час" }, Filter(tasks, ucTaskManager.ToDoFilter.All, "а", 60, 60));
			// With TimeFilterApplied false the same bounds are ignored and every task passes.
			Assert.Equal(tasks.Select(t => t.Text), Filter(tasks, ucTaskManager.ToDoFilter.All, null, 60, 60, false));
		}
	}
}
