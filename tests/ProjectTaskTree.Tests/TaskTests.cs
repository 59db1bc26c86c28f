using System.Linq;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class TaskTests
	{
		[Fact]
		public void TasksSubtasksAndSimpleTasksAreAddedAndKept()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				ProjectTests.AddProject(main, "Дом", "Позвонить маме");
				ProjectTests.AddProject(main, "Работа");
				ProjectTests.SelectProject(main, "Дом");
				var buy = Tasks.AddTask(main, "Купить");
				Tasks.AddFromMenu(main, buy, "Подзадачу", "молоко");
				Tasks.AddFromMenu(main, buy, "Подзадачу", "хлеб");
				Tasks.AddFromMenu(main, Tasks.Rows(main).Last(), "Позвонить маме");
				Assert.Equal(new[] { "Купить", "  молоко", "  хлеб", "Позвонить маме" }, Tasks.Texts(main));

				ProjectTests.SelectProject(main, "Работа");
				Assert.Empty(Tasks.Texts(main));
				ProjectTests.SelectProject(main, "Дом");
				Assert.Equal(new[] { "Купить", "  молоко", "  хлеб", "Позвонить маме" }, Tasks.Texts(main));
				Assert.Equal(new[] { "молоко", "хлеб" }, Tasks.Saved(Tasks.Current(main)).SubTasks[0].SubTasks.Select(t => t.Text));
			});
		}
	}
}
