/*
 * Shows a grid of project summaries on the left and the tasks of the selected project on the
 * right, in ucTManager. Selecting a row reads that project's file on a worker thread and hands the
 * result to ucTManager. When ucTManager raises NeedSave, the form writes _curProject through
 * _oneProjectService, stamps the row's UpdDate and rewrites the whole summary list with SaveAll;
 * adding, editing and deleting projects also ends in SaveAll. Countdown timers for the task in
 * progress live in _timerTasks, keyed by project id. Their continuations run on _uiScheduler, show
 * an alert, restart or finish, and then refresh the in-progress checkbox and the record/stop
 * button.
 */
using AK.WinForms.Messages;
using AK.WinForms.Utility.ControlUtils;
using AK.Utility.PropertyNameExtensions;
using AK.WinForms.Utility;
using ProjectTaskTree.Common;
using ProjectTaskTree.Common.Log;
using ProjectTaskTree.Extensions;
using ProjectTaskTree.Model;
using ProjectTaskTree.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// The fully loaded project shown in ucTManager. LoadProject replaces it, and both the
		/// NeedSave handler and blnEdit_Click write it back to its file.
		/// </summary>
		private Project _curProject;
		private XMLOneProjectService _oneProjectService;
		private XMLProjectsService _projectsService;
		/// <summary>
		/// Summary list bound to selGrid and saved as a whole by _projectsService.SaveAll. It stays
		/// null when GetAll returns no list.
		/// </summary>
		private List<ProjectView> _projectSource;
		/// <summary>
		/// Incremented by each LoadProject call so that a slower, older read can be recognised and
		/// dropped. Example: selecting A and then B gives them numbers 1 and 2; when A's read
		/// finishes, _loadNumber is already 2, so A's result is ignored.
		/// </summary>
		private int _loadNumber;

		private TimesConverter _timeConverter;
		private ITimePartProvider _timePartProvider;
		/// <summary>
		/// Captured at the end of frmMain_Load from the UI synchronization context, so timer
		/// continuations can touch controls.
		/// </summary>
		private TaskScheduler _uiScheduler;
		/// <summary>
		/// Looked up by project id: btnDoingTask_Click adds an entry only when none exists for the
		/// current project, and AfterTaskFinished removes entries by id. Created at the end of
		/// frmMain_Load, and every handler that reads it expects it to be set.
		/// </summary>
		private List<TimerTask> _timerTasks;

		/// <summary>
		/// btnDoingTask switches between these two tooltips, together with its record or stop
		/// image, depending on whether the current project has a running timer.
		/// </summary>
		private const string RECORD_TOOLTIP = "Установить время и запустить таймер";
		private const string STOP_TOOLTIP = "Остановить таймер";

		public frmMain()
		{
			InitializeComponent();

			// _timePartProvider must be set here, before any read of TimeConverter, because the
			// converter is built from it on first use.
			_oneProjectService = new XMLOneProjectService();
			_projectsService = new XMLProjectsService("Projects.xml");
			_timePartProvider = new SettingsTimePartProvider();
		}

		private void frmMain_Load(object sender, EventArgs e)
		{
			// ucTManager receives its time services and empty (NotSet) filters before any project
			// is loaded, because loading and RefreshTimes use them.
			ucTManager.TimePartProvider = _timePartProvider;
			ucTManager.TimeConverter = TimeConverter;
			ucTManager.NotLessTimeUnitsFilter = new TimeUnitsBase(TimesType.NotSet);
			ucTManager.NotMoreTimeUnitsFilter = new TimeUnitsBase(TimesType.NotSet);

			// Filters
			ucTFTasks.SetFilter += (s, e1) =>
			{
				// The dialog is seeded with the current bounds. On OK, both bounds are replaced
				// from the dialog, and the filter is then switched on or off depending on whether
				// either bound has units.
				using (var frmTimeFilter = new frmTimeFilter(ucTManager.NotMoreTimeUnitsFilter, ucTManager
					.NotLessTimeUnitsFilter,
					_timePartProvider, TimeConverter))
				{
					if (frmTimeFilter.ShowDialog() == DialogResult.OK)
					{
						ucTManager.NotLessTimeUnitsFilter = frmTimeFilter.GetNotLessTimeUnits();
						ucTManager.NotMoreTimeUnitsFilter = frmTimeFilter.GetNotMoreTimeUnits();
						// At least one bound is set, so the filter is marked applied and the times
						// are redrawn. The checkbox state is recomputed because an applied time
						// filter disables it.
						if(ucTManager.NotLessTimeUnitsFilter.HasUnits || ucTManager.NotMoreTimeUnitsFilter.HasUnits)
						{
							if (!ucTManager.ToDoTimeFilterApplied)
								ucTManager.ToDoTimeFilterApplied = true;

							SetChkExtTaskInProEnabledState();
							ucTManager.RefreshTimes();
							ucTFTasks.SetEnabled(true);
							ucTFTasks.SetApplied();
							ucTFTasks.SetFilterToolTip(GetFilterTimeText(ucTManager.NotLessTimeUnitsFilter, ucTManager.NotMoreTimeUnitsFilter));
						}
						else
						{
							// Both bounds are empty. Times are redrawn only if a filter was
							// applied until now, and the filter control is then disabled.
							if (ucTManager.ToDoTimeFilterApplied)
								ucTManager.RefreshTimes();
							ucTFTasks.SetEnabled(false);
							ucTFTasks.SetFilterToolTip(string.Empty);
							ucTManager.ToDoTimeFilterApplied = false;
							SetChkExtTaskInProEnabledState();
						}
					}
				}
			};
			// Toggles the existing bounds on or off without opening the dialog, then redraws and
			// updates the tooltip and the checkbox state.
			ucTFTasks.FilterChanged += (s, e1) =>
			{
				ucTManager.ToDoTimeFilterApplied = e1.Applied;
				ucTManager.RefreshTimes();
				ucTFTasks.SetFilterToolTip(GetFilterTimeText(ucTManager.NotLessTimeUnitsFilter, ucTManager.NotMoreTimeUnitsFilter));
				SetChkExtTaskInProEnabledState();
			};

			// GetAll returns either a list in Item1 or an error in Item2. When neither is set, the
			// grid stays unbound.
			var repoGetAllProjectsResult = _projectsService.GetAll();
			if (repoGetAllProjectsResult.Item1 != null)
			{
				_projectSource = repoGetAllProjectsResult.Item1;
				IniProjectSource();
				IniProjectLayout();
				// When the grid comes up with no selected row, selecting the current one makes
				// sure a row is selected. Selecting a row raises SelectionChanged, which is what
				// loads a project.
				if (selGrid.DataGrid.SelectedRows.Count == 0)
					if (selGrid.DataGrid.CurrentRow != null)
						selGrid.DataGrid.CurrentRow.Selected = true;
			}
			else if (repoGetAllProjectsResult.Item2 != null)
			{
				MsgBoxHelper.MsgErr(repoGetAllProjectsResult.Item2);
			}

			ucTManager.NeedSave += (s, e1) =>
			{
				// A failed save that carries an error sets Cancel, so that ucTManager can tell the
				// save did not happen. A failed save without an error is ignored.
				var saveProjectResult = _oneProjectService.SaveProject(_curProject);
				if (!saveProjectResult.Item1)
				{
					if (saveProjectResult.Item2 != null)
					{
						MsgBoxHelper.MsgErr(saveProjectResult.Item2);
						e1.Cancel = true;
						return;
					}
				}
				else
				{
					// After a successful save, the summary row's UpdDate is stamped and the list
					// is rewritten so the grid shows the new change time.
					var curPV = selGrid.GetCurrentObject();
					curPV.UpdDate = DateTime.Now;
					SaveProjectViewSource();
				}
			};
			// Перейти с панели задач вверх (через начальную задачу нет перехода).
			ucTManager.TabEvent += (s, e1) =>
			{
				SetSelGridFocus();
			};
			// Перезаписать начальее значения в Форме из ucTaskManager по возвращению фокуса обратно на focusedTaskHolder
			ucTManager.AfterTaskHolderGotFocus += (s, e1) =>
			{
				// The date, in-progress state and reference come from the task that just got
				// focus.
				SetTaskInfo(e1.DC, e1.DU, e1.InPro);
				// Для устранения дрожания после изменения значения времени: (значение времени может быть < чем кол-во букв 2), так что ширина label2 также меняется.
				pnChangeTime.Width = label4.Width;
				pnChangeTimeValue.Width = label2.Width;
				// Both inner panels are docked right, so the outer width is the sum of their
				// widths.
				pnTimeInfo.Width = pnChangeTimeValue.Width + pnChangeTime.Width;
				// The link button is usable only when the task has a non-empty reference.
				btnGoToLink.Enabled = !string.IsNullOrEmpty(e1.Ref);
			};
			ucTManager.AfterTaskContextChanged += (s, e1) =>
			{
				pnTime.Visible = e1.CurContext == ucTaskManager.TaskContext.ToDo;
				pnCopyTask.Visible = e1.CurContext == ucTaskManager.TaskContext.ToDo || e1.CurContext == ucTaskManager.TaskContext.MayBe;
				switch (e1.CurContext)
				{
					case ucTaskManager.TaskContext.ToDo:
					case ucTaskManager.TaskContext.MayBe:
						label4.Text = "Изм.:";
						break;
					case ucTaskManager.TaskContext.Done:
						label4.Text = "Помещена в Сделано:";
						break;
					case ucTaskManager.TaskContext.Archive:
						label4.Text = "Помещена в Архив:";
						break;
				}
				// The caption text may have changed length, so its column and the outer panel are
				// resized to fit it.
				pnChangeTime.Width = label4.Width;
				pnTimeInfo.Width = pnChangeTimeValue.Width + pnChangeTime.Width;
			};
			ucTManager.AfterToDoTextFilterApplied += (s, e1) =>
			{
				// The checkbox state is recomputed only while the checkbox is shown, because it
				// depends on whether the text filter is applied.
				if (chkExtTaskInPro.Visible)
					SetChkExtTaskInProEnabledState();
			};

			// Тест
			splitContainer1.LostFocus += (s, e1) =>
			{
			};
			if (splitContainer1.ActiveControl != null)
			{
				splitContainer1.ActiveControl.LostFocus += (s, e1) =>
				{
				};
				splitContainer1.ActiveControl.GotFocus += (s, e1) =>
				{
				};
			}
			// Тест
			splitContainer1.GotFocus += (s, e1) =>
			{
				try
				{
					// Setting ActiveControl to null and then focusing the previous child again
					// sends focus back into the control that last held it inside the split
					// container.
					var ctrl = splitContainer1.ActiveControl;
					splitContainer1.ActiveControl = null;
					ctrl.Focus();
				}
				catch (Exception)
				{
					// Для устранения OutOfRangeException при попытке установить фокус на панель с колонками
				}
			};
			// Colors - Selected Cell Style - Selection Background
			selGrid.GotFocus += (s, e1) =>
			{
				selGrid.DataGrid.SetFocusedSelectionColors();
			};
			// Besides dimming the selection, this calls SetSelGridFocus, which puts focus back on
			// the inner DataGrid whenever it has rows.
			selGrid.LostFocus += (s, e1) =>
			{
				selGrid.DataGrid.SetNotFocusedSelectionColors();
				SetSelGridFocus();
			};
			selGrid.DataGrid.LostFocus += (s, e1) =>
			{
				selGrid.DataGrid.SetNotFocusedSelectionColors();
			};
			selGrid.DataGrid.GotFocus += (s, e1) =>
			{
				selGrid.DataGrid.SetFocusedSelectionColors();
			};

			// Restores the window state saved in frmMain_FormClosing, where Minimized is always
			// stored as Normal.
			WindowState = (FormWindowState)Settings.Default.MainFormState;

			chkExtTaskInPro.LostFocus += (s, e1) =>
			{
			};

			// Async-Timer
			_uiScheduler = TaskScheduler.FromCurrentSynchronizationContext();
			_timerTasks = new List<TimerTask>();
			Tip.SetToolTip(btnDoingTask, RECORD_TOOLTIP);
		}

		/// <summary>
		/// The checkbox is disabled while a text filter or a time filter is applied, or while the
		/// selected project has a running timer. A running timer also turns btnDoingTask into a
		/// stop button. A row must be current, because GetCurrentObject() is dereferenced.
		/// </summary>
		private void SetChkExtTaskInProEnabledState()
		{
			var taskInProDoing = _timerTasks.Any(tt => tt.Project.Id == selGrid.GetCurrentObject().Id);
			chkExtTaskInPro.Enabled = !ucTManager.ToDoTextFilterApplied && !ucTManager.ToDoTimeFilterApplied && !taskInProDoing;
			if (taskInProDoing)
			{
				Tip.SetToolTip(btnDoingTask, STOP_TOOLTIP);
				btnDoingTask.Image = Resources.StopHS_14;
			}
			else
			{
				Tip.SetToolTip(btnDoingTask, RECORD_TOOLTIP);
				btnDoingTask.Image = Resources.record;
			}
		}

		/// <summary>
		/// Builds the filter tooltip text. With only a lower bound it returns "не менее X". With
		/// both bounds it returns "не менее X и не более Y". With neither bound it returns null.
		/// </summary>
		private string GetFilterTimeText(TimeUnitsBase NotLessTimeUnitsFilter, TimeUnitsBase NotMoreTimeUnitsFilter)
		{
			string result = null;
			if (NotLessTimeUnitsFilter.HasUnits)
				result = "не менее " + NotLessTimeUnitsFilter.ToString();
			if (NotMoreTimeUnitsFilter.HasUnits)
				result = (result != null ? result + " и " : "") + "не более " + NotMoreTimeUnitsFilter.ToString();
			return result;
		}

		/// <summary>
		/// Fills the footer for the focused task and handles null arguments. Calling it with (null,
		/// null, NA) clears the dates and hides the in-progress panel.
		/// </summary>
		private void SetTaskInfo(string dC, string dU, ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState inProState)
		{
			if (dU != null)
			{
				var tt = dU;
				// dU must parse with DateTime.Parse under the current culture. The full original
				// string is kept as the label tooltip, while the label shows the short day, month
				// and time form.
				dU = string.Format("{0: dd.MMM HH:mm}", DateTime.Parse(dU));
				Tip.SetToolTip(label2, tt);
			}
			else
			{
				Tip.SetToolTip(label2, string.Empty);
			}
			label1.Text = dC;
			// label2 prefers dU and falls back to dC. Even so, label2 and label4 are visible only
			// when dU is present.
			if (dU != null)
				label2.Text = dU;
			else if (dC != null)
				label2.Text = dC;
			else
				label2.Text = dU;
			label2.Visible = label4.Visible = !(dU == null);
			if (inProState == ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.NA)
			{
				pnDonePartially.Visible = false;
			}
			else
			{
				pnDonePartially.Visible = true;
				// Setting Checked raises CheckedChanged only when the value actually changes, and
				// that event runs ChangeInPro.
				chkExtTaskInPro.Checked = inProState == ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.True;
				chkExtTaskInPro.SetExtTaskInProAppearanceProps();
				SetChkExtTaskInProEnabledState();
				// Starting a timer is allowed only on a task already marked as in progress.
				btnDoingTask.Enabled = inProState == ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.True;
			}
		}

		private void ReInitProjectGrid()
		{
			// Rebinds the grid after the list has changed. IniProjectSource must run once before
			// this, because it attaches the grid event handlers.
			selGrid.ReInitSource(_projectSource);
		}

		private void IniProjectSource()
		{
			// The grid is bound using Russian string ordering and the sort column and direction
			// saved from the last session. The handlers below are attached here, so this method
			// must not run more than once.
			selGrid.ReInitSource(_projectSource,
				AK.WinForms.Utility.Sort.StringSortType.Russian,
				Settings.Default.ProjectSortColumn,
				(ListSortDirection)Settings.Default.ProjectSortDirection);
			

			selGrid.DataGrid.SelectionChanged += (s, e1) =>
			{
				// Selection changes raised while selGrid sorts or rebinds itself are ignored, so a
				// project is loaded only after a real change of row.
				if (selGrid.DataGrid.SelectedRows.Count == 0)
					return;
				if (selGrid.InSortMouseDown)
					return;
				if (selGrid.InIniSource)
					return;
				if (selGrid.InSort)
					return;
				// Clears the old task's footer before the new project arrives.
				SetTaskInfo(null, null, ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.NA);
				try
				{
					try
					{
						Cursor = Cursors.WaitCursor;
						// LoadProject is async void and returns at its first await. The wait
						// cursor and this catch therefore cover only the work before the file read
						// is handed to Task.Run.
						LoadProject(selGrid.GetCurrentObject());
						// The tab captions come from the state names stored on the summary row.
						var stateNames = selGrid.GetCurrentObject().GetCaptionAndStateNames().Select(tpl => tpl.Item2).ToArray();
						ucTManager.SetTabPageStateNames(stateNames);
					}
					catch (Exception ex)
					{
						MsgBoxHelper.MsgErr(ex);
					}
				}
				finally
				{
					Cursor = Cursors.Default;
				}
				SetSelGridFocus();
			};

			selGrid.DataGrid.DoubleClick += (s, e1) =>
			{
				EditProject();
			};
		}

		private void SetSelGridFocus()
		{
			if (selGrid.DataGrid.Rows.Count == 0)
				return;
			// ActiveControl is first set to null so that the assignment to selGrid is a real
			// change even when selGrid was already active.
			ActiveControl = null;
			ActiveControl = selGrid;
			selGrid.DataGrid.Focus();
		}

		private void EditProject()
		{
			if (selGrid.GetCurrentObject() == null)
				return;
			// Edit changes the row object in place, so saving the list on OK is enough to store
			// the edit. When the dialog is cancelled, nothing is saved.
			var editProjResult = Edit(selGrid.GetCurrentObject());
			if (editProjResult.Item1)
			{
				SaveProjectViewSource();
			}
		}

		private void SaveProjectViewSource()
		{
			var saveAllResult = _projectsService.SaveAll(_projectSource);
			if (saveAllResult.Item1)
			{
				// Redraws the grid so that changed names and dates appear.
				selGrid.DataGrid.Refresh();
			}
			else
			{
				if (saveAllResult.Item2 != null)
				{
					MsgBoxHelper.MsgErr(saveAllResult.Item2);
				}
			}
		}

		private void IniProjectLayout()
		{
			// Grid columns are found by the names of ProjectView properties, taken from the
			// lambdas. Renaming one of those properties therefore changes which column is
			// configured.
			var gl = new GridLayout(selGrid.DataGrid);
			gl.GetColumnLayout(this.PropertyName(() => GetProbeProView().Checked)).SetWidth(20).SetHeaderText("");
			selGrid.DataGrid.Columns[this.PropertyName(() => GetProbeProView().Description)].Visible = false;
			gl.GetColumnLayout(this.PropertyName(() => GetProbeProView().CrDate))
				.SetHeaderText("Создан")
				.SetCellAlign(DataGridViewContentAlignment.MiddleCenter)
				.SetHeaderAlign(DataGridViewContentAlignment.MiddleCenter);
			gl.GetColumnLayout(this.PropertyName(() => GetProbeProView().UpdDate))
				.SetHeaderText("Изменен")
				.SetCellAlign(DataGridViewContentAlignment.MiddleCenter)
				.SetHeaderAlign(DataGridViewContentAlignment.MiddleCenter);
			selGrid.DataGrid.Columns[this.PropertyName(() => GetProbeProView().Id)].Visible = false;
			gl.GetColumnLayout(this.PropertyName(() => GetProbeProView().Name))
				.SetHeaderText("Проект");

			selGrid.DataGrid.AllowUserToAddRows = false;
			selGrid.DataGrid.AllowUserToDeleteRows = false;
			selGrid.DataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

			selGrid.DataGrid.RowHeadersWidth = 24;
			selGrid.DataGrid.Columns[this.PropertyName(() => GetProbeProView().ToDoStateName)].Visible = false;
			selGrid.DataGrid.Columns[this.PropertyName(() => GetProbeProView().MayBeStateName)].Visible = false;
			selGrid.DataGrid.Columns[this.PropertyName(() => GetProbeProView().DoneStateName)].Visible = false;
			selGrid.DataGrid.Columns[this.PropertyName(() => GetProbeProView().ArchiveStateName)].Visible = false;
			selGrid.DataGrid.Columns[this.PropertyName(() => GetProbeProView().SortSTByName)].Visible = false;

			try
			{
				// Every column except the one at display index 0 becomes read-only, and Id is then
				// moved to display index 1. Any failure here leaves the grid with its default
				// layout.
				foreach (DataGridViewColumn col in (from DataGridViewColumn col in selGrid.DataGrid.Columns
													where col.DisplayIndex != 0
													select col))
				{
					col.ReadOnly = true;
				}
				gl.SetDisplayIndex(this.PropertyName(() => GetProbeProView().Id), 1);
			}
			catch (Exception)
			{
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Ctrl+N is consumed only when ucTManager actually added a task; otherwise the key
			// goes on to base handling.
			if (keyData == (Keys.N | Keys.Control))
			{
				var valueChanged = ucTManager.TryAddNewTask();
				if (valueChanged)
					return true;
			}
			if (keyData == Keys.Tab)
			{
				// Tab pressed while the grid is active moves focus to the task panel and dims the
				// grid's selection.
				if (ActiveControl.Equals(splitContainer1))
				{
					if (splitContainer1.ActiveControl.Equals(selGrid))
					{
						selGrid.DataGrid.SetNotFocusedSelectionColors();
						ucTManager.Focus();
						return true;
					}
				}
			}
			if (keyData == Keys.Delete)
			{
				// Delete while the grid is active deletes the selected project after confirmation.
				// The key is still passed on to base handling afterwards.
				if (splitContainer1.ActiveControl.Equals(selGrid))
				{
					DelProject();
				}
			}
			
			return base.ProcessCmdKey(ref msg, keyData);
		}

		private ProjectView GetProbeProView()
		{
			// Returns null when no list is loaded, and otherwise the first project, or null if the
			// list is empty.
			if (_projectSource == null)
				return null;
			return _projectSource.FirstOrDefault();
		}

		private void LoadProject(ProjectView pv)
		{
			LoadProject(pv.Id, pv.SimpleTasks, pv.SortSTByName);
		}

		private async void LoadProject(int projId, List<string> extraTasks, bool sortByName)
		{
			var loadNumber = ++_loadNumber;
			// The old tasks are cleared at once, before the worker-thread read starts.
			ucTManager.ClearAll();
			var readProjectResult = await Task.Run(() =>
			{
				return _oneProjectService.GetProject(projId);
			});
			// Пока файл читался, проект выбран ещё раз: этот результат устарел
			if (loadNumber != _loadNumber)
				return;
			// GetProject returns either a project in Item1 or an error in Item2. When neither is
			// set, the panel stays cleared.
			if (readProjectResult.Item1 != null)
			{
				_curProject = readProjectResult.Item1;
				// When SortSTByName is set, the extra tasks are ordered with the default string
				// comparer. Otherwise they keep their stored order.
				var orderedExtraTasks = sortByName ? extraTasks.OrderBy(s => s).ToList() : extraTasks;
				ucTManager.SetProject(_curProject, orderedExtraTasks, projId);
			}
			else if (readProjectResult.Item2 != null)
			{
				MsgBoxHelper.MsgErr(readProjectResult.Item2);
			}
		}

		private void toolStripButtonAddProject_Click(object sender, EventArgs e)
		{
			var addProjResult = AddProject();
			if (addProjResult.Item1)
			{
				// The new project is added to the list first, and SaveAll then writes the whole
				// list, new entry included.
				_projectSource.Add(addProjResult.Item2);
				var writeProjectResult = _projectsService.SaveAll(_projectSource);
				if (writeProjectResult.Item1)
				{
					ReInitProjectGrid();
					// With a single row, the new project is loaded directly. Otherwise its row is
					// found by Id and made current, and the project is then loaded.
					if (selGrid.DataGrid.Rows.Count == 1)
					{
						LoadProject(_projectSource.FirstOrDefault());
					}
					else
					{
						foreach (DataGridViewRow row in selGrid.DataGrid.Rows)
						{
							if (addProjResult.Item2.Id == ((Project)row.DataBoundItem).Id)
							{
								selGrid.DataGrid.CurrentCell = row.Cells[this.PropertyName(() => GetProbeProView().Checked)];
								LoadProject(addProjResult.Item2);
							}
						}
					}
				}
				else
				{
					if (writeProjectResult.Item2 != null)
					{
						MsgBoxHelper.MsgErr(writeProjectResult.Item2);
					}
				}
			}
		}

		private void toolStripButtonEditProject_Click(object sender, EventArgs e)
		{
			EditProject();
		}

		private Tuple<bool, ProjectView> AddProject()
		{
			var projView = new ProjectView();
			projView.Name = string.Empty;
			using (var frmProj = new frmProjectCard(projView, IsProjectAlreadyExists))
			{
				frmProj.ShowInTaskbar = false;
				if (frmProj.ShowDialog() == DialogResult.OK)
				{
					// The Id is taken from the current list before the new project is added to it.
					projView.Id = _projectsService.GetNewId(_projectSource);
					projView.Name = frmProj.ProjectName;
					projView.Description = frmProj.ProjectDescr;
					projView.CrDate = projView.UpdDate = DateTime.Now;
					// Tab captions are updated only when ResetSetTaskStateNamesIfNeeds reports
					// that the state names were reset.
					if (projView.ResetSetTaskStateNamesIfNeeds(frmProj))
					{
						ucTManager.SetTabPageStateNames(frmProj.TaskStateNames);
					}
					projView.SortSTByName = frmProj.SortSTByName;
					// Simple tasks are replaced only when the dialog asks for it. The task menu is
					// refilled in the same order LoadProject uses.
					if (frmProj.NeedSaveSimpleTask)
					{
						projView.SimpleTasks = frmProj.SimpleTasks;
						ucTManager.RefillTaskMenu(projView.SortSTByName ? projView.SimpleTasks.OrderBy(s => s).ToList() : projView.SimpleTasks);
					}
					return new Tuple<bool, ProjectView>(true, projView);
				}
				else
				{
					return new Tuple<bool, ProjectView>(false, null);
				}
			}
		}

		/// <summary>
		/// Copies the dialog's values into projView in place, leaving Id and CrDate unchanged.
		/// Returns (false, null) when the dialog is cancelled.
		/// </summary>
		public Tuple<bool, ProjectView> Edit(ProjectView projView)
		{
			using (var frmProj = new frmProjectCard(projView, IsProjectAlreadyExists))
			{
				frmProj.ShowInTaskbar = false;
				if (frmProj.ShowDialog() == DialogResult.OK)
				{
					// Model
					projView.Name = frmProj.ProjectName;
					projView.Description = frmProj.ProjectDescr;
					projView.UpdDate = DateTime.Now;
					if (projView.ResetSetTaskStateNamesIfNeeds(frmProj))
					{
						ucTManager.SetTabPageStateNames(frmProj.TaskStateNames);
					}
					projView.SortSTByName = frmProj.SortSTByName;
					if (frmProj.NeedSaveSimpleTask)
					{
						projView.SimpleTasks = frmProj.SimpleTasks;
						ucTManager.RefillTaskMenu(projView.SortSTByName ? projView.SimpleTasks.OrderBy(s => s).ToList() : projView.SimpleTasks);
					}
					return new Tuple<bool, ProjectView>(true, projView);
				}
				else
				{
					return new Tuple<bool, ProjectView>(false, null);
				}
			}
		}

		private bool IsProjectAlreadyExists(ProjectView projView, int idExisted)
		{
			// Matches projects by Name and leaves out the project with idExisted. For example,
			// editing project 5 without changing its name does not count as a duplicate of itself.
			return _projectSource.Where(pv => pv.Id != idExisted).Contains(projView, new GenericCompare<ProjectView>(pv => pv.Name));
		}

		private void toolStripButtonDelProject_Click(object sender, EventArgs e)
		{
			DelProject();
		}
		private void DelProject()
		{
			// The order is: confirm, delete the project's file, remove the entry from the list,
			// save the list, then rebind. If deleting the file reports an error, the list is left
			// untouched.
			var selPW = selGrid.GetCurrentObject();
			if (selPW == null)
				return;
			if (MsgBoxHelper.QuestionAreYouReallyYesNo(string.Format("удалить проект ''{0}''",
				selPW.Name), "Восстановление задач проекта будет невозможно!") == DialogResult.No)
			{
				return;
			}
			var delResult = _oneProjectService.DeleteProject(selPW);
			if (delResult.Item2 != null)
			{
				MsgBoxHelper.MsgErr(delResult.Item2);
				return;
			}
			var removed = _projectSource.Remove(selPW);
			if (removed)
			{
				var writeProjectResult = _projectsService.SaveAll(_projectSource);
				if (writeProjectResult.Item1)
				{
					ReInitProjectGrid();
					// After rebinding, whichever row is now current is loaded. When no rows are
					// left, the task panel is cleared.
					if (selGrid.DataGrid.Rows.Count > 0)
					{
						SetTaskInfo(null, null, ucTaskManager.AfterTaskHolderGotFocusEventArgs.InProState.NA);
						LoadProject(selGrid.GetCurrentObject());
						ucTManager.SetTabPageStateNames(selGrid.GetCurrentObject().GetCaptionAndStateNames().Select(tpl => tpl.Item2).ToArray());
					}
					else
					{
						ucTManager.ClearAll();
					}
				}
				else
				{
					if (writeProjectResult.Item2 != null)
					{
						MsgBoxHelper.MsgErr(writeProjectResult.Item2);
					}
				}
			}
		}

		private void toolStripButtonAbout_Click(object sender, EventArgs e)
		{
			using (var abt = new About())
				abt.ShowDialog();
		}

		private Tuple<string, ListSortDirection> GetSortedColNameAndOrder()
		{
			// When the grid has no sorted column, the name column in ascending order is stored
			// instead.
			var sortedCol = selGrid.GetSortedColumnAndOrder();
			if (sortedCol != null)
			{
				return new Tuple<string, ListSortDirection>(
					sortedCol.Item1.Name, sortedCol.Item2);
			}
			else
			{
				return new Tuple<string, ListSortDirection>(
					this.PropertyName(() => selGrid.GetCurrentObject().Name),
					ListSortDirection.Ascending
				);
			}
		}

		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// With any timer still running, closing waits for confirmation, and answering No
			// cancels the close.
			if (_timerTasks.Count() > 0)
			{
				if (MsgBoxHelper.QuestionSimpleYesNo
					("В одном или нескольких проектах есть выполняемые задачи с запущенным таймером. Вы действительно хотите выйти из программы") == DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
			}
			var sortProjGrid = GetSortedColNameAndOrder();
			Settings.Default.ProjectSortColumn = sortProjGrid.Item1;
			Settings.Default.ProjectSortDirection = (int)sortProjGrid.Item2;
			// A minimized window is saved as Normal so that the next start does not open
			// minimized.
			Settings.Default.MainFormState = (int)(WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState);
			Settings.Default.Save();
		}

		private void chkExtTaskInPro_CheckedChanged(object sender, EventArgs e)
		{
			ChangeInPro(chkExtTaskInPro.Checked);
		}

		private void ChangeInPro(bool check)
		{
			// Any existing in-progress mark is cleared before the focused task is marked.
			ucTManager.ResetInPro();
			if (check)
			{
				var setRes = ucTManager.SetFocusedTaskInPro();
				if (setRes)
				{
					btnDoingTask.Enabled = true;
				}
				else
				{
					// No task has focus, so the box is unchecked again. That change runs this
					// method once more with false, which disables btnDoingTask.
					chkExtTaskInPro.Checked = false;
					MsgBoxHelper.MsgInform("Перейдите на задачу!");
				}
			}
			else
			{
				btnDoingTask.Enabled = false;
			}
			chkExtTaskInPro.SetExtTaskInProAppearanceProps();
		}

		private void toolStripSplitButton2_ButtonClick(object sender, EventArgs e)
		{
		}

		private void toolStripSplitButton2_Click(object sender, EventArgs e)
		{
			toolStripSplitButton1.ShowDropDown();
		}

		private void toolStripButton1_MouseEnter(object sender, EventArgs e)
		{
			toolStripSplitButton1.ShowDropDown();
		}

		private void toolStripSplitButtonCheckable1_ButtonClick(object sender, EventArgs e)
		{
			// Clicking the button part of the split button flips its Checked state.
			toolStripSplitButtonCheckable1.Checked = !toolStripSplitButtonCheckable1.Checked;
		}

		private void toolStripButtonSetting_Click(object sender, EventArgs e)
		{
			using (var frmSettings = new frmSettings(_timePartProvider))
			{
				if (frmSettings.ShowDialog() == DialogResult.OK)
				{
					// The settings are saved before the times are redrawn.
					Settings.Default.Save();
					// Переинициализует время в видимых задачах
					ucTManager.RefreshTimes();
				}
			}
		}

		private TimesConverter TimeConverter
		{
			// Created from _timePartProvider on first use and then reused.
			get { return _timeConverter ?? (_timeConverter = new TimesConverter(_timePartProvider)); }
		}

		private void toolStripButtonLog_Click(object sender, EventArgs e)
		{
			if (!File.Exists(SimpleLogger.Filename))
			{
				MsgBoxHelper.MsgInform("Лог-файла пока не существует.");
				return;
			}
			try
			{
				// Opens the log file with the program the shell associates with it. Errors are
				// shown to the user.
				System.Diagnostics.Process.Start(SimpleLogger.Filename);
			}
			catch (Exception ex)
			{
				MsgBoxHelper.MsgErr(ex);
			}
		}

		private void btnCopyTask_Click(object sender, EventArgs e)
		{
			// CopyTask returns false when no task has focus.
			var res = ucTManager.CopyTask();
			if (!res)
				MsgBoxHelper.MsgInform("Перейдите на задачу для дублирования!");
		}

		private void blnEdit_Click(object sender, EventArgs e)
		{
			if (ucTManager.FocusedHolder == null)
			{
				MsgBoxHelper.MsgInform("Перейдите на задачу для редактирования!");
				return;
			}
			// A done task cannot be edited.
			var task = (ProjectTask)ucTManager.FocusedHolder.Tag;
			if (task.State == TaskState.Done)
			{
				MsgBoxHelper.MsgInform("Редактирование выполненной подзадачи невозможно. Отмените выполнение подзадачи.");
				return;
			}
			// Recomputed first so that the dialog receives the current enabled state of the
			// in-progress option.
			SetChkExtTaskInProEnabledState();
			using (var frmTask = new frmTaskCard(task, ucTManager.FocusedHolder.Level, TimeConverter, _timePartProvider,
				chkExtTaskInPro.Enabled))
			{
				if (frmTask.ShowDialog() == DialogResult.OK)
				{
					if (frmTask.InProChanged)
					{
						chkExtTaskInPro.Checked = frmTask.CurInPro;
						ChangeInPro(frmTask.CurInPro);
					}
					task.Ref = frmTask.CurRef;
					task.Text = frmTask.CurName;
					TimeUnitsBase tu = null;
					// Only top-level tasks (Level 0) have a time. Subtasks get only the new text
					// and reference.
					if (ucTManager.FocusedHolder.Level == 0)
					{
						tu = frmTask.GetCurTimeUnits();
						task.TimeType = tu.TimeType;
						task.Minutes = tu.GetMinutes();
					}
					// A failed save is reported, but the displayed task is still updated with the
					// new values.
					var wrProgResult = _oneProjectService.SaveProject(_curProject);
					if (!wrProgResult.Item1)
						MsgBoxHelper.MsgErr(wrProgResult.Item2);
					ucTManager.FocusedHolder.TaskText = frmTask.CurName;
					if (ucTManager.FocusedHolder.Level == 0)
						ucTManager.FocusedHolder.SetTime(
							!(tu.TimeType == TimesType.NotSet), tu.GetShort(), tu.ToString());
					btnGoToLink.Enabled = !string.IsNullOrEmpty(task.Ref);
				}
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				var cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;   // Turn on the WS_EX_COMPOSITED bit.  
				return cp;
			}
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			ucTManager.Clear();
			_curProject = new Project();
			_curProject.Id = 2;
			ucTManager.SetProject(_curProject, null, 0);
		}

		/// <summary>
		/// Process.Start hands the task's reference to the shell, which opens it as a link or file.
		/// </summary>
		private void btnGoToLink_Click(object sender, EventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start(((ProjectTask)ucTManager.FocusedHolder.Tag).Ref);
			}
			catch (Exception)
			{
				// Переход по неправильной ссылке.
			}
		}

		private void btnDoingTask_Click(object sender, EventArgs e)
		{
			// With no timer for the current project, the button asks for an alert time and starts
			// one. With a timer already running, it stops that timer.
			if (!_timerTasks.Any(tt => tt.Project.Id == selGrid.GetCurrentObject().Id))
			{
				if (ucTManager.FocusedHolder == null)
				{
					MsgBoxHelper.MsgInform("Перейдите на задачу!");
					return;
				}
				// The dialog starts at zero minutes in hours-and-minutes units.
				using (var frmAlertTime = new frmTime(0, TimesType.HourAndMinute, TimeConverter, _timePartProvider, frmTime.Mode.AlertTime))
				{
					if (frmAlertTime.ShowDialog() == DialogResult.OK)
					{
						// The task is marked as in progress and registered in _timerTasks before
						// the timer starts, so SetChkExtTaskInProEnabledState, called from
						// StartTimerTask, already sees it.
						ucTManager.FocusedHolder.InDoing = true;
						var timerTask = new TimerTask();
						_timerTasks.Add(timerTask);
						StartTimerTask(timerTask, selGrid.GetCurrentObject(), frmAlertTime.GetCurTimeUnits());
					}
				}
			}
			else
			{
				var timerTask = GetCurrentDoingTask();
				if (timerTask != null)
				{
					// When the alert form is already showing, stopping goes through its Finish.
					// Otherwise the countdown is cancelled, and the OnlyOnCanceled continuation in
					// StartTimerTask then cleans up.
					if (timerTask.FormAlert != null)
					{
						timerTask.FormAlert.Finish();
					}
					else
					{
						try
						{
							timerTask.Cancel();
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}

		private TimerTask GetCurrentDoingTask()
		{
			// Returns the first timer entry for the selected project, or null if there is none.
			var timerTask = _timerTasks.Where(tt => tt.Project.Id == selGrid.GetCurrentObject().Id).FirstOrDefault();
			return timerTask;
		}

		private void StartTimerTask(TimerTask timerTask, ProjectView pv, TimeUnitsBase hm)
		{
			// Refreshes the button right away so that it shows the stop image while the countdown
			// runs.
			var startTimer = timerTask.Start(hm, pv);
			SetChkExtTaskInProEnabledState();
			// Runs on the UI thread only when the countdown completes, and shows the alert in the
			// lower right corner. Continue restarts the same TimerTask with the new time, so its
			// entry stays in _timerTasks. Finish removes the entry.
			startTimer.ContinueWith(t =>
			{
				try
				{
					var formAlert = new frmTimeAlert(t.Result.DoingTimeUnits, TimeConverter, _timePartProvider, pv);
					formAlert.ShowInTaskbar = false;
					formAlert.TopMost = true;
					formAlert.ContinueOrFinish += (s, e1) =>
					{
						if (!e1.Continue)
						{
							AfterTaskFinished(e1.ProjectId);
							t.Result.Dispose();
						}
						else
						{
							t.Result.Dispose();
							StartTimerTask(t.Result, t.Result.Project, e1.TimeUnits);
						}
					};
					t.Result.FormAlert = formAlert;
					formAlert.Show();
					formAlert.LocationOnScreenLowerRightCorner();
				}
				catch (Exception e)
				{
					MsgBoxHelper.MsgErr(e);
				}
			}, CancellationToken.None, TaskContinuationOptions.OnlyOnRanToCompletion, _uiScheduler);

			// Runs only when the countdown is cancelled: it disposes the timer and then clears the
			// project's entry. Because both continuations use these two options, a countdown that
			// ends in a fault runs neither of them.
			startTimer.ContinueWith(t =>
			{
				try
				{
					timerTask.Dispose();
				}
				catch (Exception)
				{
				}
				AfterTaskFinished(pv.Id);
			}, CancellationToken.None, TaskContinuationOptions.OnlyOnCanceled, _uiScheduler);
		}

		private void AfterTaskFinished(int projectId)
		{
			// The task panel clears its in-progress display only while the finished project is
			// still the selected one. The timer entry is removed either way.
			if (projectId == selGrid.GetCurrentObject().Id)
			{
				ucTManager.UnDoing();
			}
			_timerTasks.RemoveAll(tt => tt.Project.Id == projectId);
			SetChkExtTaskInProEnabledState();
		}

		private void btnDoingTask_MouseEnter(object sender, EventArgs e)
		{
			var timerTask = GetCurrentDoingTask();
			if (timerTask != null)
			{
				// The tooltip reports the timer's length in minutes, its start time and the time
				// remaining.
				var tip = "Остановить таймер. Запущен на " + timerTask.Minutes +
					" мин. в" + string.Format("{0: HH:mm}", timerTask.StartDate) + ". Осталось " +
					timerTask.GetRemainTime() + ".";
				Tip.SetToolTip(btnDoingTask, tip);
			}
			else
			{
				Tip.SetToolTip(btnDoingTask, RECORD_TOOLTIP);
			}
		}
	}
}
