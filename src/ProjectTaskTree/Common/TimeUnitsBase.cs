/*
 * Holds a time as a big and a little unit of one TimesType plus the total in minutes, and formats
 * it as short or full Russian text. Values are set only through the constructors; TimesConverter
 * computes them from minutes or from unit values.
 */
using System;

namespace ProjectTaskTree.Common
{
	/// <summary>
	/// Время в двух единицах (большой и малой), например часы и минуты
	/// </summary>
	public class TimeUnitsBase
	{
		/// <summary>
		/// All units zero; with NotSet this is the value for no time given.
		/// </summary>
		public TimeUnitsBase(TimesType timesType) : this(timesType, 0, 0, 0) { }

		public TimeUnitsBase(TimesType timesType, int bigUnit, int littleUnit, int minutes)
		{
			TimeType = timesType;
			BigUnit = bigUnit;
			LittleUnit = littleUnit;
			Minutes = minutes;
		}

		public TimesType TimeType { get; private set; }
		public int BigUnit { get; private set; }
		public int LittleUnit { get; private set; }
		public int Minutes { get; private set; }

		public bool HasUnits { get { return TimeType != TimesType.NotSet; } }

		public string GetMinutes()
		{
			return Minutes.ToString();
		}

		/// <summary>
		/// Краткая запись для кнопки задачи, например 1ч30м
		/// </summary>
		public string GetShort()
		{
			if (!HasUnits)
				return string.Empty;
			var names = GetShortNames();
			// Zero time is still shown, in the little unit, e.g. "0м" for hours and minutes.
			if (BigUnit == 0 && LittleUnit == 0)
				return "0" + names.Item2;
			// Zero parts are left out: 1 and 30 give "1ч30м", 2 and 0 give "2ч".
			return (BigUnit > 0 ? BigUnit + names.Item1 : string.Empty) + (LittleUnit > 0 ? LittleUnit + names.Item2 : string.Empty);
		}

		/// <summary>
		/// Полная запись, например 1 час 30 минут
		/// </summary>
		public override string ToString()
		{
			if (!HasUnits)
				return "Задайте время";
			switch (TimeType)
			{
				case TimesType.HourAndMinute:
					return Plural(BigUnit, "час", "часа", "часов") + " " + Plural(LittleUnit, "минута", "минуты", "минут");
				case TimesType.DayAndHour:
					return Plural(BigUnit, "день", "дня", "дней") + " " + Plural(LittleUnit, "час", "часа", "часов");
				case TimesType.WeekAndDay:
					return Plural(BigUnit, "неделя", "недели", "недель") + " " + Plural(LittleUnit, "день", "дня", "дней");
				default:
					// Also covers YearAndWeek and any value not listed above.
					return Plural(BigUnit, "год", "года", "лет") + " " + Plural(LittleUnit, "неделя", "недели", "недель");
			}
		}

		private Tuple<string, string> GetShortNames()
		{
			switch (TimeType)
			{
				case TimesType.HourAndMinute:
					return new Tuple<string, string>("ч", "м");
				case TimesType.DayAndHour:
					return new Tuple<string, string>("д", "ч");
				case TimesType.WeekAndDay:
					return new Tuple<string, string>("н", "д");
				default:
					return new Tuple<string, string>("г", "н");
			}
		}

		private static string Plural(int value, string one, string few, string many)
		{
			int mod100 = value % 100;
			int mod10 = value % 10;
			// Russian plural rule: 11 to 14 take the many form, otherwise the last digit picks one
			// (1), few (2 to 4) or many; e.g. 21 gives "21 час", 23 "23 часа", 12 "12 часов".
			string word = (mod100 >= 11 && mod100 <= 14) ? many : mod10 == 1 ? one : (mod10 >= 2 && mod10 <= 4) ? few : many;
			return value + " " + word;
		}
	}
}
