/*
 * Lists three calibration modes: white light, dichromatic light and phase shifting.
 */
namespace Selsanix
{
	public enum CalibModes
	{
		WhiteLight,
		DichromaticLight,
		PhaseShifting
	}
}
