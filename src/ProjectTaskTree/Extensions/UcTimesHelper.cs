using ProjectTaskTree.Common;

namespace ProjectTaskTree.Extensions
{
    static class UcTimesHelper
    {
        public static TimeUnitsBase GetTimeUnits(this ucTimes ucTime, TimesConverter timeConv)
        {
            var timesType = ucTime.GetTimesType();

            if (timesType == TimesType.NotSet)
                return new TimeUnitsBase(ucTime.GetTimesType());

            return timeConv.FromValues(ucTime.Value1, ucTime.Value2, timesType);
        }

        public static bool IsTimeUnitsNotSet(this ucTimes ucTime)
        {
            if(ucTime.GetTimesType() != TimesType.NotSet 
                && ucTime.Value1 == 0 
                && ucTime.Value2 == 0)
                return true;

            return false;
        }
    }
}
