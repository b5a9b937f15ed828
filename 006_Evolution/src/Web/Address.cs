namespace Evolution.Web
{
	/// <summary>
	/// The parts of a postal address, as Users and Companies split and join them.
	/// </summary>
	public class Address
	{
		public string Street		= string.Empty;
		public string Street2		= string.Empty;
		public string City			= string.Empty;
		public string Province		= string.Empty;
		public string PostalCode	= string.Empty;
		public string Country		= string.Empty;
	}
}
