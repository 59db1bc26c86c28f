/*
 * Event arguments carrying one flag, set once in the constructor.
 */
using System;

namespace ProjectTaskTree.Common
{
	public class SaveStateChangedEventArgs : EventArgs
	{
		public SaveStateChangedEventArgs(bool stateChanged)
		{
			StateChanged = stateChanged;
		}

		/// <summary>
		/// The private setter keeps handlers from changing the flag.
		/// </summary>
		public bool StateChanged { get; private set; }
	}
}
