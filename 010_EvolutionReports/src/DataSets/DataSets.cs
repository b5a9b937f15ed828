/*
 * Declares one small DataSet class per report data set, each created with its name and one empty
 * table for a report's adapter to fill. Only AppointmentAftermathDS adds a property over its
 * table; the rest reach theirs through Tables alone.
 */
namespace Evolution.Reports.DataSets
{
	using System.Data;

	/// <summary>
	/// The data sets the reports fill through their adapters: each holds the table its report reads, and the adapter's
	/// query gives that table its columns.
	/// </summary>
	public class TypedDataSet : DataSet
	{
		/// <summary>
		/// The table starts with no columns, which come from whatever fills it. Both contactsDS and
		/// websiteDS name their table Members.
		/// </summary>
		public TypedDataSet(string Name, string Table) : base(Name)
		{
			Tables.Add(Table);
		}
	}

	public class CompanyDivisionsDS : TypedDataSet
	{
		public CompanyDivisionsDS() : base("CompanyDivisionsDS", "CompanyDivisions") { }
	}

	public class AppointmentAftermathDS : TypedDataSet
	{
		public AppointmentAftermathDS() : base("AppointmentAftermathDS", "Appointments") { }
		/// <summary>
		/// Looks the table up by name on each get, finding the one the constructor added.
		/// </summary>
		public DataTable Appointments { get { return Tables["Appointments"]; } }
	}

	public class IncidentListDS : TypedDataSet
	{
		public IncidentListDS() : base("IncidentListDS", "MemberContacts") { }
	}

	public class contactsDS : TypedDataSet
	{
		public contactsDS() : base("contactsDS", "Members") { }
	}

	public class ordersListDS : TypedDataSet
	{
		public ordersListDS() : base("ordersListDS", "MemberOrders") { }
	}

	public class productsDS : TypedDataSet
	{
		public productsDS() : base("productsDS", "InventoryAllocated") { }
	}

	public class projectListDS : TypedDataSet
	{
		public projectListDS() : base("projectListDS", "Projects") { }
	}

	public class shipmentsDS : TypedDataSet
	{
		public shipmentsDS() : base("shipmentsDS", "Shipments") { }
	}

	public class websiteDS : TypedDataSet
	{
		public websiteDS() : base("websiteDS", "Members") { }
	}

	public class workOrdersDS : TypedDataSet
	{
		public workOrdersDS() : base("workOrdersDS", "MemberWorkOrders") { }
	}

	public class QuoteDS : TypedDataSet
	{
		public QuoteDS() : base("QuoteDS", "MemberQuotes") { }
	}
}
