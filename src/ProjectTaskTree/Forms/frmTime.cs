/*
 * Dialog for choosing a time span, either a task's time or a timer duration depending on Mode. The
 * constructor stores the starting minutes and time type and sets the title by mode. Load passes
 * these to the time control and, for a timer, hides its time-type choice. After an OK close the
 * caller reads GetCurTimeUnits. FormClosing cancels an OK close when the time units are not set
 * or, for a timer, the time type is NotSet.
 */
using AK.WinForms.Messages;
using ProjectTaskTree.Common;
using ProjectTaskTree.Extensions;
using System;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	public partial class frmTime : Form
	{
		public enum Mode
		{
			/// <summary>
			/// Время на задачу (можно сбросить: "Не задано")
			/// </summary>
			TaskTime,
			/// <summary>
			/// Время для таймера выполняемой задачи
			/// </summary>
			AlertTime
		}

		private int _minutes;
		private TimesType _timesType;
		private TimesConverter _timeConv;
		private ITimePartProvider _timePartProvider;
		private Mode _mode;

		public frmTime(int minutes, TimesType timesType, TimesConverter converter, ITimePartProvider timePartProvider, Mode mode)
		{
			InitializeComponent();

			_minutes = minutes;
			_timesType = timesType;
			_timeConv = converter;
			_timePartProvider = timePartProvider;
			_mode = mode;
			Text = _mode == Mode.AlertTime ? "Запустить таймер на" : "Время на задачу";
		}

		private void frmTime_Load(object sender, EventArgs e)
		{
			try
			{
				ucTPeriod.SetTime(_timePartProvider, _timeConv, _minutes, _timesType);
				if (_mode == Mode.AlertTime)
					ucTPeriod.TimesTypeVisible = false;
			}
			catch (Exception ex)
			{
				MsgBoxHelper.MsgErr(ex);
			}
		}

		public TimeUnitsBase GetCurTimeUnits()
		{
			return ucTPeriod.GetTimeUnits(_timeConv);
		}

		private void frmTime_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				return;

			// Для таймера время обязательно, для задачи "Не задано" сбрасывает время
			if (ucTPeriod.IsTimeUnitsNotSet()
				|| (_mode == Mode.AlertTime && ucTPeriod.GetTimesType() == TimesType.NotSet))
			{
				MsgBoxHelper.MsgExclam("Задайте ненулевые значения времени!");
				e.Cancel = true;
			}
		}
	}
}
