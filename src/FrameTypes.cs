/*
 * Lists frame border styles: none, actual style, simple, lowered and raised.
 */
namespace Selsanix
{
	public enum FrameTypes
	{
		None,
		ActualStyle,
		Simple,
		Lowered,
		Raised
	}
}
