namespace Selsanix
{
	/// <summary>
	/// Event delegate for MouseWheelEventHandler.
	/// </summary>
	/// <param name="sender">Sender object.</param>
	/// <param name="e">Event arguments.</param>
	public delegate void MouseWheelEventHandler(object sender, MouseWheelEventArgs e);
}
