namespace Evolution.User_Controls
{
	/// <summary>
	/// The holidays or special availabilities of a stream.
	/// </summary>
	public class SpecialItemsCollection : InfoCollection<SpecialItemsInfo>
	{
	}
}
