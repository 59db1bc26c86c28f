/*
 * One row of a task tree: a user control with a left strip (remove, add, time, up-level, indent),
 * a centre panel that hosts one ucToolStripTask editor, and a right strip of move and state
 * buttons. The constructor stores the mode, level, state and list context, and Load uses them to
 * size the panels, show the buttons that fit and create the editor. The Level setter repeats that
 * layout work when the row is re-nested. Buttons and shortcut keys don't edit the tree themselves:
 * they work out the next TaskState through GetTransition and raise NeedSave, AfterAdd, Remove,
 * AfterUp, AfterDown and similar events for the owner to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AK.Utility;
using ProjectTaskTree.Common;
using ProjectTaskTree.Controlholders;
using ProjectTaskTree.Extensions;
using ProjectTaskTree.Model;
using ProjectTaskTree.Properties;
using AK.WinForms.Messages;

namespace ProjectTaskTree
{
    /// <summary>
    /// pnFill holds at most one child at a time, an editor created by GetControlByMode; Add-mode
    /// rows leave it empty until the user picks an item from the add drop-down.
    /// </summary>
    public class ucToolStripHolder : UserControl, IOneControlHolder
    {
        /// <summary>
        /// Add marks a placeholder row that only offers the add button, while Task and SubTask rows
        /// host an editor. The Description texts become drop-down captions, and
        /// TaskToolStripItemHandler compares an item's text with them to tell a plain item from an
        /// extra-task item.
        /// </summary>
        public enum Mode
        {
            [Description("Добавить")]
            Add,
            [Description("Задачу")]
            Task,
            [Description("Подзадачу")]
            SubTask
        }

        /// <summary>
        /// Says which button asked for a state change; GetTransition maps the pair (current state,
        /// action) to the next state.
        /// </summary>
        public enum ChangeStateAction
        {
            DoneState,
            MayBeState
        }

        /// <summary>
        /// Starts as the constructor's mode and becomes Task or SubTask after the first pick from
        /// the add drop-down.
        /// </summary>
        private Mode _mode;
        private TaskState _taskState;
        /// <summary>
        /// The list this row is shown in; it is never reassigned after construction, and it decides
        /// which buttons appear, the panel widths, the colours and how the MayBe button moves a
        /// task.
        /// </summary>
        private ucTaskManager.TaskContext _taskContext;
        /// <summary>
        /// True while the mouse is over the up-level button; the editor's lost-focus handler reads
        /// it so it doesn't hide that button just as the user clicks it.
        /// </summary>
        private bool _onUpLevelToolStrip;
        /// <summary>
        /// Nesting depth, 0 for a top-level task; the indent label is 50 pixels wide for each
        /// level.
        /// </summary>
        private int _level;

        public ucToolStripHolder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Convenience overload with no preloaded text and a NotSet context.
        /// </summary>
        public ucToolStripHolder(Mode mode, int level, TaskState taskState)
            : this(mode, level, string.Empty, taskState, ucTaskManager.TaskContext.NotSet)
        { }

        /// <summary>
        /// These fields are only read later, in Load and the layout methods, so they must be set
        /// before the control is shown.
        /// </summary>
        public ucToolStripHolder(Mode mode, int level, string loadText, TaskState taskState, ucTaskManager.TaskContext taskContext)
            : this()
        {
            _mode = mode;
            _level = level;
            _loadText = loadText;
            _taskState = taskState;
            _taskContext = taskContext;
            // toolStrip1 gets the renderer overload that takes a colour (white); toolStripInfo
            // uses the default one.
            toolStripInfo.Renderer = new CustomToolStripProfessionalRenderer();
            toolStrip1.Renderer = new CustomToolStripProfessionalRenderer(Color.White);
        }

        private bool _loading;
        private void ucToolStripHolder_Load(object sender, EventArgs e)
        {
            _loading = true;
            // Clicking the main part of the split button runs ClickAdd, which clicks the first
            // drop-down item, so FillDropDownItemsByMode must have added at least one item first.
            toolStripDropDownButtonAdd.ButtonClick += (s, e2) =>
            {
                ClickAdd();
            };

            // The order matters: the Level setter sets the indent and the base width of pnLeft,
            // and SetPanelActionWidth can then add the time button's width to it. Doing it the
            // other way round would overwrite the added width.
            SetPanelInfoVisibility(_mode, _level);
            // Here _level already equals the value, so the setter's time-button branch (which
            // needs a change) does not fire; SetPanelActionWidth on the next line shows the button
            // instead.
            Level = _level;
            SetPanelActionWidth(Level, _taskState);
            // Only task rows get an editor; Add rows keep pnFill empty, so SetFocus falls back to
            // the strip.
            if (_mode.IsTaskOrSubTask())
            {
                Control c = GetControlByMode(_mode, _loadText);
                ChangeCurrentTaskControl(c);
            }

            toolStripInfo.GotFocus += (s, e2) =>
            {
            };
            GotFocus += (s, e2) =>
            {
            };
            LostFocus += (s, e2) =>
            {
            };
            toolStripButtonUpLevel.MouseEnter += (s, e5) =>
                                                                  {
                                                                      _onUpLevelToolStrip = true;
                                                                  };

            toolStripButtonUpLevel.MouseLeave += (s, e5) =>
                                                                  {
                                                                      _onUpLevelToolStrip = false;
                                                                  };
            _loading = false;
        }
        private string _loadText = String.Empty;
        /// <summary>
        /// Padding added on both sides of the measured caption when sizing an Add row's left panel.
        /// </summary>
        private int _deltaWidthForVisibleInfo = 16;
        /// <summary>
        /// Measures how wide the text would be in the item's font, fitted to the item's current
        /// size.
        /// </summary>
        private int GetToolStripDropDownTextWidth(string text, ToolStripItem toolStripItem)
        {
            var size = new Size(toolStripItem.Width, toolStripItem.Height);
            return TextRenderer.MeasureText(text, toolStripItem.Font, size).Width;
        }

        /// <summary>
        /// Without refill, the new items are added after the existing ones, so filling twice
        /// without it duplicates the list.
        /// </summary>
        public void FillDropDownItemsByMode(Mode mode,
            IEnumerable<string> extraTasks,
            bool refill = false)
        {
            if (refill)
            {
                toolStripDropDownButtonAdd.DropDownItems.Clear();
            }
            FillDropDownItemsByMode(toolStripDropDownButtonAdd, extraTasks, mode);
        }

        /// <summary>
        /// The filter drops Add and keeps only Task for an Add row, or only SubTask for a task row,
        /// so there is a single source. It gets one item captioned with its description, then one
        /// item per extra task string tagged with the same mode. For example, an Add row with
        /// extras ["a","b"] gets the Task caption, "a" and "b", all tagged Task.
        /// </summary>
        private void FillDropDownItemsByMode(ToolStripDropDownItem tsdd, IEnumerable<string> extraTasks, Mode mode)
        {
            var allSources = EnumHelper.GetEnumDescriptionsSource<Mode>().Where(m => m.Item1 != ucToolStripHolder.Mode.Add &&
                   ((mode == Mode.Add) ? (m.Item1 != Mode.SubTask) : (m.Item1 != Mode.Task)));

            foreach (var type in allSources)
            {
                AddTaskToolStripItem(tsdd, type.Item2, type.Item1);
            }

            if (extraTasks != null)
            {
                foreach (var source in allSources)
                {
                    foreach (var task in extraTasks)
                    {
                        AddTaskToolStripItem(tsdd, task, source.Item1);
                    }
                }
            }
        }

        /// <summary>
        /// The Tag carries the Mode that TaskToolStripItemHandler reads back.
        /// </summary>
        private void AddTaskToolStripItem(ToolStripDropDownItem tsdd, string text, Mode mode)
        {
            ToolStripItem tsi = tsdd.DropDownItems.Add(text);
            tsi.Tag = mode;
            tsi.Click += TaskToolStripItemHandler;
        }

        /// <summary>
        /// addMode keeps the row's mode from before the click, and _mode is only updated at the
        /// end, so AfterAdd handlers still see the old TaskMode. An Add row first swaps in an
        /// editor, preloaded with an extra task's text if one was picked, and only after the event
        /// switches its layout to task mode.
        /// </summary>
        private void TaskToolStripItemHandler(object sender, EventArgs e)
        {
            // дальше не разрешать ввод по нажатию.
            if (_taskState == TaskState.Done)
            {
                MsgBoxHelper.MsgInform("Невозможно добавить к выполненной подзадаче дочернюю. Отмените выполнение подзадачи.");
                return;
            }

            Mode addMode = _mode;
            var tm = (ToolStripItem)sender;
            Mode newMode = (Mode)tm.Tag;
            var modeDescription = EnumHelper.GetEnumDescriptionByValue<Mode>(newMode);
            string addText = string.Empty;
            // An item whose text differs from its mode's description is an extra-task item, and
            // its text becomes the new task's text. For the plain caption item, addText stays
            // empty.
            if (tm.Text != modeDescription)
            {
                addText = tm.Text;
            }
            if (_mode == Mode.Add)
            {
                ChangeCurrentTaskControl(newMode, addText);
            }

            OnAfterAdd(new AfterAddEventArgs(addMode, newMode, Level, addText));
            if (_mode == Mode.Add)
            {
                SetTaskControlsVisible(newMode);
            }
            _mode = newMode;
        }

        private void SetTaskControlsVisible(Mode mode)
        {
            SetPanelInfoVisibility(mode, Level);
            SetPanelInfoWidth(mode, Level);
            ShowTimeButtonIfNeed(Level);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Oemplus | Keys.Control))
            {
                if(_taskState == TaskState.ToDo || _taskState == TaskState.Maybe)
                    ClickAdd();
                return true; // indicate that you handled this keystroke
            }
            else if (keyData == (Keys.OemMinus | Keys.Control))
            {
                // Ctrl+Minus goes through the remove button, so its InDoing check still applies.
                toolStripButtonRemove.PerformClick();
                return true; // indicate that you handled this keystroke
            }
            else if (keyData == (Keys.Oemplus | Keys.Shift | Keys.Control))
            {
                // Ctrl+Shift+Plus only raises AfterAddSibling; where the sibling is created is up
                // to the owner.
                OnAfterAddSibling(EventArgs.Empty);
                return true;
                
            }
            else if (keyData == (Keys.D | Keys.Control))
            {
                if(_taskState == TaskState.ToDo || _taskState == TaskState.DonePartially)
                {
                    toolStripButtonDone.PerformClick();
                    return true;
                }
            }
            else if (keyData == (Keys.Z | Keys.Control))
            {
                // отмена выполнения.
                if (_taskState == TaskState.Done)
                {
                    toolStripButtonDone.PerformClick();
                    return true;
                }
            }
            else if (keyData == (Keys.Down | Keys.Control))
            {
                // Ctrl+Down and Ctrl+Up click the move buttons, which only raise AfterDown and
                // AfterUp with the row's level.
                toolStripButtonDown.PerformClick();
                return true;
            }
            else if (keyData == (Keys.Up | Keys.Control))
            {
                toolStripButtonUp.PerformClick();
                return true;
            }


            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The first drop-down item is the plain Task or SubTask entry, because
        /// FillDropDownItemsByMode adds the mode captions before any extra tasks.
        /// </summary>
        public void ClickAdd()
        {
            toolStripDropDownButtonAdd.DropDownItems[0].PerformClick();
        }

        /// <summary>
        /// showText switches the button between showing text and showing its icon; the short form
        /// is the caption and the long form the tooltip.
        /// </summary>
        public void SetTime(bool showText, string shortText, string longText)
        {

            if (showText)
            {
                toolStripButtonTime.DisplayStyle = ToolStripItemDisplayStyle.Text;
            }
            else
            {
                toolStripButtonTime.DisplayStyle = ToolStripItemDisplayStyle.Image;
            }
            toolStripButtonTime.Text = shortText;
            toolStripButtonTime.ToolTipText = longText;
        }

        private void SetPanelInfoWidth(Mode mode, int level)
        {
            if (_taskContext != ucTaskManager.TaskContext.Done)
            {
                if (mode == Mode.Add)
                {
                    // Only Add rows resize toolStripInfo as well as pnLeft; the caption's measured
                    // width gets the padding added twice.
                    pnLeft.Width = toolStripInfo.Width = toolStripLabelIndent.Width + GetToolStripDropDownTextWidth(toolStripDropDownButtonAdd.Text, toolStripDropDownButtonAdd) + 2 * _deltaWidthForVisibleInfo;
                }
                else if (mode.IsTaskOrSubTask())
                {
                    if (_taskContext == ucTaskManager.TaskContext.Archive)
                    {
                        // Archive rows show no add button; only top-level rows also keep room for
                        // the remove button, matching SetPanelInfoVisibility.
                        pnLeft.Width = toolStripLabelIndent.Width + 2;
                        if (level == 0)
                        {
                            pnLeft.Width += toolStripButtonRemove.Width;
                        }
                    }
                    else
                    {
                        if (level > 0)
                        {
                            pnLeft.Width = toolStripLabelIndent.Width + toolStripDeleteSeparator.Width + toolStripDropDownButtonAdd.Width + toolStripButtonRemove.Width + 2 + toolStripButtonUpLevel.Width;
                        }
                        else
                        {
                            pnLeft.Width = toolStripLabelIndent.Width + toolStripDeleteSeparator.Width + toolStripDropDownButtonAdd.Width + toolStripButtonRemove.Width + 2;
                        }
                    }
                }
            }
            else if (mode.IsTaskOrSubTask())
            {
                pnLeft.Width = toolStripLabelIndent.Width + 2;
            }
        }

        /// <summary>
        /// Only switches buttons on or off for the current context; a task row with a NotSet
        /// context changes nothing, and an Add row hides the whole right panel.
        /// </summary>
        private void SetPanelInfoVisibility(Mode mode, int level)
        {

            if (mode.IsTaskOrSubTask())
            {
                if (_taskContext == ucTaskManager.TaskContext.MayBe || _taskContext == ucTaskManager.TaskContext.ToDo)
                {
                    pnRight.Visible = true;
                    toolStripButtonRemove.Visible = true;
                    toolStripDeleteSeparator.Visible = true;
                    SetEditButtonVisible(false);
                }
                else if (_taskContext == ucTaskManager.TaskContext.Done)
                {
                    toolStripDropDownButtonAdd.Visible = false;
                    SetEditButtonVisible(false);
                }
                else if (_taskContext == ucTaskManager.TaskContext.Archive)
                {
                    if (level == 0)
                    {
                        toolStripButtonRemove.Visible = true;
                    }
                    toolStripDropDownButtonAdd.Visible = false;
                    SetEditButtonVisible(false);
                }
            }
            else if (mode == Mode.Add)
            {
                pnRight.Visible = false;
                SetEditButtonVisible(false);
            }

        }

        public void SetUpLevelButtonVisible()
        {
            SetUpLevelButtonVisible(_mode, Level, _taskContext);
        }

        public void SetUpLevelButtonInVisible()
        {
            toolStripButtonUpLevel.SetVisible(false);
        }

        private void SetUpLevelButtonVisible(Mode mode, int level, ucTaskManager.TaskContext context)
        {
            toolStripButtonUpLevel.SetVisible(mode.IsTaskOrSubTask() && level > 0 &&
                (context == ucTaskManager.TaskContext.MayBe || context == ucTaskManager.TaskContext.ToDo));
        }

        private void SetEditButtonVisible(bool visible)
        {
            toolStripDropDownButtonEdit.SetVisible(visible);
        }

        /// <summary>
        /// Sets which state buttons show, and their icons and tooltips, from the state and list.
        /// Moving to another list is offered only at level 0, so the MayBe button is hidden for
        /// nested rows.
        /// </summary>
        private void SetPanelActionVisibility(int level, TaskState state)
        {

            if (state == TaskState.ToDo || state == TaskState.DonePartially)
            {
                toolStripButtonMayBe.Visible = level == 0;
                if (_taskContext == ucTaskManager.TaskContext.ToDo)
                {
                    SetButtonDoneToolTipText(state);

                }
            }
            else if (state == TaskState.Maybe)
            {
                toolStripButtonMayBe.Visible = level == 0;
                if (_taskContext == ucTaskManager.TaskContext.MayBe)
                {
                    toolStripButtonMayBe.Image = Resources.if_basics_01_296833;
                    toolStripButtonMayBe.ToolTipText = "В текущие";
                    toolStripButtonDone.Visible = false;
                }
            }
            else if (state == TaskState.Done)
            {
                // A completed task's Done button shows the icon for undoing completion, whatever
                // the list.
                toolStripButtonDone.Image = Resources.if_Sed_04_2542760;
                switch (_taskContext)
                {
                    case ucTaskManager.TaskContext.ToDo:
                        SetButtonDoneToolTipText(state);
                        break;
                    case ucTaskManager.TaskContext.MayBe:
                        toolStripButtonDone.Visible = level == 0;
                        break;
                    case ucTaskManager.TaskContext.Done:
                        toolStripButtonMayBe.Visible = level == 0;
                        // In the Done list the MayBe button archives the task, matching
                        // GetTransition's Done to Archive step for that context.
                        toolStripButtonMayBe.ToolTipText = "В Архив";
                        toolStripButtonUp.Visible = false;
                        toolStripButtonDown.Visible = false;
                        toolStripButtonDone.Visible = level == 0;
                        SetButtonDoneToolTipText(state);
                        break;
                    case ucTaskManager.TaskContext.Archive:
                        toolStripButtonUp.Visible = false;
                        toolStripButtonDown.Visible = false;
                        toolStripButtonDone.Visible = false;
                        break;

                    default:
                        break;
                }
            }
            else if (state == TaskState.Archive)
            {
                // An archived task's MayBe button returns it to the Done list (GetTransition maps
                // Archive to Done), and reordering and completion are hidden.
                toolStripButtonMayBe.Visible = level == 0;
                toolStripButtonMayBe.Image = Resources.if_basics_01_296833;
                toolStripButtonMayBe.ToolTipText = "В Сделано";
                toolStripButtonUp.Visible = false;
                toolStripButtonDown.Visible = false;
                toolStripButtonDone.Visible = false;
            }

        }

        /// <summary>
        /// Установка ширины панели статусов, зависит от того, какие кнопки видимы и от уровня подзадачи
        /// </summary>
        /// <param name="level"></param>
        private void SetPanelActionWidth(int level, TaskState state)
        {
            if (_taskContext == ucTaskManager.TaskContext.MayBe)
            {
                pnRight.Width = toolStripButtonUp.Width + toolStripButtonDown.Width + toolStripButtonMayBe.Width + 3;
                if (level == 0)
                {
                    pnRight.Width = toolStripButtonUp.Width + toolStripButtonDown.Width + toolStripButtonMayBe.Width + 3;
                }
            }
            else if (_taskContext == ucTaskManager.TaskContext.Done)
            {
                pnRight.Width = toolStripButtonDone.Width + toolStripButtonMayBe.Width + 3;
            }
            else if (_taskContext == ucTaskManager.TaskContext.Archive)
            {
                pnRight.Width = toolStripButtonMayBe.Width + 3;
            }

            // Add rows get the time button later, from SetTaskControlsVisible once they become
            // task rows.
            if (_mode != Mode.Add)
            {
                ShowTimeButtonIfNeed(level);
            }
        }

        /// <summary>
        /// Whether the button is needed is decided by the context's NeedShowTimeButton for the
        /// given level.
        /// </summary>
        private void ShowTimeButtonIfNeed(int level)
        {
            if (_taskContext.NeedShowTimeButton(level))
            {
                ShowTimeButton();
            }
        }

        /// <summary>
        /// Adds to pnLeft's current width instead of recomputing it, so it must run after the width
        /// has been set, and each call widens the panel again.
        /// </summary>
        private void ShowTimeButton()
        {
            toolStripButtonTime.Visible = true;
            pnLeft.Width += toolStripButtonTime.Width;
        }

        /// <summary>
        /// The TaskState setter updates the editor's colour and read-only state only if the state
        /// really changes; then the Done icon and tooltip follow the new state.
        /// </summary>
        public void SetTaskStateParams(TaskState stateAfterSave, ChangeStateAction action)
        {
            TaskState = stateAfterSave;
            SetTaskStateImage(stateAfterSave, action);            
            SetButtonDoneToolTipText(stateAfterSave);
        }

        public void SetButtonDoneToolTipText(TaskState taskState)
        {
            switch (taskState)
            {
                case TaskState.ToDo:
                case TaskState.DonePartially:
                    toolStripButtonDone.ToolTipText = "Пометить как выполненную";
                    if (Level == 0)
                    {
                        toolStripButtonDone.ToolTipText += ", перенести в Сделано";
                    }
                    break;
                case TaskState.Done:
                    toolStripButtonDone.ToolTipText = "Отменить выполнение";                                        
                    break;
                default:
                    throw new NotImplementedException();

            }
        }

        /// <summary>
        /// Only nested rows swap the Done icon here; level 0 rows keep theirs. DonePartially leaves
        /// the icon as it is, and any action other than DoneState throws.
        /// </summary>
        public void SetTaskStateImage(TaskState value, ChangeStateAction action)
        {
            if (action == ChangeStateAction.DoneState)
            {
                switch (value)
                {
                    case TaskState.DonePartially:
                        break;
                    case TaskState.Done:
                        if (Level != 0)
                            toolStripButtonDone.Image = Resources.if_Sed_04_2542760;
                        break;
                    case TaskState.ToDo://установка картинки должна зависеть от уровня
                        if (Level != 0)
                            toolStripButtonDone.Image = Resources.if_checkmark_309092;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                throw new NotImplementedException();
            }
        }
        private void ChangeCurrentTaskControl(Mode mode, string loadText = "")
        {
            Control curControl = GetControlByMode(mode, loadText);
            ChangeCurrentTaskControl(curControl);
        }

        /// <summary>
        /// Replaces whatever pnFill holds and docks the new control so it fills the gap between the
        /// left and right panels.
        /// </summary>
        private void ChangeCurrentTaskControl(Control curControl)
        {
            pnFill.Controls.Clear();
            curControl.Dock = DockStyle.Fill;
            pnFill.Controls.Add(curControl);
        }

        /// <summary>
        /// Gives focus to the editor if one exists, otherwise to the left strip.
        /// </summary>
        public void SetFocus()
        {
            if (pnFill.Controls.Count > 0)
            {
                GetTaskControl().SetFocus();
            }
            else
            {
                toolStripInfo.Focus();
            }
        }

        /// <summary>
        /// Reads and writes the editor's text, so it is only usable on a row that has an editor; on
        /// an empty Add row the Controls[0] lookup throws.
        /// </summary>
        public string TaskText
        {
            get
            {
                return GetTaskControl().TaskText;
            }
            set
            {
                GetTaskControl().TaskText = value;
            }
        }

        /// <summary>
        /// The cast holds because GetControlByMode only ever creates ucToolStripTask.
        /// </summary>
        private ucToolStripTask GetTaskControl()
        {
            return (ucToolStripTask)pnFill.Controls[0];
        }

        /// <summary>
        /// The editor gets the current state and two callbacks, GetChangeDecor and
        /// GetReadOnlyState, so it can ask this holder for its text colour and read-only flag for
        /// any state.
        /// </summary>
        private Control GetControlByMode(Mode mode, string loadText = "")
        {
            switch (mode)
            {
                case Mode.Task:
                case Mode.SubTask:
                    var tc = new ucToolStripTask(loadText, _taskState, GetChangeDecor, GetReadOnlyState);
                    // After an edit, NeedSave is raised with the current state and the LostFocus
                    // reason, and a handler's Cancel is copied back to the editor's event args.
                    // AfterLostFocus is raised even when nothing changed.
                    tc.AfterLostFocus += (s, e) =>
                    {
                        // лучше здесь не проверять\обновлять состояние! иначе теряется управление
                        if (e.IsChanged) // доп проверка - была некорректность для сворачивания родителей
                        {

                            var eNeedSave = new NeedSaveEventArgs(e.Text, Level, _taskState);
                            OnNeedSave(eNeedSave);
                            e.Cancel = eNeedSave.Cancel;
                        }
                        OnAfterLostFocus(EventArgs.Empty);
                        // The up-level button is hidden on blur unless the pointer is on it, so a
                        // click on it still works.
                        if (!_onUpLevelToolStrip) toolStripButtonUpLevel.SetVisible(false);
                    };
                    tc.AfterGotFocus += (s, e) => { OnAfterGotFocus(e); };
                    return tc;
                default:
                    throw new NotImplementedException();

            }
        }

        /// <summary>
        /// Blocked while a timer runs. The target state and tooltip are worked out in advance and
        /// sent with the Action reason; _taskState itself is only changed later, through
        /// SetTaskStateParams or the TaskState setter.
        /// </summary>
        private void toolStripButtonDone_Click(object sender, EventArgs e)
        {
            if (InDoing)
            {
                MsgBoxHelper.MsgInform("Невозможно отметить задачу как выполненную, пока запущен таймер на ее выполнение. Остановите таймер.");
                return;
            }
            SetFocus();
            TaskState stateAfterSave = GetTransition(_taskState, ChangeStateAction.DoneState);
            SetButtonDoneToolTipText(stateAfterSave);
            RaiseOnNeedSave(stateAfterSave, NeedSaveEventArgs.SaveReason.Action);
        }

        private void toolStripButtonMayBe_Click(object sender, EventArgs e)
        {
            TaskState stateAfterSave = GetTransition(_taskState, ChangeStateAction.MayBeState);
            RaiseOnNeedSave(stateAfterSave, NeedSaveEventArgs.SaveReason.Action);
        }

        /// <summary>
        /// Sends the text with a requested state, for button actions; the overload below sends the
        /// current state with the LostFocus reason.
        /// </summary>
        private void RaiseOnNeedSave(TaskState desiredState, NeedSaveEventArgs.SaveReason reason)
        {
            OnNeedSave(new NeedSaveEventArgs(GetTaskControl().TaskText, Level, desiredState, reason));
        }

        private void RaiseOnNeedSave()
        {
            OnNeedSave(new NeedSaveEventArgs(GetTaskControl().TaskText, Level, _taskState));
        }

        public TaskState GetTransition(TaskState initialState, ChangeStateAction action)
        {
            bool toDoOrDonePartially = initialState == TaskState.ToDo || initialState == TaskState.DonePartially;
            
            switch (action)
            {
                case ChangeStateAction.DoneState:
                    if (toDoOrDonePartially)
                    {
                        return TaskState.Done;
                    }
                    else
                    {
                        return TaskState.ToDo;
                    }

                case ChangeStateAction.MayBeState:

                    if (_taskContext == ucTaskManager.TaskContext.MayBe || _taskContext == ucTaskManager.TaskContext.ToDo)
                    {
                        if (toDoOrDonePartially)
                        {
                            return TaskState.Maybe;
                        }
                        else
                        {
                            return TaskState.ToDo;
                        }
                    }

                    if (_taskContext == ucTaskManager.TaskContext.Done || _taskContext == ucTaskManager.TaskContext.Archive)
                    {
                        if (initialState == TaskState.Done)
                        {
                            return TaskState.Archive;
                        }
                        else
                        {
                            return TaskState.Done;
                        }
                    }

                    throw new NotImplementedException();

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Text in the Done and Archive lists is always read-only; in other lists it is read-only
        /// only once the task is Done.
        /// </summary>
        private bool GetReadOnlyState(TaskState state)
        {
            if (_taskContext == ucTaskManager.TaskContext.Done || _taskContext == ucTaskManager.TaskContext.Archive)
                return true;

            return state == TaskState.Done;

        }

        private Color GetChangeDecor(TaskState state)
        {
            if (state == TaskState.Done || state == TaskState.Archive)
            {
                if (_taskContext == ucTaskManager.TaskContext.ToDo)
                {
                    return Color.Gray;
                }
                else
                {
                    return SystemColors.ControlText;
                }

            }

            if (state == TaskState.DonePartially)
            {
                if (_taskContext == ucTaskManager.TaskContext.ToDo)
                {
                    return Color.Red;
                }
                return SystemColors.ControlText;
            }

            return SystemColors.ControlText;
        }

        /// <summary>
        /// Removing is blocked while a timer runs; the owner handles Remove and does the actual
        /// removal.
        /// </summary>
        private void toolStripButtonRemove_Click(object sender, EventArgs e)
        {
            if (InDoing)
            {
                MsgBoxHelper.MsgInform("Невозможно удалить задачу, пока запущен таймер на ее выполнение. Остановите таймер.");
                return;
            }
            OnRemove(EventArgs.Empty);
        }

        /// <summary>
        /// The move events carry the row's level at the moment of the click.
        /// </summary>
        private void toolStripButtonUp_Click(object sender, EventArgs e)
        {
            OnAfterUp(new AfterMoveEventArgs(_level));
        }

        private void toolStripButtonDown_Click(object sender, EventArgs e)
        {
            OnAfterDown(new AfterMoveEventArgs(_level));
        }

        /// <summary>
        /// None of these events change the tree themselves; the owner subscribes and does the work.
        /// </summary>
        public event EventHandler Remove;
        public event EventHandler<AfterAddEventArgs> AfterAdd;
        public event EventHandler<NeedSaveEventArgs> NeedSave;
        public event EventHandler<AfterMoveEventArgs> AfterUp;
        public event EventHandler<AfterMoveEventArgs> AfterDown;
        public event EventHandler AfterGotFocus;
        public event EventHandler AfterLostFocus;
        public event EventHandler<ClickTimeButtonEventArgs> ClickTimeButton;
        public event EventHandler AfterAddSibling;
        public event EventHandler LevelUp;

        /// <summary>
        /// Carries this holder's Tag so the handler can tell which row was clicked.
        /// </summary>
        public class ClickTimeButtonEventArgs : EventArgs
        {
            public ClickTimeButtonEventArgs(object tag)
            {
                Tag = tag;
            }
            public object Tag { get; private set; }
        }

        public class AfterMoveEventArgs : EventArgs
        {
            public AfterMoveEventArgs(int level)
            {
                Level = level;
            }

            public int Level { get; private set; }
        }

        /// <summary>
        /// Derives from CancelEventArgs so a handler can veto a save; the three-argument
        /// constructor sets the LostFocus reason.
        /// </summary>
        public class NeedSaveEventArgs : CancelEventArgs
        {
            public enum SaveReason
            {
                NotSet,
                LostFocus,
                Action
            }

            public NeedSaveEventArgs(string text, int level, TaskState state)
                : this(text, level, state, SaveReason.LostFocus)
            {

            }

            public NeedSaveEventArgs(string text, int level, TaskState state, SaveReason reason)
            {
                Text = text;
                Level = level;
                State = state;
                Reason = reason;
            }

            /// <summary>
            /// Unlike the other properties, State has a public setter, so a handler can change it.
            /// </summary>
            public TaskState State
            {
                get;
                set;
            }
            public string Text { get; private set; }
            public int Level { get; private set; }

            public SaveReason Reason { get; private set; }
        }

        /// <summary>
        /// AddMode is this row's mode before the pick, NewMode the chosen one, and TaskText is
        /// empty for a plain caption item.
        /// </summary>
        public class AfterAddEventArgs : EventArgs
        {
            public AfterAddEventArgs(Mode addMode, Mode newMode, int level, string taskText)
            {
                AddMode = addMode;
                NewMode = newMode;
                Level = level;
                TaskText = taskText;
            }
            public Mode AddMode { get; private set; }
            public Mode NewMode { get; private set; }
            public int Level { get; private set; }
            public string TaskText { get; private set; }
        }

        /// <summary>
        /// Each assignment resets the indent (level 2 gives 100 pixels), the left width and the
        /// action buttons. The time button is added only when the level really changes to 0 and the
        /// context needs it, and then it shows the NotSet time in icon form.
        /// </summary>
        public int Level
        {
            get { return _level; }
            set
            {
                bool changed = false;
                if (_level != value)
                {
                    changed = true;
                }
                _level = value;
                toolStripLabelIndent.Width = value * 50;
                SetPanelInfoWidth(_mode, value);
                SetPanelActionVisibility(value, _taskState);
                if (value == 0)
                {
                    if (changed && _taskContext.NeedShowTimeButton(value))
                    {
                        ShowTimeButton();
                        var t = new TimeUnitsBase(TimesType.NotSet);
                        SetTime(false, t.GetShort(), t.ToString());
                    }

                }
            }
        }

        /// <summary>
        /// Passing a new value needs an editor, because the editor's colour and read-only state are
        /// updated through it; setting the same value only stores it.
        /// </summary>
        public TaskState TaskState
        {
            get
            {
                return _taskState;
            }
            set
            {
                if (_taskState != value)
                {
                    GetTaskControl().ChangeTextDecor(value);
                    GetTaskControl().ChangeReadOnlyState(value);
                }

                _taskState = value;
            }
        }

        public bool IsNew { get; set; }

        public Mode TaskMode
        {
            get
            {
                return _mode;
            }
        }
        /// <summary>
        /// Set by the owner while a timer runs for this task; it stops completion and removal.
        /// </summary>
        public bool InDoing { get; set; }

        /// <summary>
        /// Each On* method copies the event to a local before the null check, so an unsubscribe
        /// between the check and the call can't make the call fail on null.
        /// </summary>
        protected virtual void OnAfterUp(AfterMoveEventArgs e)
        {
            var handler = AfterUp;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnAfterDown(AfterMoveEventArgs e)
        {
            var handler = AfterDown;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnNeedSave(NeedSaveEventArgs e)
        {
            var handler = NeedSave;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnRemove(EventArgs e)
        {
            var handler = Remove;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnAfterAdd(AfterAddEventArgs e)
        {
            var handler = AfterAdd;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnAfterGotFocus(EventArgs e)
        {
            var handler = AfterGotFocus;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnAfterLostFocus(EventArgs e)
        {
            var handler = AfterLostFocus;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnClickTimeButton(ClickTimeButtonEventArgs e)
        {
            var handler = ClickTimeButton;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnAfterAddSibling(EventArgs e)
        {
            var handler = AfterAddSibling;
            if (handler != null)
                handler(this, e);
        }

        protected virtual void OnLevelUp(EventArgs e)
        {
            var handler = LevelUp;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Passes this control's Tag, which lets the handler identify the row.
        /// </summary>
        private void toolStripButtonTime_Click(object sender, EventArgs e)
        {
            OnClickTimeButton(new ClickTimeButtonEventArgs(Tag));
        }

        private void toolStripButtonUpLevel_Click(object sender, EventArgs e)
        {
            OnLevelUp(EventArgs.Empty);
        }

        /// <summary>
        /// Designer container for components; Dispose releases it when disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: pnAll fills the control and holds pnFill (Fill), pnRight (Right) and
        /// pnLeft (Left). pnFill is added first, so it is docked last and takes the space left
        /// between the side panels.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucToolStripHolder));
            this.pnAll = new System.Windows.Forms.Panel();
            this.pnFill = new System.Windows.Forms.Panel();
            this.pnRight = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonUp = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDown = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMayBe = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDone = new System.Windows.Forms.ToolStripButton();
            this.pnLeft = new System.Windows.Forms.Panel();
            this.toolStripInfo = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.toolStripDeleteSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButtonAdd = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripDropDownButtonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpLevel = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabelIndent = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonTime = new System.Windows.Forms.ToolStripButton();
            this.pnAll.SuspendLayout();
            this.pnRight.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.pnLeft.SuspendLayout();
            this.toolStripInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnAll
            // 
            this.pnAll.Controls.Add(this.pnFill);
            this.pnAll.Controls.Add(this.pnRight);
            this.pnAll.Controls.Add(this.pnLeft);
            this.pnAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnAll.Location = new System.Drawing.Point(0, 0);
            this.pnAll.Name = "pnAll";
            this.pnAll.Size = new System.Drawing.Size(450, 27);
            this.pnAll.TabIndex = 0;
            // 
            // pnFill
            // 
            this.pnFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnFill.Location = new System.Drawing.Point(239, 0);
            this.pnFill.Name = "pnFill";
            this.pnFill.Size = new System.Drawing.Size(128, 27);
            this.pnFill.TabIndex = 0;
            // 
            // pnRight
            // 
            this.pnRight.Controls.Add(this.toolStrip1);
            this.pnRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnRight.Location = new System.Drawing.Point(367, 0);
            this.pnRight.Name = "pnRight";
            this.pnRight.Size = new System.Drawing.Size(83, 27);
            this.pnRight.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonUp,
            this.toolStripButtonDown,
            this.toolStripButtonMayBe,
            this.toolStripButtonDone});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(83, 25);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonUp
            // 
            this.toolStripButtonUp.AutoSize = false;
            this.toolStripButtonUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUp.Image = Resources.if_basics_03_296829;
            this.toolStripButtonUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUp.Name = "toolStripButtonUp";
            this.toolStripButtonUp.Size = new System.Drawing.Size(18, 22);
            this.toolStripButtonUp.Text = "toolStripButtonUp";
            this.toolStripButtonUp.ToolTipText = "Вверх";
            this.toolStripButtonUp.Click += new System.EventHandler(this.toolStripButtonUp_Click);
            // 
            // toolStripButtonDown
            // 
            this.toolStripButtonDown.AutoSize = false;
            this.toolStripButtonDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDown.Image = Resources.if_basics_04_296827;
            this.toolStripButtonDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDown.Name = "toolStripButtonDown";
            this.toolStripButtonDown.Size = new System.Drawing.Size(18, 20);
            this.toolStripButtonDown.Text = "toolStripButtonDown";
            this.toolStripButtonDown.ToolTipText = "Вниз";
            this.toolStripButtonDown.Click += new System.EventHandler(this.toolStripButtonDown_Click);
            // 
            // toolStripButtonMayBe
            // 
            this.toolStripButtonMayBe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonMayBe.Image = Resources.if_basics_02_296831;
            this.toolStripButtonMayBe.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMayBe.Name = "toolStripButtonMayBe";
            this.toolStripButtonMayBe.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonMayBe.Text = "В Может быть";
            this.toolStripButtonMayBe.Visible = false;
            this.toolStripButtonMayBe.Click += new System.EventHandler(this.toolStripButtonMayBe_Click);
            // 
            // toolStripButtonDone
            // 
            this.toolStripButtonDone.AutoSize = false;
            this.toolStripButtonDone.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDone.Image = Resources.if_checkmark_309092;
            this.toolStripButtonDone.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDone.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDone.Name = "toolStripButtonDone";
            this.toolStripButtonDone.Size = new System.Drawing.Size(19, 20);
            this.toolStripButtonDone.Text = "toolStripButton1";
            this.toolStripButtonDone.Click += new System.EventHandler(this.toolStripButtonDone_Click);
            // 
            // pnLeft
            // 
            this.pnLeft.Controls.Add(this.toolStripInfo);
            this.pnLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnLeft.Location = new System.Drawing.Point(0, 0);
            this.pnLeft.Name = "pnLeft";
            this.pnLeft.Size = new System.Drawing.Size(239, 27);
            this.pnLeft.TabIndex = 0;
            // 
            // toolStripInfo
            // 
            this.toolStripInfo.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRemove,
            this.toolStripDeleteSeparator,
            this.toolStripDropDownButtonAdd,
            this.toolStripButtonTime,
            this.toolStripDropDownButtonEdit,
            this.toolStripButtonUpLevel,
            this.toolStripLabelIndent});
            this.toolStripInfo.Location = new System.Drawing.Point(0, 0);
            this.toolStripInfo.Name = "toolStripInfo";
            this.toolStripInfo.Size = new System.Drawing.Size(239, 25);
            this.toolStripInfo.TabIndex = 1;
            this.toolStripInfo.Text = "toolStrip1";
            // 
            // toolStripButtonRemove
            // 
            this.toolStripButtonRemove.AutoSize = false;
            this.toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRemove.Image = Resources.if_minus_1540160;
            this.toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRemove.Name = "toolStripButtonRemove";
            this.toolStripButtonRemove.Size = new System.Drawing.Size(19, 22);
            this.toolStripButtonRemove.Text = "Удалить";
            this.toolStripButtonRemove.Visible = false;
            this.toolStripButtonRemove.Click += new System.EventHandler(this.toolStripButtonRemove_Click);
            // 
            // toolStripDeleteSeparator
            // 
            this.toolStripDeleteSeparator.Name = "toolStripDeleteSeparator";
            this.toolStripDeleteSeparator.Size = new System.Drawing.Size(6, 25);
            this.toolStripDeleteSeparator.Visible = false;
            // 
            // toolStripDropDownButtonAdd
            // 
            this.toolStripDropDownButtonAdd.AutoSize = false;
            this.toolStripDropDownButtonAdd.Image = Resources.if_plus_1540157;
            this.toolStripDropDownButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonAdd.Name = "toolStripDropDownButtonAdd";
            this.toolStripDropDownButtonAdd.Size = new System.Drawing.Size(31, 22);
            this.toolStripDropDownButtonAdd.ToolTipText = "Добавить";
            // 
            // toolStripDropDownButtonEdit
            // 
            this.toolStripDropDownButtonEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButtonEdit.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripDropDownButtonEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButtonEdit.Image")));
            this.toolStripDropDownButtonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButtonEdit.Name = "toolStripDropDownButtonEdit";
            this.toolStripDropDownButtonEdit.Size = new System.Drawing.Size(23, 22);
            this.toolStripDropDownButtonEdit.Text = "I";
            // 
            // toolStripButtonUpLevel
            // 
            this.toolStripButtonUpLevel.AutoSize = false;
            this.toolStripButtonUpLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUpLevel.Image = Resources.if_basics_07_296828;
            this.toolStripButtonUpLevel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpLevel.Name = "toolStripButtonUpLevel";
            this.toolStripButtonUpLevel.Size = new System.Drawing.Size(19, 22);
            this.toolStripButtonUpLevel.Text = "Поднять на уровень вверх";
            this.toolStripButtonUpLevel.Visible = false;
            this.toolStripButtonUpLevel.Click += new System.EventHandler(this.toolStripButtonUpLevel_Click);
            // 
            // toolStripLabelIndent
            // 
            this.toolStripLabelIndent.AutoSize = false;
            this.toolStripLabelIndent.Name = "toolStripLabelIndent";
            this.toolStripLabelIndent.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripButtonTime
            // 
            this.toolStripButtonTime.AutoSize = false;
            this.toolStripButtonTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTime.Image = Resources.if_General___Office_47_1471091;
            this.toolStripButtonTime.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTime.Name = "toolStripButtonTime";
            this.toolStripButtonTime.Size = new System.Drawing.Size(35, 22);
            this.toolStripButtonTime.Text = "Задайте время";
            this.toolStripButtonTime.Visible = false;
            this.toolStripButtonTime.Click += new System.EventHandler(this.toolStripButtonTime_Click);
            // 
            // ucToolStripHolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnAll);
            this.Name = "ucToolStripHolder";
            this.Size = new System.Drawing.Size(450, 27);
            this.Load += new System.EventHandler(this.ucToolStripHolder_Load);
            this.pnAll.ResumeLayout(false);
            this.pnRight.ResumeLayout(false);
            this.pnRight.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.pnLeft.ResumeLayout(false);
            this.pnLeft.PerformLayout();
            this.toolStripInfo.ResumeLayout(false);
            this.toolStripInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnAll;
        private System.Windows.Forms.Panel pnFill;
        private System.Windows.Forms.Panel pnRight;
        private System.Windows.Forms.Panel pnLeft;
        private System.Windows.Forms.ToolStrip toolStripInfo;
        private System.Windows.Forms.ToolStripButton toolStripButtonRemove;
        private System.Windows.Forms.ToolStripSeparator toolStripDeleteSeparator;
        /// <summary>
        /// Empty spacer whose width, set by Level, indents the row.
        /// </summary>
        private System.Windows.Forms.ToolStripLabel toolStripLabelIndent;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonUp;
        private System.Windows.Forms.ToolStripButton toolStripButtonDown;
        private System.Windows.Forms.ToolStripButton toolStripButtonDone;
        private System.Windows.Forms.ToolStripButton toolStripButtonMayBe;
        /// <summary>
        /// A split button: the main area runs ClickAdd (wired in Load), and the arrow opens the
        /// list filled by FillDropDownItemsByMode.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton toolStripDropDownButtonAdd;
        private System.Windows.Forms.ToolStripButton toolStripDropDownButtonEdit;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpLevel;
        private System.Windows.Forms.ToolStripButton toolStripButtonTime;

    }
}
