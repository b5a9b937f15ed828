/*
 * Two task lists on the same base, grouped by category or by employee with a count line per group.
 * The named constructors pass the overdue choice on. The custom report constructors have none and
 * filter only by what they are given.
 */
namespace Evolution.Reports.Tasks
{
	using System;
	using Evolution.Reports.BaseReports;

	/// <summary>
	/// Groups the task list by category, counting the tasks in each.
	/// </summary>
	public class rptTasksByCategory : rptBaseTaskList
	{
		public rptTasksByCategory(string Where, string FriendlyWhere, bool OverDue) : base("rptTasksByCategory", Where, FriendlyWhere, OverDue)
		{
			Layout();
		}

		public rptTasksByCategory(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Tasks By Category";
			Group(0, "Category", "{0} tasks found");
			EndInit();
		}
	}

	/// <summary>
	/// Groups the task list by the assigned employee's full name, counting the tasks in each.
	/// </summary>
	public class rptTasksByUser : rptBaseTaskList
	{
		public rptTasksByUser(string Where, string FriendlyWhere, bool OverDue) : base("rptTasksByUser", Where, FriendlyWhere, OverDue)
		{
			Layout();
		}

		public rptTasksByUser(Guid CustomReportID, string Where, string OrderBy, string FriendlyWhere) : base(CustomReportID, Where, OrderBy, FriendlyWhere)
		{
			Layout();
		}

		private void Layout()
		{
			lblReportTitle.Text = "Tasks By Employee";
			Group(0, "FullName", "{0} tasks found");
			EndInit();
		}
	}
}
