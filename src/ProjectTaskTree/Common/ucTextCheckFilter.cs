/*
 * Text filter with an on/off checkbox that raises FilterChanged when the box is toggled or Enter
 * is pressed in the text box.
 */
using System;
using System.Windows.Forms;

namespace ProjectTaskTree.Common
{
	public partial class ucTextCheckFilter : UserControl
	{
		private bool _applyingByEnter;

		public event EventHandler<FilterChangedEventArgs> FilterChanged;

		public ucTextCheckFilter()
		{
			InitializeComponent();
		}

		public bool FilterApplied
		{
			get { return chkApplied.Checked; }
		}

		public string FilterText
		{
			get { return txtFilter.Text; }
		}

		private void txtFilter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Enter)
				return;

			e.Handled = true;
			// SuppressKeyPress stops the Enter key from reaching the text box.
			e.SuppressKeyPress = true;

			// Checking the box would raise FilterChanged by itself; the flag mutes that so Enter
			// raises it once, and still raises it when the box was already checked and only the
			// text changed.
			_applyingByEnter = true;
			try
			{
				chkApplied.Checked = true;
			}
			finally
			{
				_applyingByEnter = false;
			}

			OnFilterChanged(new FilterChangedEventArgs(true));
		}

		private void chkApplied_CheckedChanged(object sender, EventArgs e)
		{
			if (_applyingByEnter)
				return;

			OnFilterChanged(new FilterChangedEventArgs(chkApplied.Checked));
		}

		protected virtual void OnFilterChanged(FilterChangedEventArgs e)
		{
			var handler = FilterChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}
	}
}
