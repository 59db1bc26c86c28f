using System.Drawing;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	/// <summary>
	/// Флажок "Выполняемая": красный, пока отмечен
	/// </summary>
	public class CheckBoxExt : CheckBox
	{
		public void SetExtTaskInProAppearenceProps()
		{
			ForeColor = Checked ? Color.Red : SystemColors.ControlText;
		}
	}
}
