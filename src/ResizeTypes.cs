/*
 * Lists resize targets: image pixels, work area, both, or given dimensions.
 */
namespace Selsanix
{
	public enum ResizeTypes
	{
		ImagePixels,
		WorkArea,
		Both,
		Dimensions
	}
}
