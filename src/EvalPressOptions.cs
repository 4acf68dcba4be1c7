/*
 * Lists two pressure evaluation options: Hertzian or evaluated.
 */
namespace Selsanix
{
	/// <summary>
	/// Evaluation of pressure options.
	/// </summary>
	public enum EvalPressOptions
	{
		Hertzian,
		Evaluated,
	}
}
