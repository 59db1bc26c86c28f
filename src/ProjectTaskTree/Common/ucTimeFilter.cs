/*
 * Time filter with an on/off checkbox and a button: the button raises SetFilter and the user
 * toggling the box raises FilterChanged. The owner's calls to SetEnabled and SetApplied change the
 * box through SetCheckedSilent, so no FilterChanged is raised for them.
 */
using System;
using System.Windows.Forms;

namespace ProjectTaskTree.Common
{
	public partial class ucTimeFilter : UserControl
	{
		private bool _silentCheck;

		public event EventHandler SetFilter;
		public event EventHandler<FilterChangedEventArgs> FilterChanged;

		public ucTimeFilter()
		{
			InitializeComponent();
		}

		public void SetEnabled(bool enabled)
		{
			if (!enabled)
			{
				// Disabling also turns the filter off, without raising FilterChanged.
				SetCheckedSilent(false);
			}
			chkApplied.Enabled = enabled;
		}

		public void SetApplied()
		{
			SetCheckedSilent(true);
		}

		public void SetFilterToolTip(string text)
		{
			// An empty text passes null, which removes the tooltip from both controls.
			string caption = string.IsNullOrEmpty(text) ? null : text;
			toolTip.SetToolTip(chkApplied, caption);
			toolTip.SetToolTip(btnSetFilter, caption);
		}

		private void SetCheckedSilent(bool value)
		{
			_silentCheck = true;
			try
			{
				chkApplied.Checked = value;
			}
			finally
			{
				_silentCheck = false;
			}
		}

		private void chkApplied_CheckedChanged(object sender, EventArgs e)
		{
			if (_silentCheck)
				return;

			OnFilterChanged(new FilterChangedEventArgs(chkApplied.Checked));
		}

		private void btnSetFilter_Click(object sender, EventArgs e)
		{
			OnSetFilter(EventArgs.Empty);
		}

		protected virtual void OnSetFilter(EventArgs e)
		{
			// The local copy cannot become null between the check and the call, even if a handler
			// unsubscribes in between.
			var handler = SetFilter;
			if (handler != null)
			{
				handler(this, e);
			}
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
