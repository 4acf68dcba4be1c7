/*
 * Lists three colour difference evaluation types: CIE1976, CIE94 and CMC.
 */
namespace Selsanix
{
	/// <summary>
	/// Evaluation types.
	/// </summary>
	public enum EvaluationTypes
	{
		CIE1976,
		CIE94,
		CMC
	}
}
