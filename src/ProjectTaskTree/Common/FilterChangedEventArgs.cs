/*
 * Event data telling whether a filter has just been switched on or off.
 */
using System;

namespace ProjectTaskTree.Common
{
	public class FilterChangedEventArgs : EventArgs
	{
		public FilterChangedEventArgs(bool applied)
		{
			Applied = applied;
		}

		public bool Applied { get; private set; }
	}
}
