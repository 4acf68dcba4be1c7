/*
 * Gives thumbnail progress states the values 0, 1, 2, 4 and 8, where zero means no progress.
 */
namespace Selsanix
{
	/// <summary>
	/// Thumbnail progress state.
	/// </summary>
	public enum ThumbnailProgressState
	{
		NoProgress = 0,
		Indeterminate = 1,
		Normal = 2,
		Error = 4,
		Paused = 8
	}
}
