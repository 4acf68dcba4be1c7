/*
 * Holds CPU maker, name, clock, core count, memory size and OS text.
 */
using System;

namespace Selsanix
{
	/// <summary>
	/// Hardware information.
	/// </summary>
	public struct HWInfo
	{
		public string CPUManufacturer;
		public string CPUName;
		public uint CPUClock;
		public int CPUCores;
		public ulong Memory;
		public string OS;
	}
}
