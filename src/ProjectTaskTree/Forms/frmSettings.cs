/*
 * Edits hours per day and days per week on the given time-part provider. Values are clamped into
 * the spinners' ranges on load and written back only when the dialog closes with OK.
 */
using ProjectTaskTree.Common;
using System;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	public partial class frmSettings : Form
	{
		private ITimePartProvider _timePartProvider;

		public frmSettings(ITimePartProvider timePartProvider)
		{
			InitializeComponent();

			_timePartProvider = timePartProvider;
		}

		private void frmSettings_Load(object sender, EventArgs e)
		{
			// Clamping is needed because NumericUpDown.Value throws for values outside
			// Minimum..Maximum.
			nudHoursInDay.Value = Math.Max(nudHoursInDay.Minimum, Math.Min(nudHoursInDay.Maximum, _timePartProvider.HoursInDay));
			nudDaysInWeek.Value = Math.Max(nudDaysInWeek.Minimum, Math.Min(nudDaysInWeek.Maximum, _timePartProvider.DaysInWeek));
		}

		private void frmSettings_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				return;

			// Сеттеры провайдера записывают значения в настройки, сохраняет их frmMain
			_timePartProvider.HoursInDay = (int)nudHoursInDay.Value;
			_timePartProvider.DaysInWeek = (int)nudDaysInWeek.Value;
		}
	}
}
