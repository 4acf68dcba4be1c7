/*
 * Lists frame file formats: Raw512, and 24-bit BMP, PNG and JPG, and 32-bit BMP.
 */
namespace Selsanix
{
	public enum FrameFormats
	{
		Raw512,
		Bmp_24bit,
		Png_24bit,
		Jpg_24bit,
		Bmp_32bit,
	}
}
