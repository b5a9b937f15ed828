/*
 * Reads company, division, tax, shipping and language data for the web site from a SQL Server
 * database through one SqlConnection, which each public method opens and closes around its own
 * queries. Query text is built by concatenation, with SqlText doubling quotes in values that sit
 * inside SQL literals. The division's address text is parsed into city, province and country, and
 * the buyer's address is compared against it to decide which tax rows and which shipping-rate rows
 * apply. Lookups that need the current company go through ReturnCompanyID, which reads a
 * configured setting before falling back to the first company row. Most failures are rethrown as a
 * plain Exception whose message starts with a prefix naming the operation.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using Caltanex.SQL;
using Caltanex;

namespace Evolution.Web
{
	/// <summary>
	/// Derives from Component so it can be hosted in a designer container, and every query method
	/// shares the con field below.
	/// </summary>
	public class Companies : System.ComponentModel.Component
	{
		#region			Data Declerations
			/// <summary>
			/// Shared by all methods, and each opens it with Config.OpenConnection and closes it in
			/// its finally block, so a method that calls another one here (as ReturnCompanySetting
			/// calls ReturnCompanyID) must reopen it after that call returns.
			/// </summary>
			private System.Data.SqlClient.SqlConnection con;
			private System.ComponentModel.Container components = null;
		#endregion
		#region			constructor / destructor
			public Companies(System.ComponentModel.IContainer container)
			{
				// Registering with the container lets the container dispose this component when
				// the container itself is disposed.
				container.Add(this);
				InitializeComponent();

				// Must follow InitializeComponent, which creates con, and it replaces the
				// connection string set there with the program-wide one.
				con.ConnectionString = Program.ConnectionString;
			}
			public Companies():base()
			{
				InitializeComponent();

				con.ConnectionString = Program.ConnectionString;
			}
			~Companies()
			{
				// Runs from the finalizer when Dispose was never called, so the connection still
				// gets closed.
				Config.CloseConnection(ref con);
			}
			protected override void Dispose(bool disposing)
			{
				// Only an explicit Dispose touches the child container, since during finalization
				// other managed objects may already be finalized.
				if(disposing)
				{
					Config.CloseConnection(ref con);
					if (components != null) 
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			private void InitializeComponent()
			{
				this.con = new System.Data.SqlClient.SqlConnection();

				this.con.ConnectionString = @"workstation id=QUANEFEN;packet size=4096;user id=sa;integrated security=SSPI;data source=Quanefen;persist security info=False;initial catalog=Evolution";

			}
			#endregion

		/// <summary>
		/// Doubles each single quote so a value can be embedded in a quoted SQL literal, e.g.
		/// O'Neil becomes O''Neil, and null becomes an empty string instead of throwing.
		/// </summary>
		private static string SqlText(string Value)
		{
			if(Value == null)
				return string.Empty;
			return Value.Replace("'", "''");
		}

		/// <summary>
		/// Returns the division's tax rows that apply to the billing address, each with a computed
		/// Amount, and rows that do not apply are marked deleted rather than left out of the query.
		/// </summary>
		public DataTable ReturnTaxAmounts(decimal SubTotal, string DivisionID, Address BillingAddress)
		{
			DataTable dt = null;
			string strDivisionAddress;
			try
			{
				Config.OpenConnection(ref con);

				// The division's own address is the reference point that StateSpecific and
				// CountrySpecific taxes are compared against.
				strDivisionAddress = ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Address FROM CompanyDivisions WHERE ID = '" + SqlText(DivisionID) + "'", con));

				dt = Caltanex.SQL.Utils.DataTable("SELECT ID, NAME, Amount AS TaxPercent, StateSpecific, CountrySpecific FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' ORDER BY Name", con);
				// Amount is computed here, not in SQL, because whether a tax applies depends on
				// parsing the address text.
				dt.Columns.Add("Amount", typeof(decimal));

				foreach(DataRow dr in dt.Rows)
				{
					// Checks run in this order, so a zero rate is dropped first and a row flagged
					// both StateSpecific and CountrySpecific is judged only by the province test.
					if(ConvertEx.ToDecimal(dr["TaxPercent"]) == 0)
					{
						dr.Delete(); //delete any tax choices that have no rate.
					}
					else if(ConvertEx.ToBool(dr["StateSpecific"]))	
					{
						//confirm that this is specific to the users state.
						if(BillingAddress.Province.ToUpper() == Caltanex.Text.Parse.Address(strDivisionAddress, Caltanex.AddressParts.Province).ToUpper())
						{
							// The stored rate is used directly as a multiplier, so a TaxPercent of
							// 0.07 on a SubTotal of 100 gives an Amount of 7.00.
							dr["Amount"] = ConvertEx.ToDecimal(dr["TaxPercent"]) * SubTotal;
						}
						else
							dr.Delete(); 
					}
					else if(ConvertEx.ToBool(dr["CountrySpecific"]))	
					{
						//confirm that this is specific to the users country.
						if(BillingAddress.Country.ToUpper() == Caltanex.Text.Parse.Address(strDivisionAddress, Caltanex.AddressParts.Country).ToUpper() || BillingAddress.Country == string.Empty)
						{
							// Unlike the province test above, an empty billing country also counts
							// as a match, so the tax is charged when the country is unknown.
							dr["Amount"] = ConvertEx.ToDecimal(dr["TaxPercent"]) * SubTotal;
						}
						else
							dr.Delete(); 
					}
					else dr["Amount"] = ConvertEx.ToDecimal(dr["TaxPercent"]) * SubTotal;
				}
				return dt;
			}
			catch(System.Exception f)
			{
				throw new System.Exception("ReturnTaxAmounts Error: " + f.Message);
			}
			finally
			{
				if(dt != null)dt.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// A null shipping type returns 0 without touching the database, otherwise the result is
		/// the EndUserCost of the matching billing-table row.
		/// </summary>
		public decimal ReturnShippingCosts(object ShippingType)
		{
			if(ShippingType == null)
				return 0;
			try
			{
				Config.OpenConnection(ref con);
				return ConvertEx.ToDecimal(Caltanex.SQL.Utils.Value("SELECT EndUserCost FROM ShippingMethodBillingTables WHERE ID = '" + SqlText(ShippingType.ToString()) + "'", con));
			}
			catch(System.Exception f)
			{
				throw new System.Exception("SaveOrder Error: " + f.Message);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Picks the shipping rates a destination qualifies for by comparing it,
		/// case-insensitively, with the division's address, then keeps one row per shipping method.
		/// </summary>
		public DataTable ReturnShippingTypes(string ShippingCity, string ShippingProv, string ShippingCountry, string DivisionID, decimal Weight)
		{
			DataTable dt = null;
			try
			{
				Config.OpenConnection(ref con); 

				string strDivisionAddress;

				strDivisionAddress = ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT Address FROM CompanyDivisions WHERE ID = '" + SqlText(DivisionID) + "'", con));

				// Location codes widen outward as the CASE labels show: 0 local, 1 same province
				// or state, 2 same country, 3 international.
				if(Caltanex.Text.Parse.Address(strDivisionAddress, Caltanex.AddressParts.Country).ToUpper() == ShippingCountry.ToUpper())
				{
					if(Caltanex.Text.Parse.Address(strDivisionAddress, Caltanex.AddressParts.Province).ToUpper() == ShippingProv.ToUpper())
					{
						//Local Shipping Option.
						if(Caltanex.Text.Parse.Address(strDivisionAddress, Caltanex.AddressParts.City).ToUpper() == ShippingCity.ToUpper())
						{
							// Same city as the division, so every location tier is offered,
							// including Local.
							dt = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' ORDER BY ShippingMethods.Name", con);
						}
						else
						{
							// Same province but a different city excludes the Local tier, leaving
							// Location 1 and up.
							dt = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' AND Location >= 1 ORDER BY ShippingMethods.Name", con);
						}
					}
					else
					{
						// Same country but a different province offers only the In Country and
						// International tiers.
						dt = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' AND Location >= 2 ORDER BY ShippingMethods.Name", con);
					}
				}//International Shipping Table.
				else
				{
					// A different country leaves only the International tier.
					dt = Caltanex.SQL.Utils.DataTable("SELECT DISTINCT ShippingMethodBillingTables.ID, ShippingMethods.ID as ShippingMethodID, ShippingMethodBillingTables.EndUserCost AS Cost, CASE Location WHEN 0 THEN ShippingMethods.Name + ' Local' WHEN 1 THEN ShippingMethods.Name + ' In Province/State' WHEN 2 THEN ShippingMethods.Name + ' In Country' WHEN 3 THEN ShippingMethods.Name + ' International' END AS Name FROM ShippingMethods INNER JOIN ShippingMethodBillingTables ON ShippingMethods.ID = ShippingMethodBillingTables.ShipmentMethodID WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' AND Location = 3 ORDER BY ShippingMethods.Name", con);
				}

                // For each row, the first earlier live row with the same ShippingMethodID is
                // compared, and the more expensive of the two is deleted, with ties keeping the
                // earlier row; e.g. rows A (method M, cost 10) then B (M, 8) delete A, while B at
                // cost 12 would be deleted instead.
                for (int row = 0; row < dt.Rows.Count; row++)
                {
                    DataRow dr = dt.Rows[row];
                    for (int row2 = 0; row2 < row; row2++)
                    {
                        // Reading a column of a row marked Deleted throws in ADO.NET, so rows
                        // already removed by an earlier pass are skipped.
                        if (dt.Rows[row2].RowState != DataRowState.Deleted)
                        {
                            if ((Guid)dt.Rows[row2]["ShippingMethodID"] == (Guid)dr["ShippingMethodID"])
                            {
                                if (ConvertEx.ToDecimal(dt.Rows[row2]["Cost"]) > ConvertEx.ToDecimal(dr["Cost"]))
                                {
                                    dt.Rows[row2].Delete();
                                    break;
                                }
                                else
                                {
                                    dr.Delete();
                                    break;
                                }
                            }
                        }
                    }
                }

                // These columns only served the duplicate check, so callers get just the
                // billing-table ID and the display Name.
                dt.Columns.Remove("ShippingMethodID");
                dt.Columns.Remove("Cost");
                
				return dt;
			}
			catch(System.Exception f)
			{
				throw new System.Exception("ReturnShippingTypes Error: " + f.Message);
			}
			finally
			{
				if(dt != null)dt.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Resolves the company the site displays by first reading the WebCompanyID setting for
		/// this instance's InstanceName, then falling back to any row in Companies, and throws when
		/// neither yields an ID.
		/// </summary>
		public System.Guid ReturnCompanyID()
		{
			try
			{
				Config.OpenConnection(ref con);
				string strCompanyID;

				// A non-empty setting must be in Guid format, because new Guid throws on anything
				// else and that error is rewrapped below.
				strCompanyID = Config.ReturnSetting("WebCompanyID", false, string.Empty, System.Configuration.ConfigurationSettings.AppSettings["InstanceName"]);
				if(strCompanyID != string.Empty)
					return new Guid(strCompanyID);
				else
				{
					//Possible problem since we are only looking for top 1.
					strCompanyID = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT TOP 1 ID FROM Companies", con));
					if(strCompanyID != string.Empty)
					{
						return new Guid(strCompanyID);
					}
					else
						throw(new System.Exception("You must first setup a company under Evolution using the Client software, and then configure the company that this web site will be responsible for displaying under the Service Manager before valid information will be displayed."));
				}
			}
			catch(System.Exception f)
			{
				throw new System.Exception("ReturnCompanyID Error: " + f.Message);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Returns one text field of the configured company, and an empty value is treated as an
		/// unconfigured company and thrown.
		/// </summary>
		public string ReturnCompanySetting(CompanySettings Setting)
		{
			string strField = string.Empty, strResult, strCompanyID;;
			try
			{
				// Called before the connection is opened here, because ReturnCompanyID closes the
				// shared connection in its own finally block.
				strCompanyID = ReturnCompanyID().ToString();

				Config.OpenConnection(ref con);

				if(strCompanyID == string.Empty)
					throw new Exception("You must first configure the company that this web site will be responsible for.");

				// Maps each setting to its column, and the column names differ from the enum names
				// for Fax (Fax1), Telephone (Phone1) and WWW (SiteURL).
				switch(Setting)
				{
					case	CompanySettings.Name:
						strField = "Name"; break;
					case	CompanySettings.Address:
						strField = "Address"; break;
					case	CompanySettings.Email:
						strField = "Email"; break;
					case	CompanySettings.Fax:
						strField = "Fax1"; break;
					case	CompanySettings.Telephone:
						strField = "Phone1"; break;
					case	CompanySettings.TollFree:
						strField = "TollFree"; break;
					case	CompanySettings.WWW:
						strField = "SiteURL"; break;
				}

				strResult = Caltanex.ConvertEx.ToString(Caltanex.SQL.Utils.Value("SELECT " + strField + " FROM Companies WHERE ID = '" + strCompanyID + "'", con));
				if(strResult != string.Empty)
					return strResult;
				else
					throw(new System.Exception("You must first setup a company under Evolution using the Client software, and then configure the company that this web site will be responsible for displaying under the Service Manager before valid information will be displayed."));

			}
			catch(System.Exception f)
			{
				throw new System.Exception("ReturnCompanyID Error: " + f.Message);
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
		}
		public enum CompanySettings
		{
			Name,
			Address,
			Telephone, 
			Fax,
			TollFree, 
			Email,
			WWW
		}
		#region returnCompanyDivisions / Languages
		/// <summary>
		/// Bit flags that callers combine with |; All selects a fixed full column list, and each
		/// other bit adds its own columns in returnDivisions.
		/// </summary>
		public enum DivisionFields
		{
			All = 1,
			Name = 2,
			ParentCompany = 4,
			Address = 8,
			Phone = 16,
			Fax = 32,
			TollFree = 64,
			SecondaryAddress = 128,
			SecondaryPhone = 256,
			SecondaryFax = 512,
			SecondaryTollFree = 1024,
			Email = 2048,
			Website = 4096
		}
		/// <summary>
		/// Uses the company from ReturnCompanyID, so this overload lists only that company's
		/// divisions.
		/// </summary>
		public DataTable returnCompanyDivisions(DivisionFields SelectFields)
		{
			return returnCompanyDivisions(SelectFields, ReturnCompanyID().ToString());
		}
		public DataTable returnCompanyDivisions(DivisionFields SelectFields, string ParentCompanyID)
		{
			return returnDivisions(SelectFields, "WHERE (CompanyDivisions.CompanyID = '" + SqlText(ParentCompanyID) + "')");
		}
		/// <summary>
		/// With the flag set, keeps only divisions that have at least one product marked
		/// ShowOnWebSite.
		/// </summary>
		public DataTable returnCompanyDivisions(DivisionFields SelectFields, string ParentCompanyID, bool OnlyThoseWithProducts)
		{
			if(OnlyThoseWithProducts)
			{
				return returnDivisions(SelectFields, "WHERE (CompanyDivisions.CompanyID = '" + SqlText(ParentCompanyID) + "') AND EXISTS (SELECT ID FROM ProductDivisionInfo WHERE ProductDivisionInfo.CompanyDivisionID = CompanyDivisions.ID AND ProductDivisionInfo.ShowOnWebSite = 1)");
			}
			else
			{
				return returnDivisions(SelectFields, "WHERE (CompanyDivisions.CompanyID = '" + SqlText(ParentCompanyID) + "')");;
			}
		}
		/// <summary>
		/// Differs from the overload above only in parameter order, and its flag keeps divisions
		/// with at least one language marked ShowOnWeb.
		/// </summary>
		public DataTable returnCompanyDivisions(DivisionFields SelectFields, bool OnlyThoseWithLanguages, string ParentCompanyID)
		{
			if(OnlyThoseWithLanguages)
			{
				return returnDivisions(SelectFields, "WHERE (CompanyDivisions.CompanyID = '" + SqlText(ParentCompanyID) + "') AND EXISTS (SELECT ID FROM CompanyDivisionLanguages WHERE CompanyDivisionID = CompanyDivisions.ID AND ShowOnWeb = 1)");
			}
			else
			{
				return returnDivisions(SelectFields, "WHERE (CompanyDivisions.CompanyID = '" + SqlText(ParentCompanyID) + "')");;
			}

		}
		/// <summary>
		/// Not limited to one company, and an empty filter returns the divisions of every company.
		/// </summary>
		public DataTable returnCompanyDivisions(DivisionFields SelectFields, bool OnlyThoseWithProducts)
		{
			if(OnlyThoseWithProducts)
			{
				return returnDivisions(SelectFields, "WHERE EXISTS (SELECT ID FROM ProductDivisionInfo WHERE ProductDivisionInfo.CompanyDivisionID = CompanyDivisions.ID AND ProductDivisionInfo.ShowOnWebSite = 1)");
			}
			else
			{
				return returnDivisions(SelectFields, "");
			}
		}
		/// <summary>
		/// Where is raw SQL placed between the join and ORDER BY, so any values in it must already
		/// be quoted with SqlText; the rows come back sorted by company name, then division name.
		/// </summary>
		public DataTable returnDivisions(DivisionFields SelectFields, string Where)
		{
			DataTable dt = null;
			// ID and LastUpdated are always selected, whatever flags are set.
			string strSQL = "CompanyDivisions.ID, CompanyDivisions.Modified AS LastUpdated";
			try
			{

				Config.OpenConnection(ref con);

				if((SelectFields & DivisionFields.All) == DivisionFields.All)
				{
					strSQL = "CompanyDivisions.ID, CompanyDivisions.Modified AS LastUpdated, Companies.Name AS ParentCompany, " +
						"CompanyDivisions.Name, CompanyDivisions.Address, CompanyDivisions.Phone1, CompanyDivisions.Phone1Ext, CompanyDivisions.Phone2, " +
						"CompanyDivisions.Phone2Ext, CompanyDivisions.TollFree, CompanyDivisions.Fax1, CompanyDivisions.Fax2, " +
						"CompanyDivisions.SecondaryAddress, CompanyDivisions.SecondaryPhone1, CompanyDivisions.SecondaryPhone1Ext, " +
						"CompanyDivisions.SecondaryPhone2, CompanyDivisions.SecondaryPhone2Ext, " +
						"CompanyDivisions.SecondaryTollFree, CompanyDivisions.SecondaryFax1, CompanyDivisions.SecondaryFax2, " +
						"CompanyDivisions.Email, CompanyDivisions.WebSite";
				}

				// Columns are appended in the order of these checks, not the enum's order, so Name
				// | Email (2050) yields ID, LastUpdated, Email, Name.
				if((SelectFields & DivisionFields.Address) == DivisionFields.Address)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.Address", ", ");

				if((SelectFields & DivisionFields.Email) == DivisionFields.Email)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.Email", ", ");

				if((SelectFields & DivisionFields.Fax) == DivisionFields.Fax)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.Fax1, CompanyDivisions.Fax2", ", ");

				if((SelectFields & DivisionFields.Name) == DivisionFields.Name)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.Name", ", ");

				if((SelectFields & DivisionFields.ParentCompany) == DivisionFields.ParentCompany)
					Caltanex.Text.StringEx.Append(ref strSQL, "Companies.Name AS ParentCompany", ", ");

				if((SelectFields & DivisionFields.Phone) == DivisionFields.Phone)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.Phone1, CompanyDivisions.Phone1Ext, CompanyDivisions.Phone2, CompanyDivisions.Phone2Ext", ", ");

				if((SelectFields & DivisionFields.SecondaryAddress) == DivisionFields.SecondaryAddress)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.SecondaryAddress", ", ");

				if((SelectFields & DivisionFields.SecondaryFax) == DivisionFields.SecondaryFax)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.SecondaryFax1, CompanyDivisions.SecondaryFax2", ", ");

				if((SelectFields & DivisionFields.SecondaryPhone) == DivisionFields.SecondaryPhone)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.SecondaryPhone1, CompanyDivisions.SecondaryPhone1Ext, CompanyDivisions.SecondaryPhone2, CompanyDivisions.SecondaryPhone2Ext", ", ");

				if((SelectFields & DivisionFields.SecondaryTollFree) == DivisionFields.SecondaryTollFree)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.SecondaryTollFree", ", ");

				if((SelectFields & DivisionFields.TollFree) == DivisionFields.TollFree)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.TollFree", ", ");

				if((SelectFields & DivisionFields.Website) == DivisionFields.Website)
					Caltanex.Text.StringEx.Append(ref strSQL, "CompanyDivisions.Website", ", ");

				// The join to Companies is always made, so the ParentCompany column and the ORDER
				// BY on company name both resolve.
				dt = Caltanex.SQL.Utils.DataTable("SELECT " + strSQL + " FROM CompanyDivisions INNER JOIN Companies ON CompanyDivisions.CompanyID = Companies.ID " + Where + " ORDER BY Companies.Name, CompanyDivisions.Name", con);
				return dt;
			}
			catch(System.Exception f)
			{
				throw new System.Exception("returnDivisions Error: " + f.Message);
			}
			finally
			{
				if(dt != null)dt.Dispose();
				Config.CloseConnection(ref con);
			}

		}
		public DataTable returnCompanyDivisionLanguages(string CompanyDivisionID)
		{
			return returnCompanyDivisionLanguages(CompanyDivisionID, false);
		}
		/// <summary>
		/// Lists a division's language rows, optionally only those shown on the web, and adds a
		/// readable Language name to each.
		/// </summary>
		public DataTable returnCompanyDivisionLanguages(string CompanyDivisionID, bool ShowOnWebOnly)
		{
			System.Globalization.CultureInfo ci = null;
			DataTable dt = null;
			
			try
			{
				Config.OpenConnection(ref con);
				if(ShowOnWebOnly)
				{
					dt = Caltanex.SQL.Utils.DataTable("SELECT ID, RegionID, CompanyDivisionID, WebImagePath FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "' AND ShowOnWeb = 1", con);
				}
				else
				{
					dt = Caltanex.SQL.Utils.DataTable("SELECT ID, RegionID, CompanyDivisionID, WebImagePath FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(CompanyDivisionID) + "'", con);
				}

				dt.Columns.Add("Language", typeof(string));
				foreach(DataRow dr in dt.Rows)
				{
					// RegionID is treated as a culture identifier, and its parent culture supplies
					// the name, e.g. 1036 (fr-FR) gives the neutral culture's native name
					// français.
					ci = new System.Globalization.CultureInfo(Convert.ToInt32(dr["RegionID"]));
					dr["Language"] = ci.Parent.NativeName.ToString();
					// Accepts the added Language value so each row keeps its unmodified state.
					dr.AcceptChanges();
				}
				return dt;
			}
			catch(System.Exception f)
			{
				throw new System.Exception("returnCompanyDivisionLanguages Error: " + f.Message);
			}
			finally
			{
				if(dt != null)dt.Dispose();
				Config.CloseConnection(ref con);
			}
		}
		/// <summary>
		/// Picks the per-language title when both IDs are given and the division's own title when
		/// only DivisionID is given, falling back to Welcome to plus the company name.
		/// </summary>
		public string returnWebsiteTitle(string DivisionID, string RegionID)
		{
			string retVal = string.Empty;
			try
			{
				Config.OpenConnection(ref con);
				if(DivisionID != string.Empty && RegionID != string.Empty)
				{
					retVal = Caltanex.SQL.Utils.StringValue("SELECT WebsiteTitle FROM CompanyDivisionLanguages WHERE CompanyDivisionID = '" + SqlText(DivisionID) + "' AND RegionID = '" + SqlText(RegionID) + "'", con);
				}
				else if(DivisionID != string.Empty && RegionID == string.Empty)
				{
					retVal = Caltanex.SQL.Utils.StringValue("SELECT WebsiteTitle FROM CompanyDivisions WHERE ID = '" + SqlText(DivisionID) + "'", con);
				}
				// Also covers a title column that is empty or missing for the given IDs.
				if(retVal == string.Empty)
				{
					retVal = "Welcome to " + ReturnCompanySetting(CompanySettings.Name);
				}

				return retVal;
			}
			catch
			{
				// Any failure of the lookups above gives the same company-name fallback instead of
				// an error, though ReturnCompanySetting can still throw from here.
				retVal = "Welcome to " + ReturnCompanySetting(CompanySettings.Name);
				return retVal;
			}
			finally
			{
				Config.CloseConnection(ref con);
			}
		}
		#endregion
	}
}
