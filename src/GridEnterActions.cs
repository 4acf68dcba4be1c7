/*
 * Lists what the Enter key does: go to next row, next column, or nothing.
 */
namespace Selsanix
{
	/// <summary>
	/// Represents an actions that occurs after the Enter key has been pressed.
	/// </summary>
	public enum GridEnterActions
	{
		NextRow,
		NextColumn,
		Disabled
	}
}
