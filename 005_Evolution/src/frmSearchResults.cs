using System;

namespace Evolution
{
	/// <summary>
	/// The window of an advanced search's results for tasks, appointments, support incidents or personnel: the contact
	/// screen's search results (frmMembers with a query and its kind of search).
	/// </summary>
	public class frmSearchResults : frmMembers
	{
		public frmSearchResults(string strWhere, SearchType sType) : base(strWhere, sType)
		{
		}
	}
}
