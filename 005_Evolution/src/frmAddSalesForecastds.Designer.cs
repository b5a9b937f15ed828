using System;
using System.Data;

namespace Evolution
{
	/// <summary>
	/// Typed DataSet of frmAddSalesForecast: MemberSalesForecasts.
	/// </summary>
	public class frmAddSalesForecastds : DataSet
	{
		public frmAddSalesForecastds()
		{
			this.DataSetName = "frmAddSalesForecastds";
			this.Tables.Add(new MemberSalesForecastsDataTable());
		}

		public MemberSalesForecastsDataTable MemberSalesForecasts
		{
			get { return (MemberSalesForecastsDataTable)this.Tables["MemberSalesForecasts"]; }
		}

		public class MemberSalesForecastsDataTable : DataTable
		{
			internal MemberSalesForecastsDataTable()
				: base("MemberSalesForecasts")
			{
				this.Columns.Add("Forcast", typeof(decimal));
				this.Columns.Add("RevisionDate", typeof(DateTime));
				this.Columns.Add("FullName", typeof(string));
			}
		}
	}
}
