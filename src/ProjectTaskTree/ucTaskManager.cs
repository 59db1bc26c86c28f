using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using ProjectTaskTree.Model;
using ProjectTaskTree.Common.Log;
using ProjectTaskTree.Common;
using ProjectTaskTree.Filters;
using System.Xml.Serialization;
using System.Collections;
using ProjectTaskTree.Extensions;
using System.ComponentModel;
using AK.WinForms.Utility;
using AK.WinForms.Messages;
using System.Runtime.CompilerServices;
using AK.Utility;


namespace ProjectTaskTree
{
  public partial class ucTaskManager: UserControl
  {
    /// <summary>
    /// Strategy used by RemoveHandler: PrepareRemove works out which model task owns the row
    /// (ParTask) and which row should take focus once it is gone (NextSibling). RemoveHandler reads
    /// both properties only after PrepareRemove returns.
    /// </summary>
    private abstract class RunTimeRemoveHandler
    {
      /// <summary>
      /// Back reference to the owning control, so the nested handlers can reach its private
      /// _curContainer and _project.
      /// </summary>
      protected ucTaskManager _uc;
      public abstract void PrepareRemove(ucToolStripHolder holderControl);
      public RunTimeRemoveHandler(ucTaskManager uc) { _uc = uc; }

      /// <summary>
      /// Null means no row takes focus after the removal, and RemoveHandler then sets
      /// _focusedHolder to null.
      /// </summary>
      public ucToolStripHolder NextSibling { get; protected set; }
      /// <summary>
      /// When this stays null, RemoveHandler returns early and neither the model nor the container
      /// is changed.
      /// </summary>
      public ITask ParTask { get; protected set; }
    }

    /// <summary>
    /// Archive variant: only root rows can be deleted, and each deletion writes the whole task
    /// subtree to the log first.
    /// </summary>
    private class ArchiveRunTimeRemoveHandler : RunTimeRemoveHandler
    {
      public ArchiveRunTimeRemoveHandler(ucTaskManager uc) : base(uc) { }

      public override void PrepareRemove(ucToolStripHolder holderControl)
      {
        int level = holderControl.Level;
        int holderControlIndex = _uc._curContainer.GetControlIndex(holderControl);

        // Tag holds the model task; its DC and DU dates are written into the closing log line.
        ProjectTask projTask = (ProjectTask)holderControl.Tag;
        if (level == 0)
        {
          // Root rows belong directly to the project, so the project itself is the parent to
          // remove from.
          ParTask = _uc._project;

          NextSibling = _uc._curContainer.GetNextSibling(holderControl);

          // Prefers the next sibling and falls back to the previous one when there is no next
          // sibling or when the next row is the trailing Add row, so focus does not move onto the
          // Add row.
          if (NextSibling == null || NextSibling.TaskMode == ucToolStripHolder.Mode.Add)
          {
            NextSibling = _uc._curContainer.GetPrevSibling(holderControl);
          }

          SimpleLogger _slog = new SimpleLogger(true);
          // One timestamp is shared by every line of this log entry, so the entry's lines carry
          // the same time.
          DateTime dtNow = DateTime.Now;

          _slog.WriteFormattedLog(dtNow, LogLevel.INFO, "Из архива удалена задача:");

          // Walks the rows of the removed task's subtree in the order the container returns them.
          foreach (ucToolStripHolder holder in _uc._curContainer.GetChildControls(holderControl, true))
          {
            // Indents two spaces per level and marks non-root rows with '>'; for example, a level
            // 2 row "Buy" is logged as four spaces followed by ">Buy".
            string txt = new string(' ', 2 * holder.Level) + (holder.Level > 0 ? ">" : String.Empty) + holder.TaskText;
            _slog.WriteFormattedLog(dtNow, LogLevel.INFO, txt);
          }

          // The closing line records the task's creation date (DC) and update date (DU), which for
          // archived tasks is the archiving time stamped by NeedSaveHandler.
          _slog.WriteFormattedLog(dtNow, LogLevel.INFO, String.Format(", которая была Создана:{0} и Помещена в Архив:{1} ", projTask.DC,
            projTask.DU));
        }
        else
          throw new InvalidOperationException("Подзадачи удалять нельзя!"); 
      }

    }



    private class ToDoRunTimeRemoveHandler : RunTimeRemoveHandler
    {
      public ToDoRunTimeRemoveHandler(ucTaskManager uc) : base(uc) { }

      public override void PrepareRemove(ucToolStripHolder holderControl)
      {
        int level = holderControl.Level;
        int holderControlIndex = _uc._curContainer.GetControlIndex(holderControl);
        ProjectTask projTask = (ProjectTask)holderControl.Tag;

        if (level == 0)
        {
          ParTask = _uc._project;
          NextSibling = _uc._curContainer.GetNextSibling(holderControl);
          if (NextSibling == null || NextSibling.TaskMode == ucToolStripHolder.Mode.Add)
          {
            NextSibling = _uc._curContainer.GetPrevSibling(holderControl);
          }
        }
        else
        {
          Control visParent = null;
          // For a nested row the parent is located from the row's level and index, since the
          // container stores a flat list.
          visParent = _uc._curContainer.GetToolStripHolderParent(level, holderControlIndex);
          // If no parent row is found, an error is shown and the method returns with ParTask still
          // null, which makes RemoveHandler abort the whole removal.
          if (visParent == null)
          {
            MsgBoxHelper.MsgErr(@"При удалении задачи не удалось найти ее родительскую!");
            return;
          }

          NextSibling = _uc._curContainer.GetNextSibling(holderControl);
          // Sub-rows have no fallback to the previous sibling: without a next sibling, focus goes
          // to the parent row instead.
          if (NextSibling == null)
          {
            NextSibling = (ucToolStripHolder)visParent;
          }
          // The parent row's Tag is the model task whose SubTasks list contains the row's task.
          ParTask = (ProjectTask)visParent.Tag;

        }
      }

    }




    public event EventHandler<FilterAppliedEventArgs> AfterToDoTextFilterApplied;
    public class FilterAppliedEventArgs : EventArgs
    {
      public FilterAppliedEventArgs(bool applied)
      {
        Applied = applied;
      }
      /// <summary>
      /// Carries the applied flag reported by the filter box.
      /// </summary>
      public bool Applied { get; private set; }
    }
    protected virtual void OnAfterToDoTextFilterApplied(FilterAppliedEventArgs e)
    {
      // Copying the delegate to a local first means a handler removed between the check and the
      // call cannot cause a null call.
      var h = AfterToDoTextFilterApplied;
      if (h != null)
        h(this, e);
    }



    /// <summary>
    /// The user would save.
    /// </summary>
    public event CancelEventHandler NeedSave;
    /// <summary>
    /// Tab event.
    /// </summary>
    public event EventHandler TabEvent;
    /// <summary>
    /// Lets the host show details of the selected task; null DC and DU mean that no task is
    /// selected (an empty list, or the Add row).
    /// </summary>
    public event EventHandler<AfterTaskHolderGotFocusEventArgs> AfterTaskHolderGotFocus;
    public class AfterTaskHolderGotFocusEventArgs : EventArgs
    {
      /// <summary>
      /// Used when there is no task to describe, so InPro becomes NA and Ref becomes null.
      /// </summary>
      public AfterTaskHolderGotFocusEventArgs(string dC, string dU) : this(dC, dU, InProState.NA, null) { }
      
      public AfterTaskHolderGotFocusEventArgs(string dC, string dU, InProState inPro, string @ref)
      {
        DC = dC;
        DU = dU;
        InPro = inPro;
        Ref = @ref;
      }
      public string DC { get; private set; }
      public string DU { get; private set; }

      /// <summary>
      /// NA is the default from the short constructor; otherwise the value comes from
      /// TaskContextHelper.GetInProState.
      /// </summary>
      public enum InProState { NA, True, False }
      public InProState InPro { get; set; }
      public string Ref { get; private set; }
    }
    /// <summary>
    /// Raised at the end of tabCtrlTasks_SelectedIndexChanged, after the new context has been
    /// loaded and a row focused.
    /// </summary>
    public event EventHandler<AfterTaskContextChangedEventArgs> AfterTaskContextChanged;
    public class AfterTaskContextChangedEventArgs : EventArgs
    {
      public AfterTaskContextChangedEventArgs(TaskContext curContext) { CurContext = curContext; }
      public TaskContext CurContext { get; private set; }
    }

    public enum TaskContext
    {
      NotSet,
      ToDo,
      MayBe,
      Done,
      Archive
    }

    /// <summary>
    /// Root of the model shown by every list; null before SetProject and again after ClearAll, and
    /// while null CurTaskContext loads nothing.
    /// </summary>
    private Project _project;
    /// <summary>
    /// True only while code moves focus itself; NeedSaveHandler ignores saves raised during that
    /// window.
    /// </summary>
    private bool _inSetFocus = false;
    private TaskContext _curTaskContext = TaskContext.NotSet;
    /// <summary>
    /// Extra entries passed to every holder when its drop-down items are filled.
    /// </summary>
    private IEnumerable<string> _extraTasks;
    /// <summary>
    /// Container of the current context; every handler acts on it, so CurTaskContext has to be set
    /// before any holder event fires.
    /// </summary>
    private ucContainer _curContainer;
    /// <summary>
    /// Reentrancy guard: saves raised while NeedSaveHandler is running, including those caused by
    /// the row moves and focus changes it triggers, are ignored.
    /// </summary>
    private bool _inNeedSave = false;
    /// <summary>
    /// Last row that got focus; it is the target of SetFocusedTaskInPro and CopyTask and is reset
    /// to null on every context change.
    /// </summary>
    private ucToolStripHolder _focusedHolder;
    private ToDoFilter _curToDoFilter;

    /// <summary>
    /// Contexts whose containers currently hold rows; CurTaskContext loads a context only when it
    /// is missing here, and Clear removes it so the next visit reloads from the model.
    /// </summary>
    private List<TaskContext> _loadedStates = new List<TaskContext>();

    /// <summary>
    /// Handlers may set Cancel; NeedSaveHandler reads it back to decide whether rows move to
    /// another tab.
    /// </summary>
    protected virtual void OnNeedSave(CancelEventArgs e)
    {
      if (NeedSave != null)
        NeedSave(this, e);
    }

    /// <summary>
    /// Raised when Tab is pressed inside the task list or on the tab strip (see ProcessCmdKey).
    /// </summary>
    protected virtual void OnTabEvent(EventArgs e)
    {
      if (TabEvent != null)
        TabEvent(this, e);
    }

    protected virtual void OnAfterTaskHolderGotFocus(AfterTaskHolderGotFocusEventArgs e)
    {
      if (AfterTaskHolderGotFocus != null)
        AfterTaskHolderGotFocus(this, e);
    }

    protected virtual void OnAfterTaskContextChanged(AfterTaskContextChangedEventArgs e)
    {
      if (AfterTaskContextChanged != null)
        AfterTaskContextChanged(this, e);
    }

    /// <summary>
    /// Only toolStrip1 gets the custom renderer; the other tool strips keep the default one.
    /// </summary>
    public ucTaskManager()
    {
      InitializeComponent();
      toolStrip1.Renderer = new CustomToolStripProfessionalRenderer();
    }


    /// <param name="tag">0 - обычное обновление, рефреш страницы; 1 - загрузка задачи из меню, 2 - загрузка с помощью смены задачи текущего файла</param>
    public void SetProject(Project project, List<string> extraTasks = null, int tag = 0)
    {
      // Stored before any checks, so the project is kept even when the early return below is
      // taken.
      _project = project;

      if (tag == 0 && !tabCtrlTasks.SetSelectedTab((int)TaskContext.ToDo))
        return; // we're done

      // A null task list throws, so callers that get past the check above must pass one.
      if (extraTasks != null)
        _extraTasks = extraTasks;
      else
        throw new NotImplementedException();

      // Assigning the context loads the selected tab if it has not been loaded yet.
      CurTaskContext = tabCtrlTasks.GetSelectedTabContext();
    }

    public void SetTabPageStateNames(String[] stateNames)
    {
      for (int i = 0; i < stateNames.Length; i++)
      {
        tabCtrlTasks.TabPages[i].Text = stateNames[i];
      }
      tabCtrlTasks.Refresh();
    }

    public void RefillTaskMenu(List<string> extraTasks)
    {
      _extraTasks = extraTasks;
      // refill todo
      if (_loadedStates.Contains(TaskContext.ToDo))
        RefillTaskMenu(rnContTodo);
      // refill maybe
      if (_loadedStates.Contains(TaskContext.MayBe))
        RefillTaskMenu(rnMayBe);
    }

    private void RefillTaskMenu(ucContainer container)
    {
      // Starting from index 0 visits every row in the container, including the Add row.
      foreach (ucToolStripHolder holder in container.GetControlsFromIndexDown(0).Cast<ucToolStripHolder>())
      {
        holder.FillDropDownItemsByMode(holder.TaskMode, _extraTasks, true);
      }
    }

    public void UnDoing()
    {
      foreach (ucToolStripHolder holder in rnContTodo.GetControlsFromIndexDown(0).Cast<ucToolStripHolder>())
      {
        if (holder.InDoing)
        {
          holder.InDoing = false;
          break;
        }
      }
    }

    /// <summary>
    /// Builds the rows for a context, inserting from curIndex, and returns the index of the last
    /// row added; starting at 0 and adding three rows returns 2, and adding none returns -1.
    /// </summary>
    private Int32 LoadTasks(Int32 curIndex, ucContainer container, TaskContext context)
    {
      TaskState taskState = GetTaskStateByTaskContext(context);
      // The context has to map to a real task state; NotSet ends up here.
      if (taskState == TaskState.NotSet)
        throw new Exception("Не удалось установить фильтр для задач!");

      IEnumerable<ProjectTask> prjTaskEnum = null;
      ToDoProjectTaskFilter filter = null;

      if (context == TaskContext.ToDo)
      {
        TimeFilterDTO timeFilterDTO = new TimeFilterDTO()
        {
          TimeFilterApplied = ToDoTimeFilterApplied,
          NotLessMinutes = NotLessTimeUnitsFilter.GetMinutes().GetInt32(),
          NotMoreMinutes = NotMoreTimeUnitsFilter.GetMinutes().GetInt32()
        };

        filter = new ToDoProjectTaskFilter(
          new ToDoFilterTaskStatesPredicateProvider(CurToDoFilter, ToDoTextFilterApplied, ToDoTextFilterText, timeFilterDTO),
          new ToDoComposeAndsFilterTaskStatesApplier(ToDoTextFilterApplied));
        prjTaskEnum = filter.Filter(_project.SubTasks
                                            .StateFilter(new List<TaskState>()
                                                          {
                                                            TaskState.ToDo,
                                                            TaskState.DonePartially
                                                          }));
      }
      else
      {
        switch (context)
        {
          case TaskContext.Done:
            filter = new ToDoProjectTaskFilter(
              new SimpleTextFilterTaskStatesPredicateProvider(DoneTextFilterApplied, DoneTextFilterText),
              new SimpleComposeAndsFilterTaskStatesApplier());
            // DU is parsed with DateTime.Parse under the current culture, which matches the
            // DateTime.Now.ToString() format used to stamp it in this control.
            prjTaskEnum = filter.Filter(_project.SubTasks.StateFilter(taskState).OrderBy(
                                           /* 
                                            * в Сделано время сортирота по дате Закрытия - возрастание 
                                            */
              ct => DateTime.Parse(ct.DU)));
            break;
          case TaskContext.MayBe:
            filter = new ToDoProjectTaskFilter(
              new SimpleTextFilterTaskStatesPredicateProvider(MayBeTextFilterApplied, MayBeTextFilterText),
              new SimpleComposeAndsFilterTaskStatesApplier());
            // MayBe applies no ordering, so tasks keep their order in the project model.
            prjTaskEnum = filter.Filter(_project.SubTasks.StateFilter(taskState));
            break;
          case TaskContext.Archive:
            filter = new ToDoProjectTaskFilter(
              new SimpleTextFilterTaskStatesPredicateProvider(ArchiveTextFilterApplied, ArchiveTextFilterText),
              new SimpleComposeAndsFilterTaskStatesApplier());
            // Newest archive date first, the reverse of the Done tab's order.
            prjTaskEnum = filter.Filter(_project.SubTasks.StateFilter(taskState).OrderByDescending(
                                            /* 
                                             * в Архиве время сортирота по дате Закрытия - внисывание 
                                             */
              ct => DateTime.Parse(ct.DU)));
            break;
        }
      }


      // Layout is suspended so that adding many rows does not relayout after each one.
      _curContainer.SuspendInnerLayout();
      _curContainer.SuspendLayout();

      foreach (ProjectTask task in prjTaskEnum)
      {
        // Each pair holds a task and its depth, 0 for the root task itself, so rows are added
        // parent before descendants.
        foreach (Tuple<ProjectTask, int> tt in TreeHelper.Traverse<ProjectTask>(task, t => TreeHelper.Reverse(t.SubTasks), 0))
        {
          // Rows that have children get SubTask mode and leaf rows get Task mode; the mode decides
          // what the row's add button does in AfterAddHandler.
          ucToolStripHolder.Mode mode = tt.Item1.SubTasks.Count > 0 ?
                                        ucToolStripHolder.Mode.SubTask : ucToolStripHolder.Mode.Task;
          ucToolStripHolder holder = CreateHolder(mode, tt.Item2, tt.Item1.Text, tt.Item1.State);
          // Only where the context's rule allows a time button at this depth is the time shown and
          // the button wired to ClickTimeButtonHandler.
          if ( context.NeedShowTimeButton(tt.Item2) )
          {
            TimeUnitsBase tu = TimeConverter.FromMinutes(tt.Item1.GetMinutes(), tt.Item1.TimeType);
            // The first argument is true when the task has a time type set; the short and long
            // texts come from the converted time units.
            holder.SetTime(tu.TimeType != TimesType.NotSet, tu.GetShort(), tu.ToString());
            holder.ClickTimeButton += ClickTimeButtonHandler;
          }
          // Post-increment, so the next row of the traversal goes directly below this one.
          container.AddHolder(holder, false, curIndex++);
          if (context == TaskContext.ToDo || context == TaskContext.MayBe)
          {
            holder.FillDropDownItemsByMode(mode, _extraTasks, false);
          }
          // Tag is set last; every handler later casts it back to ProjectTask.
          holder.Tag = tt.Item1;
        }
      }

      _curContainer.ResumeLayout();
      _curContainer.ResumeInnerLayout();

      // Steps back one, because curIndex already points past the last row that was inserted.
      return --curIndex;
    }



    /// <summary>
    /// Opens the time dialog for the row's task; only OK writes the new time type and minutes,
    /// saves, and refreshes the button text, while Cancel leaves everything unchanged.
    /// </summary>
    void ClickTimeButtonHandler(object s, ucToolStripHolder.ClickTimeButtonEventArgs e)
    {
      ProjectTask projTask = (ProjectTask)e.Tag;

      using (frmTime frm = new frmTime(projTask.GetMinutes(), projTask.TimeType, TimeConverter, TimePartProvider, frmTime.Mode.TaskTime))
      {
        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          var tu = frm.GetCurTimeUnits();
          projTask.TimeType = tu.TimeType;
          projTask.Minutes = tu.GetMinutes();
          OnNeedSave(new CancelEventArgs() { Cancel = false });

          ((ucToolStripHolder)s).SetTime( tu.TimeType != TimesType.NotSet, tu.GetShort(), tu.ToString());
        }
      }
    }

    /// <summary>
    /// Set by CurTaskContext while LoadTasks runs; the got-focus and save handlers return at once
    /// while it is true.
    /// </summary>
    public bool InSetProject { get; set; }

    /// <summary>
    /// именно контейнер, а не контрол
    /// </summary>
    private ucContainer GetContainerByContext(TaskContext context)
    {
      // NotSet and any other value throw, so the context must be set before a container can be
      // looked up.
      switch (context)
      {
        case TaskContext.Done:
          return rnDone;
        case TaskContext.MayBe:
          return rnMayBe;
        case TaskContext.ToDo:
          return rnContTodo;
        case TaskContext.Archive:
          return rnArchive;
      }
      throw new NotImplementedException();
    }



    private void SetExtTaskInProCheckAppearanceProps()
    {
      // The check box text turns red while it is checked.
      chkExtTaskInPro.ForeColor = chkExtTaskInPro.Checked ? Color.Red : System.Drawing.SystemColors.ControlText;
    }


    /// <summary>
    /// Получить состояние задачи по датаконтексту
    /// </summary>
    private static TaskState GetTaskStateByTaskContext(TaskContext context)
    {
      // NotSet is kept for NotSet or unknown contexts, and LoadTasks treats that as an error.
      TaskState taskState = TaskState.NotSet;

      switch (context)
      {
        case TaskContext.ToDo:
          taskState = TaskState.ToDo;
          break;
        case TaskContext.MayBe:
          taskState = TaskState.Maybe;
          break;
        case TaskContext.Done:
          taskState = TaskState.Done;
          break;
        case TaskContext.Archive:
          taskState = TaskState.Archive;
          break;
      }

      return taskState;
    }


    private static Boolean IsContextHasAddControl(TaskContext context)
    {
      return (context == TaskContext.ToDo || context == TaskContext.MayBe);
    }



    /// <summary>
    /// The Add row is appended with no index, so it becomes the last row; it also gets the time
    /// button handler for when it turns into a root task.
    /// </summary>
    private void AddAddControl(ucContainer container, Int32 level)
    {
      ucToolStripHolder holder = CreateHolder(ucToolStripHolder.Mode.Add, level, String.Empty);
      holder.ClickTimeButton += ClickTimeButtonHandler;
      container.AddHolder(holder, false);

      holder.FillDropDownItemsByMode(ucToolStripHolder.Mode.Add, _extraTasks, false);
    }



    /// <summary>
    /// Relies on the container's last row being the Add row; returns false when the context has no
    /// Add row or the list is empty.
    /// </summary>
    public Boolean TryAddNewTask()
    {
      if (!IsContextHasAddControl(_curTaskContext) || _curContainer.Count == 0)
        return false;

      ((ucToolStripHolder)_curContainer.LastControl).ClickAdd();
      return true;
    }

    /// <summary>
    /// Creates a new, empty or pre-filled row at parIndex; the caller has to set Tag.
    /// </summary>
    public ucToolStripHolder AddSubTaskControl(ucContainer container, ucToolStripHolder.Mode mode, Int32 level, Int32 parIndex, String text = "")
    {
      ucToolStripHolder subTaskHolder = CreateHolder(mode, level, text);
    
      container.AddHolder(subTaskHolder, false, parIndex);
      subTaskHolder.FillDropDownItemsByMode(mode, _extraTasks, false);
      return subTaskHolder;
    }

    /// <summary>
    /// Copies an existing row into another context's container; the copy shares the same
    /// ProjectTask in Tag and takes its text from the model rather than from the row.
    /// </summary>
    public ucToolStripHolder AddSubTaskControl(ucContainer container, ucToolStripHolder.Mode mode, ucToolStripHolder existingHolder, TaskState state, TaskContext context, Int32 indx)
    {
      ucToolStripHolder subTaskHolder = CreateHolder(mode, existingHolder.Level, ((ProjectTask)existingHolder.Tag).Text, state, context);
      container.AddHolder(subTaskHolder, false, indx);
      subTaskHolder.Tag = existingHolder.Tag;

      return subTaskHolder;                                       
    }

    /// <summary>
    /// Marks the focused row's task as partly done in both the row and the model and saves; returns
    /// false when no row has focus.
    /// </summary>
    public Boolean SetFocusedTaskInPro()
    {
      if (_focusedHolder != null)
      {
        _focusedHolder.TaskState = TaskState.DonePartially;
        ProjectTask projTask = (ProjectTask)_focusedHolder.Tag;
        projTask.State = TaskState.DonePartially;

        OnNeedSave(new CancelEventArgs() { Cancel = false });
        return true;
      }
      return false;
    }

    /// <summary>
    /// Duplicates the focused task and its whole subtree, inserting the copies right after the
    /// original's subtree in both the model and the container.
    /// </summary>
    public Boolean CopyTask()
    {
      if (_focusedHolder != null)
      {
        Int32 copiedTaskLevel = _focusedHolder.Level;
        Int32 copiedTaskIndex = _curContainer.GetControlIndex(_focusedHolder);

        ITask parentTask = null;
        if (copiedTaskLevel == 0)
        {
          parentTask = _project;
        }
        else
        {
          // A nested row's model parent is the Tag of the row found above it at a lower level.
          parentTask = (ITask)_curContainer.GetToolStripHolderParent(copiedTaskLevel, copiedTaskIndex).Tag;
        }
        
        ProjectTask subTask = null;
        ProjectTask prevTask = null;
        ProjectTask task = null;

        ucToolStripHolder selectedHolder = _focusedHolder;
        // The copies go where the next sibling starts; without a next sibling they go past the
        // original's descendants, or directly below a childless row, so a childless row at index 4
        // yields copies starting at 5.
        ucToolStripHolder nextSibling = _curContainer.GetNextSibling(selectedHolder);
        Int32 newIndex = Int32.MinValue;
        if (nextSibling == null)
        {
          ProjectTask prTask = ((ProjectTask)selectedHolder.Tag);
          if (prTask.SubTasks.Count > 0)
          {
            newIndex = _curContainer.GetCopiedSiblingIndex(selectedHolder);
          }
          else
          {
            newIndex = copiedTaskIndex + 1;
          }
        }
        else
        {
          newIndex = _curContainer.GetControlIndex(nextSibling);
        }

        Int32 prevTaskLevel = copiedTaskLevel;
        Int32 curTaskLevel = copiedTaskLevel;

        // Holds the parents that were left while descending, so they can be restored when the
        // levels go back up.
        Stack<ITask> stPars = new Stack<ITask>();
        // The list is taken before any rows are inserted, so the new rows are not walked again.
        List<ucToolStripHolder> st = _curContainer.GetChildControls(selectedHolder, true).Cast<ucToolStripHolder>().ToList();
        foreach (ucToolStripHolder holder in st)
        {
          curTaskLevel = holder.Level;
          task = (ProjectTask)holder.Tag;
          subTask = ProjectTaskHelper.GetCopiedTask(holder);
          // Copies take the state of the current tab, not the state of their originals.
          subTask.State = GetTaskStateByTaskContext(_curTaskContext);

          if (prevTask != null)
          {
            // case 1. Добавляем SUB-задачу
            if (curTaskLevel > prevTaskLevel)
            {
              // Going one level deeper makes the previously copied task the new parent.
              stPars.Push(parentTask);
              parentTask = prevTask;
            }
            // case 2. Добавляем Task-задачу
            else if (curTaskLevel < prevTaskLevel)
            {
              // Pops once per level climbed; going from level 2 back to level 0 pops twice.
              for (Int32 i = prevTaskLevel; curTaskLevel < i; i--)
              {
                parentTask = stPars.Pop();
              }
            }
            parentTask.SubTasks.Add(subTask);
          }
          else
          {
            // The first copy is the copied root: it goes right after the original among the
            // parent's children instead of at the end.
            Int32 parIndex = parentTask.SubTasks.IndexOf(task) + 1;
            parentTask.SubTasks.Insert(parIndex, subTask);
          }

          ucToolStripHolder newTodoHolder = CreateHolder(holder.TaskMode, holder.Level, holder.TaskText);
          // Post-increment keeps the copied rows contiguous and in the same order as the
          // originals.
          _curContainer.AddHolder(newTodoHolder, false, newIndex++);
          newTodoHolder.FillDropDownItemsByMode(holder.TaskMode, _extraTasks, false);
          // Only a top-level copy gets the time button, and its time is read from the original
          // task.
          if (curTaskLevel == 0)
          {
            TimeUnitsBase tu = TimeConverter.FromMinutes(task.GetMinutes(), task.TimeType);
            newTodoHolder.SetTime(tu.TimeType != TimesType.NotSet, tu.GetShort(), tu.ToString());
            newTodoHolder.ClickTimeButton += ClickTimeButtonHandler;
          }          
          // The row points at the copy, so later edits do not touch the original task.
          newTodoHolder.Tag = subTask;
          prevTask = subTask;
          prevTaskLevel = curTaskLevel;
        }

        // Sizes are recalculated once after the bulk insert.
        _curContainer.ResizeContainerControls();


        OnNeedSave(new CancelEventArgs() { Cancel = false });
        return true;
      }
      return false;
      
    }

    /// <summary>
    /// вызывать только из ContextMenuStrip1
    /// </summary>
    public void ResetInPro()
    {
      if (CurTaskContext != TaskContext.ToDo)
        return;

      if (_curContainer.Count > 0)
      {
        ProjectTask projTask = (ProjectTask)((ucToolStripHolder)_curContainer[0]).Tag;
        // A null Tag on the first row means the list holds only the Add row, so there is nothing
        // to reset.
        if (projTask != null)
        {
          for (Int32 i = 0; i < _curContainer.Count - 1; i++)
          {
            projTask = (ProjectTask)((ucToolStripHolder)_curContainer[i]).Tag;
            // Resets only the first partly done task found, in both the row and the model, then
            // saves and stops.
            if (projTask.State == TaskState.DonePartially)
            {
              ((ucToolStripHolder)_curContainer[i]).TaskState = TaskState.ToDo;
              projTask.State = TaskState.ToDo;
              OnNeedSave(new CancelEventArgs() { Cancel = false });
              break;
            }
          }
        }
      }
    }

    private ucToolStripHolder CreateHolder(ucToolStripHolder.Mode mode, int level, string text)
    {
      // When no state is given, the row takes the state that belongs to the current tab.
      return CreateHolder(mode, level, text, GetTaskStateByTaskContext(_curTaskContext));
    }

    private ucToolStripHolder CreateHolder(ucToolStripHolder.Mode mode, int level, string text, TaskState taskState)
    {
      return CreateHolder(mode, level, text, taskState, _curTaskContext);
    }

    private ucToolStripHolder CreateHolder(ucToolStripHolder.Mode mode, int level, string text, TaskState taskState, TaskContext taskContext)
    {
      ucToolStripHolder holder1 = new ucToolStripHolder(mode, level, text, taskState, taskContext);

      // Every row is created with this control's handlers attached, so its events reach the
      // methods below.
      AddHolderEvents(holder1);
      return holder1;
    }

    private void AddHolderEvents(ucToolStripHolder holder1)
    {
      holder1.AfterAdd += AfterAddHandler;
      holder1.AfterAddSibling += AfterAddSiblingHandler;
      holder1.Remove += RemoveHandler;
      holder1.NeedSave += NeedSaveHandler;
      holder1.AfterUp += AfterUpHandler;
      holder1.AfterDown += AfterDownHandler;

      holder1.AfterGotFocus += (s, e3) =>
      {
        // Focus changes during loading are ignored, so loading does not report each row as it is
        // focused.
        if (InSetProject)
          return;

        var holder = (ucToolStripHolder)s;
        ProjectTask projTask = (ProjectTask)holder.Tag;
        _focusedHolder = holder;
        // Records the row as focused and shows its level-up button; the Add row, whose Tag is
        // still null, is recorded but not reported.
        _focusedHolder.SetUpLevelButtonVisible();
        if (projTask != null)
        {
          OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(projTask.DC, projTask.DU, TaskContextHelper.GetInProState(CurTaskContext, projTask), projTask.Ref));
        }

      };
      holder1.AfterLostFocus += (s, e4) =>
      {
      };

      // LevelUpHandler promotes the row one level.
      holder1.LevelUp += LevelUpHandler;
    }


    /// <summary>
    /// если пришло событие,когда устанавливается фокус,то пропускаем его
    /// </summary>
    /// <param name="s"></param>
    /// <param name="e"></param>
    private void NeedSaveHandler(object s, ucToolStripHolder.NeedSaveEventArgs e)
    {
      // Any of the three flags means this save was caused by code rather than by the user, so it
      // is dropped.
      if (_inNeedSave)
        return;

      if (_inSetFocus)
        return;

      if (InSetProject)
        return;

      // Set before the model changes below, so saves raised while rows move or get focus are
      // ignored until the flag is cleared again.
      _inNeedSave = true;

      ucToolStripHolder holder = (ucToolStripHolder)s;
      ProjectTask projTask = (ProjectTask)holder.Tag;
      // The row's text and state are copied into the model task before the state-specific
      // handling.
      projTask.Text = e.Text;

      projTask.State = e.State;

      // Action is a state change chosen by the user; any other reason is treated as a text edit
      // and handled in the else branch.
      if (e.Reason == ucToolStripHolder.NeedSaveEventArgs.SaveReason.Action)
      {
        
        if (e.State == TaskState.Done)
        {
          if (_curTaskContext == TaskContext.ToDo)
          {
            if (holder.Level == 0)
            {
              projTask.DU = DateTime.Now.ToString();
            }
            else
            {
              _curContainer.UpdateToolStripHolderParentTask((Control)s, DateTime.Now);
            }
            
            // Completing a row also completes every row beneath it.
            _curContainer.SetStateForChildControls(holder, e.State);
            if (holder.Level > 0)
            {
              // A completed sub-row is moved down one step at a time until it is the last of its
              // siblings, so finished sub-tasks collect at the bottom of their parent.
              var dto = _curContainer.GetLastSibling(holder);
              if (dto.CanMove)
              {

                ucToolStripHolder helSibParent = dto.Parent;
                ucToolStripHolder helSib = dto.Sibling;

                Int32 holderLevel = holder.Level;
                Int32 holderIndex = _curContainer.GetControlIndex(holder);
                ProjectTask holderProjTask = (ProjectTask)holder.Tag;
                Int32 helSibIndex = _curContainer.GetControlIndex(helSib);

                while (dto.CanMove)
                {
                  MoveDown(holder);
                  dto = _curContainer.GetLastSibling(holder);
                }
                // Focus goes back to the moved row with _inSetFocus set, so its focus event causes
                // no extra save.
                _inSetFocus = true;
                holder.SetFocus();
                _inSetFocus = false;
              }
            }

          }
          else if (_curTaskContext == TaskContext.Archive)
          {
            // ничего не делаем
          }
          else
            throw new ApplicationException("Перевод задачи в состояние Сделано возможен только из вкладки Текущие");
        }
        else if (e.State == TaskState.ToDo)
        {
          if (_curTaskContext == TaskContext.Done)
          {
            // ничего не делаем
          }
          else if (_curTaskContext == TaskContext.MayBe)
          {
            // Moving back from MayBe brings along only the children still in Maybe; children in
            // other states keep them.
            foreach (ucToolStripHolder child in _curContainer.GetChildControls(holder))
            {
              ProjectTask projTask2 = (ProjectTask)child.Tag;
              if (projTask2.State == TaskState.Maybe)
                projTask2.State = e.State;
            }
          }
          else if (_curTaskContext == TaskContext.ToDo)
          {
            if (holder.Level == 0)
            {
              projTask.DU = DateTime.Now.ToString();
            }
            else
            {
              _curContainer.UpdateToolStripHolderParentTask((Control)s, DateTime.Now);
            }
          }
          else
            throw new ApplicationException("Перевод задачи в состояние Текущие возможен только из вкладок Может быть, Текущие и Сделано");
        }
        else if (e.State == TaskState.Maybe)
        {
          if (_curTaskContext == TaskContext.ToDo)
          {
            foreach (ucToolStripHolder child in _curContainer.GetChildControls(holder))
            {
              ProjectTask projTask2 = (ProjectTask)child.Tag;
              if (projTask2.State == TaskState.ToDo)
                projTask2.State = e.State;
            }
          }
          else
            throw new ApplicationException("Перевод задачи в состояние Может быть возможен только из вкладки Текущие");
        }
        else if (e.State == TaskState.Archive)
        {
          if (_curTaskContext == TaskContext.Done)
          {
            // Archiving a root task from the Done tab stamps DU with the archive time, which later
            // sorts the Archive tab and appears in the deletion log.
            if (holder.Level == 0)
            {
              projTask.DU = DateTime.Now.ToString();
            }
          }
        }




        CancelEventArgs ee = new CancelEventArgs() { Cancel = false };
        // The host may cancel; rows are moved to other tabs only when it does not.
        OnNeedSave(ee);
        if (ee.Cancel == false)
          ChangeContainerControlsAfterSave(holder, e.State);

        // The host's decision is passed back to the row through the event args.
        e.Cancel = ee.Cancel;

        // Cleared only after ChangeContainerControlsAfterSave has run, so focus changes made there
        // are ignored as well.
        _inNeedSave = false;
      }
      else
      {
        // A text edit stamps the time and saves but never moves rows between tabs.
        if (holder.Level == 0)
        {
          projTask.DU = DateTime.Now.ToString();
        }
        else
        {
          _curContainer.UpdateToolStripHolderParentTask((Control)s, DateTime.Now);
        }

        CancelEventArgs ee = new CancelEventArgs() { Cancel = false };
        OnNeedSave(ee);

        e.Cancel = ee.Cancel;

        _inNeedSave = false;
      }

    }

    /// <summary>
    /// After a state change, picks the row to focus next and then updates the current container
    /// and, if needed, the target tab's container.
    /// </summary>
    private void ChangeContainerControlsAfterSave(ucToolStripHolder holderControl, TaskState stateAfterSave)
    {
      ProjectTask projTask = null;
      ucToolStripHolder nextOrPrevCtrl = null;
      if (holderControl != null)
      {
        // The neighbour that will take focus is chosen before the row is removed; without one, the
        // focused row (or the changed row) supplies the task details.
        nextOrPrevCtrl = GetNextOrPrev(holderControl);
        if (nextOrPrevCtrl != null)
        {
          projTask = (ProjectTask)nextOrPrevCtrl.Tag;
        }
        else
        {
          projTask = (ProjectTask)(_focusedHolder ?? holderControl).Tag;
        }
      }
      else
      {
        projTask = (ProjectTask)holderControl.Tag;
      }



      if (_curContainer == rnContTodo)
      {
        switch (stateAfterSave)
        {
          case TaskState.Maybe:
            if (holderControl.Level == 0)
            {
              if (_loadedStates.Contains(TaskContext.MayBe))
                Clear(TaskContext.MayBe);

              _curContainer.RemoveWithSubTasksControls(holderControl);
            }
            else
              throw new ApplicationException("Перевод в Может быть возможен только для корневых задач");
            break;
          case TaskState.Done:
            if (holderControl.Level == 0)
            {
              // загружена DOne
              if (_loadedStates.Contains(TaskContext.Done))
              {
                AddSubTaskControlToOtherContextPanel(holderControl, TaskContext.Done, stateAfterSave, false, false);
              }
              _curContainer.RemoveWithSubTasksControls(holderControl);
            }
            else
            {
              // A finished sub-row stays in the list; only its icon and those of its descendants
              // change.
              holderControl.TaskState = stateAfterSave;
              holderControl.SetTaskStateImage(stateAfterSave, ucToolStripHolder.ChangeStateAction.DoneState);
              foreach (Control child in _curContainer.GetChildControls(holderControl))
                ((ucToolStripHolder)child).SetTaskStateParams(stateAfterSave, ucToolStripHolder.ChangeStateAction.DoneState);
            }
            break;
          case TaskState.ToDo:
            {
              holderControl.TaskState = stateAfterSave;
              holderControl.SetTaskStateImage(stateAfterSave, ucToolStripHolder.ChangeStateAction.DoneState);
              Int32 ancestorLevel = holderControl.Level;
              foreach (Control parent in _curContainer.GetParentControls(holderControl, 1))
              {
                if (((ucToolStripHolder)parent).Level >= ancestorLevel)
                  continue;
                ancestorLevel = ((ucToolStripHolder)parent).Level;
                // Finished ancestors are reopened and saved while partly done ones are skipped;
                // reopening a level 2 row under finished level 1 and level 0 rows reopens both of
                // them.
                if (((ucToolStripHolder)parent).TaskState == stateAfterSave)
                  break;
                else if (((ucToolStripHolder)parent).TaskState != TaskState.DonePartially)
                {
                  ((ucToolStripHolder)parent).SetTaskStateParams(stateAfterSave, ucToolStripHolder.ChangeStateAction.DoneState);
                  ((ProjectTask)parent.Tag).State = stateAfterSave;
                  OnNeedSave(new CancelEventArgs() { Cancel = false });
                }
              }
            }
            break;
        }
      }//==rnContTodo
      else if (_curContainer == rnDone)
      {
        switch (stateAfterSave)
        {
          case TaskState.ToDo:
            if (_loadedStates.Contains(TaskContext.ToDo))
              Clear(TaskContext.ToDo);
            _curContainer.RemoveWithSubTasksControls(holderControl);
            break;
          case TaskState.Archive:
            // cntx: Donе
            if (_loadedStates.Contains(TaskContext.Archive))
            {
              // Archived tasks are copied to the top of a loaded Archive list, with the children
              // keeping their own states.
              AddSubTaskControlToOtherContextPanel(holderControl, TaskContext.Archive, stateAfterSave, true, true);
            }
            _curContainer.RemoveWithSubTasksControls(holderControl);
            break;
        }
      }//==rnDone
      else if (_curContainer == rnMayBe)
      {
        switch (stateAfterSave)
        {
          case TaskState.ToDo:
            if (holderControl.Level == 0)
            {
              if (_loadedStates.Contains(TaskContext.ToDo))
                Clear(TaskContext.ToDo);
              _curContainer.RemoveWithSubTasksControls(holderControl);
            }
            else
              throw new ApplicationException("Перевод в Текущие возможен только для корневых задач");
            break;
        }
      }
      else if (_curContainer == rnArchive)
      {
        switch (stateAfterSave)
        {
          case TaskState.Done:
            // Restoring from the archive is allowed only for root tasks, and a loaded Done list is
            // cleared so it reloads.
            if (holderControl.Level == 0)
            {
              if (_loadedStates.Contains(TaskContext.Done))
                Clear(TaskContext.Done);
              _curContainer.RemoveWithSubTasksControls(holderControl);
            }
            else
              throw new ApplicationException("Перевод в Сделано возможен только для корневых задач");
            break;
        }
      }

      // если в контексте не осталось ни одной задачи
      if (_curContainer.Count == 0 || ((ucToolStripHolder)_curContainer[0]).Tag == null)
      {
        _focusedHolder = null;
        OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(null, null));
        return;
      }
      else
      {
        OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(projTask.DC, projTask.DU, TaskContextHelper.GetInProState(CurTaskContext, projTask), projTask.Ref));
      }
        
      if (nextOrPrevCtrl != null)
      {
        // Focus is moved while the caller's _inNeedSave is still set, so this focus change causes
        // no save.
        nextOrPrevCtrl.SetFocus();
      }

    }




    /// <summary>
    /// Same choice as in the remove handlers: the next sibling unless it is missing or the Add row,
    /// then the previous sibling.
    /// </summary>
    private ucToolStripHolder GetNextOrPrev(ucToolStripHolder holderControl)
    {
      ucToolStripHolder next = _curContainer.GetNextSibling(holderControl);
      if (next == null || next.TaskMode == ucToolStripHolder.Mode.Add)
      {
        next = _curContainer.GetPrevSibling(holderControl);
      }

      return next;
    }




    /// <summary>
    /// Copies a row and its descendants into another context's container, either on top or after
    /// its last task row.
    /// </summary>
    private void AddSubTaskControlToOtherContextPanel(ucToolStripHolder holderControl, TaskContext otherContext, TaskState stateAfterSave, 
                                                                                Boolean keepChildState, Boolean onTop)
    {
      ucContainer otherContainer = GetContainerByContext(otherContext);
      Int32 newIndex = -1;

      if (!onTop)
      {
        // Skips the Add row when the target has one. With five rows and no Add row, index is 4,
        // the root copy lands at 5 and its children at 6, 7 and so on; an empty target leaves
        // newIndex at -1, so the copy goes to index 0.
        Int32 index = IsContextHasAddControl(otherContext) ? otherContainer.Count - 2 : otherContainer.Count - 1;
        if ( index >= 0 )
          newIndex = otherContainer.GetControlIndex(otherContainer[index]);
      }

      // With onTop, newIndex stays -1 and the pre-increment places the root copy at index 0.
      AddSubTaskControl(otherContainer, ucToolStripHolder.Mode.Task, holderControl, stateAfterSave, otherContext, ++newIndex);
      foreach (ucToolStripHolder child in _curContainer.GetChildControls(holderControl).Cast<ucToolStripHolder>())
      {
        // Every descendant is copied in SubTask mode, and it keeps its own state only when
        // keepChildState is true.
        AddSubTaskControl(otherContainer, ucToolStripHolder.Mode.SubTask, child, keepChildState ? child.TaskState : stateAfterSave, 
                                                                otherContext, ++newIndex);
      }

      otherContainer.ResizeContainerControls();
    }




    /// <summary>
    /// Swaps the row with the sibling above in the parent's SubTasks (the project's for root rows),
    /// then moves the rows in the container to match, keeps focus on the row, and saves.
    /// </summary>
    private void AfterUpHandler(object s, ucToolStripHolder.AfterMoveEventArgs e)
    {
      ucToolStripHolder holderControl = (ucToolStripHolder)s;
      Int32 holderControlLevel = holderControl.Level;
      Int32 holderControlIndex = _curContainer.GetControlIndex((Control)s);
      ProjectTask holderProjTask = (ProjectTask)holderControl.Tag;

      UcContainerHelper.CanMoveDTO dto = _curContainer.CanMoveUp(holderControl);
      // When the container reports no possible move, nothing changes and nothing is saved.
      if (!dto.CanMove)
        return;

      ucToolStripHolder upPar = dto.Parent;
      ucToolStripHolder upSib = dto.Sibling;
      ITask itask = upPar == null ? (ITask)_project : (ITask)upPar.Tag; ;
      itask.SubTasks.SwapTasks(holderProjTask, (ProjectTask)upSib.Tag);
      Int32 upSibIndex = _curContainer.GetControlIndex(upSib);
      _curContainer.MoveUp(holderControl, upSibIndex);

      _inSetFocus = true;
      holderControl.SetFocus();
      _inSetFocus = false;

      OnNeedSave(new CancelEventArgs() { Cancel = false });
    }

    private void AfterDownHandler(object s, ucToolStripHolder.AfterMoveEventArgs e)
    {
      ucToolStripHolder holderControl = (ucToolStripHolder)s;
      MoveDown(holderControl);
    }

    /// <summary>
    /// Mirror of the up move; it is also called repeatedly by NeedSaveHandler and LevelUpHandler to
    /// push a row below all of its siblings.
    /// </summary>
    private void MoveDown(ucToolStripHolder holderControl)
    {
      Int32 holderControlLevel = holderControl.Level;
      Int32 holderControlIndex = _curContainer.GetControlIndex(holderControl);
      ProjectTask holderProjTask = (ProjectTask)holderControl.Tag;

      UcContainerHelper.CanMoveDTO dto = _curContainer.CanMoveDown(holderControl);
      if (!dto.CanMove)
        return;

      ucToolStripHolder downPar = dto.Parent;
      ucToolStripHolder downSib = dto.Sibling;
      ITask itask = downPar == null ? (ITask)_project : (ITask)downPar.Tag; ;
      // The model is swapped first; the container then moves the sibling rows above the moved
      // row's subtree.
      itask.SubTasks.SwapTasks(holderProjTask, (ProjectTask)downSib.Tag);
      _curContainer.MoveDown(downSib, holderControlLevel, holderControlIndex);


      _inSetFocus = true;
      holderControl.SetFocus();
      _inSetFocus = false;

      OnNeedSave(new CancelEventArgs() { Cancel = false });
    }


    private void RemoveHandler(object s, EventArgs e)
    {
      ucToolStripHolder holderControl = (ucToolStripHolder)s;

      // GetCurHandler throws for the Done tab, and it runs before the archive confirmation is
      // shown.
      RunTimeRemoveHandler rh = GetCurHandler();

      // Archive deletions cannot be undone, so the user must confirm; answering No leaves
      // everything unchanged.
      if (_curTaskContext == TaskContext.Archive &&
         MsgBoxHelper.QuestionAreYouReallyYesNo("удалить задачу из Архива",
                      "Восстановление задачи будет невозможно, данные задачи будут записаны в лог.")
                    == System.Windows.Forms.DialogResult.No)
        return;

      // For an archived sub-row this throws, so sub-rows cannot be deleted from the archive.
      rh.PrepareRemove(holderControl);

      

      ProjectTask projTask = (ProjectTask)holderControl.Tag;

      // The next row is focused before the removal, with _inSetFocus set so that focus change
      // causes no save.
      if (rh.NextSibling != null)
      {
        SetFocusSmart(rh.NextSibling);
      }
      else
        _focusedHolder = null;

      if (rh.ParTask == null)
        return;
    

      // The task is removed from the model and saved first; the row and its descendants leave the
      // container afterwards.
      rh.ParTask.RemoveSubTask(projTask);
      OnNeedSave(new CancelEventArgs() { Cancel = false });

      _curContainer.RemoveWithSubTasksControls(holderControl);

    }

    /// <summary>
    /// Promotes a row one level: it becomes the next sibling of its former parent in both the model
    /// and the container.
    /// </summary>
    private void LevelUpHandler(object s, EventArgs e)
    {
      ucToolStripHolder holderControl = (ucToolStripHolder)s;

      // Root rows have no parent, which is why the level-up button is hidden once a row reaches
      // level 0.
      ucToolStripHolder parControl = _curContainer.GetToolStripHolderParent(holderControl.Level, _curContainer.GetControlIndex(holderControl));


      ProjectTask holderProjTask = (ProjectTask)holderControl.Tag;
      ProjectTask parProjTask = (ProjectTask)parControl.Tag;

      // The row is first pushed below its siblings, so that after promotion its subtree directly
      // follows the parent's remaining children and the flat order still forms a valid tree.
      var dto = _curContainer.GetLastSibling(holderControl);
      if (dto.CanMove)
      {

        ucToolStripHolder helSibParent = dto.Parent;
        ucToolStripHolder helSib = dto.Sibling;



        Int32 holderLevel = holderControl.Level;
        Int32 holderIndex = _curContainer.GetControlIndex(holderControl);
        ProjectTask holderProjTask1 = (ProjectTask)holderControl.Tag;
        Int32 helSibIndex = _curContainer.GetControlIndex(helSib);

        while (dto.CanMove)
        {
          MoveDown(holderControl);
          dto = _curContainer.GetLastSibling(holderControl);
        }

      }

      parProjTask.RemoveSubTask(holderProjTask);


      ITask task = null;
      // The new parent is the former parent's own parent, which is the project when the former
      // parent is a root row.
      if ( parControl.Level == 0 )
      {
        task = _project;
      }
      else
      {
        task = (ITask)_curContainer.GetToolStripHolderParent(parControl.Level, _curContainer.GetControlIndex(parControl)).Tag;
      }
      // Inserting right after the former parent keeps the model order the same as the row order.
      Int32 index = task.SubTasks.IndexOf(parProjTask) + 1;
      task.SubTasks.Insert(index, holderProjTask);
      // A row that becomes a root task gets fresh DC and DU stamps and, after the save, the time
      // button handler that root rows use.
      bool needSetCreated = holderControl.Level == 1;
      if (needSetCreated)
      {
        holderProjTask.DC = DateTime.Now.ToString();
        holderProjTask.DU = holderProjTask.DC;
      }

      OnNeedSave(new CancelEventArgs() { Cancel = false });

      if (needSetCreated)
      {
        holderControl.ClickTimeButton += ClickTimeButtonHandler;
      }
      // Lowers the level of each returned row by one; the row itself has to be among them for the
      // Level == 0 check below to see its new level.
      foreach (ucToolStripHolder child in _curContainer.GetChildControls(holderControl, true))
      {
        child.Level = child.Level - 1;
      }
      if (holderControl.Level == 0)
      { 
        holderControl.SetUpLevelButtonInVisible();
      }
      _inSetFocus = true;
      holderControl.SetFocus();
      _inSetFocus = false;
    }

    

    private RunTimeRemoveHandler GetCurHandler()
    {
      switch (_curTaskContext)
      {
        case TaskContext.ToDo:
        case TaskContext.MayBe:
          return new ToDoRunTimeRemoveHandler(this);

        case TaskContext.Archive:
          return new ArchiveRunTimeRemoveHandler(this);

        case TaskContext.Done:
        default:
          throw new NotImplementedException();
      }
    }
    
    /// <summary>
    /// Sets focus with _inSetFocus raised, so the focus change is not handled as a user save.
    /// </summary>
    private void SetFocusSmart(ucToolStripHolder ucHolder)
    {
      _inSetFocus = true;
      ucHolder.SetFocus();
      _inSetFocus = false;
    }

    private void AfterAddHandler(object s, ucToolStripHolder.AfterAddEventArgs e2)
    {
      // Clicking the Add row turns it into a new root task: a model task with the tab's state and
      // a creation time is appended to the project, and a fresh Add row is appended below.
      if (e2.AddMode == ucToolStripHolder.Mode.Add)
      {
        ProjectTask newTask = new ProjectTask();
        newTask.State = GetTaskStateByTaskContext(_curTaskContext);
        newTask.DC = DateTime.Now.ToString();
        ((ucToolStripHolder)s).Tag = newTask;

        newTask.Text = ((ucToolStripHolder)s).TaskText;
        if (e2.Level == 0)
        {
          _project.SubTasks.Add(newTask);
        }
        else
        {
          // The Add row is always created at level 0, so a non-zero level only shows an error and
          // the method carries on.
          MsgBoxHelper.MsgErr(@"Невозможная ситуация!");
        }
        OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(newTask.DC, null, TaskContextHelper.GetInProState(_curTaskContext, newTask), null));
        ((ucToolStripHolder)s).FillDropDownItemsByMode(e2.NewMode, _extraTasks, true);

        AddAddControl(_curContainer, e2.Level);


      }
      else if (e2.AddMode == ucToolStripHolder.Mode.Task)
      {
        // A leaf row (Task mode) receives its first child directly below itself.
        Int32 curIndex = _curContainer.GetControlIndex((Control)s);

        var subTaskHolder = AddSubTaskControl(_curContainer, e2.AddMode, e2.Level + 1, curIndex + 1, e2.TaskText);
        subTaskHolder.Tag = AddSubTaskToParentControlTask((Control)s, e2.TaskText);
        subTaskHolder.IsNew = true;

        ProjectTask projTask2 = (ProjectTask)subTaskHolder.Tag;
        if (projTask2 != null)
          OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(projTask2.DC, projTask2.DU, TaskContextHelper.GetInProState(CurTaskContext, projTask2), projTask2.Ref));
        else
        {
          OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(null, null));
        }
      }
      else if (e2.AddMode == ucToolStripHolder.Mode.SubTask)
      {
        // For a row with children, the loop steps past every descendant (rows at level subLevel or
        // deeper), so the new child goes after the last one. Parent at index 3 with rows 4 (level
        // 1), 5 (level 2) and 6 (level 0): subIndex goes 4, 5, 6 and stops at 6.
        Int32 parIndex = _curContainer.GetControlIndex((Control)s);
        Int32 subLevel = e2.Level + 1;
        Int32 subIndex = parIndex + 1;
        foreach (Control ctrl in _curContainer.GetControlsFromIndexDown(subIndex))
        {
          if (((ucToolStripHolder)ctrl).Level < subLevel)
            break;
          ++subIndex;
        }
        var subTaskHolder = AddSubTaskControl(_curContainer, e2.AddMode, e2.Level + 1, subIndex, e2.TaskText);
        subTaskHolder.Tag = AddSubTaskToParentControlTask((Control)s, e2.TaskText);
        subTaskHolder.IsNew = true;
        ProjectTask projTask2 = (ProjectTask)subTaskHolder.Tag;
        if (projTask2 != null)
          OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(projTask2.DC, projTask2.DU, TaskContextHelper.GetInProState(CurTaskContext, projTask2), projTask2.Ref));
        else
        {
          OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(null, null));
        }
      }

      // Every add mode ends with a resize and a save.
      _curContainer.ResizeContainerControls();
      OnNeedSave(new CancelEventArgs() { Cancel = false });
    }

    /// <summary>
    /// Adds a sibling by triggering the add on the row's parent, so the new row becomes that
    /// parent's next child; root rows have no parent and nothing happens.
    /// </summary>
    private void AfterAddSiblingHandler(object s, EventArgs e)
    {
      ucToolStripHolder holderControl = (ucToolStripHolder)s;
      Int32 level = holderControl.Level;
      Int32 index = _curContainer.GetControlIndex(holderControl);

      ucToolStripHolder helParent = _curContainer.GetToolStripHolderParent(level, index);
      if (helParent != null && IsContextHasAddControl(_curTaskContext))
      {
        helParent.ClickAdd();
      }
    }



    /// <summary>
    /// Creates a model child with the current tab's state and appends it to the parent row's task;
    /// the parent's Tag must be a ProjectTask.
    /// </summary>
    private ProjectTask AddSubTaskToParentControlTask(Control parentControl, string newTaskText = "")
    {
      ProjectTask newSubTask = new ProjectTask();
      newSubTask.State = GetTaskStateByTaskContext(_curTaskContext);
      newSubTask.Text = newTaskText;

      ((ProjectTask)parentControl.Tag).AddSubTask(newSubTask);

      return newSubTask;
    }


    /// <summary>
    /// Switching context selects the container and loads it on the first visit, or on the first
    /// visit after a Clear.
    /// </summary>
    private TaskContext CurTaskContext
    {
      get { return _curTaskContext; }
      set
      {
        _curTaskContext = value;
        _curContainer = GetContainerByContext(value);

        // The tab control's GotFocus handler is attached only once; it restores the row index
        // saved by the Tab key (or row 0), and any exception during that is swallowed.
        if (_firstTimeSetCurTaskContext)
        {
          tabCtrlTasks.GotFocus += (s,e) =>
            {
              try
              {
                if (_curContainer.Count > 0)
                {
                  ((ucToolStripHolder)_curContainer[_curControlIndex > -1 ? _curControlIndex: 0]).SetFocus();
                }
              }
              catch (Exception)
              { }
            };
          _firstTimeSetCurTaskContext = false;
        }

        // Nothing loads without a project, and a context already listed in _loadedStates keeps its
        // rows.
        if (_project != null && !_loadedStates.Contains(value))
        {
          if (_project.SubTasks.Count > 0)
          {
            int indx = 0;
            // InSetProject mutes the holders' focus and save events while the rows are built.
            InSetProject = true;
            indx = LoadTasks(indx, _curContainer, value);
            InSetProject = false;
            _curContainer.ResizeContainerControls();
            // The last row's details are reported only when at least two rows were added (the last
            // index is above 0).
            if (indx > 0)
            {
              Control ctrl = _curContainer.GetControlByIndex(indx);
              ProjectTask lastProjTask = (ProjectTask)((ucToolStripHolder)ctrl).Tag;
              if (lastProjTask != null)
                OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(lastProjTask.DC, lastProjTask.DU, TaskContextHelper.GetInProState(CurTaskContext, lastProjTask), lastProjTask.Ref));
              else
              {
                OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(null, null));
              }
            }
          }

          if (IsContextHasAddControl(value))
            AddAddControl(_curContainer, 0);


          _loadedStates.Add(value);
        }
        // Runs on every assignment, loaded or not, so the focused row and the saved Tab index
        // never carry over to another tab.
        _focusedHolder = null;
        _curControlIndex = -1;
      }
    }
    private bool _firstTimeSetCurTaskContext = true;
    /// <summary>
    /// Row index saved by the Tab key in ProcessCmdKey; -1 means row 0 is focused when the tab
    /// control regains focus.
    /// </summary>
    private Int32 _curControlIndex = -1;

    /// <summary>
    /// The Description texts are shown in the done-state combo box filled in ucTaskManager_Load.
    /// </summary>
    public enum ToDoFilter
    {
      [System.ComponentModel.Description("Все")]
      All,
      [System.ComponentModel.Description("Выполненные частично")]
      InPro,
      [System.ComponentModel.Description("С невыполненными подзадачами")]
      AtLeastOneSubTaskToDo,
      [System.ComponentModel.Description("Невыполнявшиеся")]
      NotDoneAtAll
    }

    [Browsable(false)]
    public TimeUnitsBase NotMoreTimeUnitsFilter { get; set; }
    [Browsable(false)]
    public TimeUnitsBase NotLessTimeUnitsFilter { get; set; }
    public ToDoFilter CurToDoFilter
    {
      get
      {
        return _curToDoFilter;
      }
      set
      {
        // Only a real change reloads the current tab.
        if (_curToDoFilter != value)
        {
          _curToDoFilter = value;
          RefreshContext();
        }
      }
    }



    /// <summary>
    /// Passed to the time dialog in ClickTimeButtonHandler.
    /// </summary>
    public ITimePartProvider TimePartProvider { get; set; }
    /// <summary>
    /// Used to build the time button texts and by the time dialog, so it must be set before rows
    /// with time buttons are created.
    /// </summary>
    public TimesConverter TimeConverter { get; set; }
    public bool ToDoTimeFilterApplied { get; set; }


    #region Properties
    /// <summary>
    /// Read from the filter box on every load, so it always reflects the box's current state.
    /// </summary>
    public bool ToDoTextFilterApplied { get { return ucTxtChekFilterToDo.FilterApplied; } }
    private string ToDoTextFilterText { get { return ucTxtChekFilterToDo.FilterText; } }

    private bool DoneTextFilterApplied { get { return ucTxtChekFilterDone.FilterApplied; } }
    private string DoneTextFilterText { get { return ucTxtChekFilterDone.FilterText; } }

    private bool ArchiveTextFilterApplied { get { return ucTxtChekFilterArchive.FilterApplied; } }
    private string ArchiveTextFilterText { get { return ucTxtChekFilterArchive.FilterText; } }

    private bool MayBeTextFilterApplied { get { return ucTxtChekFilterMayBe.FilterApplied; } }
    private string MayBeTextFilterText { get { return ucTxtChekFilterMayBe.FilterText; } }


    public IEnumerable<String> ExtraTasks { get { return _extraTasks; } set { _extraTasks = value; } }
    public ucToolStripHolder FocusedHolder { get { return _focusedHolder; } }
    #endregion Properties

    public void RefreshTimes()
    {
      if (_curTaskContext == TaskContext.ToDo)
      {
        RefreshContext();
      }
      else if (_loadedStates.Contains(TaskContext.ToDo))
        Clear(TaskContext.ToDo);
    }

    /// <summary>
    /// Clearing first and then assigning the same context makes the CurTaskContext setter find it
    /// unloaded and rebuild it; the first row is then focused.
    /// </summary>
    private void RefreshContext()
    {
      if (_curTaskContext == TaskContext.NotSet)
        return;

      TaskContext tc = _curTaskContext;

      Clear(tc);
      CurTaskContext = tc;

      if (_curContainer.Count > 0)
        ((ucToolStripHolder)_curContainer[0]).SetFocus();
    }

    public void ClearAll()
    {
      // Clears every context except NotSet.
      var q = Enum.GetValues(typeof(TaskContext)).Cast<TaskContext>().Where(tc => tc != TaskContext.NotSet);
      foreach (TaskContext context in q)
        Clear(context);

      // With the project cleared, CurTaskContext loads nothing until SetProject supplies a new
      // one.
      _project = null;
      _focusedHolder = null;
    }

    public void Clear()
    {
      // Clears only the tab that is selected in the tab control.
      TaskContext context = tabCtrlTasks.GetSelectedTabContext();
      Clear(context);
    }

    private void Clear(TaskContext context)
    {
      ucContainer container = GetContainerByContext(context);
      container.Clear();
      // Removing the context from the list is what makes the next visit reload it.
      _loadedStates.Remove(context);
    }

    /// <summary>
    /// Handles keys before the child controls see them: Tab leaves the task list, and Up and Down
    /// move focus between rows.
    /// </summary>
    protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
    {
      if (keyData == Keys.Tab)
      {
        // When Tab is pressed in the list or on the tab strip, the active row's index is saved for
        // the GotFocus handler, the focus record is cleared, TabEvent is raised and the key is
        // consumed.
        if (ActiveControl.GetType().Equals(typeof(ucContainer)) ||
            ActiveControl.Equals(tabCtrlTasks))
        {
          if (ActiveControl.GetType().Equals(typeof(ucContainer)) &&
              ((ucContainer)ActiveControl).ActiveControl != null)
          {
            _curControlIndex = _curContainer.GetControlIndex(((ucContainer)ActiveControl).ActiveControl);
          }
          else
          {
            _curControlIndex = -1;
          }
          
          _focusedHolder = null;
          OnTabEvent(EventArgs.Empty);
          return true;
        }
        else if (ActiveControl.GetType().Equals(typeof(ucTextComboHolder)) && _curContainer == rnContTodo)
        {
          ((ucTextComboHolder)ActiveControl).HideComboBox();
          ((ucToolStripHolder)_curContainer[0]).SetFocus();
          return true;
        }
      }
      else if (keyData == Keys.Down)
      {
        if ((ActiveControl as ContainerControl)?.ActiveControl != null)
        {
          Control ac = ((ContainerControl)ActiveControl).ActiveControl;
          // If the inner active control is not a row, false is returned without calling the base
          // method.
          if (!ac.GetType().Equals(typeof(ucToolStripHolder)))
            return false;
          Int32 indx = _curContainer.GetControlIndex(ac);
          if (!_curContainer.IsLastTaskIndex(indx, IsContextHasAddControl(_curTaskContext)))
            try
            {
              ((ucToolStripHolder)_curContainer.GetControlByIndex(++indx)).SetFocus();
            }
            catch (Exception)
            { }
          return true;
        }
      }
      else if (keyData == Keys.Up)
      {
        if ((ActiveControl as ContainerControl)?.ActiveControl != null)
        {
          Control ac = ((ContainerControl)ActiveControl).ActiveControl;
          if (!ac.GetType().Equals(typeof(ucToolStripHolder)))
            return false;
          Int32 indx = _curContainer.GetControlIndex(ac);
          // Row 0 keeps focus; the key is still consumed.
          if (indx != 0)
            ((ucToolStripHolder)_curContainer.GetControlByIndex(--indx)).SetFocus();
          return true;
        }
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }




    private void ucTaskManager_Load(object sender, EventArgs e)
    {
      ucCmbHolderDoneState.SetDataSource<ToDoFilter>(EnumHelper.GetEnumDescriptionsSource<ToDoFilter>());
      ucCmbHolderDoneState.SetSelectedIndex(0);
      ucCmbHolderDoneState.SelectedObjChanged += (s, e7) =>
        {
          CurToDoFilter = (ToDoFilter)e7.SelectedObj;
        };

      this.ucTxtChekFilterToDo.FilterChanged += (s, e2) =>
        {
          RefreshContext();
          OnAfterToDoTextFilterApplied(new FilterAppliedEventArgs(e2.Applied));
        };

      // The other tabs' filter boxes only reload the current tab.
      ucTxtChekFilterDone.FilterChanged += (s, e2) => { RefreshContext(); };
      ucTxtChekFilterArchive.FilterChanged += (s, e3) => { RefreshContext(); };
      ucTxtChekFilterMayBe.FilterChanged += (s, e3) => { RefreshContext(); };
      rnContTodo.GotFocus += (s, e2) =>
        { };
    }

    private void chkExtTaskInPro_CheckedChanged(object sender, EventArgs e)
    {
      SetExtTaskInProCheckAppearanceProps();
    }

    /// <summary>
    /// Assigning the context loads the tab if needed; then row 0 gets focus, its task details (or
    /// nulls) are reported, and finally the context change is announced.
    /// </summary>
    private void tabCtrlTasks_SelectedIndexChanged(object sender, EventArgs e)
    {
      CurTaskContext = tabCtrlTasks.GetSelectedTabContext();

      if (_curContainer.Count > 0)
      {
        ((ucToolStripHolder)_curContainer[0]).SetFocus();
        ProjectTask lastProjTask = (ProjectTask)((ucToolStripHolder)_curContainer[0]).Tag;
        if (lastProjTask != null)
          OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(lastProjTask.DC, lastProjTask.DU, TaskContextHelper.GetInProState(CurTaskContext, lastProjTask), lastProjTask.Ref));
        else
        {
          OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(null, null));
        }
      }
      else
      {
        OnAfterTaskHolderGotFocus(new AfterTaskHolderGotFocusEventArgs(null, null));
      }

      OnAfterTaskContextChanged(new AfterTaskContextChangedEventArgs(CurTaskContext));
    }

  }
}
