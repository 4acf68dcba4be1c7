/*
 * Defines single-bit flags from 1 to 128, with Flag00 as zero, for bitwise combination.
 */
using System;

namespace Selsanix
{
	/// <summary>
	/// License flags.
	/// </summary>
	[Flags]
	public enum LicenseFlags : uint
	{
		Flag00 = 0,
		Flag01 = 1,
		Flag02 = 2,
		Flag03 = 4,
		Flag04 = 8,
		Flag05 = 16,
		Flag06 = 32,
		Flag07 = 64,
		Flag08 = 128,
	}
}
