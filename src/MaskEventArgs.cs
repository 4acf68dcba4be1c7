/*
 * Carries two flags with each mask change: whether the profile changed and whether the picture
 * needs redrawing; the one-argument constructor always requests a redraw.
 */
using System;

namespace Selsanix
{
	/// <summary>
	/// Event arguments for PictureMask events.
	/// </summary>
	public class MaskEventArgs : EventArgs
	{
		private bool profileChanged;
		private bool updatePicture;

		public bool ProfileChanged
		{
			get { return profileChanged; }
		}

		public bool UpdatePicture
		{
			get { return updatePicture; }
		}

		public MaskEventArgs(bool aProfileChanged)
		{
			profileChanged = aProfileChanged;
			updatePicture = true;
		}

		public MaskEventArgs(bool aProfileChanged, bool aUpdatePicture)
		{
			profileChanged = aProfileChanged;
			updatePicture = aUpdatePicture;
		}
	}
}
