/*
 * Numbers the Y-axis choices: central thickness 0 and minimal thickness 1.
 */
namespace Selsanix
{
	/// <summary>
	/// Selector for alpha values plotted in Y-axis.
	/// </summary>
	public enum ResultsAlphaYSeries
	{
		CentralThickness = 0,
		MinimalThickness = 1
	}
}
