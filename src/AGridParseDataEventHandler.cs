namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AGridParseData.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AGridParseDataEventArgs"></see>that contains the event data.</param>
	public delegate void AGridParseDataEventHandler(object sender, AGridParseDataEventArgs e);
}
