/*
 * Lists extreme kinds: none, minimum and maximum.
 */
namespace Selsanix
{
	public enum RgsExtremeTypes
	{
		None,
		Min,
		Max
	}
}
