/*
 * Numbers extraction choices 0 to 4: 8-bit R, G, B or grey, and bpp16_plus3.
 */
namespace Selsanix
{
	public enum ExtractTypes
	{
		bpp8_R = 0,
		bpp8_G = 1,
		bpp8_B = 2,
		bpp8_Grey = 3,
		bpp16_plus3 = 4
	}
}
