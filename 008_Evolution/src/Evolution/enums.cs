/*
 * Contact status codes kept as integers, and a choice of inserting at the beginning or end.
 */
namespace Evolution
{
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

	public enum InsertPositions
	{
		Beginning = 1,
		End = 2
	} // InsertPositions
} // Evolution
