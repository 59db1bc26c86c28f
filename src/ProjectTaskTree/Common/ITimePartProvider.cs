using ProjectTaskTree.Properties;

namespace ProjectTaskTree.Common
{
	/// <summary>
	/// Сколько часов в рабочем дне и дней в рабочей неделе
	/// </summary>
	public interface ITimePartProvider
	{
		int HoursInDay { get; set; }
		int DaysInWeek { get; set; }
	}

	/// <summary>
	/// Части времени из настроек программы
	/// </summary>
	public class SettingsTimePartProvider : ITimePartProvider
	{
		public int HoursInDay
		{
			get { return Settings.Default.HoursInDay; }
			set { Settings.Default.HoursInDay = value; }
		}

		public int DaysInWeek
		{
			get { return Settings.Default.DaysInWeek; }
			set { Settings.Default.DaysInWeek = value; }
		}
	}
}
