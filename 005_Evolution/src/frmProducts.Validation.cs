using System;
using System.Data;
using System.Data.SqlClient;
using Evolution.Windows;

namespace Evolution
{
	public partial class frmProducts : frmDefaultForm
	{
		/// <summary>
		/// Saves the changed product, then the rows of the tab it was changed on (suppliers, competitors, similar
		/// products, packaging or specifications), as the warehouse and price list screens save theirs. The saved rows
		/// are marked unchanged, so a later save of the tab does not write them again.
		/// </summary>
		protected override bool ValidateRecord(Caltanex.Panel curTabPage)
		{
			if (!base.ValidateRecord(curTabPage))
			{
				Changed = false;
				return true;
			}

			if (!UpdateRecord())
				return false;

			SqlDataAdapter da = null;
			DataTable dt = null;
			switch (curTabPage == null ? null : curTabPage.Name)
			{
				case "pnlSuppliers":
					da = daProductSuppliers;
					dt = dsProducts.ProductSuppliers;
					break;
				case "pnlCompetitors":
					da = daProductCompetitors;
					dt = dsProducts.ProductCompetitors;
					break;
				case "pnlSimilarProducts":
					da = daRelatedProducts;
					dt = dsProducts.ProductRelatedProducts;
					break;
				case "pnlPackaging":
					da = daProductPackaging;
					dt = dsProducts.ProductPackaging;
					break;
				case "pnlSpecifications":
					da = daProductSpecifications;
					dt = dsProducts.ProductSpecs;
					break;
			}

			if (da != null)
			{
				if (!SQLUtils.UpdateTable(da, dt, curTabPage.Text, "ID"))
					return false;
				dt.AcceptChanges();
			}

			Changed = false;
			return true;
		}
	}
}
