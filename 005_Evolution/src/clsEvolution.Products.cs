using System;
using System.Data;
using System.Data.SqlClient;
using Caltanex;

namespace Evolution
{
	public partial class clsEvolution
	{
		/// <summary>
		/// The IDs of the first two taxes that apply to a customer, and what each comes to on a document's lines
		/// (ProductID, Cost, Discount, Units): (Cost - Discount) x Units over the lines whose product carries the tax,
		/// as the order fulfilment works it out. No customer, no taxes.
		/// </summary>
		internal static Guid[] ReturnDocumentTaxes(Guid CompanyDivisionID, object MemberID, DataTable dtLines, out decimal Tax1, out decimal Tax2)
		{
			Guid[] TaxID = new Guid[2];
			decimal[] Tax = new decimal[2];
			int i = 0;

			if (!Validation.Null(MemberID))
				using (SqlConnection cn = SQLUtils.Connection)
					foreach (DataRow drTax in ReturnCustomerTaxes(CompanyDivisionID, (Guid)MemberID, true))
					{
						if (i == 2)
							continue;

						decimal SubTotal = 0;
						foreach (DataRow dr in dtLines.Rows)
							if (dr.RowState != DataRowState.Deleted && !Validation.Null(dr["ProductID"]) && ConvertEx.ToInt(Value(cn, "SELECT COUNT(*) FROM ProductAccounting INNER JOIN ProductAccountTaxes ON ProductAccounting.ID = ProductAccountTaxes.ProductAccountingID WHERE ProductAccounting.ProductID = @p0 AND ProductAccountTaxes.CompanyDivisionTaxID = @p1", dr["ProductID"], drTax["ID"])) != 0)
								SubTotal += (ConvertEx.ToDecimal(dr["Cost"]) - ConvertEx.ToDecimal(dr["Discount"])) * ConvertEx.ToDecimal(dr["Units"]);

						TaxID[i] = (Guid)drTax["ID"];
						Tax[i] = ReturnTaxAmount(TaxID[i], CompanyDivisionID, (Guid)MemberID, SubTotal);
						i++;
					}

			Tax1 = Tax[0];
			Tax2 = Tax[1];
			return TaxID;
		}
	}
}
