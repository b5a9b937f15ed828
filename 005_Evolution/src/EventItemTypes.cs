namespace Evolution
{
	/// <summary>
	/// What changed to fire the follow-up events that clsEvolution.CreateEventItems makes: the item handed to it is a
	/// contact, an incident or an e-mail, and the event templates are those of the option (category, status...) it
	/// took.
	/// </summary>
	public enum EventItemTypes
	{
		ContactCategory,
		ContactStatus,
		ContactEnquiryType,
		ContactLeadSource,
		IncidentCategory,
		IncidentStatus,
		Email
	}
}
