/*
 * Numbers the 3-D series: six colour channels, then thickness and the colour model.
 */
namespace Selsanix
{
	/// <summary>
	/// Selector for series displayed in 3-D plot.
	/// </summary>
	public enum Results3DSeries
	{
		R = 0,
		G = 1,
		B = 2,
		L = 3,
		a = 4,
		b = 5,
		Thickness = 6,
		ColorModel = 7
	}
}
