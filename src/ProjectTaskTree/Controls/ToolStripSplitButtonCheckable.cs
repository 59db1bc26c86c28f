using System.Windows.Forms;

namespace ProjectTaskTree
{
	/// <summary>
	/// Кнопка с выпадающим меню, которую можно отметить
	/// </summary>
	public class ToolStripSplitButtonCheckable : ToolStripSplitButton
	{
		private bool _checked;

		public bool Checked
		{
			get { return _checked; }
			set
			{
				_checked = value;
				Invalidate();
			}
		}
	}
}
