/*
 * Lists the same three evaluation types, CIE1976, CIE94 and CMC.
 */
namespace Selsanix
{
	public enum EvalTypes
	{
		CIE1976,
		CIE94,
		CMC
	}
}
