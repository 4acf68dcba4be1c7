/*
 * Numbers the X-axis choices: frame number, ball speed, disc speed, load and temperature.
 */
namespace Selsanix
{
	/// <summary>
	/// Selector for alpha values plotted in X-axis.
	/// </summary>
	public enum ResultsAlphaXSeries
	{
		FrameNumber = 0,
		BallSpeed = 1,
		DiscSpeed = 2,
		Load = 3,
		Temperature = 4
	}
}
