/*
 * Lists validation outcomes: success, invalid format or out of range.
 */
namespace Selsanix
{
	public enum ValidateResults
	{
		Success,
		InvalidFormat,
		OutOfRange
	}
}
