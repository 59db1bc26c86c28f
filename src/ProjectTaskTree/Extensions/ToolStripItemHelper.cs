/*
 * Extension that sets a ToolStripItem's Visible property to the given value.
 */
using System.Windows.Forms;

namespace ProjectTaskTree.Extensions
{
	internal static class ToolStripItemHelper
	{
		public static void SetVisible(this ToolStripItem btn, bool visible)
		{
			btn.Visible = visible;
		}
	}
}
