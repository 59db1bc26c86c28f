using System.Windows.Forms;

namespace ProjectTaskTree.Common
{
	/// <summary>
	/// Панель без мерцания при перерисовке
	/// </summary>
	public class FlowLayoutPanelNoFlick : FlowLayoutPanel
	{
		public FlowLayoutPanelNoFlick()
		{
			DoubleBuffered = true;
		}
	}
}
