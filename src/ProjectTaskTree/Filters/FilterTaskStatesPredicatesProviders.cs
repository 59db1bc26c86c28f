using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ProjectTaskTree.Extensions;
using ProjectTaskTree.Model;

namespace ProjectTaskTree.Filters
{
    class SimpleTextFilterTaskStatesPredicateProvider : IFilterTaskStatesPredicateProvider
    {
        protected string _nameFilterText;
        protected bool _nameFilterApplied;

        public SimpleTextFilterTaskStatesPredicateProvider(bool nameFilterApplied, string nameFilterText)
        {
            _nameFilterText = nameFilterText;
            _nameFilterApplied = nameFilterApplied;
        }

        /// <summary>
        /// Returns an empty list when the name filter is off or its text is null or empty, so no
        /// text condition is applied.
        /// </summary>
        public virtual IEnumerable<Expression<System.Func<ProjectTask, bool>>> GetFilterPredicates()
        {
            var filterPredicates = new List<Expression<Func<ProjectTask, bool>>>();

            if (_nameFilterApplied && !string.IsNullOrEmpty(_nameFilterText))
            {
                var textFilterPredicate = GetTextFilterPredicate();
                filterPredicates.Add(textFilterPredicate);
            }

            return filterPredicates;
        }

        /// <summary>
        /// Builds by hand ct =&gt; ct.Text.IndexOf(_nameFilterText, OrdinalIgnoreCase) &gt; -1 ||
        /// TreeHelper.TrueWhenChildConditionsAtLeastOne&lt;ProjectTask&gt;(ct, p =&gt; p.SubTasks,
        /// st =&gt; the same text test on st). The filter text is read through a field access on
        /// this instance, not embedded as a constant value.
        /// </summary>
        protected Expression<Func<ProjectTask, bool>> GetTextFilterPredicate()
        {
            ParameterExpression pe1 = Expression.Parameter(typeof(ProjectTask), "ct");

            BinaryExpression cond1 = Expression.GreaterThan(
                Expression.Call(
                    Expression.Property(pe1, typeof(ProjectTask).GetMethod("get_Text")),
                    typeof(string).GetMethod("IndexOf", new Type[] { typeof(string), typeof(StringComparison) }),
                    new Expression[]
                    {
                        Expression.Field(
                            Expression.Constant(this, typeof(SimpleTextFilterTaskStatesPredicateProvider)),
                            typeof(SimpleTextFilterTaskStatesPredicateProvider).GetField("_nameFilterText", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)),
                        Expression.Constant(StringComparison.OrdinalIgnoreCase, typeof(StringComparison))
                    }),
                Expression.Constant(-1, typeof(int))
                );

            // OrElse skips the subtask check when the task's own Text already matches. The
            // reflection lookup picks the generic static overload that takes (T, Func<T,
            // IEnumerable<T>>, Func<T, bool>) and returns bool. Single throws if no method, or
            // more than one, matches that shape.
            BinaryExpression cond2 = Expression.OrElse(
                cond1,
                Expression.Call(
                    null,
                    typeof(TreeHelper)
                        .GetMethods(BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly)
                        .Single(m => m.Name == "TrueWhenChildConditionsAtLeastOne" &&
                                 m.IsGenericMethodDefinition &&
                                 m.IsStatic == true &&
                                 m.GetGenericArguments().Length == 1 &&
                                 m.GetParameters().Length == 3 &&
                                 m.ReturnType == typeof(bool) &&
                                 m.GetParameters().Select(p1 => p1.ParameterType).SequenceEqual(new Type[]
                                 {
                                     m.GetGenericArguments()[0],
                                     typeof (Func <,>).MakeGenericType(m.GetGenericArguments()[0],
                                         typeof (IEnumerable<>).MakeGenericType(m.GetGenericArguments()[0])),
                                     typeof (Func <,>).MakeGenericType(m.GetGenericArguments()[0], typeof (bool))
                                 })
                        )
                        .MakeGenericMethod(typeof(ProjectTask)),
                        pe1,
                        (Expression<Func<ProjectTask, IEnumerable<ProjectTask>>>)(p => p.SubTasks),
                        (Expression<Func<ProjectTask, bool>>)(st => st.Text.IndexOf(_nameFilterText, StringComparison.OrdinalIgnoreCase) > -1)
                    )
                );

            Expression<Func<ProjectTask, bool>> textFilterPredicate = Expression.Lambda<Func<ProjectTask, bool>>(cond2, pe1);

            return textFilterPredicate;
        }
    }

    class ToDoFilterTaskStatesPredicateProvider : SimpleTextFilterTaskStatesPredicateProvider
    {
        private ucTaskManager.ToDoFilter _toDoFilter;
        private TimeFilterDTO _timeFilterDTO;

        public ToDoFilterTaskStatesPredicateProvider(ucTaskManager.ToDoFilter toDoFilter, bool nameFilterApplied, string nameFilterText, TimeFilterDTO timeFilterDTO)
            : base(nameFilterApplied, nameFilterText)
        {
            _toDoFilter = toDoFilter;
            _timeFilterDTO = timeFilterDTO;
        }

        public override IEnumerable<Expression<Func<ProjectTask, bool>>> GetFilterPredicates()
        {
            var filterPredicates = base.GetFilterPredicates().ToList();

            switch (_toDoFilter)
            {
                case ucTaskManager.ToDoFilter.InPro:
                    filterPredicates.Add(ct => ct.TrueWhenChildConditionsAtLeastOne(t => t.SubTasks, st => st.State == TaskState.Done));
                    break;
                case ucTaskManager.ToDoFilter.AtLeastOneSubTaskToDo:
                    filterPredicates.Add(ct => ct.TrueWhenChildConditionsAtLeastOne(t => t.SubTasks, st => st.State != TaskState.Done));
                    break;
                case ucTaskManager.ToDoFilter.NotDoneAtAll:
                    filterPredicates.Add(ct => ct.TrueWhenChildConditionsNotAtAll(t => t.SubTasks, st => st.State != TaskState.Done));
                    break;
            }

            // The bounds are copied into locals so the lambdas capture those values. A bound of
            // zero or less is skipped; for example, NotLessMinutes 30 with NotMoreMinutes 0 adds
            // only GetMinutes() >= 30.
            if (_timeFilterDTO.TimeFilterApplied)
            {
                int notLess = _timeFilterDTO.NotLessMinutes;
                int notMore = _timeFilterDTO.NotMoreMinutes;
                if (notLess > 0)
                    filterPredicates.Add(ct => ct.GetMinutes() >= notLess);
                if (notMore > 0)
                    filterPredicates.Add(ct => ct.GetMinutes() <= notMore);
            }

            return filterPredicates;
        }
    }
}
