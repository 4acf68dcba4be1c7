/*
 * Lists startup outcomes: unknown, OK, warning and fatal error.
 */
namespace Selsanix
{
	public enum StartupResults
	{
		Unknown,
		OK,
		Warning,
		FatalError
	}
}
