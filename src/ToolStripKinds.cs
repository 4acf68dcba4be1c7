/*
 * Lists project toolbar kinds: normal, caption and main.
 */
namespace Selsanix
{
	/// <summary>
	/// Kinds of the Project Toolbar.
	/// </summary>
	public enum ToolStripKinds
	{
		Normal,
		Caption,
		Main
	}
}
