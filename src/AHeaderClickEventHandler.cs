namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AHeaderClick.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AHeaderClickEventArgs"></see>that contains the event data.</param>
	public delegate void AHeaderClickEventHandler(object sender, AHeaderClickEventArgs e);
}
