namespace Evolution
{
	/// <summary>
	/// The format of a message, as Email.MessageType holds it.
	/// </summary>
	public enum MessageTypes : byte
	{
		Text = 1,
		HTML = 2
	}
}
