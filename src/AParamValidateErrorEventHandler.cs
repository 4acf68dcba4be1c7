namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AParamValidateError.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AParamValidateErrorEventArgs"></see>that contains the event data.</param>
	public delegate void AParamValidateErrorEventHandler(object sender, AParamValidateErrorEventArgs e);
}
