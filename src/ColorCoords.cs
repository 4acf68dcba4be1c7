/*
 * Gives Lab the value 0 and RGB the value 1, the reverse of the ColorCoordTypes order.
 */
namespace Selsanix
{
	public enum ColorCoords
	{
		Lab = 0,
		RGB = 1
	}
}
