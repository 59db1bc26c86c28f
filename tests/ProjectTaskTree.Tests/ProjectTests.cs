using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AK.Utility;
using ProjectTaskTree.Model;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class ProjectTests
	{
		internal static void AddProject(frmMain main, string name, string simpleTasks = null)
		{
			Ui.OnDialog<frmProjectCard>(card =>
			{
				Ui.Field<TextBox>(card, "txtName").Text = name;
				if (simpleTasks != null)
					Ui.Field<TextBox>(card, "txtSimpleTasks").Text = simpleTasks;
				Ui.Field<Button>(card, "btnOk").PerformClick();
			});
			Ui.Field<ToolStripButton>(main, "toolStripButtonAddProject").PerformClick();
			Ui.Pump();
		}

		internal static void SelectProject(frmMain main, string name)
		{
			var grid = Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid;
			var row = grid.Rows.Cast<DataGridViewRow>().First(r => ((ProjectView)r.DataBoundItem).Name == name);
			grid.CurrentCell = row.Cells["Name"];
			row.Selected = true;
			Ui.WaitUntil(() => Tasks.Rows(main).Count > 0 && Ui.Field<Project>(main, "_curProject").Id == ((ProjectView)row.DataBoundItem).Id);
		}

		internal static List<string> ProjectNames(frmMain main)
		{
			return Ui.Field<SelGridProjectView>(main, "selGrid").DataGrid.Rows.Cast<DataGridViewRow>()
				.Select(r => ((ProjectView)r.DataBoundItem).Name).ToList();
		}

		[Fact]
		public void AddedProjectsAreListedAndSaved()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				AddProject(main, "Альфа");
				AddProject(main, "Бета");
				Assert.Equal(new[] { "Альфа", "Бета" }, ProjectNames(main));
				Assert.True(File.Exists(SettingsHelper.GetSettingsFilePath("Projects.xml")));
			});
		}
	}
}
