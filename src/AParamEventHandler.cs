namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AParam.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AParamEventArgs"></see>that contains the event data.</param>
	public delegate void AParamEventHandler(object sender, AParamEventArgs e);
}
