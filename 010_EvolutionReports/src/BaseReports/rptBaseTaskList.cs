/*
 * Builds the task list's query, its five columns and a running total count, then narrows the rows
 * by the caller's filter. In the named constructor, an overdue condition and its @Today parameter
 * are added to the filter first. InitializeComponent runs before both, so the select command
 * exists when they reach it. The grouping and the EndInit call are left to the derived report.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Data;

	/// <summary>
	/// Task list: subject, category, assigned employee, due date and status of each task, grouped as the derived
	/// report asks; OverDue keeps the tasks due by today and not completed.
	/// </summary>
	public class rptBaseTaskList : rptBaseList
	{
		protected DataSet dsTasks = new DataSet("dsTasks");

		public rptBaseTaskList(string Name, string strWhere, string strFriendlyWhere, bool OverDue) : base(Name)
		{
			InitializeComponent();
			if (OverDue)
			{
				// DateTime.Today is local midnight, so a task due at 00:00 today counts as overdue
				// but one due at 09:00 today does not. A completed task never counts.
				strWhere = Common.AppendToWhere(strWhere, "Tasks.DueDate <= @Today AND Tasks.CompletedOn IS NULL", false);
				daMain.SelectCommand.Parameters.AddWithValue("@Today", DateTime.Today);
			}
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseTaskList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		/// <summary>
		/// Pairs each table-qualified column expression of the task query with the label shown for
		/// it.
		/// </summary>
		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Tasks.Subject", "Subject");
			dictionary.Add("Categories.Name", "Category");
			dictionary.Add("Users.FullName", "Employee Name");
			dictionary.Add("Tasks.DueDate", "Due Date");
			dictionary.Add("Tasks.PercentComplete", "Percent Complete");
			return dictionary;
		}

		/// <summary>
		/// The column widths of 250, 130, 130, 90 and 100 add up to 700. The LEFT joins keep tasks
		/// that have no category or no employee. A task shared by two employees gives two rows, and
		/// both are counted in the total. A Status outside 0 to 4 comes back NULL.
		/// </summary>
		private void InitializeComponent()
		{
			SetQuery(this.dsTasks, "Tasks", "SELECT Tasks.ID, Tasks.Subject, Categories.Name AS Category, Users.FullName, Tasks.DueDate, CASE Tasks.Status WHEN 0 THEN 'Not Started' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Waiting' WHEN 3 THEN 'Complete' WHEN 4 THEN 'Deferred' END AS Status FROM Tasks LEFT OUTER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN TaskUsers ON Tasks.ID = TaskUsers.TaskID LEFT OUTER JOIN Users ON TaskUsers.UserID = Users.ID ORDER BY Tasks.DueDate");
			Column("Subject", "Subject", string.Empty, 250);
			Column("Category", "Category", string.Empty, 130);
			Column("Employee", "FullName", string.Empty, 130);
			Column("Due", "DueDate", "{0:MMM. dd/yy}", 90);
			Column("Status", "Status", string.Empty, 100);
			Count(Footer(), "Total Tasks {0}", DevExpress.XtraReports.UI.SummaryRunning.Report);
		}
	}
}
