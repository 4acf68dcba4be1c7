/*
 * Lists what can be printed: the image, a report or a result.
 */
namespace Selsanix
{
	public enum PrintTypes
	{
		Image,
		Report,
		Result
	}
}
