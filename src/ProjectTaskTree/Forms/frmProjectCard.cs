/*
 * Edits a project's card. On load, the form copies the given ProjectView's name, description, task
 * states, simple tasks and sort flag into the controls. After the dialog closes, the caller reads
 * the edited values back through the public properties. Closing with OK is blocked until the name
 * is non-blank and unique and every task state has a name.
 */
using AK.WinForms.Messages;
using ProjectTaskTree.Extensions;
using ProjectTaskTree.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	public partial class frmProjectCard : Form
	{
		private ProjectView _projectView;
		/// <summary>
		/// Called with a candidate holding only the trimmed name and the edited project's Id; a
		/// true result stops the dialog from closing.
		/// </summary>
		private Func<ProjectView, int, bool> _isProjectAlreadyExists;

		public frmProjectCard(ProjectView projectView, Func<ProjectView, int, bool> isProjectAlreadyExists)
		{
			InitializeComponent();
			_projectView = projectView;
			_isProjectAlreadyExists = isProjectAlreadyExists;
		}

		public string ProjectName
		{
			get { return txtName.Text.Trim(); }
		}

		public string ProjectDescr
		{
			get { return txtDescr.Text; }
		}

		public string[] TaskStateNames
		{
			get { return ucTaskStates.GetTaskStateNames(); }
		}

		public bool NeedSaveTaskStateNames
		{
			get { return ucTaskStates.NeedSave; }
		}

		public bool SortSTByName
		{
			get { return chkSortSTByName.Checked; }
		}

		public bool NeedSaveSimpleTask
		{
			// Compares the trimmed non-blank lines with the stored list in order; a null stored
			// list counts as empty, so an empty box then reports no change.
			get { return !SimpleTasks.SequenceEqual(_projectView.SimpleTasks ?? new List<string>()); }
		}

		public List<string> SimpleTasks
		{
			get
			{
				return txtSimpleTasks.Lines
					.Select(s => s.Trim())
					.Where(s => s.Length > 0)
					.ToList();
			}
		}

		private void frmProjectCard_Load(object sender, EventArgs e)
		{
			txtName.Text = _projectView.Name;
			txtDescr.Text = _projectView.Description;
			foreach (var t in _projectView.GetCaptionAndStateNames())
			{
				ucTaskStates.AddControl(t.Item1, t.Item2);
			}
			if (_projectView.SimpleTasks != null)
			{
				txtSimpleTasks.Lines = _projectView.SimpleTasks.ToArray();
			}
			chkSortSTByName.Checked = _projectView.SortSTByName;
		}

		private void frmProjectCard_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Validation runs only for OK, so Cancel and the close box skip it.
			if (DialogResult != DialogResult.OK)
			{
				return;
			}

			if (string.IsNullOrEmpty(ProjectName))
			{
				MsgBoxHelper.MsgExclam("Задайте название проекта!");
				e.Cancel = true;
			}
			else if (_isProjectAlreadyExists(new ProjectView() { Name = ProjectName }, _projectView.Id))
			{
				MsgBoxHelper.MsgExclam("Проект с таким названием уже существует!");
				e.Cancel = true;
			}
			else if (ucTaskStates.ContainsEmpty())
			{
				MsgBoxHelper.MsgExclam("Задайте названия всех состояний!");
				e.Cancel = true;
			}
		}
	}
}
