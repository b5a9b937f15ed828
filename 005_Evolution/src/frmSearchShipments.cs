namespace Evolution
{
	using System;
	using System.Data;
	using System.Data.SqlClient;

	/// <summary>
	/// The drop-down search of the shipments received against supplier purchase orders, found by the supplier's name,
	/// the PO number or the shipment's reference number, and shown as "PO#: n, Supplier, Reference#: r". The filter
	/// given is a condition on Shipments.
	/// </summary>
	public class frmSearchShipments : frmBaseSearch
	{
		private const string Query = "SELECT TOP 10 Shipments.ID, 'PO#: ' + CAST(MemberPurchaseOrders.PONo AS NVARCHAR) + ', ' + Members.Name + CASE WHEN ISNULL(Shipments.ReferenceNo, '') = '' THEN '' ELSE ', Reference#: ' + Shipments.ReferenceNo END AS Name " +
			"FROM Shipments INNER JOIN MemberPurchaseOrders ON Shipments.MemberPurchaseOrderID = MemberPurchaseOrders.ID INNER JOIN Members ON MemberPurchaseOrders.MemberID = Members.ID ";

		public frmSearchShipments(string Filter)
			: base(Query + "WHERE (Members.Name LIKE @Search + '%' OR Shipments.ReferenceNo LIKE @Search + '%' OR CAST(MemberPurchaseOrders.PONo AS NVARCHAR) LIKE @Search + '%')", "Shipments.ReceivedOn DESC", Filter)
		{
		}

		protected override string TranslateValue(object value)
		{
			using (DataTable dt = new DataTable())
			using (SqlConnection con = SQLUtils.Connection)
			using (SqlDataAdapter da = new SqlDataAdapter(Query + "WHERE Shipments.ID = @Value", con))
			{
				da.SelectCommand.Parameters.AddWithValue("@Value", value);
				da.Fill(dt);
				return dt.Rows.Count == 0 ? string.Empty : Caltanex.ConvertEx.ToString(dt.Rows[0]["Name"]);
			}
		}
	}
}
