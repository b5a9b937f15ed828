namespace Evolution
{
	public enum CardTypes
	{
		Visa = 1,
		MasterCard = 2,
		Amex = 3,
		Discover = 4
	} // CardTypes

	public enum SQLParts
	{
		QUERY = 1,
		WHERE = 2,
		ORDERBY = 3,
		FROM = 4,
		GROUPBY = 5
	} // SQLParts

	public enum ContactTypes
	{
		Supplier = 1,
		Manufacturer = 2,
		Dealer = 3,
		Customer = 4,
		Lead = 5,
		GlobalContact = 6,
		PersonalContact = 7,
		Enquiry = 8,
		Source = 9
	} // ContactTypes

	public enum ContactStatuses
	{
		Inactive = 0,
		Active = 1,
		Preferred = 2,
		OnHold = 3,
		Nominated = 4,
		Closed = 5,
		Declined = 6
	} // ContactStatuses

	public enum AppointmentStatuses
	{
		Planned = 0,
		Booked = 1,
		Confirmed = 2,
		Attended = 3,
		NoShow = 4,
		Cancelled = 5
	} // AppointmentStatuses

	public enum ConfigLocation
	{
		Application = 0,
		User = 1,
		Database = 2,
		Instance = 3
	} // ConfigLocation

	public enum NameParts
	{
		FirstName = 1,
		LastName = 2,
		Initial = 3,
		Salutation = 4,
		Suffix = 5
	} // NameParts

	public enum ReminderParts
	{
		Date = 1,
		Time = 2
	} // ReminderParts

	public enum FieldVersion
	{
		Original = 0,
		Current = 1
	} // FieldVersion

	public enum InsertPositions
	{
		Beginning = 1,
		End = 2
	} // InsertPositions

	public enum AddressParts
	{
		Street = 1,
		Street2 = 2,
		City = 3,
		Prov = 4,
		Postal = 5,
		Country = 6
	} // AddressParts
} // Evolution
