using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using ProjectTaskTree.Model;

namespace ProjectTaskTree.Filters
{
    /// <summary>
    /// Отбирает задачи по набору условий
    /// </summary>
    interface IFilterTaskStatesApplier
    {
        IEnumerable<ProjectTask> GetFilteredTasks(IEnumerable<ProjectTask> source, IEnumerable<Expression<Func<ProjectTask, bool>>> expressFilters);
    }

    /// <summary>
    /// Даёт условия отбора задач
    /// </summary>
    interface IFilterTaskStatesPredicateProvider
    {
        IEnumerable<Expression<Func<ProjectTask, bool>>> GetFilterPredicates();
    }

    /// <summary>
    /// Фильтр задач вкладки: условия от provider, отбор через applier
    /// </summary>
    class ToDoProjectTaskFilter
    {
        private IFilterTaskStatesPredicateProvider _provider;
        private IFilterTaskStatesApplier _applier;

        public ToDoProjectTaskFilter(IFilterTaskStatesPredicateProvider provider, IFilterTaskStatesApplier applier)
        {
            _provider = provider;
            _applier = applier;
        }

        public IEnumerable<ProjectTask> Filter(IEnumerable<ProjectTask> tasks)
        {
            return _applier.GetFilteredTasks(tasks, _provider.GetFilterPredicates());
        }
    }
}
