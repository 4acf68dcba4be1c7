/*
 * Groups an object and one of its reflected fields with the decimals, conversion, units, bias,
 * multiplier and range text.
 */
using System;
using System.Reflection;

namespace Selsanix
{
	/// <summary>
	/// Param Identity.
	/// </summary>
	public struct ParamId
	{
		public object Parent;
		public FieldInfo Field;
		public int Decimals;
		public string Conversion;
		public string Units;
		public string Bias;
		public string Multiplier;
		public string Range;
	}
}
