/*
 * Counts down a fixed number of minutes for a project's time units. Start records the start time
 * and returns a task that completes with this timer when the delay elapses, and Cancel stops it
 * through the shared token source. GetRemainTime derives what is left from StartDate and Minutes.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ProjectTaskTree.Common;
using ProjectTaskTree.Model;

namespace ProjectTaskTree
{
	/// <summary>
	/// Таймер выполняемой задачи проекта: отсчитывает заданное время
	/// </summary>
	public class TimerTask : IDisposable
	{
		private CancellationTokenSource _cts;

		public ProjectView Project { get; private set; }
		public frmTimeAlert FormAlert { get; set; }
		public TimeUnitsBase DoingTimeUnits { get; private set; }
		public int Minutes { get; private set; }
		public DateTime StartDate { get; private set; }

		/// <summary>
		/// Запускает отсчёт; задача завершается этим таймером, когда время вышло, и отменяется через Cancel()
		/// </summary>
		public Task<TimerTask> Start(TimeUnitsBase timeUnits, ProjectView project)
		{
			Project = project;
			DoingTimeUnits = timeUnits;
			Minutes = timeUnits.Minutes;
			StartDate = DateTime.Now;
			_cts = new CancellationTokenSource();
			// With OnlyOnRanToCompletion, a cancelled delay leaves the returned task cancelled
			// instead of yielding this timer.
			return Task.Delay(TimeSpan.FromMinutes(Minutes), _cts.Token)
				.ContinueWith(t => this, _cts.Token, TaskContinuationOptions.OnlyOnRanToCompletion, TaskScheduler.Default);
		}

		public string GetRemainTime()
		{
			var remain = StartDate.AddMinutes(Minutes) - DateTime.Now;
			// A negative remainder is clamped to zero; for example, 90 minutes left formats as
			// 01:30:00.
			return string.Format("{0:hh\\:mm\\:ss}", remain < TimeSpan.Zero ? TimeSpan.Zero : remain);
		}

		public void Cancel()
		{
			_cts.Cancel();
		}

		public void Dispose()
		{
			FormAlert = null;
			if (_cts != null)
				_cts.Dispose();
			_cts = null;
		}
	}
}
