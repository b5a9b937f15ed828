using System;
using Caltanex;

namespace Evolution
{
	/// <summary>
	/// The prices on the web site's product pages (Evolution.Web.Products.ReturnPrice): the web side's part of Common.
	/// </summary>
	public partial class Common
	{
		public static decimal ProductPrice(Guid ProductID, bool Discount)
		{
			return ProductPrice(ProductID, Discount, Guid.Empty);
		}

		/// <summary>
		/// A product's price without a division: from the contact's price list (its discount list for Discount), else from
		/// the product's default list, else its list price (nothing for a discount).
		/// </summary>
		public static decimal ProductPrice(Guid ProductID, bool Discount, Guid MemberID)
		{
			return WebPrice(MemberID, ProductID, Discount, Scalar("SELECT DefaultPriceList FROM Products WHERE ID = @p0", ProductID),
				Discount ? null : Scalar("SELECT ListPrice FROM Products WHERE ID = @p0", ProductID));
		}

		public static decimal ProductPrice(Guid DivisionID, int RegionID, Guid ProductID, bool Discount, bool ListPrice)
		{
			return ProductPrice(DivisionID, RegionID, ProductID, Guid.Empty, Discount, ListPrice);
		}

		/// <summary>
		/// A product's price in one language (RegionID) of a division: as above, with the default list and the list price
		/// of the product's ProductDivisionInfo in that language; with ListPrice, a discount that no list gives is the list
		/// price too.
		/// </summary>
		public static decimal ProductPrice(Guid DivisionID, int RegionID, Guid ProductID, Guid MemberID, bool Discount, bool ListPrice)
		{
			const string Info = " FROM ProductDivisionInfo INNER JOIN Products ON ProductDivisionInfo.ProductID = Products.ID WHERE Products.ID = @p0 AND ProductDivisionInfo.CompanyDivisionID = @p1 AND ProductDivisionInfo.RegionID = @p2";
			return WebPrice(MemberID, ProductID, Discount, Scalar("SELECT ISNULL(ProductDivisionInfo.DefaultPriceList, Products.DefaultPriceList)" + Info, ProductID, DivisionID, RegionID),
				Discount && !ListPrice ? null : Scalar("SELECT ProductDivisionInfo.ListPrice" + Info, ProductID, DivisionID, RegionID));
		}

		private static decimal WebPrice(Guid MemberID, Guid ProductID, bool Discount, object DefaultList, object ListPrice)
		{
			object List = Scalar("SELECT " + (Discount ? "DiscountPriceListID" : "PriceListID") + " FROM Members WHERE ID = @p0", MemberID);
			if (Validation.Null(List) && !Discount)
				List = DefaultList;
			decimal MarkDown = 1;
			while (!Validation.Null(List))
			{
				// A revision of all products (Type 1) in effect marks down what the list would otherwise give: its parent, else the list price.
				object Percent = Scalar("SELECT TOP 1 CASE WHEN Type = 1 THEN ISNULL(MarkDownPercent, 0) END FROM PriceListRevisions WHERE PriceListID = @p0 " +
					"AND StartDate <= @p1 AND (EndDate IS NULL OR EndDate >= @p1) ORDER BY StartDate DESC", List, DateTime.Today);
				if (!Validation.Null(Percent))
					MarkDown *= 1 - Convert.ToDecimal(Percent);
				object Price = Validation.Null(Percent) ? Scalar("SELECT TOP 1 PriceListRevisionDetails.Price FROM PriceListRevisionDetails INNER JOIN PriceListRevisions ON " +
					"PriceListRevisionDetails.PriceListRevisionID = PriceListRevisions.ID WHERE PriceListRevisions.PriceListID = @p0 AND PriceListRevisionDetails.ProductID = @p1 " +
					"AND PriceListRevisions.StartDate <= @p2 AND (PriceListRevisions.EndDate IS NULL OR PriceListRevisions.EndDate >= @p2) ORDER BY PriceListRevisions.StartDate DESC",
					List, ProductID, DateTime.Today) : null;
				if (!Validation.Null(Price))
					return Convert.ToDecimal(Price) * MarkDown;
				List = Scalar("SELECT ParentPriceList FROM PriceLists WHERE ID = @p0", List);
			}
			return ConvertEx.ToDecimal(ListPrice) * MarkDown;
		}
	}
}
