namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AParamFilterLookup.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AParamFilterLookupEventArgs"></see>that contains the event data.</param>
	public delegate void AParamFilterLookupEventHandler(object sender, AParamFilterLookupEventArgs e);
}
