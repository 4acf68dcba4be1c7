namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AGridColumnChanged.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AGridColumnChangedEventArgs"></see>that contains the event data.</param>
	public delegate void AGridColumnChangedEventHandler(object sender, AGridColumnChangedEventArgs e);
}
