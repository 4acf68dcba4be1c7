/*
 * Lists 3-D mesh styles: wireframe, value-filled and flat-shaded.
 */
namespace Selsanix
{
	public enum Results3DMeshTypes
	{
		Wireframe,
		ValueFilled,
		FlatShaded
	}
}
