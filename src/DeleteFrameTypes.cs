/*
 * Chooses which frames to delete: the current one, the selected ones or the unselected ones.
 */
namespace Selsanix
{
	public enum DeleteFrameTypes
	{
		Current,
		Selected,
		Unselected
	}
}
