/*
 * Lists orders in a three-column table, with the total as a separate label at its right, under a
 * customer header for each group, and counts orders per group and in all. The query must be set
 * before the bound cells and labels are made, because they bind to its DataSource and DataMember,
 * and before Filter rewrites it.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Order list: number, date, status and total of each order, in groups that the derived report picks, with a count
	/// per group and in all.
	/// </summary>
	public class rptBaseOrderList : rptBaseList
	{
		protected internal ordersListDS ordersListDS;
		protected GroupHeaderBand GroupHeader1;
		protected XRLabel lblCustomer;
		protected XRLabel xrLabel1;
		protected XRLabel lblTotal;
		protected XRLabel xrLabel2;
		protected XRLabel xrLabel3;

		public rptBaseOrderList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseOrderList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public rptBaseOrderList()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Members.Name", "Customer");
			dictionary.Add("MemberOrders.OrderNo", "Order No");
			dictionary.Add("MemberOrders.OrderDate", "Order Date");
			dictionary.Add("MemberOrders.Status", "Status");
			dictionary.Add("MemberOrders.GrandTotal", "Total");
			return dictionary;
		}

		/// <summary>
		/// Status codes other than 0, 1, 2, 5 and 6 give NULL, so the status prints blank. The
		/// table is 500 wide (150+150+200), which places the total label at 500.
		/// </summary>
		private void InitializeComponent()
		{
			this.ordersListDS = new ordersListDS();
			SetQuery(this.ordersListDS, "MemberOrders", "SELECT MemberOrders.ID, Members.Name AS Customer, MemberOrders.OrderNo, MemberOrders.OrderDate, CASE MemberOrders.Status WHEN 0 THEN 'Submitted' WHEN 1 THEN 'Credit Cleared' WHEN 2 THEN 'In Production' WHEN 5 THEN 'Partially Shipped' WHEN 6 THEN 'Shipped' END AS Status, MemberOrders.GrandTotal FROM MemberOrders INNER JOIN Members ON MemberOrders.MemberID = Members.ID LEFT OUTER JOIN CompanyDivisions ON MemberOrders.CompanyDivisionID = CompanyDivisions.ID ORDER BY MemberOrders.OrderDate");
			Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold), Row(Cell("Order #", 150), Cell("Date", 150), Cell("Status", 200)));
			this.xrLabel1 = Label(this.PageHeader, null, "", 500, 200);
			this.xrLabel1.Text = "Total";
			Table(this.Detail, new Font("Tahoma", 8F), Row(Cell("OrderNo", "", 150), Cell("OrderDate", "{0:MMM. dd/yy}", 150), Cell("Status", "", 200)));
			this.lblTotal = Label(this.Detail, "GrandTotal", "{0:c}", 500, 200);
			this.GroupHeader1 = GroupHeader(0);
			this.lblCustomer = Label(this.GroupHeader1, "Customer", "", 0, 333);
			this.xrLabel2 = Count(GroupFooter(0), "{0} orders found", SummaryRunning.Group);
			this.xrLabel3 = Count(Footer(), "Total Orders {0}", SummaryRunning.Report);
		}
	}
}
