using System.Windows.Forms;
using Xunit;

namespace ProjectTaskTree.Tests
{
	public class StartTests
	{
		[Fact]
		public void MainWindowOpensTitledWithProduct()
		{
			Ui.Run(() =>
			{
				var main = Ui.StartMain();
				Assert.Equal("ProjectTaskTree", main.Text);
				Assert.True(main.Visible);
			});
		}
	}
}
