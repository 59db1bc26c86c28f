/*
 * Extension methods that move time values between a ucTimes control and a TimesConverter.
 * GetTimeUnits turns the control's two values into a TimeUnitsBase, and SetTime fills those values
 * from a minute count.
 */
using ProjectTaskTree.Common;

namespace ProjectTaskTree.Extensions
{
    static class UcTimesHelper
    {
        public static TimeUnitsBase GetTimeUnits(this ucTimes ucTime, TimesConverter timeConv)
        {
            var timesType = ucTime.GetTimesType();

            // With no type selected, the values are not converted, and the result carries only the
            // type.
            if (timesType == TimesType.NotSet)
                return new TimeUnitsBase(ucTime.GetTimesType());

            return timeConv.FromValues(ucTime.Value1, ucTime.Value2, timesType);
        }

        /// <summary>
        /// Показывает время minutes в единицах timesType
        /// </summary>
        public static void SetTime(this ucTimes ucTime, ITimePartProvider timePartProvider, TimesConverter timeConv, int minutes, TimesType timesType)
        {
            ucTime.TimePartProvider = timePartProvider;
            ucTime.InitTimesType = timesType;

            var tu = timeConv.FromMinutes(minutes, timesType);
            // When the conversion yields no units, Value1 and Value2 keep whatever they held
            // before.
            if (tu.HasUnits)
            {
                ucTime.Value1 = tu.BigUnit;
                ucTime.Value2 = tu.LittleUnit;
            }
        }

        public static bool IsTimeUnitsNotSet(this ucTimes ucTime)
        {
            // Returns true only when a type is selected and both values are zero, so a NotSet type
            // returns false.
            if(ucTime.GetTimesType() != TimesType.NotSet 
                && ucTime.Value1 == 0 
                && ucTime.Value2 == 0)
                return true;

            return false;
        }
    }
}
