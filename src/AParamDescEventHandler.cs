namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AParamDesc.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AParamDescEventArgs"></see>that contains the event data.</param>
	public delegate void AParamDescEventHandler(object sender, AParamDescEventArgs e);
}
