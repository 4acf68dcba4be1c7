/*
 * Numbers three progress bar states from 1, so the default zero value matches none of them.
 */
using System;

namespace Selsanix
{
	/// <summary>
	/// Progress bar state.
	/// </summary>
	public enum ProgressBarState
	{
		Normal = 1,
		Error = 2,
		Pause = 3
	}
}
