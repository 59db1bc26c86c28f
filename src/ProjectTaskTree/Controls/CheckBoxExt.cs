using System;
using System.Drawing;
using System.Windows.Forms;

namespace ProjectTaskTree
{
	/// <summary>
	/// Флажок "Выполняемая": красный, пока отмечен. Об изменении сообщает только по щелчку пользователя,
	/// установка Checked из кода (показ состояния задачи) события не вызывает
	/// </summary>
	public class CheckBoxExt : CheckBox
	{
		private bool _byUser;

		/// <summary>
		/// Checked set from code raises no event, so call this after every such assignment to keep
		/// the colour in step.
		/// </summary>
		public void SetExtTaskInProAppearanceProps()
		{
			ForeColor = Checked ? Color.Red : SystemColors.ControlText;
		}

		protected override void OnClick(EventArgs e)
		{
			// The flag is raised only while base.OnClick toggles Checked. finally clears it even
			// if a handler throws, so later code assignments stay silent.
			_byUser = true;
			try
			{
				base.OnClick(e);
			}
			finally
			{
				_byUser = false;
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			if (_byUser)
				base.OnCheckedChanged(e);
		}
	}
}
