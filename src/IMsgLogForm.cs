using System;

namespace Selsanix
{
	/// <summary>
	/// Interface for working with GlobalLogForm object.
	/// </summary>
	public interface IMsgLogForm
	{
		/// <summary>
		/// Add message to list.
		/// </summary>
		/// <param name="aType">Type of the message.</param>
		/// <param name="aText">The message text.</param>
		/// <param name="aModule">Module name.</param>
		void AddGlobalMsg(MsgTypes aType, string aText, string aModule);

		/// <summary>
		/// Show window with messages.
		/// </summary>
		void ShowMsgLog();
	}
}
