using System.Collections.Generic;
using System.Linq.Expressions;
using ProjectTaskTree.Model;
using ProjectTaskTree.Extensions;

namespace ProjectTaskTree.Filters
{
    class SimpleComposeAndsFilterTaskStatesApplier : IFilterTaskStatesApplier
    {
        public virtual IEnumerable<ProjectTask> GetFilteredTasks(IEnumerable<ProjectTask> source, IEnumerable<Expression<System.Func<ProjectTask, bool>>> expressFilters)
        {
             return source.ApplyAndExpressions(expressFilters);
        }
    }

    class ToDoComposeAndsFilterTaskStatesApplier : SimpleComposeAndsFilterTaskStatesApplier, IFilterTaskStatesApplier
    {
        /// <summary>
        /// Set once in the constructor, this flag decides which path GetFilteredTasks takes.
        /// </summary>
        private bool _nameFilterApplied;

        public ToDoComposeAndsFilterTaskStatesApplier(bool nameFilterApplied)
        {
            _nameFilterApplied = nameFilterApplied;
        }

        public override IEnumerable<ProjectTask> GetFilteredTasks(IEnumerable<ProjectTask> source, IEnumerable<Expression<System.Func<ProjectTask, bool>>> expressFilters)
        {
            if (!_nameFilterApplied)
            {
                // Without a name filter, a DonePartially predicate goes with Expression.OrElse to
                // an ApplyAndExpressions overload alongside the filters. With a name filter, the
                // base class's plain composition is used.
                return source.ApplyAndExpressions(ct => ct.State == TaskState.DonePartially, expressFilters, Expression.OrElse);
            }
            return base.GetFilteredTasks(source, expressFilters);
        }
    }
}
