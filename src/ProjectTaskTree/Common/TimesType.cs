/*
 * Which pair of units a time is expressed in; NotSet means no time is given, and the Description
 * texts are the names of the pairs.
 */
using System.ComponentModel;

namespace ProjectTaskTree.Common
{
	public enum TimesType
	{
		[Description("Не задано")]
		NotSet,
		[Description("Часы и минуты")]
		HourAndMinute,
		[Description("Дни и часы")]
		DayAndHour,
		[Description("Недели и дни")]
		WeekAndDay,
		[Description("Годы и недели")]
		YearAndWeek
	}
}
