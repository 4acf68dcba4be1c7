/*
 * Lists two colour coordinate types, RGB and Lab, in that order.
 */
namespace Selsanix
{
	public enum ColorCoordTypes
	{
		RGB,
		Lab
	}
}
