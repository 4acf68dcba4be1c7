namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AGridValidateError.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AGridValidateErrorEventArgs"></see>that contains the event data.</param>
	public delegate void AGridValidateErrorEventHandler(object sender, AGridValidateErrorEventArgs e);
}
