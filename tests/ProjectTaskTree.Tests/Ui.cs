using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using AK.Utility;
using ProjectTaskTree.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProjectTaskTree.Tests
{
	/// <summary>
	/// Runs every test on one STA thread with the message loop pumped by hand,
	/// each in its own empty settings folder; answers the dialogs a test expects.
	/// </summary>
	static class Ui
	{
		/// <summary>
		/// All tests run through this queue on one thread, because Windows Forms needs an STA
		/// thread for its windows and dialogs.
		/// </summary>
		private static readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
		private static Exception _uiError;
		private static readonly List<System.Windows.Forms.Timer> _dialogTimers = new List<System.Windows.Forms.Timer>();

		static Ui()
		{
			// settings (user.config) and data of the program under test go to temporary folders only
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "ptt-tests", "data"));
			// Exceptions in window handlers go to ThreadException instead of ending the thread;
			// only the first is kept.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
			Application.ThreadException += (s, e) => { _uiError = _uiError ?? e.Exception; };
			AppDomain.CurrentDomain.UnhandledException += (s, e) => File.WriteAllText(Path.Combine(Path.GetTempPath(), "ptt-tests-crash.txt"), e.ExceptionObject.ToString());
			var thread = new Thread(() => { foreach (var action in _queue.GetConsumingEnumerable()) action(); });
			thread.SetApartmentState(ApartmentState.STA);
			// A background thread, so the test process can exit while it waits on the queue.
			thread.IsBackground = true;
			thread.Start();
		}

		public static void Run(Action test)
		{
			ExceptionDispatchInfo error = null;
			using (var done = new ManualResetEventSlim())
			{
				_queue.Add(() =>
				{
					try
					{
						// A fresh folder for each test. Reset drops the values already loaded by
						// an earlier test.
						Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "ptt-tests", Guid.NewGuid().ToString("N")));
						Settings.Default.Reset();
						_uiError = null;
						WatchForUnexpectedMessageBoxes();
						test();
						if (_uiError != null)
							throw new Exception("Ошибка в обработчике окна", _uiError);
					}
					catch (Exception ex)
					{
						error = ExceptionDispatchInfo.Capture(ex);
					}
					finally
					{
						// a dialog a failed test waited for must not be answered in the next test
						_dialogTimers.ForEach(t => t.Dispose());
						_dialogTimers.Clear();
						// A copy, because disposing a form removes it from OpenForms.
						foreach (var form in Application.OpenForms.Cast<Form>().ToList())
							form.Dispose();
						done.Set();
					}
				});
				// Blocks the calling thread until the test has run. The error is rethrown below
				// with its original stack.
				done.Wait();
			}
			if (error != null)
				error.Throw();
		}

		/// <summary>
		/// A message box no handler answers within seconds fails the test instead of hanging it.
		/// </summary>
		private static void WatchForUnexpectedMessageBoxes()
		{
			var watchdog = new System.Windows.Forms.Timer() { Interval = 3000 };
			_dialogTimers.Add(watchdog);
			Form seen = null;
			watchdog.Tick += (s, e) =>
			{
				var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
				// Fails only when the same box is still shown on the next tick, so a handler has 3
				// to 6 seconds to answer it.
				if (box != null && box == seen)
				{
					_uiError = _uiError ?? new Exception("Неожиданное сообщение: " + Field<string>(box, "msgbox_text"));
					// Closing the box lets the modal call return, so the test can finish and
					// report.
					box.DialogResult = DialogResult.OK;
				}
				seen = box;
			};
			watchdog.Start();
		}

		public static frmMain StartMain()
		{
			var main = new frmMain() { Text = AssemblyHelper.AssemblyProduct };
			main.Show();
			Pump();
			return main;
		}

		public static void Pump(int milliseconds = 200)
		{
			var until = DateTime.Now.AddMilliseconds(milliseconds);
			// Pumps at least once, even for 0 milliseconds.
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			while (DateTime.Now < until);
		}

		public static void WaitUntil(Func<bool> condition, int milliseconds = 5000)
		{
			var until = DateTime.Now.AddMilliseconds(milliseconds);
			// The condition is checked before the deadline, so a condition already true never
			// times out.
			while (!condition())
			{
				if (DateTime.Now > until)
					throw new TimeoutException("Не дождались условия");
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// When a form of type T opens (a modal dialog), runs act on it once.
		/// </summary>
		public static void OnDialog<T>(Action<T> act) where T : Form
		{
			OnForm(form => form is T, form => act((T)form));
		}

		/// <summary>
		/// Answers the next message box, adding its text to texts.
		/// </summary>
		public static void OnMessageBox(DialogResult answer, List<string> texts = null)
		{
			OnForm(form => form.GetType().Name == "MessageBoxForm", form =>
			{
				if (texts != null)
					texts.Add(Field<string>(form, "msgbox_text"));
				form.DialogResult = answer;
			});
		}

		private static void OnForm(Func<Form, bool> match, Action<Form> act)
		{
			var timer = new System.Windows.Forms.Timer() { Interval = 50 };
			_dialogTimers.Add(timer);
			timer.Tick += (s, e) =>
			{
				// Windows Forms timers also tick inside a modal dialog's loop, so the dialog is
				// found while the code that opened it is still waiting.
				var form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if (form == null)
					return;
				// Stopped and disposed before act, so act runs once even if it opens another modal
				// loop in which this timer would tick again.
				timer.Stop();
				timer.Dispose();
				act(form);
			};
			timer.Start();
		}

		public static T Field<T>(object owner, string name)
		{
			// Walks the base types, because GetField does not return private fields declared in a
			// base class.
			for (var type = owner.GetType(); type != null; type = type.BaseType)
			{
				var field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			// Looks up by name alone, so the method must not be overloaded on the owner's type.
			return owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
		}
	}
}
