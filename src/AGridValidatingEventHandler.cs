namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AGridValidating.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AGridValidatingEventArgs"></see>that contains the event data.</param>
	public delegate void AGridValidatingEventHandler(object sender, AGridValidatingEventArgs e);
}
