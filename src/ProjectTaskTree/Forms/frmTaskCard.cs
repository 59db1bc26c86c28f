using AK.WinForms.Messages;
using ProjectTaskTree.Common;
using ProjectTaskTree.Extensions;
using ProjectTaskTree.Model;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	public partial class frmTaskCard : Form
	{
		private ProjectTask _task;
		private int _level;
		private TimesConverter _timeConv;
		private ITimePartProvider _timePartProvider;
		private bool _canChangeInPro;
		private bool _initInPro;

		public frmTaskCard(ProjectTask task, int level, TimesConverter converter, ITimePartProvider timePartProvider, bool canChangeInPro)
		{
			InitializeComponent();

			_task = task;
			_level = level;
			_timeConv = converter;
			_timePartProvider = timePartProvider;
			_canChangeInPro = canChangeInPro;
			// Kept so InProChanged can compare the checkbox with the state the task had when the
			// card opened.
			_initInPro = _task.State == TaskState.DonePartially;

			// Время задается только для задачи верхнего уровня, "Выполняемая" - только для задач в работе
			var timeVisible = _level == 0;
			var inProVisible = _task.State == TaskState.ToDo || _task.State == TaskState.DonePartially;
			pnTime.Visible = timeVisible;
			pnInPro.Visible = inProVisible;
			var height = ClientSize.Height;
			if (!timeVisible)
				height -= pnTime.Height;
			if (!inProVisible)
				height -= pnInPro.Height;
			ClientSize = new Size(ClientSize.Width, height);
		}

		private void frmTaskCard_Load(object sender, EventArgs e)
		{
			txtName.Text = _task.Text;
			txtRef.Text = _task.Ref;
			chkInPro.Checked = _initInPro;
			chkInPro.Enabled = _canChangeInPro;

			if (_level != 0)
				return;

			try
			{
				// An error while filling the time control is shown in a message box and the form
				// still loads.
				ucTPeriod.SetTime(_timePartProvider, _timeConv, _task.GetMinutes(), _task.TimeType);
			}
			catch (Exception ex)
			{
				MsgBoxHelper.MsgErr(ex);
			}
		}

		public string CurName
		{
			// Trimmed, so a name made only of spaces counts as empty in FormClosing.
			get { return txtName.Text.Trim(); }
		}

		public string CurRef
		{
			get { return txtRef.Text; }
		}

		public bool CurInPro
		{
			get { return chkInPro.Checked; }
		}

		public bool InProChanged
		{
			get { return chkInPro.Checked != _initInPro; }
		}

		public TimeUnitsBase GetCurTimeUnits()
		{
			return ucTPeriod.GetTimeUnits(_timeConv);
		}

		private void frmTaskCard_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (DialogResult != DialogResult.OK)
				return;

			if (string.IsNullOrEmpty(CurName))
			{
				MsgBoxHelper.MsgExclam("Задайте название задачи!");
				e.Cancel = true;
				return;
			}

			if (_level == 0 && ucTPeriod.IsTimeUnitsNotSet())
			{
				MsgBoxHelper.MsgExclam("Задайте ненулевые значения времени!");
				e.Cancel = true;
			}
		}
	}
}
