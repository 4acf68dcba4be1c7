namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AGridNewCell.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AGridNewCellEventArgs"></see>that contains the event data.</param>
	public delegate void AGridNewCellEventHandler(object sender, AGridNewCellEventArgs e);
}
