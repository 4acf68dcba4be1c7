/*
 * Lists license states: active, expired, invalid and end of preview.
 */
namespace Selsanix
{
	/// <summary>
	/// License status.
	/// </summary>
	public enum LicenseStatus
	{
		Active,
		Expired,
		Invalid,
		PreviewEnd
	}
}
