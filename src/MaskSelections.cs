/*
 * Lists four mask choices: rectangular or circular black, parabolic or hyperbolic gradient.
 */
namespace Selsanix
{
	/// <summary>
	/// Mask selections.
	/// </summary>
	public enum MaskSelections
	{
		RectangularBlack,
		CircularBlack,
		ParabolicGradient,
		HyperbolicGradient
	}
}
