/*
 * Carries whether a time filter is on and its minute bounds.
 */
namespace ProjectTaskTree.Filters
{
    public class TimeFilterDTO
    {
        public bool TimeFilterApplied { get; set; }

        public int NotMoreMinutes { get; set; }

        public int NotLessMinutes { get; set; }
    }
}
