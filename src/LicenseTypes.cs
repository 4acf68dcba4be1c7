/*
 * Builds license levels from the flag bits: Basic is 1+2 (3), Standard adds 4 and 8 (15), Advanced
 * adds 16 and 32 (63), and Full sets all 32 bits.
 */
namespace Selsanix
{
	/// <summary>
	/// License types.
	/// </summary>
	public enum LicenseTypes : uint
	{
		Empty = 0,

		Basic = (uint)(LicenseFlags.Flag01 | LicenseFlags.Flag02),

		Standard = (uint)(LicenseFlags.Flag01 | LicenseFlags.Flag02 | LicenseFlags.Flag03 | LicenseFlags.Flag04),

		Advanced = (uint)(LicenseFlags.Flag01 | LicenseFlags.Flag02 | LicenseFlags.Flag03 | LicenseFlags.Flag04 | LicenseFlags.Flag05 | LicenseFlags.Flag06),

		Full = 0xFFFFFFFF,
	}
}
