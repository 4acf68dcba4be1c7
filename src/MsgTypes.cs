/*
 * Lists message types: none, info, warning, error, success and a divider entry.
 */
namespace Selsanix
{
	/// <summary>
	/// Type of the message.
	/// </summary>
	public enum MsgTypes
	{
		None,
		Info,
		Warning,
		Error,
		Success,
		Divider
	}
}
