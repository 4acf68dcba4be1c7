namespace Selsanix
{
	/// <summary>
	/// Event delegate for PictureMask events.
	/// </summary>
	/// <param name="sender">Sender object.</param>
	/// <param name="e">Event arguments.</param>
	public delegate void MaskEventHandler(object sender, MaskEventArgs e);
}
