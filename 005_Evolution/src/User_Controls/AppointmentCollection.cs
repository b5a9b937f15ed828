namespace Evolution.User_Controls
{
	/// <summary>
	/// The appointments of a stream, in the order they are drawn and hit-tested.
	/// </summary>
	public class AppointmentCollection : InfoCollection<AppointmentInfo>
	{
	}
}
