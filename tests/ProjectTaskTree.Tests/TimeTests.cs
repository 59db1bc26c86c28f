/*
 * Checks time handling in four areas: TimesConverter's split of minutes into a big and a little
 * unit for each TimesType and back, the clock button and task card on rows, the hours-in-day
 * setting, and the record button's timers with their end alerts. Parts gives fixed day and week
 * sizes so that the conversions do not depend on the application's settings. The timer tests read
 * the main form's private _timerTasks list and cancel every timer in a finally block, so a failing
 * assertion leaves none running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AK.Utility;
using ProjectTaskTree.Common;
using ProjectTaskTree.Model;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class TimeTests
	{
		/// <summary>
		/// Settable day and week sizes; the conversion tests use 8 hours and 5 days.
		/// </summary>
		class Parts : ITimePartProvider
		{
			public int HoursInDay { get; set; }
			public int DaysInWeek { get; set; }
		}

		static ToolStripButton TimeButton(frmMain main, string task)
		{
			return Ui.Field<ToolStripButton>(Tasks.Row(main, task), "toolStripButtonTime");
		}

		static List<TimerTask> Timers(frmMain main)
		{
			return Ui.Field<List<TimerTask>>(main, "_timerTasks");
		}

		/// <summary>
		/// The tip is read after a mouse-enter on the button. The texts asserted below differ
		/// between a running and a stopped timer.
		/// </summary>
		static string DoingTip(frmMain main)
		{
			var button = Ui.Field<Button>(main, "btnDoingTask");
			Ui.Call(button, "OnMouseEnter", EventArgs.Empty);
			return Ui.Field<ToolTip>(main, "Tip").GetToolTip(button);
		}

		/// <summary>
		/// Focuses the task and presses the record button, answering frmTime with the minutes; gives the dialog's title.
		/// </summary>
		static string StartTimer(frmMain main, string task, int minutes)
		{
			// Stays empty if no frmTime is shown.
			var title = "";
			Tasks.Focus(main, Tasks.Row(main, task));
			Ui.OnDialog<frmTime>(form =>
			{
				title = form.Text;
				// Only Value2 is set; the tests that pass 1 expect a timer of 1 minute.
				Ui.Field<ucTimes>(form, "ucTPeriod").Value2 = minutes;
				Ui.Field<Button>(form, "btnOk").PerformClick();
			});
			Ui.Field<Button>(main, "btnDoingTask").PerformClick();
			Ui.Pump();
			return title;
		}

		static void StopTimers(frmMain main)
		{
			// Loops over a copy because stopping a timer can empty _timerTasks, as the record test
			// waits for.
			foreach (var timer in Timers(main).ToList())
			{
				try
				{
					timer.Cancel();
				}
				catch (Exception)
				{
					// уже остановлен
				}
			}
		}

		[Fact]
		public void TimesAreConvertedInEveryType()
		{
			var conv = new TimesConverter(new Parts() { HoursInDay = 8, DaysInWeek = 5 });
			// 2400 minutes, a working week of 5 days of 8 hours.
			var week = 5 * 8 * 60;
			// Each case gives the type, the minutes, the big unit, the little unit, the short text
			// and the long text. For example, 600 minutes as DayAndHour is 1 day (480) plus 2
			// hours (120). A year counts as 52 weeks, so 73 weeks make 1 year and 21 weeks.
			var cases = new[]
			{
				Tuple.Create(TimesType.HourAndMinute, 90, 1, 30, "1ч30м", "1 час 30 минут"),
				Tuple.Create(TimesType.HourAndMinute, 120, 2, 0, "2ч", "2 часа 0 минут"),
				Tuple.Create(TimesType.DayAndHour, 600, 1, 2, "1д2ч", "1 день 2 часа"),
				Tuple.Create(TimesType.DayAndHour, 5 * 60, 0, 5, "5ч", "0 дней 5 часов"),
				Tuple.Create(TimesType.WeekAndDay, 2 * week + 4 * 8 * 60, 2, 4, "2н4д", "2 недели 4 дня"),
				Tuple.Create(TimesType.YearAndWeek, 52 * week + 21 * week, 1, 21, "1г21н", "1 год 21 неделя"),
				Tuple.Create(TimesType.YearAndWeek, 5 * 52 * week + 11 * week, 5, 11, "5г11н", "5 лет 11 недель"),
			};
			foreach (var c in cases)
			{
				var shown = conv.FromMinutes(c.Item2, c.Item1);
				Assert.Equal(Tuple.Create(c.Item3, c.Item4, c.Item5, c.Item6), Tuple.Create(shown.BigUnit, shown.LittleUnit, shown.GetShort(), shown.ToString()));
				// Building from the two units must give the same minutes back, as a string.
				Assert.Equal(c.Item2.ToString(), conv.FromValues(c.Item3, c.Item4, c.Item1).GetMinutes());
			}
		}

		[Fact]
		public void ZeroAndUnsetTimes()
		{
			var conv = new TimesConverter(new Parts() { HoursInDay = 8, DaysInWeek = 5 });
			// Zero values still count as set. Only NotSet gives HasUnits false, whether built from
			// minutes, from values or by the base constructor, and it shows the prompt text with
			// an empty short form.
			var zero = conv.FromValues(0, 0, TimesType.DayAndHour);
			Assert.True(zero.HasUnits);
			Assert.Equal(new[] { "0", "0ч", "0 дней 0 часов" }, new[] { zero.GetMinutes(), zero.GetShort(), zero.ToString() });
			foreach (var unset in new[] { conv.FromMinutes(90, TimesType.NotSet), conv.FromValues(1, 30, TimesType.NotSet), new TimeUnitsBase(TimesType.NotSet) })
			{
				Assert.False(unset.HasUnits);
				Assert.Equal(new[] { "0", "", "Задайте время" }, new[] { unset.GetMinutes(), unset.GetShort(), unset.ToString() });
			}
		}

		[Fact]
		public void TaskCardRenamesLinksAndSetsInProgress()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Дом");
				Tasks.Focus(main, Tasks.AddTask(main, "Купить"));
				var edit = Ui.Field<Button>(main, "blnEdit");
				Ui.OnDialog<frmTaskCard>(card =>
				{
					Ui.Field<TextBox>(card, "txtName").Text = "Купить хлеб";
					Ui.Field<TextBox>(card, "txtRef").Text = "https://example.org/list";
					Ui.Field<CheckBox>(card, "chkInPro").Checked = true;
					Ui.Field<Button>(card, "btnOk").PerformClick();
				});
				edit.PerformClick();
				Ui.Pump();
				// The first task of the saved project, read after the card has closed.
				var saved = Tasks.Saved(Tasks.Current(main)).SubTasks[0];
				Assert.Equal(new[] { "Купить хлеб" }, Tasks.Texts(main));
				Assert.Equal(new object[] { "Купить хлеб", "https://example.org/list", TaskState.DonePartially }, new object[] { saved.Text, saved.Ref, saved.State });
				Assert.True(Ui.Field<Button>(main, "btnGoToLink").Enabled);
				Assert.True(Ui.Field<Button>(main, "btnDoingTask").Enabled);
				// the flag stays when the user moves on to another task
				Tasks.Focus(main, Tasks.AddTask(main, "Позвонить"));
				Assert.Equal(TaskState.DonePartially, Tasks.Saved(Tasks.Current(main)).SubTasks[0].State);

				Tasks.Focus(main, Tasks.Row(main, "Купить хлеб"));
				var shown = new List<object>();
				Ui.OnDialog<frmTaskCard>(card =>
				{
					shown.Add(Ui.Field<TextBox>(card, "txtRef").Text);
					shown.Add(card.CurInPro);
					Ui.Field<CheckBox>(card, "chkInPro").Checked = false;
					Ui.Field<Button>(card, "btnOk").PerformClick();
				});
				edit.PerformClick();
				Ui.Pump();
				Assert.Equal(new object[] { "https://example.org/list", true }, shown);
				Assert.Equal(TaskState.ToDo, Tasks.Saved(Tasks.Current(main)).SubTasks[0].State);
				Assert.False(Ui.Field<Button>(main, "btnDoingTask").Enabled);

				// a card whose task could not be saved says so
				var file = SettingsHelper.GetSettingsFilePath("proj_" + Tasks.Current(main).Id + ".xml");
				File.Delete(file);
				Directory.CreateDirectory(file);
				var errors = new List<string>();
				Ui.OnDialog<frmTaskCard>(card => Ui.Field<Button>(card, "btnOk").PerformClick());
				Ui.OnMessageBox(DialogResult.OK, errors);
				edit.PerformClick();
				Ui.Pump();
				Assert.Single(errors);
			});
		}

		[Fact]
		public void ClockButtonSetsTimeShownShortWithLongTipAndKept()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Дом");
				ProjectTests.AddProject(main, "Работа");
				ProjectTests.SelectProject(main, "Дом");
				Tasks.AddTask(main, "Купить");
				Ui.OnDialog<frmTime>(form =>
				{
					Tasks.SetTime(Ui.Field<ucTimes>(form, "ucTPeriod"), TimesType.HourAndMinute, 1, 30);
					Ui.Field<Button>(form, "btnOk").PerformClick();
				});
				TimeButton(main, "Купить").PerformClick();
				Ui.Pump();
				// The button shows the short form as its text and the long form as its tooltip.
				Assert.Equal(new[] { "1ч30м", "1 час 30 минут" }, new[] { TimeButton(main, "Купить").Text, TimeButton(main, "Купить").ToolTipText });

				// Switching to the other project and back rebuilds the rows from the saved file.
				ProjectTests.SelectProject(main, "Работа");
				ProjectTests.SelectProject(main, "Дом");
				Assert.Equal(new[] { "1ч30м", "1 час 30 минут" }, new[] { TimeButton(main, "Купить").Text, TimeButton(main, "Купить").ToolTipText });
				// The file keeps the total minutes: 60 + 30 for 1 hour 30 minutes.
				Assert.Equal("90", Tasks.Saved(Tasks.Current(main)).SubTasks[0].Minutes);
			});
		}

		[Fact]
		public void SettingsHoursInDayChangeShownTimes()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Дом");
				// 600 minutes shown as days and hours.
				Tasks.Fill(main, Tasks.Timed(Tasks.Make("Отчёт", TaskState.ToDo), TimesType.DayAndHour, 600));
				var dialogs = new List<frmSettings>();
				foreach (var hours in new[] { 6, 8 })
				{
					Ui.OnDialog<frmSettings>(form =>
					{
						dialogs.Add(form);
						Ui.Field<NumericUpDown>(form, "nudHoursInDay").Value = hours;
						Ui.Field<Button>(form, "btnOk").PerformClick();
					});
					Ui.Field<ToolStripButton>(main, "toolStripButtonSetting").PerformClick();
					Ui.Pump();
					Assert.Equal(hours, Properties.Settings.Default.HoursInDay);
					// With 8-hour days, 600 minutes is 480 + 120, which gives 1д2ч. With 6-hour
					// days it is 360 + 240, which gives 1д4ч.
					Assert.Equal(hours == 8 ? "1д2ч" : "1д4ч", TimeButton(main, "Отчёт").Text);
				}
				// Checked after the last pass, when the setting is 8 hours again.
				Assert.Equal("1 день 2 часа", TimeButton(main, "Отчёт").ToolTipText);
				// Each settings dialog must be disposed after OK.
				Assert.All(dialogs, form => Assert.True(form.IsDisposed));

				// a time field handed other day parts offers the hours of the last ones
				var times = new ucTimes();
				var host = new Form();
				host.Controls.Add(times);
				host.Show();
				Ui.Pump(50);
				foreach (var hours in new[] { 8, 6 })
					times.TimePartProvider = new Parts() { HoursInDay = hours, DaysInWeek = 5 };
				Tasks.SetTime(times, TimesType.HourAndMinute, 0, 0);
				// cmb1 is expected to hold 7 entries after both assignments, the last of which has
				// 6 hours.
				Assert.Equal(7, Ui.Field<ComboBox>(Ui.Field<ucTwoCombo>(times, "ucTwCmbTimes"), "cmb1").Items.Count);
			});
		}

		[Fact]
		public void RecordButtonStartsTimerTellsWhatIsLeftStopsItAndGuardsClosing()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Дом");
				// The in-progress Ремонт is the task that gets timed here.
				Tasks.Fill(main, Tasks.Make("Ремонт", TaskState.DonePartially), Tasks.Make("Купить", TaskState.ToDo));
				try
				{
					// The time dialog's title asks to start a timer. The tip then gives the
					// minutes set and the time left as hours, minutes and seconds.
					Assert.Equal("Запустить таймер на", StartTimer(main, "Ремонт", 1));
					Assert.Equal(1, Assert.Single(Timers(main)).Minutes);
					Assert.Matches(@"^Остановить таймер\. Запущен на 1 мин\..*Осталось 00:0[01]:\d\d\.$", DoingTip(main));

					var texts = new List<string>();
					// Answering No to the closing question keeps the window visible while a timer
					// runs.
					Ui.OnMessageBox(DialogResult.No, texts);
					main.Close();
					Ui.Pump();
					Assert.True(main.Visible);
					Assert.Contains("запущенным таймером", Assert.Single(texts));

					// A second press stops the timer, and the wait lasts until _timerTasks is
					// empty.
					Ui.Field<Button>(main, "btnDoingTask").PerformClick();
					Ui.WaitUntil(() => Timers(main).Count == 0);
					Assert.Equal("Установить время и запустить таймер", DoingTip(main));
					Assert.False(Tasks.Row(main, "Ремонт").InDoing);
				}
				finally
				{
					StopTimers(main);
				}

				// a project just opened has no task to time until one is chosen
				Tasks.Fill(main, Tasks.Make("Купить", TaskState.ToDo), Tasks.Make("Ремонт", TaskState.DonePartially));
				var asked = new List<string>();
				Ui.OnDialog<frmTime>(form =>
				{
					Ui.Field<ucTimes>(form, "ucTPeriod").Value2 = 1;
					Ui.Field<Button>(form, "btnOk").PerformClick();
				});
				// No row is focused before the press. The time dialog is still answered, and the
				// only message expected is the request to go to a task.
				Ui.OnMessageBox(DialogResult.OK, asked);
				Ui.Field<Button>(main, "btnDoingTask").PerformClick();
				Ui.Pump();
				Assert.Equal(new[] { "Перейдите на задачу!" }, asked);
				Assert.Empty(Timers(main));
			});
		}

		[Fact]
		public void TimerEndsWithAlertThatContinuesOrFinishes()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Работа");
				Tasks.Fill(main, Tasks.Make("Отчёт", TaskState.DonePartially));
				ProjectTests.AddProject(main, "Дом");
				Tasks.Fill(main, Tasks.Make("Ремонт", TaskState.DonePartially));
				try
				{
					// a timer in each project: the alert of the project not shown is finished, the other continued
					StartTimer(main, "Ремонт", 1);
					ProjectTests.SelectProject(main, "Работа");
					StartTimer(main, "Отчёт", 1);
					Assert.Equal(2, Timers(main).Count);
					Func<List<frmTimeAlert>> alerts = () => Application.OpenForms.OfType<frmTimeAlert>().Where(f => f.Visible).ToList();
					// The wait leaves time for both one-minute timers to run out and show their
					// alerts.
					Ui.WaitUntil(() => alerts().Count == 2, 75000);
					var home = alerts().Single(a => a.Project.Name == "Дом");
					var work = alerts().Single(a => a.Project.Name == "Работа");
					// The alert offers the minute that was just run.
					Assert.Equal(1, home.GetCurTimeUnits().Minutes);

					// Taken before Continue, so a StartDate at or after it shows that the
					// continued timer started again.
					var ended = DateTime.Now;
					Tasks.OpenTab(main, 1);
					Ui.Field<Button>(home, "btnFinish").PerformClick();
					Ui.Field<Button>(work, "btnContinue").PerformClick();
					Ui.Pump();
					Tasks.OpenTab(main, 0);
					Assert.True(Tasks.Row(main, "Отчёт").InDoing);
					Assert.Empty(alerts());
					var left = Assert.Single(Timers(main));
					Assert.Equal("Работа", left.Project.Name);
					// A continued timer has no alert form attached.
					Assert.True(left.StartDate >= ended && left.FormAlert == null);
					Assert.Matches(@"Осталось 00:0[01]:\d\d\.$", DoingTip(main));

					// stopped, and another project chosen before the stop is handled: the stopped timer goes
					Ui.Field<Button>(main, "btnDoingTask").PerformClick();
					ProjectTests.SelectProject(main, "Дом");
					Ui.Pump();
					Assert.Empty(Timers(main));
				}
				finally
				{
					StopTimers(main);
				}
			});
		}

		[Fact]
		public void AlertOffersTheTimeJustRun()
		{
			Ui.Run(() =>
			{
				// Day and week sizes here come from the application's settings, not from Parts.
				var conv = new TimesConverter(new SettingsTimePartProvider());
				var alert = new frmTimeAlert(conv.FromValues(1, 30, TimesType.HourAndMinute), conv, new SettingsTimePartProvider(), new ProjectView() { Id = 1, Name = "Дом" });
				alert.Show();
				Ui.Pump();
				// The alert offers the 1h30m it was given.
				Assert.Equal("1ч30м", alert.GetCurTimeUnits().GetShort());
				// a frame without a caption, with the form's other styles kept
				var style = ((CreateParams)typeof(Form).GetProperty("CreateParams", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(alert)).Style;
				// Of the three style bits masked, the first must be clear and the other two set.
				Assert.Equal(0x00040000 | 0x02000000, style & (0x00C00000 | 0x00040000 | 0x02000000));
			});
		}
	}
}
