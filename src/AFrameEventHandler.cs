using System.Windows.Forms;

namespace Selsanix
{
	/// <summary>
	/// Represents the method that handles an event related to AFrame.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AFrameEventArgs"></see>that contains the event data.</param>
	public delegate void AFrameEventHandler(object sender, AFrameEventArgs e);

	/// <summary>
	/// Represents the method that handles an event related to AFrameValue.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="e">A <see cref="AFrameValueEventArgs"></see>that contains the event data.</param>
	public delegate void AFrameValueEventHandler(object sender, AFrameValueEventArgs e);
}
