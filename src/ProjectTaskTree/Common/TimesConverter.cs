/*
 * Converts between total minutes and a two-unit TimeUnitsBase; hours per day and days per week are
 * read from the ITimePartProvider on every call, so a settings change affects later conversions.
 */
namespace ProjectTaskTree.Common
{
	/// <summary>
	/// Перевод минут в единицы времени и обратно; день и неделя берутся из настроек
	/// </summary>
	public class TimesConverter
	{
		private const int MINUTES_IN_HOUR = 60;
		private const int WEEKS_IN_YEAR = 52;

		private ITimePartProvider _timePartProvider;

		public TimesConverter(ITimePartProvider timePartProvider)
		{
			_timePartProvider = timePartProvider;
		}

		public TimeUnitsBase FromMinutes(int minutes, TimesType timesType)
		{
			if (timesType == TimesType.NotSet)
				return new TimeUnitsBase(timesType);
			int big = GetBigUnitMinutes(timesType);
			int little = GetLittleUnitMinutes(timesType);
			// E.g. 8-hour days, DayAndHour, 1000 minutes: the big unit is 480, giving 2 days, and
			// the 40 left over give 0 hours; leftover minutes drop out of the units but stay in
			// Minutes.
			return new TimeUnitsBase(timesType, minutes / big, minutes % big / little, minutes);
		}

		public TimeUnitsBase FromValues(int bigUnit, int littleUnit, TimesType timesType)
		{
			if (timesType == TimesType.NotSet)
				return new TimeUnitsBase(timesType);
			// The reverse direction; littleUnit is not limited to less than one big unit.
			int minutes = bigUnit * GetBigUnitMinutes(timesType) + littleUnit * GetLittleUnitMinutes(timesType);
			return new TimeUnitsBase(timesType, bigUnit, littleUnit, minutes);
		}

		private int GetLittleUnitMinutes(TimesType timesType)
		{
			switch (timesType)
			{
				case TimesType.HourAndMinute:
					return 1;
				case TimesType.DayAndHour:
					return MINUTES_IN_HOUR;
				case TimesType.WeekAndDay:
					return MINUTES_IN_HOUR * _timePartProvider.HoursInDay;
				default:
					// The YearAndWeek little unit is a work week, e.g. 60 × 8 × 5 = 2400 minutes.
					return MINUTES_IN_HOUR * _timePartProvider.HoursInDay * _timePartProvider.DaysInWeek;
			}
		}

		private int GetBigUnitMinutes(TimesType timesType)
		{
			switch (timesType)
			{
				case TimesType.HourAndMinute:
					return MINUTES_IN_HOUR;
				case TimesType.DayAndHour:
					return MINUTES_IN_HOUR * _timePartProvider.HoursInDay;
				case TimesType.WeekAndDay:
					return GetLittleUnitMinutes(timesType) * _timePartProvider.DaysInWeek;
				default:
					// A year counts as 52 work weeks.
					return GetLittleUnitMinutes(timesType) * WEEKS_IN_YEAR;
			}
		}
	}
}
