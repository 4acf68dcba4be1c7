/*
 * Lists version text formats: default, with build, short and long.
 */
namespace Selsanix
{
	public enum VersionFormats
	{
		Default,
		WithBuild,
		Short,
		Long
	}
}
