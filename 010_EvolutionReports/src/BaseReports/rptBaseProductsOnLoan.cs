namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Data;

	/// <summary>
	/// Products lent to employees (UserProductsOnLoan) and lent on by them to contacts' staff, one row per loan to a
	/// contact (or per unit when it has none); the derived report picks the rows, columns and groups.
	/// </summary>
	public class rptBaseProductsOnLoan : rptBaseList
	{
		protected DataSet dsProducts = new DataSet("dsProducts");

		public rptBaseProductsOnLoan(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseProductsOnLoan(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Products.Name", "Product");
			dictionary.Add("UserProductsOnLoan.SerialNumber", "Serial #");
			dictionary.Add("Users.FullName", "Employee Name");
			dictionary.Add("MemberPersons.Name", "Contact Name");
			dictionary.Add("Members.Name", "Company Name");
			dictionary.Add("MemberPersonProductsOnLoan.DueDate", "Due Date");
			return dictionary;
		}

		/// <summary>
		/// Only the units that are still out: not returned by the employee, nor lent to a contact who has not returned them.
		/// </summary>
		protected static string OnLoan(string strWhere)
		{
			return Common.AppendToWhere(strWhere, "UserProductsOnLoan.ReturnedOn IS NULL AND MemberPersonProductsOnLoan.Returned IS NULL", false);
		}

		private void InitializeComponent()
		{
			SetQuery(this.dsProducts, "Products", "SELECT UserProductsOnLoan.ID, Products.Name AS ProductName, UserProductsOnLoan.SerialNumber, Users.FullName, MemberPersons.Name + ' - ' + Members.Name AS ContactName, MemberPersonProductsOnLoan.LoanedOn, MemberPersonProductsOnLoan.DueDate, MemberPersonProductsOnLoan.Returned, Products.ListPrice FROM UserProductsOnLoan INNER JOIN Products ON UserProductsOnLoan.ProductID = Products.ID LEFT OUTER JOIN Users ON UserProductsOnLoan.UserID = Users.ID LEFT OUTER JOIN MemberPersonProductsOnLoan ON UserProductsOnLoan.ID = MemberPersonProductsOnLoan.UserProductOnLoanID LEFT OUTER JOIN MemberPersons ON MemberPersonProductsOnLoan.MemberPersonID = MemberPersons.ID LEFT OUTER JOIN Members ON MemberPersons.MemberID = Members.ID ORDER BY Products.Name, UserProductsOnLoan.SerialNumber");
		}
	}
}
