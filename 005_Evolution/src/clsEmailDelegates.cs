using System;

namespace Evolution
{
	/// <summary>
	/// Raised by clsEmail as a send or receive goes on.
	/// </summary>
	public delegate void UpdateEmailProgress(object sender, EmailProgressEventArgs e);

	/// <summary>
	/// Raised by clsEmail when the Outbox has been sent.
	/// </summary>
	public delegate void EventSendComplete(object sender, SendReceiveEventStatus e);

	/// <summary>
	/// Raised by clsEmail when the accounts have been read.
	/// </summary>
	public delegate void EventReceiveComplete(object sender, SendReceiveEventStatus e);

	/// <summary>
	/// Raised by clsEmail when a send and receive has ended.
	/// </summary>
	public delegate void EventSendReceiveComplete(object sender, SendReceiveEventStatus e);

	/// <summary>
	/// Raised by clsEmail for each message that it stores.
	/// </summary>
	public delegate void NewEmailAdded(object sender, NewEmailEventArgs e);

	/// <summary>
	/// A send of clsEmail run apart from the window that asked for it.
	/// </summary>
	public delegate void AsyncSendEmail();
}
