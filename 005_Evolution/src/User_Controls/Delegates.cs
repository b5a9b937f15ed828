using System;

namespace Evolution.User_Controls
{
	/// <summary>
	/// Raised when a stream's display name changes, and by the collections with empty names when they change.
	/// </summary>
	public delegate void DisplayNameChangedHandler(object sender, DisplayNameChangedEventArgs e);

	/// <summary>
	/// Raised by the collections around an insert or a removal.
	/// </summary>
	public delegate void CollectionChange(int index, object value);

	/// <summary>
	/// Raised by the collections around a clear.
	/// </summary>
	public delegate void CollectionClear();

	/// <summary>
	/// Raised when a stream is clicked outside its appointments.
	/// </summary>
	public delegate void StreamClickedEvent(object sender, StreamClickedEventArgs e);

	/// <summary>
	/// Raised when an appointment is clicked.
	/// </summary>
	public delegate void AppointmentClickedEvent(object sender, AppointmentClickedEventArgs e);
}
