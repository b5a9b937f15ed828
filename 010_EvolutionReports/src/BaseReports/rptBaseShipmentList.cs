/*
 * Lists shipments in a five-column, 700-wide table under a supplier header for each group, and
 * counts shipments per group and in all. The query is set before the bound cells, which take its
 * DataSource and DataMember, and before Filter rewrites it.
 */
namespace Evolution.Reports.BaseReports
{
	using System;
	using System.Collections.Specialized;
	using System.Drawing;
	using DevExpress.XtraReports.UI;
	using Evolution.Reports.DataSets;

	/// <summary>
	/// Shipments received from suppliers against purchase orders: reference, order, dates and total, in groups that
	/// the derived report picks, with a count per group and in all.
	/// </summary>
	public class rptBaseShipmentList : rptBaseList
	{
		protected internal shipmentsDS shipmentsDS;
		protected GroupHeaderBand GroupHeader1;
		protected XRLabel lblSupplier;
		protected XRLabel lblTotal;
		protected XRLabel xrLabel1;

		public rptBaseShipmentList(string Name, string strWhere, string strFriendlyWhere) : base(Name)
		{
			InitializeComponent();
			Filter(strWhere, null, strFriendlyWhere);
		}

		public rptBaseShipmentList(Guid CustomReportID, string strWhere, string strOrderBy, string strFriendlyWhere) : base(CustomReportID)
		{
			InitializeComponent();
			Filter(strWhere, strOrderBy, strFriendlyWhere);
		}

		public rptBaseShipmentList()
		{
			InitializeComponent();
		}

		public static ListDictionary Query()
		{
			ListDictionary dictionary = new ListDictionary();
			dictionary.Add("Members.Name", "Supplier");
			dictionary.Add("Shipments.ReferenceNo", "Reference No");
			dictionary.Add("MemberPurchaseOrders.PONo", "PO No");
			dictionary.Add("Shipments.ReceivedOn", "Received On");
			dictionary.Add("Shipments.Total", "Total");
			return dictionary;
		}

		/// <summary>
		/// Members.Name has no alias, so its column is Name, and the group label binds to Name.
		/// Both joins are inner, so shipments that lack a purchase order or its member are left
		/// out. Rows sort by the order date.
		/// </summary>
		private void InitializeComponent()
		{
			this.shipmentsDS = new shipmentsDS();
			SetQuery(this.shipmentsDS, "Shipments", "SELECT Shipments.ID, Members.Name, Shipments.ReferenceNo, MemberPurchaseOrders.PONo, MemberPurchaseOrders.OrderedOn, Shipments.ReceivedOn, Shipments.Total FROM Shipments INNER JOIN MemberPurchaseOrders ON Shipments.MemberPurchaseOrderID = MemberPurchaseOrders.ID INNER JOIN Members ON MemberPurchaseOrders.MemberID = Members.ID ORDER BY MemberPurchaseOrders.OrderedOn");
			Table(this.PageHeader, new Font("Tahoma", 9.75F, FontStyle.Bold), Row(Cell("Reference #", 150), Cell("PO #", 150), Cell("Ordered", 100), Cell("Received", 100), Cell("Total", 200)));
			Table(this.Detail, new Font("Tahoma", 8F), Row(Cell("ReferenceNo", "", 150), Cell("PONo", "", 150), Cell("OrderedOn", "{0:MMM. dd/yy}", 100), Cell("ReceivedOn", "{0:MMM. dd/yy}", 100), Cell("Total", "{0:c}", 200)));
			this.GroupHeader1 = GroupHeader(0);
			this.lblSupplier = Label(this.GroupHeader1, "Name", "", 0, 333);
			this.lblTotal = Count(GroupFooter(0), "{0} shipments found", SummaryRunning.Group);
			this.xrLabel1 = Count(Footer(), "Total Shipments {0}", SummaryRunning.Report);
		}
	}
}
