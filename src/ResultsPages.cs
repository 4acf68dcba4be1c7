/*
 * Lists the result pages: 2-D chart, 3-D chart, alpha chart and project values.
 */
namespace Selsanix
{
	public enum ResultsPages
	{
		Chart2D,
		Chart3D,
		ChartAlpha,
		ProjectValues
	}
}
