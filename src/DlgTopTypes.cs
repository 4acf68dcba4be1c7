/*
 * Lists top border styles for the configuration window: none, raised or sunken.
 */
namespace Selsanix
{
	/// <summary>
	/// Type of the top border of configuration window.
	/// </summary>
	public enum DlgTopTypes
	{
		None,
		Raised,
		Sunken
	}
}
