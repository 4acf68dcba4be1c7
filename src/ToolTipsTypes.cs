/*
 * Lists when tooltips show: never, only in the active form, or always.
 */
namespace Selsanix
{
	public enum ToolTipsTypes
	{
		Disabled,
		ActiveForm,
		Always
	}
}
