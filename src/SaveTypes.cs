/*
 * Lists what can be saved, from images and calibration to reports and animations.
 */
namespace Selsanix
{
	public enum SaveTypes
	{
		Image,
		Calibration,
		Project,
		ProfileData,
		ResultImage,
		ProjectReport,
		Animation,
	}
}
