/*
 * Lists the two mirror directions: horizontal and vertical.
 */
namespace Selsanix
{
	/// <summary>
	/// Mirror types.
	/// </summary>
	public enum MirrorTypes
	{
		Horizontal,
		Vertical
	}
}
