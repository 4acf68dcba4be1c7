/*
 * Names the application's panels, from colours, devices and filters to project and messages.
 */
namespace Selsanix
{
	/// <summary>
	/// Panel types.
	/// </summary>
	public enum PanelTypes
	{
		Colors,
		Devices,
		Filters,
		Status,
		Results,
		Calibration,
		Profiles,
		Project,
		ProjectInfo,
		ProjectToolbar,
		Messages
	}
}
