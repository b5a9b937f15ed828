/*
 * Collects the static helpers of the desktop client. They build a signed and encrypted SOAP client
 * for the update service, decide which division taxes apply to a customer and compute their
 * amounts, and resolve ledger accounts. They seed a new division's accounts, categories, statuses,
 * profiles and security policies from Defaults.xml beside the executable, and turn configured
 * event definitions into tasks, activities, appointment forms and email forms. They also build
 * row-level SQL filters, store scanned images in binary columns, delete appointments and move
 * inventory. Much of the code builds SQL text by concatenation, runs it through SQLUtils or
 * Caltanex.SQL.Utils and reads the signed-in user from User. The inventory methods either join a
 * caller's SQLTransactionEx and set a savepoint, or create, commit and dispose their own.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Drawing.Imaging; 
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Net;
using System.Security;
using Microsoft.Web.Services2;
using Microsoft.Web.Services2.Security;
using Microsoft.Web.Services2.Security.Tokens;
using Caltanex;
using Caltanex.Text;
using Caltanex.SQL;
using AddressParts = Caltanex.AddressParts;
using Evolution.Reports.BaseReports;
using MapPoint;
using System.Drawing;

namespace Evolution 
{
	public partial class clsEvolution 
	{

		#region constructors

		/// <summary>
		/// Private, so the class is never instantiated; every member is static and is reached as
		/// clsEvolution.Member.
		/// </summary>
		private clsEvolution()
		{
		}

		#endregion

		#region Internal Functions

		/// <summary>
		/// Convenience overload that lets the Settings table choose the server and performs the
		/// login. The UseCaltanex result is written into a local, so the caller never learns which
		/// server was chosen.
		/// </summary>
		internal static Evolution.wsUpdate.UpdateServiceWse GetUpdateService() 
		{
			bool UseCaltanex = false;

			return clsEvolution.GetUpdateService(ref UseCaltanex,true);
		}

		/// <summary>
		/// Expands a DevExpress tree list along a backslash-separated path and focuses the node at
		/// its end. Each segment is matched against the NameField column of one tree level; for
		/// example "Sales\East" expands the root node named Sales, then expands and focuses its
		/// child named East.
		/// </summary>
		internal static void FindTreeListPath(DevExpress.XtraTreeList.TreeList tl, string Path, string NameField) 
		{
			// Splitting on the backslash turns consecutive or trailing backslashes into empty
			// segments, and such a segment matches only a node whose name converts to an empty
			// string.
			string[] pathArray = Path.Split("\\".ToCharArray());
			FindTreeListPathHelper(tl,null,pathArray,0,NameField);
		}

		/// <summary>
		/// Recursive step that searches only the children of tlnCurrent, or the root nodes when it
		/// is null, for Path[Depth]. When no node at a level matches, the walk stops quietly:
		/// levels matched so far stay expanded and the focused node is left unchanged.
		/// </summary>
		private static void FindTreeListPathHelper(DevExpress.XtraTreeList.TreeList tl, DevExpress.XtraTreeList.Nodes.TreeListNode tlnCurrent, string[] Path, int Depth, string NameField) 
		{
			DevExpress.XtraTreeList.Nodes.TreeListNodes Nodes = null;

			if ((tlnCurrent == null)) 
			{
				Nodes = tl.Nodes;
			} 
			else 
			{
				Nodes = tlnCurrent.Nodes;
			}

			foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in Nodes) 
			{
				// Comparison is delegated to StringEx.Equals. The breaks below mean that only the
				// first sibling with a matching name is ever followed.
				if (StringEx.Equals(ConvertEx.ToString(node[NameField]),Path[Depth])) 
				{
					// Intermediate nodes and the final node are all expanded, so the children of
					// the focused node are visible too.
					node.Expanded = true;
					if (Depth < (Path.Length - 1)) 
					{
						FindTreeListPathHelper(tl,node,Path,Depth+1,NameField);
						// The loop ends after descending, so a later sibling with the same name is
						// never tried, even if the path cannot be completed under the first one.
						break; 
					} 
					else 
					{
						tl.FocusedNode = node;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Builds a WSE 2 client for the update web service, signed and encrypted with credentials
		/// stored in the database. When UseCaltanex is false on entry, the UpdateFromCaltanex
		/// setting decides: if that setting is false, the URL comes from the UpdateServerLocation
		/// setting and the flag stays false; otherwise the flag is set to true and the built-in URL
		/// is kept. When UseCaltanex is true on entry, no settings are read. When Login is true,
		/// the service is called once and failures are raised as exceptions.
		/// </summary>
		internal static Evolution.wsUpdate.UpdateServiceWse GetUpdateService(ref bool UseCaltanex, bool Login) 
		{
			// The user name and password are SQL Server extended properties named 'Licience' and
			// 'Key' on dbo.Settings, read through fn_listextendedproperty and passed through
			// Common.DecryptString. The property names must stay spelled exactly as stored.
			string sUserName = Common.DecryptString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('Licience', 'user', 'dbo', 'table', 'Settings', NULL, NULL)").ToString());
			string sPassword = Common.DecryptString(SQLUtils.Value("SELECT value FROM ::fn_listextendedproperty ('Key', 'user', 'dbo', 'table', 'Settings', NULL, NULL)").ToString());
			string UpdateServiceLocation = "http://updates.example/UpdateService/UpdateService.asmx";

            // This branch only runs when the caller has not already forced the built-in server. It
            // is where the caller's ref flag gets its value.
            if (UseCaltanex == false)
            {
                if (SQLUtils.BoolValue("SELECT Value FROM Settings WHERE Name = 'UpdateFromCaltanex'") == false)
                {
                    UpdateServiceLocation = SQLUtils.StringValue("SELECT Value FROM Settings WHERE Name = 'UpdateServerLocation'");
                    UseCaltanex = false;
                }
                else
                {
                    UseCaltanex = true;
                }
            }

			// Makes sure an Updates folder exists beside the executable. The string concatenation
			// relies on Common.Path returning the directory with a trailing separator.
			if (Directory.Exists(Common.Path(Application.ExecutablePath) + @"Updates\") == false) 
			{
				Directory.CreateDirectory(Common.Path(Application.ExecutablePath) + @"Updates\");
			}

			Evolution.wsUpdate.UpdateServiceWse ws = new Evolution.wsUpdate.UpdateServiceWse();
			// Each call replaces the static cookieJar with a new container, so the session cookies
			// set by Login belong to the newest client. A client built earlier keeps its own
			// container reference.
			clsEvolution.cookieJar = new System.Net.CookieContainer();
            ws.CookieContainer = clsEvolution.cookieJar;
            // The timeout is 1,800,000 milliseconds, which is 30 minutes per call.
            ws.Timeout = 1800000;
			ws.Url = UpdateServiceLocation;
						
			// The password itself is never sent (PasswordOption.SendNone). The token's password
			// value is the hash of the re-encrypted password, and it keys the signature and the
			// encryption added below, so the service must derive the same value through
			// Common.EncryptString followed by StringEx.Hash.
			UsernameToken userToken = new UsernameToken(sUserName,StringEx.Hash(Common.EncryptString(sPassword)), PasswordOption.SendNone);
			SoapContext context = ws.RequestSoapContext;

			context.Security.Timestamp.TtlInSeconds = -1; 
			context.Security.Tokens.Add(userToken);
			// The signature and the EncryptedData element both refer to the token added just
			// above, so that token has to stay in the Tokens collection.
			MessageSignature signature = new MessageSignature(userToken);
			context.Security.Elements.Add(signature);
			context.Security.Elements.Add( new EncryptedData(userToken) ); 

			// With Login false, the client is returned without contacting the service, ready for
			// the caller's first request.
			if (Login) 
			{
				// Login receives a fresh GUID, a fixed key string, the UTC and local clock, and
				// the client update type. On a false result, the service is asked for the
				// registration expiry date. That date is encrypted and written into the ExpiryDate
				// extended property before the exception is chosen.
				if (ws.Login(Guid.NewGuid(),"LOGIN_KEY_PLACEHOLDER",DateTime.UtcNow,DateTime.Now,Evolution.wsUpdate.UpdateType.Client) == false) 
				{
					DateTime ExpiryDate = ws.ExpiryDate();

					// Update the date in case they change the computer time
					SQLUtils.ExecuteCmd("EXEC sp_updateextendedproperty 'ExpiryDate', '" + Caltanex.SQL.Utils.SQLSafeString(Common.EncryptString(ExpiryDate.ToString("MMM/d/yyyy"))) + "', 'user', 'dbo', 'table', 'Settings', NULL, NULL");

					// An expired registration raises ArgumentOutOfRangeException with a message
					// for the user; any other login failure raises SecurityException. Callers can
					// tell the two cases apart by the exception type.
					if (ExpiryDate < DateTime.Today) 
					{
						throw new ArgumentOutOfRangeException(null, "Your office registration has expired. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information.");
					} 
					else 
					{
						throw new SecurityException("Logon to the update service failed.");
					}
				}
                else if (Program.Remote)
                {
                    // For remote installations, even a successful login refreshes the stored
                    // expiry date, and it still throws the expiry exception once the date has
                    // passed. Local installations skip this check when the login succeeds.
                    DateTime ExpiryDate = ws.ExpiryDate();

                    // Update the date in case they change the computer time
                    SQLUtils.ExecuteCmd("EXEC sp_updateextendedproperty 'ExpiryDate', '" + Caltanex.SQL.Utils.SQLSafeString(Common.EncryptString(ExpiryDate.ToString("MMM/d/yyyy"))) + "', 'user', 'dbo', 'table', 'Settings', NULL, NULL");

                    if (ExpiryDate < DateTime.Today)
                    {
                        throw new ArgumentOutOfRangeException(null, "Your office registration has expired. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information.");
                    }
                }
			}

			return ws;
		}

		/// <summary>
		/// Shows a report preview. If Parent is an MDI child, the preview becomes a non-modal
		/// sibling in the same MDI container. Otherwise it is shown as a modal dialog owned by
		/// Parent, and focus returns to Parent when the preview closes.
		/// </summary>
		internal static void PrintPreview(Evolution.Reports.BaseReports.rptBaseReport rpt, Form Parent) 
		{
			frmPrintPreview ppw = new frmPrintPreview(rpt);

			if (Parent.MdiParent != null) 
			{
				ppw.MdiParent = Parent.MdiParent;
				ppw.Show();
			} 
			else 
			{
				ppw.ShowDialog(Parent);
				Parent.Select();
			}
		}

		/// <summary>
		/// Returns the CompanyDivisionTaxes rows that apply to a member, judged from two-letter
		/// country and state codes parsed out of the member's and the division's addresses. Taxes
		/// with neither flag set are always included. A state-specific tax that names a State
		/// applies only when the customer's state equals it. Other state-specific taxes, and
		/// country-specific taxes, apply when the customer's code is empty or equals the
		/// division's. With RemoveExemptions, taxes listed in MemberTaxExemptions for this member
		/// are dropped.
		/// </summary>
		internal static DataRow[] ReturnCustomerTaxes(Guid CompanyDivisionID, Guid MemberID, bool RemoveExemptions) 
		{
			Hashtable ht = new Hashtable();
			ArrayList DoNotCharge = new ArrayList();

			string sAddress = SQLUtils.StringValue("Members","Address",MemberID);

			// Only the first two characters of each parsed code are kept; for example a parsed
			// country of "USA" becomes "US". Every comparison below uses these truncated values.
			string CustomerCountryCode = Caltanex.Text.Parse.Address(sAddress,AddressParts.Country);
			if (CustomerCountryCode.Length > 2) 
			{
				CustomerCountryCode = CustomerCountryCode.Substring(0,2);
			}

			string CustomerStateCode = Caltanex.Text.Parse.Address(sAddress,AddressParts.State);
			if (CustomerStateCode.Length > 2) 
			{
				CustomerStateCode = CustomerStateCode.Substring(0,2);
			}

			sAddress = SQLUtils.StringValue("CompanyDivisions","Address",CompanyDivisionID);

			string CompanyCountryCode = Caltanex.Text.Parse.Address(sAddress,AddressParts.Country);
			if (CompanyCountryCode.Length > 2) 
			{
				CompanyCountryCode = CompanyCountryCode.Substring(0,2);
			}

			string CompanyStateCode = Caltanex.Text.Parse.Address(sAddress,AddressParts.State);
			if (CompanyStateCode.Length > 2) 
			{
				CompanyStateCode = CompanyStateCode.Substring(0,2);
			}
		
			// Rows arrive in whatever order the query returns, because there is no ORDER BY, and
			// the DoNotCharge handling depends on that order.
			using (DataTable dt = SQLUtils.DataTable("SELECT * FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + CompanyDivisionID + "'")) 
			{

				foreach (DataRow dr in dt.Rows) 
				{
					// StateSpecific is tested before CountrySpecific, so a row with both flags set
					// is judged only by the state rules.
					if (ConvertEx.ToBool(dr["StateSpecific"])) 
					{
						// When the tax names a State, the customer's state code is compared
						// case-insensitively with the trimmed State value. The division's state
						// plays no part in this case.
						if (ConvertEx.ToString(dr["State"]) != string.Empty) 
						{
							if (String.Compare(CustomerStateCode,ConvertEx.ToString(dr["State"]).Trim(),true) == 0) 
							{
								if (!(DoNotCharge.Contains(dr["ID"]))) 
								{
									ht.Add(dr["ID"], dr);
								}
								// A matching state tax can cancel another tax through
								// DoNotChargeTaxID. For example, if tax 1 was added first and a
								// matching row then names 1, tax 1 is removed from the table. If
								// the cancelling row comes first, tax 1 is found in DoNotCharge
								// and skipped when it is reached.
								if (!(Caltanex.Validation.Null(dr["DoNotChargeTaxID"]))) 
								{
									if (ht.ContainsKey(dr["DoNotChargeTaxID"])) 
									{
										ht.Remove(dr["DoNotChargeTaxID"]);
									}

									DoNotCharge.Add(dr["DoNotChargeTaxID"]);
								}
							}
						} 
						else if ((CustomerStateCode == string.Empty || String.Compare(CompanyStateCode,CustomerStateCode,true) == 0)) 
						{
							if (!(DoNotCharge.Contains(dr["ID"]))) 
							{
								ht.Add(dr["ID"], dr);
							}
						}

					} 
					else if (ConvertEx.ToBool(dr["CountrySpecific"])) 
					{
						// A country-specific tax applies when the customer has no parsed country,
						// or when the customer's country equals the division's country, ignoring
						// case.
						if ((CustomerCountryCode == string.Empty || String.Compare(CustomerCountryCode, CompanyCountryCode, true) == 0)) 
						{
							if (!(DoNotCharge.Contains(dr["ID"]))) 
							{
								ht.Add(dr["ID"], dr);
							}
						}
					} 
					else 
					{
						// Taxes with neither flag set are added without consulting DoNotCharge.
						ht.Add(dr["ID"], dr);
					}
				}

				// The array is filled compactly. When a tax is exempt, its slot stays null and the
				// index does not advance, so the next tax reuses that slot, and Array.Resize trims
				// the unused tail. For example, with three candidate taxes and the middle one
				// exempt, two rows come back. Because the rows are enumerated from a Hashtable,
				// the result order does not follow the row order from the query.
				DataRow[] drs = new DataRow[ht.Count];
				int i = 0;

				foreach (DictionaryEntry de in ht) 
				{
					if (RemoveExemptions) 
					{
						// One COUNT query runs per candidate tax to test whether the member holds
						// an exemption for it.
						if (SQLUtils.IntValue("SELECT COUNT(*) FROM MemberTaxExemptions WHERE MemberID = '" + MemberID + "' AND CompanyDivisionTaxID = '" + de.Key + "'") == 0) 
						{
							drs[i] = (DataRow)de.Value;
						}
					} 
					else 
					{
						drs[i] = (DataRow)de.Value;
					}

					if (drs[i] != null) 
					{
						i++;
					}
				}

				Array.Resize(ref drs, i);
				return drs;
			}
		}

		/// <summary>
		/// Delegates to the SQL function dbo.ProductValuation, passing NULL as its third argument
		/// and the date formatted as yyyy-MM-dd.
		/// </summary>
		internal static decimal GetProductValuation(Guid ProductID, Guid CompanyDivisionID, DateTime theDate) 
		{
			return SQLUtils.DecimalValue("SELECT dbo.ProductValuation('" + ProductID + "', '" + CompanyDivisionID + "', NULL, '" + theDate.ToString("yyyy-MM-dd") + "')");
		}

		/// <summary>
		/// Looks up a cost through a chain of fallbacks: the supplier-specific cost, then the cost
		/// for the signed-in user's division, then the product's base cost. A result of 0 at any
		/// step moves on to the next, so a real supplier cost of zero cannot be told apart from a
		/// missing one.
		/// </summary>
		internal static double GetSupplierCost(Guid ProductID, Guid SupplierID) 
		{
				decimal d;

				// All three lookups share one connection, which the using block disposes.
				using (SqlConnection cn = SQLUtils.Connection) 
				{
					d = Caltanex.SQL.Utils.DecimalValue("SELECT Cost FROM ProductSuppliers WHERE ProductID = '" + ProductID + "' AND MemberID = '" + SupplierID + "'", cn);

					if (d == 0) 
					{
						d = Caltanex.SQL.Utils.DecimalValue("SELECT Cost FROM ProductDivisionInfo WHERE CompanyDivisionID = '" + User.CompanyDivisionID + "' AND ProductID = '" + ProductID + "'", cn);
        
						if (d == 0) 
						{
							d = Caltanex.SQL.Utils.DecimalValue("SELECT Cost FROM Products WHERE ID = '" + ProductID + "'", cn);
						}
					}

					return Convert.ToDouble(d);
				}
		}

		/// <summary>
		/// Returns the trust account of the signed-in user's division, or Guid.Empty when none is
		/// set.
		/// </summary>
		internal static Guid TrustAccount() 
		{
			object val = SQLUtils.Value("SELECT TrustAccountID FROM CompanyDivisions WHERE ID = '" + User.CompanyDivisionID + "'");

			if (Validation.Null(val)) 
			{
				return Guid.Empty;
			} 
			else 
			{
				// The direct cast requires the column to hold a uniqueidentifier; any other type
				// throws InvalidCastException.
				return (Guid)val;
			}
		}

		/// <summary>
		/// Same pattern as TrustAccount: the signed-in user's division inventory-liability account,
		/// or Guid.Empty.
		/// </summary>
		internal static Guid InventoryLiabilityAccount() 
		{
			object val = SQLUtils.Value("SELECT InventoryLiabilityAccountID FROM CompanyDivisions WHERE ID = '" + User.CompanyDivisionID + "'");

			if (Validation.Null(val)) 
			{
				return Guid.Empty;
			} 
			else 
			{
				return (Guid)val;
			}
		}

		/// <summary>
		/// Unlike the two methods above, this lookup takes the division as an argument instead of
		/// using User.CompanyDivisionID.
		/// </summary>
		internal static Guid DamagedGoodsAccount(Guid CompanyDivisionID) 
		{
			object val = SQLUtils.Value("SELECT DamagedGoodsAccountID FROM CompanyDivisions WHERE ID = '" + CompanyDivisionID + "'");

			if (Validation.Null(val)) 
			{
				return Guid.Empty;
			} 
			else 
			{
				return (Guid)val;
			}
		}

		/// <summary>
		/// Uses the signed-in user's division.
		/// </summary>
		internal static Guid ProductAssetAccount(Guid ProductID) 
		{
			return ProductAssetAccount(ProductID, User.CompanyDivisionID);
		}

		/// <summary>
		/// Resolves the inventory (asset) account in a fixed order: the per-product row in
		/// ProductAccounting for this division wins; otherwise the division's default
		/// InventoryAccountID is used; otherwise Guid.Empty is returned. UpdateInventory treats
		/// Guid.Empty as a missing asset account.
		/// </summary>
		internal static Guid ProductAssetAccount(Guid ProductID, Guid CompanyDivisionID) 
		{
			object val = SQLUtils.Value("SELECT InventoryAccountID FROM ProductAccounting WHERE ProductID = '" + ProductID + "' AND CompanyDivisionID = '" + CompanyDivisionID + "'");
			
			if (Validation.Null(val)) 
			{
				val = SQLUtils.Value("SELECT InventoryAccountID FROM CompanyDivisions WHERE ID = '" + CompanyDivisionID + "'");

				if (Validation.Null(val)) 
				{
					return Guid.Empty;
				} 
				else 
				{
					return (Guid)val;
				}
			} 
			else 
			{
				return (Guid)val;
			}
		}

		internal static Guid ProductCOGSAccount(Guid ProductID) 
		{
			return  ProductCOGSAccount(ProductID, User.CompanyDivisionID);
		}

		/// <summary>
		/// Same lookup order as ProductAssetAccount, but for the cost-of-goods-sold column.
		/// </summary>
		internal static Guid ProductCOGSAccount(Guid ProductID, Guid CompanyDivisionID) 
		{
			object val = SQLUtils.Value("SELECT COGSAccountID FROM ProductAccounting WHERE ProductID = '" + ProductID + "' AND CompanyDivisionID = '" + CompanyDivisionID + "'");
			
			if (Validation.Null(val)) 
			{
				val = SQLUtils.Value("SELECT COGSAccountID FROM CompanyDivisions WHERE ID = '" + CompanyDivisionID + "'");

				if (Validation.Null(val)) 
				{
					return Guid.Empty;
				} 
				else 
				{
					return (Guid)val;
				}
			} 
			else 
			{
				return (Guid)val;
			}
		}

		/// <summary>
		/// Loads Defaults.xml beside the executable, finds the Profile whose value attribute equals
		/// CompanyType, and inserts its Accounts tree for the division. An unknown profile, or one
		/// without an Accounts element, inserts nothing. CompanyType is placed inside single quotes
		/// in the XPath, so it must not itself contain an apostrophe.
		/// </summary>
		internal static void CreateDefaultChartOfAccounts(string CompanyType, Guid CompanyDivisionID) 
		{
			XmlDocument dom = new XmlDocument();
			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));

			XmlNode companyProfiles = dom.SelectSingleNode("/Defaults/CompanyProfiles/Profile[@value='" + CompanyType + "']/Accounts");
			if (companyProfiles == null) 
			{
				return;
			}

			foreach (XmlNode xNode in companyProfiles.ChildNodes) 
			{
				// Element names are upper-cased before the comparison, so "Account" matches in any
				// letter case; comments, whitespace and other elements are skipped.
				switch (xNode.Name.ToUpper()) 
				{
					case "ACCOUNT":
						AddAccount(Guid.Empty, xNode, CompanyDivisionID);
						break;
				}
			}
		}

		/// <summary>
		/// Inserts one account and then, depth-first, its nested Account elements, with the new ID
		/// as their parent. Each parent row is therefore written before its children. The Type
		/// attribute is parsed case-insensitively into Account.AccountTypes and stored as its byte
		/// value. A missing attribute throws NullReferenceException and an unknown Type throws
		/// ArgumentException. There is no transaction, so accounts inserted before a failure stay
		/// in place.
		/// </summary>
		private static void AddAccount(Guid ParentAccountID, System.Xml.XmlNode ParentNode, Guid CompanyDivisionID) 
		{
			Guid NewAccountID = Guid.NewGuid();

			if (ParentAccountID == Guid.Empty) 
			{
				SQLUtils.ExecuteCmd("INSERT INTO CompanyDivisionAccounts (ID, ModifiedByID, CompanyDivisionID, Type, AccountNo, Name) VALUES ('" + NewAccountID + "', '" + User.UserID + "', '" + CompanyDivisionID + "', " + (byte)(Account.AccountTypes)Enum.Parse(typeof(Account.AccountTypes), ParentNode.Attributes["Type"].InnerText, true) + ", '" + Caltanex.SQL.Utils.SQLSafeString(ParentNode.Attributes["AccountNo"].InnerText) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ParentNode.Attributes["Name"].InnerText) + "')");
			} 
			else 
			{
				SQLUtils.ExecuteCmd("INSERT INTO CompanyDivisionAccounts (ID, ModifiedByID, CompanyDivisionID, ParentAccountID, Type, AccountNo, Name) VALUES ('" + NewAccountID + "', '" + User.UserID + "', '" + CompanyDivisionID + "', '" + ParentAccountID + "', " + (byte)(Account.AccountTypes)Enum.Parse(typeof(Account.AccountTypes), ParentNode.Attributes["Type"].InnerText, true) + ", '" + Caltanex.SQL.Utils.SQLSafeString(ParentNode.Attributes["AccountNo"].InnerText) + "', '" + Caltanex.SQL.Utils.SQLSafeString(ParentNode.Attributes["Name"].InnerText) + "')");
			}

			foreach (XmlNode xNode in ParentNode.ChildNodes) 
			{
				switch (xNode.Name.ToUpper()) 
				{
					case "ACCOUNT":
						AddAccount(NewAccountID, xNode, CompanyDivisionID);
						break;
				}
			}
		}

		/// <summary>
		/// Adds the categories, then the contact statuses, that the company profile references. The
		/// profile lists only GUIDs; the full definitions sit under /Defaults/Categories and
		/// /Defaults/Statuses and are looked up by their GUID attribute.
		/// </summary>
		internal static void CreateDefaultCategories(string CompanyType, Guid CompanyDivisionID) 
		{
			XmlDocument dom = new XmlDocument();
			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));

			XmlNode companyProfiles = dom.SelectSingleNode("/Defaults/CompanyProfiles/Profile[@value='" + CompanyType + "']/Categories");
			if (companyProfiles == null) 
			{
				return;
			}

			foreach (XmlNode xNode in companyProfiles.ChildNodes) 
			{
				switch (xNode.Name.ToUpper()) 
				{
					case "CATEGORY":
						// References with no matching definition are skipped without error.
						XmlNode categoryNode = dom.SelectSingleNode("/Defaults/Categories/Category[@GUID='" + xNode.Attributes["value"].InnerText + "']");
						if (categoryNode != null) 
						{
							AddCategory(categoryNode);
						}
						break;
				}
			}

			// Get Statuses
			companyProfiles = dom.SelectSingleNode("/Defaults/CompanyProfiles/Profile[@value='" + CompanyType + "']/Statuses");
			// Returning here only skips the statuses; the categories above have already been
			// inserted.
			if (companyProfiles == null) 
			{
				return;
			}

			foreach (XmlNode xNode in companyProfiles.ChildNodes) 
			{
				switch (xNode.Name.ToUpper()) 
				{
					case "STATUS":
						XmlNode statusNode = dom.SelectSingleNode("/Defaults/Statuses/Status[@GUID='" + xNode.Attributes["value"].InnerText + "']");
						if (statusNode != null) 
						{
							AddStatus(statusNode);
						}
						break;
				}
			}
		}



		/// <summary>
		/// Inserts a status unless a row with its GUID already exists, so the method can be rerun
		/// without duplicates. MemberType is written unquoted and must be numeric in the XML. The
		/// four flags are read with ConvertEx.ToBool and written as 0 or 1.
		/// </summary>
		private static void AddStatus(XmlNode StatusNode) 
		{
			if (SQLUtils.IntValue("SELECT COUNT(*) From ContactStatuses WHERE ID = '" + StatusNode.Attributes["GUID"].InnerText + "'") == 0) 
			{

				// A status nested inside a Category element is linked to that category through the
				// parent's GUID; a top-level status gets no CategoryID.
				if (StatusNode.ParentNode.Name.ToUpper() == "CATEGORY") 
				{
					SQLUtils.ExecuteCmd("INSERT INTO ContactStatuses (ID, ModifiedByID, CategoryID, Name, MemberType, ShortName, ShouldInactivate, ShouldActivate, PromptChangeReason, isDefault) VALUES ('" + StatusNode.Attributes["GUID"].InnerText + "', '" + User.UserID + "', '" + StatusNode.ParentNode.Attributes["GUID"].InnerText + "', '" + Caltanex.SQL.Utils.SQLSafeString(StatusNode.Attributes["value"].InnerText) + "', " + StatusNode.Attributes["MemberType"].InnerText + ", '" + StatusNode.Attributes["ShortName"].InnerText + "', " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["ShouldInactivate"].InnerText)) + ", " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["ShouldActivate"].InnerText)) + ", " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["PromptChangeReason"].InnerText)) + ", " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["isDefault"].InnerText)) + ")");
				} 
				else 
				{
					SQLUtils.ExecuteCmd("INSERT INTO ContactStatuses (ID, ModifiedByID, Name, MemberType, ShortName, ShouldInactivate, ShouldActivate, PromptChangeReason, isDefault) VALUES ('" + StatusNode.Attributes["GUID"].InnerText + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(StatusNode.Attributes["value"].InnerText) + "', " + StatusNode.Attributes["MemberType"].InnerText + ", '" + StatusNode.Attributes["ShortName"].InnerText + "', " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["ShouldInactivate"].InnerText)) + ", " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["ShouldActivate"].InnerText)) + ", " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["PromptChangeReason"].InnerText)) + ", " + ConvertEx.ToZeroOne(ConvertEx.ToBool(StatusNode.Attributes["isDefault"].InnerText)) + ")");
				}
			}
		}

		/// <summary>
		/// Inserts a category unless its GUID already exists, linking it to the enclosing Category
		/// element when there is one. It then visits the child categories and statuses whether or
		/// not this category was inserted, so descendants that are missing get added on a rerun.
		/// Each parent is written before its children.
		/// </summary>
		private static void AddCategory(XmlNode ParentNode) 
		{
			if (SQLUtils.IntValue("SELECT COUNT(*) FROM Categories WHERE ID = '" + ParentNode.Attributes["GUID"].InnerText + "'") == 0) 
			{
				if (ParentNode.ParentNode.Name.ToUpper() != "CATEGORY") 
				{
					SQLUtils.ExecuteCmd("INSERT INTO Categories (ID, ModifiedByID, CategoryType, Name, MemberType) VALUES ('" + ParentNode.Attributes["GUID"].InnerText + "', '" + User.UserID + "', " + ParentNode.Attributes["CategoryType"].InnerText + ", '" + Caltanex.SQL.Utils.SQLSafeString(ParentNode.Attributes["value"].InnerText) + "', " + ParentNode.Attributes["MemberType"].InnerText + ")");
				} 
				else 
				{
					SQLUtils.ExecuteCmd("INSERT INTO Categories (ID, ModifiedByID, ParentCategoryID, CategoryType, Name, MemberType) VALUES ('" + ParentNode.Attributes["GUID"].InnerText + "', '" + User.UserID + "', '" + ParentNode.ParentNode.Attributes["GUID"].InnerText + "', " + ParentNode.Attributes["CategoryType"].InnerText + ", '" + Caltanex.SQL.Utils.SQLSafeString(ParentNode.Attributes["value"].InnerText) + "', " + ParentNode.Attributes["MemberType"].InnerText + ")");
				}
			}

			foreach (XmlNode xNode in ParentNode.ChildNodes) 
			{
				if (xNode.Name.ToUpper() == "CATEGORY") 
				{
					AddCategory(xNode);
				} 
				else if (xNode.Name.ToUpper() == "STATUS") 
				{
					AddStatus(xNode);
				}
			}

			return;
		}

		/// <summary>
		/// Inserts the employee profiles that the company profile references. Before inserting, it
		/// checks that no Profiles row carries the definition's GUID as its ID.
		/// </summary>
		internal static void CreateDefaultProfiles(string CompanyType, Guid CompanyDivisionID) 
		{
			XmlDocument dom = new XmlDocument();
			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));

			XmlNode companyProfiles = dom.SelectSingleNode("/Defaults/CompanyProfiles/Profile[@value='" + CompanyType + "']/EmployeeProfiles");
			if (companyProfiles == null) 
			{
				return;
			}

			foreach (XmlNode xNode in companyProfiles.ChildNodes) 
			{
				switch (xNode.Name.ToUpper()) 
				{
					case "EMPLOYEEPROFILE":
						XmlNode profileNode = dom.SelectSingleNode("/Defaults/EmployeeProfiles/EmployeeProfile[@GUID='" + xNode.Attributes["value"].InnerText + "']");
						
						if (profileNode != null && SQLUtils.IntValue("SELECT COUNT(*) FROM Profiles WHERE ID = '" + profileNode.Attributes["GUID"].InnerText + "'") == 0) 
						{
							// The contact owner type is 0 when there is no DefaultContactOwnerType
							// element or its value is "SALES" in any case; any other value gives
							// 1. For example, "Service" yields 1.
							int ContactOwnerType = 0;
							XmlNode tempNode = profileNode.SelectSingleNode("DefaultContactOwnerType");
							
							if (tempNode != null) 
							{
								switch (tempNode.Attributes["value"].InnerText.ToUpper()) 
								{
									case "SALES":
										ContactOwnerType = 0;
										break;
									default:
										ContactOwnerType = 1;
										break;
								}
							}

							// The EvolutionToday element's inner text becomes the profile's today
							// template, or an empty string when the element is absent.
							string TodayTemplate = string.Empty;
							XmlNode TemplateNode = profileNode.SelectSingleNode("EvolutionToday");
							
							if (TemplateNode != null) 
							{
								TodayTemplate = TemplateNode.InnerText;
							}

							SQLUtils.ExecuteCmd("INSERT INTO Profiles (ModifiedByID, Name, ContactOwnerType, TodayTemplate) VALUES ('" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(profileNode.Attributes["value"].InnerText) + "', " + ContactOwnerType + ", '" + Caltanex.SQL.Utils.SQLSafeString(TodayTemplate) + "')");
						}

						break;
				}
			}
		}

		/// <summary>
		/// Creates each security policy the company profile references, using the GUID from the XML
		/// as the UserTypes ID. Each element child becomes a UserTypeDetails row named after the
		/// element, with the integer from its value attribute. A policy whose ID already exists is
		/// skipped entirely, details included.
		/// </summary>
		internal static void CreateDefaultSecurityPolicies(string CompanyType, Guid CompanyDivisionID) 
		{
			XmlDocument dom = new XmlDocument();
			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));

			XmlNode companyProfiles = dom.SelectSingleNode("/Defaults/CompanyProfiles/Profile[@value='" + CompanyType + "']/SecurityPolicies");
			if (companyProfiles == null) 
			{
				return;
			}

			foreach (XmlNode xNode in companyProfiles.ChildNodes) 
			{
				switch (xNode.Name.ToUpper()) 
				{
					case "SECURITYPOLICY":
						XmlNode policyNode = dom.SelectSingleNode("/Defaults/SecurityPolicies/SecurityPolicy[@GUID='" + xNode.Attributes["value"].InnerText + "']");
						if (policyNode != null && SQLUtils.IntValue("SELECT COUNT(*) FROM UserTypes WHERE ID = '" + policyNode.Attributes["GUID"].InnerText + "'") == 0) 
						{
							Guid SecurityPolicyID = new Guid(policyNode.Attributes["GUID"].InnerText);

							SQLUtils.ExecuteCmd("INSERT INTO UserTypes (ID, ModifiedByID, Name, isAdmin) VALUES('" + SecurityPolicyID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(policyNode.Attributes["value"].InnerText) + "', " + ConvertEx.ToZeroOne(ConvertEx.ToBool(policyNode.Attributes["isAdmin"].InnerText)) + ")");

							foreach (XmlNode node in policyNode.ChildNodes) 
							{
								// Only element children are turned into settings, so comments and
								// whitespace inside a policy need no value attribute.
								if (node.NodeType == XmlNodeType.Element) 
								{
									SQLUtils.ExecuteCmd("INSERT INTO UserTypeDetails (ModifiedByID, UserTypeID, Name, [Value]) VALUES ('" + User.UserID + "', '" + SecurityPolicyID + "', '" + Caltanex.SQL.Utils.SQLSafeString(node.Name) + "', " + ConvertEx.ToInt(node.Attributes["value"].InnerText) + ")");
								}
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Copies every Tag under the first WebTags element in Defaults.xml into WebSiteText for
		/// the company. The key comes from the value attribute and the text from the element's
		/// content. If the file has no WebTags element, webtags is null and the loop throws.
		/// </summary>
		internal static void AddWebTags(Guid CompanyID) 
		{
			XmlDocument dom = new XmlDocument();
			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));

			XmlNode webtags = dom.GetElementsByTagName("WebTags")[0];

			using (SqlConnection cn = SQLUtils.Connection) 
			{
				try 
				{
					foreach (XmlNode xNode in webtags.ChildNodes) 
					{
						switch (xNode.Name.ToUpper()) 
						{
							case "TAG":
								// The overload taking true is used where no quotes surround its
								// result in the SQL, so it is expected to supply the quoting
								// itself. Compare the other inserts, which add quotes around the
								// plain overload.
								Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO WebSiteText (CompanyID, ModifiedByID, WebKey, Text) VALUES ('" + CompanyID + "', '" + User.UserID + "', " + Caltanex.SQL.Utils.SQLSafeString(xNode.Attributes["value"].InnerText, true) + ", " + Caltanex.SQL.Utils.SQLSafeString(xNode.InnerText, true) + ")", cn);
								break;
						}
					}
				} 
				finally 
				{
					cn.Close();
				}
			}
		}

		internal static StringCollection ReturnDivisionProfiles() 
		{
			XmlDocument dom = new XmlDocument();
			XmlNode tempNode;

			StringCollection FilteredProfiles = new StringCollection();

			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));

			tempNode = dom.GetElementsByTagName("CompanyProfiles")[0];

			foreach (XmlNode xNode in tempNode.ChildNodes) 
			{
				if (xNode.Name.ToUpper() == "PROFILE") 
				{
					FilteredProfiles.Add(xNode.Attributes["value"].InnerText);
				}
			}

			return FilteredProfiles;
		}

		/// <summary>
		/// Returns the names of the policies defined under /Defaults/SecurityPolicies;
		/// AddSecurityProfile looks a policy up by one of these names.
		/// </summary>
		internal static StringCollection ReturnSecurityProfiles() 
		{
			XmlDocument dom = new XmlDocument();
			XmlNode tempNode;

			StringCollection FilteredProfiles = new StringCollection();

			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));

			tempNode = dom.SelectSingleNode("/Defaults/SecurityPolicies");

			foreach (XmlNode xNode in tempNode.ChildNodes) 
			{
				if (xNode.Name.ToUpper() == "SECURITYPOLICY") 
				{
					FilteredProfiles.Add(xNode.Attributes["value"].InnerText);
				}
			}

			return FilteredProfiles;
		}

		/// <summary>
		/// Creates a new UserTypes row with a fresh GUID, not the GUID from the XML, and copies the
		/// settings of the XML policy whose value equals ProfileName. Calling it twice with the
		/// same name creates two policies. The row is inserted before the XML is read, so if no
		/// policy matches, policyNode is null and the loop throws after the row already exists.
		/// </summary>
		internal static Guid AddSecurityProfile(string ProfileName) 
		{
			XmlDocument dom = new XmlDocument();
			XmlNode policyNode;

			Guid SecurityPolicyID = Guid.NewGuid();

			SQLUtils.ExecuteCmd("INSERT INTO UserTypes (ID, ModifiedByID, Name) VALUES ('" + SecurityPolicyID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(ProfileName) + "')");

			dom.Load(Path.Combine(Common.Path(Application.ExecutablePath),"Defaults.xml"));
			policyNode = dom.SelectSingleNode("/Defaults/SecurityPolicies/SecurityPolicy[@value='" + ProfileName + "']");

			foreach (XmlNode node in policyNode.ChildNodes) 
			{
				if (node.NodeType == XmlNodeType.Element) 
				{
					SQLUtils.ExecuteCmd("INSERT INTO UserTypeDetails (UserTypeID, ModifiedByID, Name, [Value]) VALUES ('" + SecurityPolicyID + "', '" + User.UserID + "', '" + Caltanex.SQL.Utils.SQLSafeString(node.Name) + "', " + ConvertEx.ToInt(node.Attributes["value"].InnerText) + ")");
				}
			}

			return SecurityPolicyID;
		}

		/// <summary>
		/// Runs every event definition stored in Events for EventItemID. Task and ContactActivity
		/// events insert rows at once; Appointment and Email events only collect recipients. Each
		/// event then opens a form as an MDI child of ParentWindow. ParentItem is read as a Members
		/// ID for the four contact item types, as a MemberContacts ID for the incident types, and
		/// as an Email ID for the Email type. The Prompt flag decides whether the task and activity
		/// forms are shown.
		/// </summary>
		internal static void CreateEventItems(Form ParentWindow, Guid ParentItem, Guid EventItemID, EventItemTypes EventItemType) 
		{
			// One connection serves every Caltanex.SQL.Utils call in the loop and is closed in the
			// finally block. Calls made through SQLUtils or Common without cn use their own
			// connections.
			SqlConnection cn = SQLUtils.Connection;

			DataRow drMember = null;
			string sEmailTo = string.Empty;
			string sEmailCC = string.Empty;

			// These lists are created only in the Appointment cases of the item-type switch, and
			// the appointment form at the end reads them.
			ArrayList alToUsers = null;
			ArrayList alToContacts = null;

			try 
			{
				using (DataTable dt = Caltanex.SQL.Utils.DataTable("SELECT * FROM Events WHERE ItemID = '" + EventItemID + "'", cn))
				{
					foreach (DataRow dr in dt.Rows) 
					{
						Guid NewItem = Guid.NewGuid();
						// Prompt starts true for every event. The steps below clear it when enough
						// has been filled in automatically, and set it again when the event
						// requires the user to finish the item.
						bool Prompt = true;

						switch (ConvertEx.ToInt(dr["Type"])) 
						{
							case (int)Common.EventTypes.Task:
								// The task is inserted first; its dates are applied afterwards
								// with separate UPDATE statements against the same ID.
								Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TASKS (ID, ModifiedByID, CategoryID, Subject, Priority, Notes, Script) VALUES ('" + NewItem + "', '" + User.UserID + "', " + Caltanex.SQL.Utils.SQLSafeString(dr["CategoryID"], true) + ", " + Caltanex.SQL.Utils.SQLSafeString(dr["Subject"], true) + ", " + ConvertEx.ToInt(dr["Priority"]) + ", " + Caltanex.SQL.Utils.SQLSafeString(dr["Notes"], true) + ", '" + Caltanex.SQL.Utils.SQLSafeString(dr["Script"]) + "')", cn);

								// Event dates are stored as integers and turned into calendar
								// dates by Common.ReturnEventDate; only the date part is written.
								// StartDate falls back to today when the event has none.
								if (!Validation.Null(dr["EstCompleteDate"])) 
								{
									Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET EstCompleteDate = '" + Common.ReturnEventDate(ConvertEx.ToInt(dr["EstCompleteDate"])).ToString("yyyy-MM-dd") + "' WHERE ID = '" + NewItem + "'",cn);
								}

								if (!Validation.Null(dr["StartDate"])) 
								{
									Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET StartDate = '" + Common.ReturnEventDate(ConvertEx.ToInt(dr["StartDate"])).ToString("yyyy-MM-dd") + "' WHERE ID = '" + NewItem + "'", cn);
								} 
								else 
								{
									Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET StartDate = '" + DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE ID = '" + NewItem + "'", cn);
								}

								if (!Validation.Null(dr["DueDate"])) 
								{
									Caltanex.SQL.Utils.ExecuteCmd("UPDATE Tasks SET DueDate = '" + Common.ReturnEventDate(ConvertEx.ToInt(dr["DueDate"])).ToString("yyyy-MM-dd")  + "' WHERE ID = '" + NewItem + "'", cn);
								}

								// Prompt is cleared when Common.AddEventAttendees returns false.
								if (!Common.AddEventAttendees((Guid)dr["ID"],NewItem,Common.EventTypes.Task)) 
								{
									Prompt = false;
								}	

								// A reminder is added only when both the reminder date and time
								// are set. The time is converted from UTC to local time first.
								if ((!Validation.Null(dr["ReminderDate"]) && !Validation.Null(dr["ReminderTime"]))) 
								{
									Common.AddEventReminder("Tasks",NewItem,ConvertEx.ToInt(dr["ReminderDate"]),Caltanex.DateTimeEx.IntTimes.UTC.ToLocal(dr["ReminderTime"]));
								}

								// Prompt is turned back on when it was cleared but the event
								// demands prompting, or when the task has a blank subject or no
								// category. For example, with attendees added, subject "Call back"
								// and a category set, Prompt simply stays true.
								if ((!Prompt && ConvertEx.ToBool(dr["Prompt"])) || (ConvertEx.ToString(dr["Subject"]).Trim() == string.Empty || Validation.Null(dr["CategoryID"]))) 
								{
									Prompt = true;
								}

								break;
							case (int)Common.EventTypes.ContactActivity:
								// The activity is filed against ParentItem as the member and the
								// signed-in user as its owner. ContactName starts as 'New' and is
								// replaced later when the member is an individual.
								Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO MemberContacts (ID, ModifiedByID, MemberID, UserID, CategoryID, Description, Notes, ContactName, Complete, IncidentStatus) VALUES ('" + NewItem + "', '" + User.UserID + "', '" + ParentItem + "', '" + User.UserID + "', " + Caltanex.SQL.Utils.SQLSafeString(dr["CategoryID"], true) + ", '" + Caltanex.SQL.Utils.SQLSafeString(dr["Subject"]) + "', '" + Caltanex.SQL.Utils.SQLSafeString(dr["Notes"], false) + "', 'New', " + ConvertEx.ToZeroOne(dr["Complete"]) + ", " + Caltanex.SQL.Utils.SQLSafeString(dr["StatusID"], true) + ")", cn);

								// Duration, Direction and Priority are written unquoted and only
								// when the event supplies them.
								if (!Validation.Null(dr["Duration"])) 
								{
									Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET Duration = " + dr["Duration"] + " WHERE ID = '" + NewItem + "'", cn);
								}

								if (!Validation.Null(dr["Direction"])) 
								{
									Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET Direction = " + dr["Direction"] + " WHERE ID = '" + NewItem + "'", cn);
								}

								if (!Validation.Null(dr["Priority"])) 
								{
									Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET Priority = " + dr["Priority"] + " WHERE ID = '" + NewItem + "'", cn);
								}

								Common.AddEventReminder("MemberContacts",NewItem,ConvertEx.ToInt(dr["ReminderDate"]),Caltanex.DateTimeEx.IntTimes.UTC.ToLocal(dr["ReminderTime"]));

								break;
						}

						// The second pass depends on what triggered the event and fills in
						// attendees, recipients or contact names from the related member, incident
						// or email.
						switch (EventItemType) 
						{
							case EventItemTypes.ContactCategory:
							case EventItemTypes.ContactStatus:
							case EventItemTypes.ContactEnquiryType:
							case EventItemTypes.ContactLeadSource:
									
								// Only the member row is kept, so its DataTable is disposed
								// through drMember.Table once the work is done. An unknown
								// ParentItem leaves Rows empty, and Rows[0] throws
								// IndexOutOfRangeException.
								drMember = Caltanex.SQL.Utils.DataTable("SELECT * FROM Members WHERE ID = '" + ParentItem + "'", cn).Rows[0];

								switch (ConvertEx.ToInt(dr["Type"])) 
								{
									case (int)Common.EventTypes.Task:
										// For a task, the contact manager (OwnerID) and the
										// business development rep can be added as task users of
										// Type 1. The member, or its MemberPersons row for an
										// individual, is added as a task member of Type 0.
										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(drMember["OwnerID"])) 
											{
												Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) VALUES ('" + User.UserID + "', '" + NewItem + "', '" + drMember["OwnerID"] + "', 1)", cn);
											}
										}

										if (ConvertEx.ToBool(dr["AddBDCRep"])) 
										{
											if (!Validation.Null(drMember["BDCRepID"])) 
											{
												// The rep is added when AddContactManager is off, or
												// when the rep differs from the owner. For example,
												// if owner and rep are the same user and both flags
												// are on, that user is inserted only once. Equals
												// compares the boxed GUID values.
												if (((!Equals(drMember["BDCRepID"], drMember["OwnerID"])) && (ConvertEx.ToBool(dr["AddContactManager"]))) || (!ConvertEx.ToBool(dr["AddContactManager"]))) 
												{
													Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) VALUES ('" + User.UserID + "', '" + NewItem + "', '" + drMember["BDCRepID"] + "', 1)", cn);
												}
											}
										}

										// Both branches clear Prompt, so the task form opens only
										// if the event's own Prompt flag turns it back on in the
										// final switch.
										if (ConvertEx.ToBool(drMember["Individual"])) 
										{
											Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskMembers (ModifiedByID, TaskID, MemberID, Type) VALUES ('" + User.UserID + "', '" + NewItem + "', '" + Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + ParentItem + "'", cn) + "', 0)", cn);
											Prompt = false;
										} 
										else 
										{
											Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskMembers (ModifiedByID, TaskID, MemberID, Type) VALUES ('" + User.UserID + "', '" + NewItem + "', '" + ParentItem + "', 0)", cn);
											Prompt = false;
										}

										break;
									case (int)Common.EventTypes.Appointment:
										// For an appointment, the person record of an individual
										// member, the owner and the rep are collected into
										// alToUsers, and alToContacts stays empty. The rep is
										// skipped when already present.
										alToUsers = new ArrayList();
										alToContacts = new ArrayList();

										if (ConvertEx.ToBool(drMember["Individual"])) 
										{
											alToUsers.Add(Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + ParentItem + "'", cn));
										}

										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(drMember["OwnerID"])) 
											{
												alToUsers.Add(drMember["OwnerID"]);
											}
										}

										if (ConvertEx.ToBool(dr["AddBDCRep"])) 
										{
											if (!Validation.Null(drMember["BDCRepID"])) 
											{
												if (!alToUsers.Contains(drMember["BDCRepID"])) 
												{
													alToUsers.Add(drMember["BDCRepID"]);
												}
											}
										}

										break;
									case (int)Common.EventTypes.Email:
										// Start off with no emails at all
										sEmailTo = string.Empty;
										sEmailCC = string.Empty;

										// The To line is the member's email; the CC line holds the
										// owner's user email when AddContactManager is set. Both
										// are reset first so values from a previous event do not
										// carry over.
										sEmailTo = ConvertEx.ToString(drMember["Email"]);
										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(drMember["OwnerID"])) 
											{
												sEmailCC = sEmailCC + Caltanex.SQL.Utils.StringValue("Select Email FROM Users WHERE ID = '" + drMember["OwnerID"] + "'", cn);
											}
										}

										break;
									case (int)Common.EventTypes.ContactActivity:
									
										// For individuals, the new activity's ContactName is set
										// to the member's name. Prompt ends up true when no
										// contact name was found, or when the event lacks a
										// category or a status, so activities for non-individual
										// members always prompt.
										string sContactName = string.Empty;
								
										if (ConvertEx.ToBool(drMember["Individual"])) 
										{
											sContactName = ConvertEx.ToString(drMember["Name"]);
											Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET ContactName = '" + Caltanex.SQL.Utils.SQLSafeString(sContactName) + "' WHERE ID = '" + NewItem + "'", cn);
										}

										Prompt = (sContactName == string.Empty) || Validation.Null(dr["CategoryID"]) || Validation.Null(dr["StatusID"]);
									
										break;
								}
								
								// Disposes the table that drMember was read from.
								if (drMember != null) 
								{
									drMember.Table.Dispose();
								}

								break;
							case EventItemTypes.IncidentCategory:
							case EventItemTypes.IncidentStatus:
									
								// For incident triggers, the incident row is loaded first and its
								// MemberID leads to the member. From there the cases mirror the
								// contact branch, except that the rep is never added.
								DataRow drIncident = Caltanex.SQL.Utils.DataTable("SELECT * FROM MemberContacts WHERE ID = '" + ParentItem + "'", cn).Rows[0];
								
								drMember = Caltanex.SQL.Utils.DataTable("SELECT * FROM Members WHERE ID = '" + drIncident["MemberID"] + "'", cn).Rows[0];

								switch (ConvertEx.ToInt(dr["Type"])) 
								{
									case (int)Common.EventTypes.Task:
										// Here Prompt is cleared only when an owner was actually
										// added to the task.
										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(drMember["OwnerID"])) 
											{
												Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) VALUES ('" + User.UserID + "', '" + NewItem + "', '" + drMember["OwnerID"] + "', 1)", cn);
												Prompt = false;
											}
										}

										if (ConvertEx.ToBool(drMember["Individual"])) 
										{
											Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskMembers (ModifiedByID, TaskID, MemberID, Type) VALUES ('" + User.UserID + "', '" + NewItem + "', '" + Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + drMember["ID"] + "'", cn) + "', 0)", cn);
										}

										break;
									case (int)Common.EventTypes.Appointment:
										alToUsers = new ArrayList();
										alToContacts = new ArrayList();

										if (ConvertEx.ToBool(drMember["Individual"])) 
										{
											alToUsers.Add(Caltanex.SQL.Utils.Value("SELECT ID FROM MemberPersons WHERE MemberID = '" + drMember["ID"] + "'", cn));
										}

										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(drMember["OwnerID"])) 
											{
												alToUsers.Add(drMember["OwnerID"]);
											}
										}

										break;
									case (int)Common.EventTypes.Email:
										// Start off with no emails at all
										sEmailTo = string.Empty;
										sEmailCC = string.Empty;

										sEmailTo = ConvertEx.ToString(drMember["Email"]);

										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(drMember["OwnerID"])) 
											{
												sEmailCC = sEmailCC + Caltanex.SQL.Utils.StringValue("Select Email FROM Users WHERE ID = '" + drMember["OwnerID"] + "'", cn);
											}
										}

										break;
									case (int)Common.EventTypes.ContactActivity:
									
										string sContactName = string.Empty;
								
										if (ConvertEx.ToBool(drMember["Individual"])) 
										{
											sContactName = ConvertEx.ToString(drMember["Name"]);
											Caltanex.SQL.Utils.ExecuteCmd("UPDATE MemberContacts SET ContactName = '" + Caltanex.SQL.Utils.SQLSafeString(sContactName) + "' WHERE ID = '" + NewItem + "'", cn);
										}

										Prompt = (sContactName == string.Empty) || Validation.Null(dr["CategoryID"]) || Validation.Null(dr["StatusID"]);
									
										break;
								}
								
								if (drIncident != null) 
								{
									drIncident.Table.Dispose();
								}

								if (drMember != null) 
								{
									drMember.Table.Dispose();
								}

								break;
							case EventItemTypes.Email:
								// For an email trigger, the sender is found by matching
								// FromAddress against the MemberPersons and Members email columns.
								DataRow drEmail = Caltanex.SQL.Utils.DataTable("SELECT * FROM Email WHERE ID = '" + ParentItem + "'", cn).Rows[0];
								
								// The FULL OUTER JOIN lets the match come from either table, and
								// ISNULL prefers the person's ID over the member's. When there are
								// several matches, only the single value returned by
								// SQLUtils.Value is used.
								Object oMemberID = SQLUtils.Value("SELECT ISNULL(MemberPersons.ID, Members.ID) AS ID FROM Members FULL OUTER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE (MemberPersons.Email = '" + Caltanex.SQL.Utils.SQLSafeString(drEmail["FromAddress"]) + "') OR (Members.Email = '" + Caltanex.SQL.Utils.SQLSafeString(drEmail["FromAddress"]) + "')");

								switch (ConvertEx.ToInt(dr["Type"])) 
								{
									case (int)Common.EventTypes.Task:
										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(oMemberID)) 
											{
												Caltanex.SQL.Utils.ExecuteCmd("INSERT INTO TaskUsers (ModifiedByID, TaskID, UserID, Type) VALUES ('" + User.UserID + "', '" + NewItem + "', '" + oMemberID + "', 1)", cn);
												Prompt = false;
											}
										}

										break;
									case (int)Common.EventTypes.Appointment:
										alToUsers = new ArrayList();
										alToContacts = new ArrayList();

										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(oMemberID)) 
											{
												alToUsers.Add(oMemberID);
											}
										}

										break;
									case (int)Common.EventTypes.Email:
										// Start off with no emails at all
										sEmailTo = string.Empty;
										sEmailCC = string.Empty;
										
										// The reply goes to the sender in "Name (address)" form;
										// for example FromName N and FromAddress A give "N (A)".
										sEmailTo = ConvertEx.ToString(drEmail["FromName"]) +" ("+ ConvertEx.ToString(drEmail["FromAddress"]) +")";

										if (ConvertEx.ToBool(dr["AddContactManager"])) 
										{
											if (!Validation.Null(oMemberID)) 
											{
												sEmailCC = sEmailCC + SQLUtils.StringValue("SELECT ISNULL(MemberPersons.Email, Members.Email) AS Email FROM Members LEFT OUTER JOIN MemberPersons ON Members.ID = MemberPersons.MemberID WHERE     (MemberPersons.ID = '" + oMemberID + "') OR (Members.ID = '" + oMemberID + "')");
											}
										}

										break;
									case (int)Common.EventTypes.ContactActivity:
										
										string sContactName = string.Empty;
										
										sContactName = ConvertEx.ToString(drEmail["FromName"]);

										Prompt = (sContactName == string.Empty) || Validation.Null(dr["CategoryID"]) || Validation.Null(dr["StatusID"]);
									
										break;
								}

								if (drEmail != null) 
								{
									drEmail.Table.Dispose();
								}

								break;
						}

						// The final pass opens the forms. The task form opens when Prompt is true,
						// and the event's own Prompt flag always forces it. The appointment form
						// always opens with the collected user IDs. The activity form opens when
						// Prompt is true.
						switch (ConvertEx.ToInt(dr["Type"])) 
						{
							case (int)Common.EventTypes.Task:
								if (ConvertEx.ToBool(dr["Prompt"])) 
								{
									Prompt = true;
								}
								if (Prompt) 
								{
									frmAddTask frm = new frmAddTask(NewItem);
									frm.MdiParent = ParentWindow;
									frm.Show();
								}

								break;
							case (int)Common.EventTypes.Appointment:
								// ArrayList.ToArray(typeof(Guid)) requires every collected value
								// to be a boxed Guid.
								frmAddAppointment frmAppt = new frmAddAppointment((Guid)dr["ID"], (Guid[])alToUsers.ToArray(typeof(System.Guid)), (Guid[])alToContacts.ToArray(typeof(System.Guid)));
								frmAppt.MdiParent = ParentWindow;
								frmAppt.Show();
								
								break;
							case (int)Common.EventTypes.Email:

								// An email form is opened only when a To address was found.
								if (sEmailTo != string.Empty) 
								{
									// Without an email account, the user is warned and the whole
									// method returns, so event rows not yet processed are skipped.
									if (!User.canEmail) 
									{
										MessageBox.Show(ParentWindow,"An email is trying to be created in response to one of the changes you have made.\nThe event cannot be completed because you do not have an email account set up.\nPlease set up an email account on the Employees window or contact an Administrator for assistance.","Warning: No Email Account");
										return;
									}

									// If the email form cannot be created, the error is written to
									// the console and the remaining events still run.
									try 
									{
										frmEmailNew frm = new frmEmailNew(ConvertEx.ToString(dr["Subject"]),ConvertEx.ToString(dr["Notes"]),sEmailTo,sEmailCC);
										frm.MdiParent = ParentWindow;
										frm.Show();
									} 
									catch (Exception err) 
									{
										System.Console.Write(err.Message + "\n" + err.StackTrace);
									}
								}

								break;
							case (int)Common.EventTypes.ContactActivity:
								if (Prompt) 
								{
									frmAddIncident frm = new frmAddIncident(NewItem);
									frm.MdiParent = ParentWindow;
									frm.Show();
								}
								break;
						}
					}
				}
			} 
			finally 
			{
				// The connection is closed only if it is still open.
				if (cn != null) 
				{
					if (cn.State == ConnectionState.Open) 
					{
						cn.Close();
					}
				}
			}
		}

		/// <summary>
		/// Maps a report template key to its base query, the default table, column translations and
		/// a security filter. An unknown key shows a message and returns false, leaving Query and
		/// SecurityFilter as they were. htColTrans maps each output alias to the expression behind
		/// it, so a filter on an alias can be rewritten into something valid in a WHERE clause.
		/// </summary>
		public static bool SelectTemplate(string SelectedTemplate, ref string DefaultTable, ref string Query, ref Hashtable htColTrans, ref string SecurityFilter)
		{
			// The translation table and DefaultTable are reset before the switch, so stale entries
			// from a previous template cannot survive.
			htColTrans.Clear();
			DefaultTable = string.Empty;

			switch (SelectedTemplate) 
			{
				case "pbContacts":
					// Numeric codes are decoded with CASE expressions that have no ELSE. A code
					// not listed, such as MemberType 7, therefore shows as NULL.
					Query = "SELECT Members.ID, Members.Name, CASE Members.Individual WHEN 0 THEN 'No' WHEN 1 THEN 'Yes' END AS Individual, Members.Address, Members.Notes, Members.Phone1, Members.Phone1Ext, Members.Phone2, Members.Phone2Ext, Members.Fax1, Members.Fax2, Members.Cell, Members.Pager, Members.PagerExt, Members.TollFree, Members.Email, Members.SiteURL, ContactStatuses.Name AS Status, Members.SecondaryAddress, Members.SecondaryPhone1, Members.SecondaryPhone1Ext, Members.SecondaryPhone2, Members.SecondaryPhone2Ext, Members.SecondaryFax1, Members.SecondaryFax2, Members.SecondaryCell, Members.SecondaryPager, Members.SecondaryPagerExt, Members.SecondaryTollFree, Members.UseSecondary, Members.OpenDate, Members.CloseDate, Members.SourceDetails, Members.LeadDetails, Members.DateOfEntry, Members.YearFounded, Members.Alias, Members.Owners, Members.Siblings, Members.Goals, Members.AcceptLeads, Members.InactivationDate, Members.TickerSymbol, Members.CreditLimit, Members.LeadRating, Members.EstAnualRevenue, Members.SICCode, Members.NoOfEmployees, Members.ShippingAccountNo, Members.ShippingAddress, Categories.Name AS Category, Territories.Name AS Territory, Members_1.Name AS ParentCompany, CompanyDivisions.Name AS OwningDivision, EnquiryMethods.Name AS EnquiryMethod, Sources.Name AS Source, Members_2.Name AS ReferredTo, AddressType.Type AS OfficeType, CASE Members.OwnerShipType WHEN 0 THEN 'Not Set' WHEN 1 THEN 'Proprietorship' WHEN 2 THEN 'Corporation' WHEN 3 THEN 'Multi-National' WHEN 4 THEN 'Partnership' END AS Ownership, CASE Members.MemberType WHEN 1 THEN 'Supplier' WHEN 2 THEN 'Manufacturer' WHEN 3 THEN 'Dealer' WHEN 4 THEN 'Customer' WHEN 5 THEN 'Lead' WHEN 6 THEN 'Contact' WHEN 8 THEN 'Enquiry' END AS ContactType FROM Members LEFT OUTER JOIN AddressType ON Members.OfficeTypeID = AddressType.ID LEFT OUTER JOIN Members Members_2 ON Members.ReferredToID = Members_2.ID LEFT OUTER JOIN Sources ON Members.SourceID = Sources.ID LEFT OUTER JOIN EnquiryMethods ON Members.EnquiryID = EnquiryMethods.ID LEFT OUTER JOIN CompanyDivisions ON Members.CompanyDivisionID = CompanyDivisions.ID LEFT OUTER JOIN Members Members_1 ON Members.ParentCompanyID = Members_1.ID LEFT OUTER JOIN Territories ON Members.TerritoryID = Territories.ID LEFT OUTER JOIN Categories ON Members.CategoryID = Categories.ID LEFT OUTER JOIN ContactStatuses ON Members.ContactStatus = ContactStatuses.ID";

					DefaultTable = "Members";
					htColTrans.Add("Category", "Categories.Name");
					htColTrans.Add("Territory", "Territories.Name");
					htColTrans.Add("ParentCompany", "Members_1.Name");
					htColTrans.Add("ReferredTo", "Members_2.Name");
					htColTrans.Add("OfficeType", "AddressType.Type");
					htColTrans.Add("OwningDivision", "CompanyDivisions.Name");
					htColTrans.Add("EnquiryMethod", "EnquiryMethods.Name");
					htColTrans.Add("Source", "Sources.Name");
					htColTrans.Add("ContactType", "Members.MemberType");
					htColTrans.Add("Ownership", "Members.OwnerShipType");
					htColTrans.Add("Status", "ContactStatuses.Name");
					// Hides MemberType 7 rows unless the current user owns them. @UserID is a
					// token that ReturnSecurityFilter replaces later.
					SecurityFilter = "Members.MemberType <> 7 OR Members.OwnerID = @UserID";
					
					break;
				case "pbTasks":
					DefaultTable = "Tasks";
					// Limits results to tasks the user attends. The inner join to TaskUsers
					// returns one row per user attendee and per contact attendee.
					SecurityFilter = "TaskUsers.UserID = @UserID";

					Query = "SELECT Tasks.ID, Categories.Name AS Category, Tasks.Subject, CASE Tasks.Priority WHEN 0 THEN 'Low' WHEN 1 THEN 'Medium' WHEN 2 THEN 'High' WHEN 3 THEN 'Urgent' END AS Priority, CASE Tasks.Status WHEN 0 THEN 'Not Started' WHEN 1 THEN 'In Progress' WHEN 2 THEN 'Waiting on Other Tasks' WHEN 3 THEN 'Complete' WHEN 4 THEN 'Deffered' END AS Status, Tasks.PercentComplete, Tasks.DueDate, Tasks.StartDate, Tasks.CompletedOn, Tasks.Notes, Users.FullName AS UserAttendeeName, Members.Name AS ContactAttendeeName FROM Tasks INNER JOIN Users INNER JOIN TaskUsers ON Users.ID = TaskUsers.UserID ON Tasks.ID = TaskUsers.TaskID LEFT OUTER JOIN Categories ON Tasks.CategoryID = Categories.ID LEFT OUTER JOIN Members INNER JOIN TaskMembers ON Members.ID = TaskMembers.MemberID ON Tasks.ID = TaskMembers.TaskID";

					htColTrans.Add("Category","Categories.Name");
					htColTrans.Add("UserAttendeeName","Users.FullName");
					htColTrans.Add("ContactAttendeeName","Members.Name");
					break;
				case "pbAppointments":
					DefaultTable = "Appointments";
					SecurityFilter = "Users.ID = @UserID";

					Query = "SELECT Appointments.ID, CASE Appointments.Booked WHEN 0 THEN 'Planned' WHEN 1 THEN 'Booked' END AS Booked, Appointments.[Date], Appointments.Location, Appointments.Subject, Appointments.Notes, CASE Appointments.Confirmed WHEN 0 THEN 'Not Confirmed' WHEN 1 THEN 'Confirmed' END AS Confirmed, Appointments.TimeTo, Appointments.TimeFrom, Users.FullName AS UserAttendeeName,  MemberPersons.Name AS ContactAttendeeName, Categories.Name AS Category FROM MemberPersons INNER JOIN AppointmentMemberStaffAttendees ON MemberPersons.ID = AppointmentMemberStaffAttendees.MemberStaffID RIGHT OUTER JOIN Categories INNER JOIN Appointments ON Categories.ID = Appointments.CategoryID ON AppointmentMemberStaffAttendees.AppointmentID = Appointments.ID LEFT OUTER JOIN  UserStreams INNER JOIN AppointmentAttendees ON UserStreams.ID = AppointmentAttendees.UserStreamID INNER JOIN Users ON UserStreams.UserID = Users.ID ON Appointments.ID = AppointmentAttendees.AppointmentID";

					htColTrans.Add("Category","Categories.Name");
					htColTrans.Add("UserAttendeeName","Users.FullName");
					htColTrans.Add("ContactAttendeeName","MemberPersons.Name");
					break;
				default:
					MessageBox.Show("The selected report is not yet enabled. Please try another one.");
					return false;
			}

			return true;
		}

		/// <summary>
		/// Lists products of the signed-in user's company as ID mapped to "Model - Name", ordered
		/// by name.
		/// </summary>
		internal static DataTableDictionary ReturnProductDataList() 
		{
			using (SqlConnection cn = SQLUtils.Connection) 
			{
				return new DataTableDictionary("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM Products WHERE (CompanyID = '" + User.CompanyID + "') ORDER BY Products.Name", "ID", "Name", cn);
			}
		}

		/// <summary>
		/// When the division has a default language with a region, each product's model and name
		/// can be overridden by ProductDivisionInfo for that division and region. Otherwise the
		/// product's own values are used. Without such a region, every product of the division's
		/// company is listed under its base name. RegionID is inserted unquoted, so it is expected
		/// to be numeric.
		/// </summary>
		internal static DataTableDictionary ReturnProductDataList(Guid CompanyDivisionID) 
		{
			DataTableDictionary dt;

			using (SqlConnection cn = SQLUtils.Connection) 
			{
				object RegionID = Caltanex.SQL.Utils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + CompanyDivisionID + "') AND (isDefault = 1)", cn);

				if (Validation.Null(RegionID) == false) 
				{
					// The CASE result is given an explicit collation so the DISTINCT and ORDER BY
					// work on a single collation.
					dt = new DataTableDictionary("SELECT DISTINCT Products.ID, ProductName = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND ProductDivisionInfo.CompanyDivisionID = '" + CompanyDivisionID + "' AND ProductDivisionInfo.RegionID = " + RegionID.ToString() + " ORDER By ProductName", "ID", "ProductName", cn);
				} 
				else 
				{
					dt = new DataTableDictionary("SELECT Products.ID, Products.Model + ' - ' + Products.Name AS ProductName FROM CompanyDivisions INNER JOIN Companies ON CompanyDivisions.CompanyID = Companies.ID INNER JOIN Products ON Companies.ID = Products.CompanyID WHERE CompanyDivisions.ID = '" + CompanyDivisionID + "' ORDER By ProductName", "ID", "ProductName", cn);
				}
			}

			return dt;
		}

		/// <summary>
		/// Uses the same two queries as ReturnProductDataList(Guid), but reads them through a data
		/// reader into an ItemsCollection of ID mapped to display name. The collection then
		/// replaces the combo box items.
		/// </summary>
		internal static void FillProductDropDownList(ref ComboBoxEx cbo, Guid CompanyDivisionID) 
		{
			SqlDataReader dr;

			object RegionID = Evolution.SQLUtils.Value("SELECT RegionID FROM CompanyDivisionLanguages WHERE (CompanyDivisionID = '" + CompanyDivisionID + "') AND (isDefault = 1)");
			if (Validation.Null(RegionID) == false) 
			{
				dr = Evolution.SQLUtils.DataReader("SELECT DISTINCT Products.ID, ProductName = (CASE WHEN ProductDivisionInfo.Name IS NULL THEN Products.Model + ' - ' + Products.Name ELSE ProductDivisionInfo.Model + ' - ' + ProductDivisionInfo.Name END) COLLATE Latin1_General_CI_AS FROM Products LEFT OUTER JOIN ProductDivisionInfo ON Products.ID = ProductDivisionInfo.ProductID AND ProductDivisionInfo.CompanyDivisionID = '" + CompanyDivisionID + "' AND ProductDivisionInfo.RegionID = " + RegionID.ToString() + " ORDER By ProductName");
			} 
			else 
			{
				dr = Evolution.SQLUtils.DataReader("SELECT Products.ID, Products.Model + ' - ' + Products.Name AS ProductName FROM CompanyDivisions INNER JOIN Companies ON CompanyDivisions.CompanyID = Companies.ID INNER JOIN Products ON Companies.ID = Products.CompanyID WHERE CompanyDivisions.ID = '" + CompanyDivisionID + "' ORDER By ProductName");
			}

			ItemsCollection ic = new ItemsCollection();

			while (dr.Read()) 
			{
				ic.Add(dr["ID"],ConvertEx.ToString(dr["ProductName"]));
			}

			cbo.Items = ic;

			dr.Close();
		}

		/// <summary>
		/// Lists every product without a company filter.
		/// </summary>
		internal static void FillProductDropDownList(ref ComboBoxEx cbo) 
		{
			SqlDataReader dr = Evolution.SQLUtils.DataReader("SELECT DISTINCT Products.ID, Products.Model + ' - ' + Products.Name AS Name FROM Products ORDER BY Products.Name");

			ItemsCollection ic = new ItemsCollection();

			while (dr.Read()) 
			{
				ic.Add(dr["ID"],ConvertEx.ToString(dr["Name"]));
			}

			cbo.Items = ic;

			dr.Close();
		}

		/// <summary>
		/// Builds an HTML page with a From, To, CC, BCC and Subject header above Body and shows it
		/// in a print-preview form. The header values are HTML-encoded; Body is inserted unchanged
		/// and is expected to be HTML already. An unknown EmailID returns without showing anything,
		/// and the finally block still restores the cursor.
		/// </summary>
		internal static void PrintEmail(Guid EmailID, Form MDIParent, string Body) 
		{
			try 
			{
				Cursor.Current = Cursors.WaitCursor;
				using (DataTable dt = Evolution.SQLUtils.DataTable("SELECT * FROM Email WHERE ID = '" + EmailID + "'")) 
				{
					if (dt.Rows.Count == 0) 
					{
						return;
					}

					DataRow dr = dt.Rows[0];

					string sHeader = string.Empty;

					// With no sender name, the From line shows the address alone; otherwise it
					// reads "Name (address)".
					if (ConvertEx.ToString(dr["FromName"]) == string.Empty) 
					{
						sHeader = System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["FromAddress"]));
					} 
					else 
					{
						sHeader = System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["FromName"]));
						sHeader = sHeader + " (" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["FromAddress"])) + ")";
					}

					string TabHeader = "<font face=\"arial\"><table border=0>" +
						"<tr><td align=right>FROM:</td><td align=left width=100%>" + sHeader + "</td></tr>";
					TabHeader = TabHeader + "<tr><td align=right>To:</td><td align=left width=100%>" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["ToAddress"])) + "</td></tr>";

					// CC and BCC rows appear only when the field is not blank.
					if (ConvertEx.ToString(dr["CC"]).Trim() != string.Empty) 
					{
						TabHeader = TabHeader + "<tr><td align=right>CC:</td><td align=left width=100%>" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["CC"])) + "</td></tr>";
					}

					if (ConvertEx.ToString(dr["BCC"]).Trim() != string.Empty) 
					{
						TabHeader = TabHeader + "<tr><td align=right>BCC:</td><td align=left width=100%>" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["BCC"])) + "</td></tr>";
					}

					TabHeader = TabHeader + "<tr><td align=right>Subject:</td><td align=left width=100%>" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["Subject"])) + "</td></tr>";
					TabHeader += "</table><hr><br></font>";

					frmPrintPreviewHTML frm = new frmPrintPreviewHTML("<html><head><Title>" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["Subject"])) + "</title></head><body>" + TabHeader + Body + "</body></html>");
					frm.MdiParent = MDIParent;
					frm.Show();
				}
			} 
			finally 
			{
				Cursor.Current = Cursors.Default;
			}
		}


		/// <summary>
		/// Same page layout as PrintEmail, with the author's full name, the article date as
		/// MMM/d/yyyy and the subject. An unknown ID leaves the table empty, and Rows[0] throws.
		/// </summary>
		internal static void PrintKBArticle(Guid KBArticleID, Form MDIParent, string Body) 
		{
			try 
			{
				Cursor.Current = Cursors.WaitCursor;
				
				using (DataTable dt = Evolution.SQLUtils.DataTable("SELECT * FROM KnowledgeBase WHERE ID = '" + KBArticleID + "'")) 
				{
					DataRow dr = dt.Rows[0];

					string TabHeader = "<font face=\"arial\"><table border=0>" +
						"<tr><td align=right nowrap>Written By:</td><td align=left nowrap>" + System.Net.WebUtility.HtmlEncode(SQLUtils.StringValue("Users","FullName",dr["CreatedBy"])) + "</td><td align=right nowrap>On:</td><td align=left nowrap>" + ConvertEx.ToDate(dr["ArticleDate"]).ToString("MMM/d/yyyy") + "</td></tr>";
					TabHeader = TabHeader + "<tr><td align=right nowrap>Subject:</td><td align=left width=100% colspan=3>" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["Subject"])) + "</td></tr>";
					TabHeader += "</table><hr><br></font>";

					frmPrintPreviewHTML frm = new frmPrintPreviewHTML("<html><head><Title>" + System.Net.WebUtility.HtmlEncode(ConvertEx.ToString(dr["Subject"])) + "</title></head><body>" + TabHeader + Body + "</body></html>");
					frm.MdiParent = MDIParent;
					frm.Show();
				}
			} 
			finally 
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Spell-checks every text box on Parent and on all controls nested inside it. Dictionaries
		/// are read from the executable's folder, and user-added words go to Custom.dic. The main
		/// dictionary is named after the current culture, for example fr-CA.dic, with en-US.dic
		/// used when that file does not exist.
		/// </summary>
		public static void CheckSpelling(Control Parent) 
		{
			ArrayList Corrections = new ArrayList();

            using (Spelling oSpell = new Spelling())
            {
                oSpell.IgnoreHtml = true;
                oSpell.IgnoreWordsWithDigits = true;

                using (Caltanex.Dictionary.WordDictionary WordDictionary1 = new Caltanex.Dictionary.WordDictionary())
                {
                    WordDictionary1.DictionaryFolder = Common.Path(Application.ExecutablePath);
                    WordDictionary1.UserFile = Path.Combine(WordDictionary1.DictionaryFolder,"Custom.dic");

                    if (File.Exists(Path.Combine(WordDictionary1.DictionaryFolder,System.Globalization.CultureInfo.CurrentCulture.Name + ".dic")))
                    {
                        WordDictionary1.DictionaryFile = System.Globalization.CultureInfo.CurrentCulture.Name + ".dic";
                    }
                    else
                    {
                        WordDictionary1.DictionaryFile = "en-US.dic";
                    }

                    oSpell.Dictionary = WordDictionary1;
                    SpellCheckHelper(Parent, oSpell);
                }
            }
		}


		/// <summary>
		/// Visits every control, depth-first. A control is checked if it is a TextBox or a
		/// TextBoxEx, and its children are then visited as well.
		/// </summary>
		private static void SpellCheckHelper(Control Parent, Spelling SpellChecker) 
		{
			foreach (Control c in Parent.Controls) 
			{
				if (c is System.Windows.Forms.TextBox || c is Caltanex.TextBoxEx) 
				{
					// The cast to TextBox relies on TextBoxEx deriving from TextBox.
					SpellChecker.SpellCheck(((System.Windows.Forms.TextBox)c).Text);
				}

				SpellCheckHelper(c,SpellChecker);
			}
		}

		/// <summary>
		/// Computes one tax on a subtotal as SubTotal times the tax's Amount, rounded to 2 places.
		/// It returns 0 for a zero subtotal, an unknown tax, an address rule that fails, or a
		/// member exemption. For example, SubTotal 100 with Amount 0.07 gives 7.00. Math.Round on a
		/// decimal rounds halves to even, so 2.345 becomes 2.34.
		/// </summary>
		public static decimal ReturnTaxAmount(Guid Tax, Guid CompanyDivisionID, Guid MemberID, decimal SubTotal) 
		{
			bool ShouldCharge = true;

			if (SubTotal == 0) 
			{
				return 0;
			}

			using (DataTable dt = SQLUtils.DataTable("SELECT * FROM CompanyDivisionTaxes WHERE CompanyDivisionID = '" + CompanyDivisionID + "' And ID = '" + Tax + "' ORDER BY Name")) 
			{
				if (dt.Rows.Count == 0) 
				{
					return 0;
				}

				// Country rule: when the customer has a country code and it differs from the
				// division's, or the division has none, the tax is not charged. A customer with no
				// parsed country is always charged. For example, customer "CA" and division "US"
				// give 0.
				if (ConvertEx.ToBool(dt.Rows[0]["CountrySpecific"])) 
				{
					string CustCountryCode = Caltanex.Text.Parse.Address(((object)SQLUtils.Value("Members","Address",MemberID)).ToString(),AddressParts.Country);
					if (CustCountryCode.Length > 2) 
					{
						CustCountryCode = CustCountryCode.Substring(0,2);
					}

					string CompCountryCode = Caltanex.Text.Parse.Address(((object)SQLUtils.Value("CompanyDivisions","Address",CompanyDivisionID)).ToString(),AddressParts.Country);
					if (CompCountryCode.Length > 2)
					{
						CompCountryCode = CompCountryCode.Substring(0,2);
					}

					if (String.Compare(CustCountryCode, CompCountryCode,true) != 0 || CompCountryCode == string.Empty) 
					{
						if (CustCountryCode != string.Empty) 
						{
							ShouldCharge = false;
						}
					}
				}

				if (ConvertEx.ToBool(dt.Rows[0]["StateSpecific"])) 
				{
					string CustStateCode = Caltanex.Text.Parse.Address(((object)SQLUtils.Value("Members","Address",MemberID)).ToString(),AddressParts.State);
					if (CustStateCode.Length > 2) 
					{
						CustStateCode = CustStateCode.Substring(0,2);
					}

					string CompStateCode = Caltanex.Text.Parse.Address(((object)SQLUtils.Value("CompanyDivisions","Address",CompanyDivisionID)).ToString(),AddressParts.State);
					if (CompStateCode.Length > 2) 
					{
						CompStateCode = CompStateCode.Substring(0,2);
					}

					// When the tax names a State, the customer's state must equal it, ignoring
					// case, and a blank customer state also fails. Without a named State, the rule
					// mirrors the country rule against the division's state.
					if (ConvertEx.ToString(dt.Rows[0]["State"]).Trim() != string.Empty) 
					{
						if (String.Compare(CustStateCode, ConvertEx.ToString(dt.Rows[0]["State"]).Trim(),true) != 0) 
						{
							ShouldCharge = false;
						}
					} 
					else 
					{
						if (String.Compare(CustStateCode,CompStateCode,true) != 0 || CompStateCode == string.Empty) 
						{
							if (CustStateCode != string.Empty) 
							{
								ShouldCharge = false;
							}
						}
					}
				}

				// if an exemption exists return 0
				if (Convert.ToInt32(SQLUtils.Value("SELECT COUNT(*) FROM MemberTaxExemptions WHERE (MemberID = '" + MemberID + "') AND (CompanyDivisionTaxID = '" + Tax + "')")) != 0) 
				{
					return 0;
				}

				// The address rules only clear ShouldCharge, so both the country and the state
				// rule must pass for the tax to be charged.
				if (ShouldCharge) 
				{
          	 		return System.Math.Round(ConvertEx.ToDecimal(SubTotal * Convert.ToDecimal(dt.Rows[0]["Amount"])),2);
				} 
				else 
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Sums the payments dated today or earlier that have no deposit account or have Status 0,
		/// for the division. Only payment types with ItemType 1 or 3 to 5 are included.
		/// </summary>
		public static decimal ReturnUndepositedFunds(Guid CompanyDivisionID) 
		{
			return ConvertEx.ToDecimal(SQLUtils.Value("SELECT SUM(Amount) AS theTotal FROM Payments INNER JOIN PaymentTypes ON Payments.PaymentTypeID = PaymentTypes.ID WHERE Payments.DateOfPayment <= '" + DateTime.Today.ToString("yyyy-MM-dd") + "' AND (DepositAccountID IS NULL OR Payments.Status = 0) AND Payments.CompanyDivisionID = '" + CompanyDivisionID + "' AND (PaymentTypes.ItemType = 1 OR (PaymentTypes.ItemType >= 3 AND  PaymentTypes.ItemType <=5))"));
		}

		public static string ReturnSecurityFilter(string Filter) 
		{
			return Filter.Replace("@UserID","'" + User.UserID + "'").Replace("@UserType","'" + User.EmployeeType.ToString() + "'");
		}

		/// <summary>
		/// Reads the EmployeeViewThemselves setting of the user's security policy. A value of 0
		/// means no filter (empty string) and 1 means only the user. Any other value gives the user
		/// plus everyone below them in the OwnerID chain, for example "Users.ID = 'A' OR Users.ID =
		/// 'B' OR Users.ID = 'C'" when A owns B and B owns C.
		/// </summary>
		public static string ReturnEmployeesFilter(Guid UserID) 
		{
			switch (SQLUtils.ByteValue("SELECT UserTypeDetails.[Value] FROM UserTypeDetails INNER JOIN UserTypes ON UserTypeDetails.UserTypeID = UserTypes.ID INNER JOIN Users ON UserTypes.ID = Users.UserTypeID where UserTypeDetails.Name = 'EmployeeViewThemselves' AND Users.ID = '" + UserID  + "'"))
			{
				case 0:
					return string.Empty;
				case 1:
					return  "Users.ID = '" + UserID + "'";
				default:
					string Filter = "Users.ID = '" + UserID + "'";

					using (DataTable dt = SQLUtils.DataTable("SELECT ID, OwnerID FROM Users")) 
					{
						EmployeeFilterHelper(UserID,ref Filter,dt);
					}

					return Filter;
			}
		}

		/// <summary>
		/// Appends each user whose OwnerID is ParentUser, then recurses into that user's reports.
		/// The users table is loaded once by the caller and filtered in memory. The recursion keeps
		/// no visited set, so it assumes the OwnerID hierarchy has no cycles.
		/// </summary>
		private static void EmployeeFilterHelper(Guid ParentUser, ref string Filter, DataTable dtEmployees) 
		{
			DataRow[] drsEmployeesBelow = dtEmployees.Select("OwnerID = '" + ParentUser + "'");

			foreach (DataRow dr in drsEmployeesBelow) 
			{
				StringEx.Append(ref Filter, "Users.ID = '" + dr["ID"] + "'", " OR ", false);
				EmployeeFilterHelper((Guid)dr["ID"],ref Filter,dtEmployees);
			}
		}

		/// <summary>
		/// Builds the filter for member types 1 to 8 inclusive.
		/// </summary>
		public static string ReturnMembersFilter() 
		{
			// Return them all
			ArrayList MemberTypes = new ArrayList();

			for (int i = 1; i < 9; i++) 
			{
				MemberTypes.Add(i);
			}

			return ReturnMembersFilter(MemberTypes);
		}

		/// <summary>
		/// Builds a WHERE fragment that ORs one clause per member type and wraps the result in
		/// parentheses. Admins skip the per-type rules and see everything except other users' type
		/// 7 contacts. For everyone else, each type's FilterType comes from a security setting,
		/// while type 7 is fixed at 1 (owned only).
		/// </summary>
		public static string ReturnMembersFilter(ArrayList MemberTypes) 
		{
			SqlDataReader dr = null;
			byte FilterType = 0;
			string sFilterString = "";
			string EmployeeBreakDown = string.Empty;
			string TerritoryBreakDown = string.Empty;

			if (User.Admin) 
			{
				return "((Members.MemberType <> 7) OR ((Members.MemberType = 7) AND (Members.OwnerID = '" + User.UserID + "')))"; 
			}

			foreach (int MemberType in MemberTypes) 
			{
				EmployeeBreakDown = string.Empty;
				TerritoryBreakDown = string.Empty;

				switch (MemberType) 
				{
					case 1: // Supplier
						FilterType = Common.ReturnSecuritySetting("SupplierFilterType");
						break;
					case 2: // Manufacturer
						FilterType = Common.ReturnSecuritySetting("ManufacturerFilterType");
						break;
					case 3: // Dealers
						FilterType = Common.ReturnSecuritySetting("DealerFilterType");
						break;
					case 4: // Customers
						FilterType = Common.ReturnSecuritySetting("CustomerFilterType");
						break;
					case 5: // Lead
						FilterType = Common.ReturnSecuritySetting("LeadFilterType");
						break;
					case 6: // Contact
						FilterType = Common.ReturnSecuritySetting("GlobalContactFilterType");
						break;
					case 7: // Personal Contacts
						FilterType = 1;
						break;
					case 8:
						FilterType = Common.ReturnSecuritySetting("EnquiryFilterType");
						break;
				}

				// The FilterType codes: 0 is unrestricted, 1 is owned by the user, 2 is no
				// territory or one of the user's territories, and 3 is no division or one of the
				// user's divisions. Code 4 is division members without a territory plus the user's
				// territories, 5 is no division or the current division, and 6 is code 5 plus the
				// user's territories.
				switch (FilterType) 
				{
					case 0: // Unrestricted
						StringEx.Append(ref sFilterString,"(Members.MemberType = " + MemberType + ")"," OR ");
						break;
					case 1: // Owned Contacts
						StringEx.Append(ref sFilterString, "((Members.MemberType = " + MemberType + ") AND (Members.OwnerID = '" + User.UserID +"'))", " OR ");
						break;
					case 2: // Territory Restricted;
						// The clause starts with the no-territory test, and each of the user's
						// territories is ORed in. For example, with territories T1 and T2:
						// "((Members.TerritoryID IS Null) OR (Members.TerritoryID = 'T1') OR
						// (Members.TerritoryID = 'T2'))".
						TerritoryBreakDown = "((Members.TerritoryID IS Null)";
						dr = SQLUtils.DataReader("Select ID From Territories Where UserID = '" + User.UserID + "'" );
						while (dr.Read()) 
						{
							StringEx.Append(ref TerritoryBreakDown, "(Members.TerritoryID = '" + dr["ID"].ToString() + "')"," OR ");
						}
						dr.Close();
						TerritoryBreakDown += ")";

						StringEx.Append(ref sFilterString,"((Members.MemberType = " + MemberType + ") AND " + TerritoryBreakDown + ")"," OR ");

					break;
					case 3:
						EmployeeBreakDown = "((Members.CompanyDivisionID IS NULL)";
						dr = SQLUtils.DataReader("Select CompanyDivisionID From CompanyDivisionUsers Where UserID = '" + User.UserID + "'");
						while (dr.Read()) 
						{
							StringEx.Append(ref EmployeeBreakDown, "(Members.CompanyDivisionID = '" + dr["CompanyDivisionID"].ToString() + "')"," OR ");
						}
						dr.Close();
						EmployeeBreakDown += ")";

						StringEx.Append(ref sFilterString,"((Members.MemberType = " + MemberType + ") AND " + EmployeeBreakDown + ")"," OR ");

						break;
					// A division match counts only for members without a territory, while members
					// in the user's own territories count whatever their division.
					case 4:
						EmployeeBreakDown = "((Members.CompanyDivisionID IS NULL)";
						dr = SQLUtils.DataReader("Select CompanyDivisionID From CompanyDivisionUsers Where UserID = '" + User.UserID + "'");
						while (dr.Read()) 
						{
							StringEx.Append(ref EmployeeBreakDown, "((Members.CompanyDivisionID = '" + dr["CompanyDivisionID"].ToString() + "') AND (Members.TerritoryID IS NULL))"," OR ");
						}
						dr.Close();

						dr = SQLUtils.DataReader("Select ID From Territories Where UserID = '" + User.UserID + "'");
						while (dr.Read()) 
						{
							StringEx.Append(ref EmployeeBreakDown, "(Members.TerritoryID = '" + dr["ID"].ToString() + "')"," OR ");
						}
						dr.Close();
						EmployeeBreakDown += ")";

						StringEx.Append(ref sFilterString,"((Members.MemberType = " + MemberType + ") AND " + EmployeeBreakDown + ")"," OR ");

					break;
					case 5:
						EmployeeBreakDown = "((Members.CompanyDivisionID IS NULL) OR (Members.CompanyDivisionID = '" + User.CompanyDivisionID + "'))";
						StringEx.Append(ref sFilterString,"((Members.MemberType = " + MemberType + ") AND " + EmployeeBreakDown + ")"," OR ");
						break;
					// The opening parenthesis stays unbalanced until the territories have been
					// appended; the closing one is added after the reader loop.
					case 6:
						EmployeeBreakDown = "((Members.CompanyDivisionID IS NULL) OR (Members.CompanyDivisionID = '" + User.CompanyDivisionID + "')";
						dr = SQLUtils.DataReader("Select ID From Territories Where UserID = '" + User.UserID + "'");
						while (dr.Read()) 
						{
							StringEx.Append(ref EmployeeBreakDown, "(Members.TerritoryID = '" + dr["ID"].ToString() + "')"," OR ");
						}
						dr.Close();
						EmployeeBreakDown += ")";

						StringEx.Append(ref sFilterString,"((Members.MemberType = " + MemberType + ") AND " + EmployeeBreakDown + ")"," OR ");

						break;
				}
			}

			return "(" + sFilterString + ")";
		}

		/// <summary>
		/// Shows an address on a new MapPoint map through COM automation. Both inputs must be
		/// non-blank, otherwise a message is shown. The outer catch handles MapPoint failing to
		/// start, and the inner catch handles failures while searching or drawing.
		/// </summary>
		public static void MapPointAddress(string Address, string Name) 
		{
			Address = ConvertEx.ToString(Address);

			if (Address.Trim() == string.Empty) 
			{
				MessageBox.Show("The address entered is invalid. Please enter a valid address and try again.");
				return;
			}

			Name = ConvertEx.ToString(Name);

			if (Name.Trim() == string.Empty) 
			{
				MessageBox.Show("The name entered is not valid. Please enter a valid Name and try again.");
				return;
			}

			try 
			{
				MapPoint.ApplicationClass mapp = new MapPoint.ApplicationClass();

				try 
				{
					mapp.NewMap("");
					MapPoint.Map map = mapp.ActiveMap;
					map.MapStyle = MapPoint.GeoMapStyle.geoMapStyleData;

					// The street line is the street part plus ", Address2" when a second line
					// exists. The city, state, postcode and country are each parsed from the same
					// address text.
					string strFullAddy = Caltanex.Text.Parse.Address(Address,AddressParts.Street);
					if(Caltanex.Text.Parse.Address(Address,AddressParts.Address2) != string.Empty) 
					{
						strFullAddy = strFullAddy + ", " +  Caltanex.Text.Parse.Address(Address,AddressParts.Address2);
					}
						
					MapPoint.FindResults finder = (MapPoint.FindResults)(map.FindAddressResults(strFullAddy,Caltanex.Text.Parse.Address(Address,AddressParts.City),string.Empty,Caltanex.Text.Parse.Address(Address,AddressParts.State),Caltanex.Text.Parse.Address(Address,AddressParts.PostCode),Caltanex.Text.Parse.Address(Address,AddressParts.Country)));

					if (finder.Count == 0) 
					{
						MessageBox.Show("This address could not be found in it's current form. Please update the address and try again.");
						return;
					}

					// Only the first search result is used; the map centres on it and places a
					// highlighted pushpin titled Name, with the full address in its balloon.
					System.Collections.IEnumerator enumerator = finder.GetEnumerator();
					enumerator.MoveNext();
						
					map.Location = (MapPoint.Location)enumerator.Current;
					MapPoint.Pushpin pp = (MapPoint.Pushpin)(map.AddPushpin(map.Location,Name));
						
					pp.Note = Address;
					pp.BalloonState = MapPoint.GeoBalloonState.geoDisplayBalloon;
					pp.Highlight = true;
					pp.Symbol = Convert.ToInt16(78);

					// Show Window
					mapp.PaneState = MapPoint.GeoPaneState.geoPaneRoutePlanner;

					// Give User Control
					mapp.UserControl = true;

					// Set Specifics
					mapp.Visible = true;
				} 
				catch 
				{
					MessageBox.Show("There was an error trying to find the address in MapPoint. Please ensure that no instances of MapPoint are already running and try again.");
				}
			} 
			catch 
			{
				MessageBox.Show("There was an error trying to start MapPoint. This normally means that MapPoint is not installed.\r\nPlease ensure that you have the 2002 or later edition installed and try again.");
			}

		}

		#region internal Images

		/// <summary>
		/// Supplies the abort delegate that Image.GetThumbnailImage requires; returning false never
		/// aborts.
		/// </summary>
		static private bool ThumbnailCallback()
		{
			return false;
		}


		/// <summary>
		/// Scans or photographs one image through ReturnTempWIAFile and inserts it as a new row in
		/// Table, with a new ID, the current user, ParentField set to ParentID and FieldName
		/// holding the bytes. Returns the new ID as an object, or null on cancel or failure. Table,
		/// ParentField and FieldName are spliced into the SQL as identifiers, so they must be valid
		/// table and column names.
		/// </summary>
		public static object CaptureImageToDatabase(string Table, Guid ParentID, string ParentField, string FieldName ) 
		{
			SqlCommand cmd = null;
			string path = ReturnTempWIAFile();

			if (path == null) 
			{
				return null;
			}

			try 
			{
				FileStream stream = new FileStream(path, FileMode.Open);
				// The whole file is read into memory; its length is converted to int, so a file of
				// 2 GB or more throws.
				byte[] data = new byte[Convert.ToInt32(stream.Length)];

				stream.Read(data, 0, Convert.ToInt32(stream.Length));
				stream.Close();

				// Configure a SqlCommand
				Guid NewItemID = Guid.NewGuid();

				// Nothing opens this connection here, so the call relies on SQLUtils.Connection
				// returning one that is already open. The finally block closes it through
				// cmd.Connection.
				cmd = new SqlCommand("INSERT INTO " + Table + " (ID, ModifiedByID, " + ParentField + ", " + FieldName + ") VALUES ('" + NewItemID + "', '" + User.UserID+ "', '" + ParentID + "', @Param)", SQLUtils.Connection);
				// The bytes travel as a VarBinary parameter sized to the data, not as SQL text.
				cmd.Parameters.Add("@Param", SqlDbType.VarBinary, data.Length, FieldName);
				cmd.Parameters["@Param"].Value = data;


				// Execute
				cmd.ExecuteNonQuery();

				return NewItemID;
			} 
			catch (Exception) 
			{
				return null;
			} 
			finally 
			{
				if (cmd != null && cmd.Connection.State == ConnectionState.Open) 
				{
					cmd.Connection.Close();
				}
				// The temporary JPEG is deleted whether or not the insert succeeded.
				if (File.Exists(path)) 
				{
					File.Delete(path);
				}
			}
		}

		/// <summary>
		/// Same as the insert overload above, but first shrinks the image when it is wider than
		/// MaxWidth or taller than MaxHeight. The aspect ratio is kept by using the smaller of the
		/// two scale ratios.
		/// </summary>
		public static object CaptureImageToDatabase(string Table, Guid ParentID, string ParentField, string FieldName, int MaxWidth, int MaxHeight ) 
		{
			SqlCommand cmd = null;
			string path = ReturnTempWIAFile();

			if (path == null) 
			{
				return null;
			}

			if (path == null) 
			{
				return false;
			}

			System.Drawing.Image imgToCheck = System.Drawing.Image.FromFile(path, true);
			if ((imgToCheck.Width > MaxWidth) || (imgToCheck.Height > MaxHeight)) 
			{
				// Example: a 2000x1000 image with limits 640x480 gives ratios 0.32 and 0.48, so
				// the scale factor is 0.32 and the result is 640x320.
				double scaleFactor = Convert.ToDouble(System.Math.Min((double)MaxWidth / (double)imgToCheck.Width, (double)MaxHeight / (double)imgToCheck.Height));

				// When the larger limit exceeds 256, the image is redrawn onto a new bitmap;
				// smaller targets use GetThumbnailImage instead.
				if (System.Math.Max(MaxWidth,MaxHeight) > 256) 
				{
					// Casting to int truncates, so 0.32 × 1000 gives exactly 320, and a fractional
					// pixel is dropped.
					System.Drawing.Bitmap imgPhoto = new System.Drawing.Bitmap((int)(scaleFactor * imgToCheck.Width), (int)(scaleFactor * imgToCheck.Height));

					System.Drawing.Graphics grPhoto = System.Drawing.Graphics.FromImage(imgPhoto);
					grPhoto.DrawImage(imgToCheck, new Rectangle(0, 0, imgPhoto.Width, imgPhoto.Height), 0, 0, imgToCheck.Width, imgToCheck.Height, System.Drawing.GraphicsUnit.Pixel);
					grPhoto.Dispose();

					path = System.IO.Path.GetTempFileName();
					imgPhoto.Save(path, ImageFormat.Jpeg);
				} 
				else 
				{
					System.Drawing.Image.GetThumbnailImageAbort myCallback = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);

					// Convert.ToInt32 rounds to the nearest integer, with halves going to the even
					// value, so sizes in this branch can differ by one pixel from the truncating
					// branch.
					System.Drawing.Image imgPhoto = imgToCheck.GetThumbnailImage(Convert.ToInt32((imgToCheck.Width * scaleFactor)), Convert.ToInt32((imgToCheck.Height * scaleFactor)), myCallback, System.IntPtr.Zero);

					// The resized JPEG goes to a new temp file, and path now points at it, so the
					// upload and the final delete use the resized file.
					path = System.IO.Path.GetTempFileName();
					imgPhoto.Save(path, ImageFormat.Jpeg);
				}
			}

			// Image.FromFile keeps the file locked until the image is disposed.
			imgToCheck.Dispose();

			try 
			{
				FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
				byte[] data = new byte[Convert.ToInt32(stream.Length)];

				stream.Read(data, 0, Convert.ToInt32(stream.Length));
				stream.Close();

				Guid NewItemID = Guid.NewGuid();

				cmd = new SqlCommand("INSERT INTO " + Table + " (ID, ModifiedByID, " + ParentField + ", " + FieldName + ") VALUES ('" + NewItemID + "', '" + User.UserID+ "', '" + ParentID + "', @Param)", SQLUtils.Connection);
				cmd.Parameters.Add("@Param", SqlDbType.VarBinary, data.Length, FieldName);
				cmd.Parameters["@Param"].Value = data;

				// Execute
				cmd.ExecuteNonQuery();

				return NewItemID;
			} 
			catch (Exception) 
			{
				return null;
			} 
			finally 
			{
				if (cmd.Connection.State == ConnectionState.Open) 
				{
					cmd.Connection.Close();
				}
				if (File.Exists(path)) 
				{
					File.Delete(path);
				}
			}
		}

		/// <summary>
		/// Reads a captured image and writes it into FieldName of the existing row ID in Table,
		/// also stamping Modified (UTC) and ModifiedByID. Returns false when no image was captured
		/// or the update failed.
		/// </summary>
		public static bool CaptureImageToDatabase(string Table, Guid ID, string FieldName ) 
		{
			SqlCommand cmd = null;
			string path = ReturnTempWIAFile();

			if (path == null) 
			{
				return false;
			}

			try 
			{
				FileStream stream = new FileStream(path, FileMode.Open);
				byte[] data = new byte[Convert.ToInt32(stream.Length)];

				stream.Read(data, 0, Convert.ToInt32(stream.Length));
				stream.Close();

				cmd = new SqlCommand("UPDATE " + Table + " SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', " + FieldName + " = @Param WHERE ID =  '" + ID + "'", SQLUtils.Connection);
				cmd.Parameters.Add("@Param", SqlDbType.VarBinary, data.Length, FieldName);
				cmd.Parameters["@Param"].Value = data;

				// Execute
				cmd.ExecuteNonQuery();

				return true;
			} 
			catch (Exception) 
			{
				return false;
			} 
			finally 
			{
				if (cmd.Connection.State == ConnectionState.Open) 
				{
					cmd.Connection.Close();
				}
				if (File.Exists(path)) 
				{
					File.Delete(path);
				}
			}
		}

		/// <summary>
		/// Update overload with the same shrink-to-fit step as the resizing insert overload.
		/// </summary>
		public static bool CaptureImageToDatabase(string Table, Guid ID, string FieldName, int MaxWidth, int MaxHeight ) 
		{
			SqlCommand cmd = null;
			string path = ReturnTempWIAFile();

			if (path == null) 
			{
				return false;
			}

			System.Drawing.Image imgToCheck = System.Drawing.Image.FromFile(path, true);
			if ((imgToCheck.Width > MaxWidth) || (imgToCheck.Height > MaxHeight)) 
			{
				double scaleFactor = Convert.ToDouble(System.Math.Min((double)MaxWidth / (double)imgToCheck.Width, (double)MaxHeight / (double)imgToCheck.Height));

				if (System.Math.Max(MaxWidth,MaxHeight) > 256) 
				{
					System.Drawing.Bitmap imgPhoto = new System.Drawing.Bitmap((int)(scaleFactor * imgToCheck.Width), (int)(scaleFactor * imgToCheck.Height));

					System.Drawing.Graphics grPhoto = System.Drawing.Graphics.FromImage(imgPhoto);
					grPhoto.DrawImage(imgToCheck, new Rectangle(0, 0, imgPhoto.Width, imgPhoto.Height), 0, 0, imgToCheck.Width, imgToCheck.Height, System.Drawing.GraphicsUnit.Pixel);
					grPhoto.Dispose();

					path = System.IO.Path.GetTempFileName();
					imgPhoto.Save(path, ImageFormat.Jpeg);
				} 
				else 
				{
					System.Drawing.Image.GetThumbnailImageAbort myCallback = new System.Drawing.Image.GetThumbnailImageAbort(ThumbnailCallback);

					System.Drawing.Image imgPhoto = imgToCheck.GetThumbnailImage(Convert.ToInt32((imgToCheck.Width * scaleFactor)), Convert.ToInt32((imgToCheck.Height * scaleFactor)), myCallback, System.IntPtr.Zero);

					path = System.IO.Path.GetTempFileName();
					imgPhoto.Save(path, ImageFormat.Jpeg);
				}

				// The source image is disposed in both branches, so the file lock is released
				// before the bytes are read back.
				imgToCheck.Dispose();

			} 
			else 
			{
				imgToCheck.Dispose();
			}

			try 
			{
				FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read);
				byte[] data = new byte[Convert.ToInt32(stream.Length)];

				stream.Read(data, 0, Convert.ToInt32(stream.Length));
				stream.Close();

				cmd = new SqlCommand("UPDATE " + Table + " SET Modified = GETUTCDATE(), ModifiedByID = '" + User.UserID + "', " + FieldName + " = @Param WHERE ID =  '" + ID + "'", SQLUtils.Connection);
				cmd.Parameters.Add("@Param", SqlDbType.VarBinary, data.Length, FieldName);
				cmd.Parameters["@Param"].Value = data;

				// Execute
				cmd.ExecuteNonQuery();

				return true;
			} 
			catch (Exception) 
			{
				return false;
			} 
			finally 
			{
				if (cmd.Connection.State == ConnectionState.Open) 
				{
					cmd.Connection.Close();
				}
				if (File.Exists(path)) 
				{
					File.Delete(path);
				}
			}
		}

		/// <summary>
		/// Lets the user pick a WIA device and acquire a single colour image, then returns the path
		/// of a temporary JPEG copy. Returns null when no device or image was chosen. Any exception
		/// shows a message about scanners and cameras and returns null.
		/// </summary>
		public static string ReturnTempWIAFile() 
		{
			try 
			{
				WIALib.WiaClass wiaRoot = new WIALib.WiaClass();
				object flags = Type.Missing;

				WIALib.ItemClass wiaItem = (WIALib.ItemClass)wiaRoot.Create(ref flags);

				if (wiaItem == null) 
				{
					return null;
				}

				// GetItemsFromUI shows the device's own acquisition dialog; cancelling it leaves
				// the collection null or empty.
				WIALib.CollectionClass wiaImages = wiaItem.GetItemsFromUI(WIALib.WiaFlag.SingleImage,WIALib.WiaIntent.ImageTypeColor) as WIALib.CollectionClass;

				if (wiaImages != null && wiaImages.Count > 0) 
				{
					// The element can arrive as a raw COM object, so it is wrapped with
					// Marshal.CreateWrapperOfType when the plain cast fails.
					WIALib.ItemClass wiaImage = wiaImages[0] as WIALib.ItemClass ?? (WIALib.ItemClass)System.Runtime.InteropServices.Marshal.CreateWrapperOfType(wiaImages[0],typeof(WIALib.ItemClass));

					string path1 = System.IO.Path.GetTempFileName();
					Cursor.Current = Cursors.WaitCursor;
					wiaImage.Transfer(path1,false);

					string path2 = System.IO.Path.GetTempFileName();

					// The transfer file is re-encoded as JPEG into a second temp file, so callers
					// always receive JPEG bytes.
					System.Drawing.Image img = System.Drawing.Image.FromFile(path1, true);
					img.Save(path2,System.Drawing.Imaging.ImageFormat.Jpeg);

					// A failure to delete the raw transfer file is ignored, and the JPEG path is
					// still returned.
					try 
					{
						File.Delete(path1);
					} 
					catch  
					{
					}

					Cursor.Current = Cursors.Default;
					return path2;
				}
				return null;
			} 
			catch 
			{
				MessageBox.Show("No compatible scanner or camera could be detected. Make sure that it is plugged in and that the drivers are correctly installed and try again.");
				return null;
			}
		}

		#endregion

		/// <summary>
		/// Deletes an appointment after asking the user about recurrence. An appointment counts as
		/// recurring when it has a ParentAppointmentID (an occurrence) or its Type is not
		/// SingleAppointment (a series head). A true return means the user's choice was handled,
		/// not that a row was necessarily deleted; false means the appointment was not found or the
		/// prompt was cancelled.
		/// </summary>
		public static bool DeleteAppointment(Guid AppointmentID) 
		{
			bool IterateUp = false;
			Guid ParentAppt = Guid.Empty;

			using (DataTable dt = Evolution.SQLUtils.DataTable("SELECT ID, Type, ParentAppointmentID, Subject, [Date] FROM Appointments WHERE ID = '" + AppointmentID + "'")) 
			{
				if (dt.Rows.Count == 0) 
				{
					return false;
				}

				DataRow dr = dt.Rows[0];
				string sSubject = dr["Subject"].ToString();

				// The subject is cut to 50 characters for the prompt text.
				if (sSubject.Length > 50) 
				{
					sSubject = sSubject.Substring(0,50);
				}

				// For an occurrence, the series head is its parent; for a series head, the head is
				// the appointment itself.
				if (!Validation.Null(dr["ParentAppointmentID"])) 
				{
					IterateUp = true;
					ParentAppt = (Guid)dr["ParentAppointmentID"];
				} 
				else if (ConvertEx.ToInt(dr["Type"]) != (int)Common.AppointmentType.SingleAppointment) 
				{
					IterateUp = true;
					ParentAppt = AppointmentID;
				}

				if (IterateUp) 
				{
					DialogResult dlg = MessageBox.Show("\"" + sSubject + "\" is a recurring appointment.\r\nDo you want to delete the entire series?\r\n\r\nClick No if you want to delete this occurrence only.\r\nClick Yes to delete the entire series.","Recurring Appointment",MessageBoxButtons.YesNoCancel);
					// Answering No deletes only this occurrence, and only when it is dated today
					// or later.
					if (dlg == DialogResult.No) 
					{
						if (ConvertEx.ToDate(dr["Date"]) >= DateTime.Today) 
						{
							Evolution.SQLUtils.ExecuteCmd("DELETE FROM APPOINTMENTS WHERE ID = '" + AppointmentID + "'");
						} 
						else 
						{
							System.Windows.Forms.MessageBox.Show("You cannot delete this appointment because it has already occurred.\r\nOnly current and future appointments can be deleted.");
						}
						return true;
					} 
					else if (dlg == DialogResult.Yes) 
					{
						// Answering Yes deletes the head and every occurrence dated today or
						// later; earlier occurrences, and a head dated in the past, are kept.
						Evolution.SQLUtils.ExecuteCmd("DELETE FROM APPOINTMENTS WHERE (ID = '" + ParentAppt + "' OR ParentAppointmentID = '" + ParentAppt + "') AND ([Date] >= '" + Caltanex.SQL.Utils.ToSQLDate(DateTime.Today) + "')");
						return true;
					}

				} 
				else 
				{
					if (ConvertEx.ToDate(dr["Date"]) >= DateTime.Today) 
					{
						Evolution.SQLUtils.ExecuteCmd("DELETE FROM APPOINTMENTS WHERE ID = '" + AppointmentID + "'");
					} 
					else 
					{
						System.Windows.Forms.MessageBox.Show("You cannot delete this appointment because it has already occurred.\r\nOnly current and future appointments can be deleted.");
					}
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Deletes all of the appointments on the selected rows
		/// </summary>
		/// <param name="fg">The FlexGrid containing the rows with the appointments</param>
		public static void DeleteAppointment(ref C1.Win.C1FlexGrid.C1FlexGrid fg) 
		{
			// Iterates over the selected rows from last to first, so removing a grid row does not
			// shift the positions of rows not yet visited.
			for (int i = (fg.Rows.Selected.Count - 1); i >= 0; i--) 
			{
				// The appointment ID comes from an "ID" column when the grid has one, otherwise
				// from the row's UserData. Rows with a null, DBNull or empty ID are skipped.
				if (fg.Cols.Contains("ID")) 
				{
					if (fg[fg.Rows.Selected[i].Index,"ID"] != null && fg[fg.Rows.Selected[i].Index,"ID"] != System.DBNull.Value && fg[fg.Rows.Selected[i].Index,"ID"].ToString() != string.Empty) 
					{
						if (DeleteAppointment(new Guid(fg[fg.Rows.Selected[i].Index,"ID"].ToString()))) 
						{
							fg.RemoveItem(fg.Rows.Selected[i].Index);
						}
					}
				} 
				else 
				{
					if (fg.Rows.Selected[i].UserData != null && fg.Rows.Selected[i].UserData != System.DBNull.Value && fg.Rows.Selected[i].UserData.ToString() != string.Empty) 
					{
						if (DeleteAppointment(new Guid(fg.Rows.Selected[i].UserData.ToString()))) 
						{
							fg.RemoveItem(fg.Rows.Selected[i].Index);
						}
					}
				}
			}
		}

		/// <summary>
		/// This function allocates inventory to an item
		/// </summary>
		/// <param name="ItemID">The item to be allocated</param>
		/// <param name="dtProducts">A DataTable of the products to update</param>
		/// <returns>True if the allocation was successful</returns>
		public static bool AllocateInventory(Guid ItemID, Guid WarehouseID, DataTable dtProducts, SQLTransactionEx sTrans) 
		{
			// Brings InventoryAllocated for ItemID in line with the non-deleted rows of dtProducts
			// at WarehouseID. Changed unit counts are updated, new products are inserted and
			// allocations for products no longer listed are deleted. Products marked
			// CanSellWithoutInventory are ignored. The commands are queued on sTrans. A
			// transaction created here is committed and disposed; a caller's transaction only gets
			// the savepoint "AllocateInventory" and stays open for the caller.
			SqlConnection cnInv = SQLUtils.Connection;
			SqlConnection cn = null;
			bool NotLocalTransaction = false;

			string sProductIDClause = string.Empty;

			try 
			{
				// With no transaction passed in, a dedicated connection and transaction are
				// created here and disposed in the inner finally block.
				if (sTrans == null) 
				{
					cn = SQLUtils.Connection;
					sTrans = new SQLTransactionEx(cn);
					NotLocalTransaction = true;
				}

				try 
				{
                    // Go through each line item getting the list
                    using (DataTable dt = SQLUtils.DataTable("SELECT * FROM InventoryAllocated WHERE ItemID = '" + ItemID + "'"))
                    {
                        // The existing allocations were loaded once above and are matched in
                        // memory per product.
                        foreach (DataRow dr in dtProducts.Rows)
                        {
                            if (dr.RowState != DataRowState.Deleted)
                            {
                                if (!(SQLUtils.BoolValue("Products", "CanSellWithoutInventory", dr["ProductID"])))
                                {
                                    // Each tracked product must have an Inventory row in the
                                    // warehouse; otherwise the null cannot be cast to Guid, and
                                    // the resulting exception is wrapped below.
                                    Guid InventoryID = (Guid)Caltanex.SQL.Utils.Value("SELECT ID FROM Inventory WHERE WarehouseID = '" + WarehouseID + "' AND ProductID = '" + dr["ProductID"] + "'", cnInv);

                                    // Builds the exclusion list for the cleanup delete, for
                                    // example "InventoryID <> 'a' AND InventoryID <> 'b'".
                                    StringEx.Append(ref sProductIDClause, "InventoryID <> '" + InventoryID + "'", " AND ", false);

                                    DataRow[] drs = dt.Select("InventoryID = '" + InventoryID + "'");

                                    // With exactly one existing allocation, an UPDATE is queued
                                    // only when the unit count changed; otherwise a new allocation
                                    // is inserted.
                                    if (drs.Length == 1)
                                    {
                                        if (ConvertEx.ToInt(drs[0]["Units"]) != ConvertEx.ToInt(dr["Units"]))
                                        {
                                            sTrans.AddCommand("UPDATE InventoryAllocated SET Units = " + dr["Units"].ToString() + ", Modified = GetUTCDate(), ModifiedByID = '" + User.UserID + "' WHERE ID = '" + drs[0]["ID"] + "'");
                                        }
                                    }
                                    else
                                    {
                                        sTrans.AddCommand("INSERT INTO InventoryAllocated (ModifiedByID, ItemID, InventoryID, Units) VALUES('" + User.UserID + "', '" + ItemID + "', '" + InventoryID + "', " + dr["Units"].ToString() + ")");
                                    }
                                }
                            }
                        }
                    }

                    // Remove any allocations no longer in the list
					if (sProductIDClause != string.Empty) 
					{
						// Runs only when at least one tracked product was kept, because an empty
						// clause skips the delete.
						sTrans.AddCommand("DELETE FROM InventoryAllocated WHERE ItemID = '" + ItemID + "' AND (" + sProductIDClause + ")");
					}

					if (NotLocalTransaction) 
					{
						try 
						{
							sTrans.Commit();
						} 
						catch (Exception err) 
						{
							throw new Exception("The inventory allocations could not be saved in the AllocateInventory Function.",err);
						}
					} 
					else 
					{
						sTrans.Save("AllocateInventory");
					}
					
					return true;
				} 
				catch (Exception err) 
				{
					// Commit failures are recognised by their message prefix and rethrown as they
					// are; any other error is wrapped in a general save error.
					if (err.Message.StartsWith("The inventory allocations")) 
					{
						throw err;
					}
					else 
					{
						throw new Exception("There was an error related to saving the database changes in the UpdateInventory Function.",err);
					}
				} 
				finally 
				{
					// Only a transaction created here is disposed; a caller's transaction is left
					// for the caller to commit or roll back.
					if (NotLocalTransaction) 
					{
						sTrans.Dispose();
					}
					if (cn != null) cn.Dispose();
				}
			} 
			finally 
			{
				if (cnInv != null) cnInv.Dispose(); 
			}
		}

		/// <summary>
		/// This function removes specified products records from inventory. It then updates the
		/// appropriate order, invoice, or work order with the appropriate serial numbers
		/// </summary>
		/// <param name="ItemID">The ID of the order, invoice, or workorder the inventory is going to be removed from</param>
		/// <param name="dtProducts">This is a DataTable of the products that were ordered/invoiced/or work ordered</param>
		/// <param name="Type">This type specifies whether the inventory is being removed for an order, invoice, or work order</param>
		/// <returns>Returns TRUE on success</returns>
		public static bool UpdateInventory(Guid ItemID, Guid WarehouseID, Guid DivisionID, DataTable dtProducts, RemoveInventoryType Type, SQLTransactionEx sTrans) 
		{
			// For each non-deleted line whose Units exceed InventoryRemoved, removes that many
			// InventoryItems from the warehouse. It records their serial numbers against the
			// order, invoice or work-order line, deletes the items, lowers Inventory.Quantity,
			// clears the allocation and sets InventoryRemoved to Units. It then posts a Debit row
			// to the product's asset account and a Credit row to its COGS account, both for the
			// summed valuation. Transaction handling matches AllocateInventory, with the savepoint
			// named "UpdateInventory".
			SqlConnection cn = null;
			SqlConnection cnInv = null;
			bool NotLocalTransaction = false;

			if (sTrans == null) 
			{
				cnInv = SQLUtils.Connection;
				sTrans = new SQLTransactionEx(cnInv);
				NotLocalTransaction = true;
			}

			try 
			{
				string sProductIDClause = string.Empty;

				foreach (DataRow dr in dtProducts.Rows) 
				{
					if (dr.RowState != DataRowState.Deleted) 
					{
						// Builds an OR list of the line products so that their inventory rows can
						// be fetched in one query.
						StringEx.Append(ref sProductIDClause, "ProductID = '" + dr["ProductID"] + "'", " OR ", false);
					}
				}

				if (sProductIDClause != string.Empty) 
				{
					// Products with no Inventory row in this warehouse do not appear in dtInv, so
					// their lines are skipped below.
					using (DataTable dtInv = SQLUtils.DataTable("SELECT Inventory.ID, Products.CanSellWithoutInventory, Products.ID AS ProductID FROM Products LEFT OUTER JOIN Inventory ON Products.ID = Inventory.ProductID WHERE (" + sProductIDClause + ") AND (Inventory.WarehouseID = '" + WarehouseID + "')")) 
					{
						string sInventoryDirection = "ASC";

						// Items are taken oldest first, by InventoryItems.Date, unless the
						// division's InventoryClearing setting is greater than 1, in which case
						// the newest are taken first.
						if (SQLUtils.IntValue("CompanyDivisions", "InventoryClearing", DivisionID) > 1) 
						{
							sInventoryDirection = "DESC";
						}

						foreach (DataRow dr in dtProducts.Rows)
						{
							if (dr.RowState != DataRowState.Deleted) 
							{
								DataRow[] drsInv = dtInv.Select("ProductID = '" + dr["ProductID"] + "'");

								if (drsInv.Length > 0) 
								{
									DataRow drInv = drsInv[0];

									if (!ConvertEx.ToBool(drInv["CanSellWithoutInventory"])) 
									{
										// Example: Units 5 and InventoryRemoved 2 select the TOP 3
										// items, reduce Quantity by 3 and set InventoryRemoved to
										// 5. Quantity is reduced by the full difference however
										// many item rows the query found. Lines where Units is not
										// above InventoryRemoved change nothing, and stock is
										// never returned here.
										if (ConvertEx.ToInt(dr["Units"]) > ConvertEx.ToInt(dr["InventoryRemoved"])) 
										{
											Guid InventoryID = (Guid)drInv["ID"];
											double ProductTotalValuation = 0;

											using (DataTable dtItem = SQLUtils.DataTable("SELECT TOP " + (ConvertEx.ToInt(dr["Units"]) - ConvertEx.ToInt(dr["InventoryRemoved"])) + " ID, Valuation, SerialNo FROM InventoryItems WHERE InventoryID = '" + InventoryID + "' ORDER BY InventoryItems.[Date] " + sInventoryDirection))
											{
                                                // Remove inventory items and record their serial numbers
												foreach (DataRow drItem in dtItem.Rows) 
												{
													// The valuations of the removed items are summed as
													// a double, and that sum becomes the amount of both
													// journal rows.
													ProductTotalValuation += ConvertEx.ToDouble(drItem["Valuation"]);

													// The serial-number table is chosen by the line
													// type; a type outside Order, Invoice and Service
													// records no serial numbers.
													if (Type == RemoveInventoryType.Order) 
													{
														sTrans.AddCommand("INSERT INTO MemberOrderDetailSerialNos (ModifiedbyID, MemberOrderDetailID, SerialNo) VALUES ('" + User.UserID + "', '" + dr["ID"] + "', '" + Caltanex.SQL.Utils.SQLSafeString(drItem["SerialNo"]) + "')");
													} 
													else if (Type == RemoveInventoryType.Invoice) 
													{
														sTrans.AddCommand("INSERT INTO InvoiceDetailSerialNos (ModifiedbyID, InvoiceDetailID, SerialNo) VALUES ('" + User.UserID + "', '" + dr["ID"] + "', '" + Caltanex.SQL.Utils.SQLSafeString(drItem["SerialNo"]) + "')");
													} 
													else if (Type == RemoveInventoryType.Service) 
													{
														sTrans.AddCommand("INSERT INTO MemberWorkOrderDetailSerialNos (ModifiedbyID, MemberWorkOrderDetailID, SerialNo) VALUES ('" + User.UserID + "', '" + dr["ID"] + "', '" + Caltanex.SQL.Utils.SQLSafeString(drItem["SerialNo"]) + "')");
													}

													sTrans.AddCommand("DELETE FROM InventoryItems WHERE ID = '" + drItem["ID"] + "'");
												}
											}

											// Update remaining inventory counter
											sTrans.AddCommand("UPDATE Inventory SET Quantity = Quantity - " + (ConvertEx.ToInt(dr["Units"]) - ConvertEx.ToInt(dr["InventoryRemoved"])) + " WHERE ID = '" + InventoryID + "'");

											// Remove from allocation table
											sTrans.AddCommand("DELETE FROM InventoryAllocated WHERE ItemID = '" + ItemID + "' AND InventoryID = '" + InventoryID + "'");

											if (Type == RemoveInventoryType.Order) 
											{
												sTrans.AddCommand("UPDATE MemberOrderDetails SET InventoryRemoved = " + dr["Units"] + ", Modified = GetUTCDate() WHERE ID = '" + dr["ID"] + "'");
											} 
											else if (Type == RemoveInventoryType.Invoice) 
											{
												sTrans.AddCommand("UPDATE InvoiceDetails SET InventoryRemoved = " + dr["Units"] + ", Modified = GetUTCDate() WHERE ID = '" + dr["ID"] + "'");
											} 
											else if (Type == RemoveInventoryType.Service) 
											{
												sTrans.AddCommand("UPDATE MemberWorkOrderDetails SET InventoryRemoved = " + dr["Units"] + ", Modified = GetUTCDate() WHERE ID = '" + dr["ID"] + "'");
											}

											// Live Journal Account
											Guid AssetAccountID = ProductAssetAccount((Guid)dr["ProductID"]);

											if (AssetAccountID != Guid.Empty) 
											{
												// The asset row carries ItemType 0; the COGS row
												// below sets no ItemType.
												sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, ItemType, Debit) VALUES ('" + User.UserID + "', '" + AssetAccountID + "', '" + ItemID + "', 0," + ProductTotalValuation.ToString() + ")");
											} 
											else 
											{
												throw new Exception("There is no asset account setup.");
											}

											object COGSAccountID = ProductCOGSAccount((Guid)dr["ProductID"]);

											if (!(Validation.Null(COGSAccountID))) 
											{
												sTrans.AddCommand("INSERT INTO CompanyDivisionAccountJournal (ModifiedByID, CompanyDivisionAccountID, ItemID, Credit) VALUES ('" + User.UserID + "', '" + COGSAccountID + "', '" + ItemID + "', " + ProductTotalValuation.ToString() + ")");
											} 
											else 
											{
												throw new Exception("There is no Cost of Goods Sold (COGS) account setup.");
											}
										}
									}
								}
							}
						}
					}
				}

				// A transaction created here is committed; otherwise the savepoint lets the caller
				// roll back to this point.
				if (NotLocalTransaction) 
				{
					try 
					{
						sTrans.Commit();
					} 
					catch (Exception err) 
					{
						throw new Exception("The inventory updates could not be saved in the UpdateInventory Function.",err);
					}
				} 
				else 
				{
					sTrans.Save("UpdateInventory");
				}
				
				return true;
			} 
			catch (Exception err) 
			{
				if (err.Message.StartsWith("The inventory updates")) 
				{
					throw err;
				}
				else 
				{
					throw new Exception("There was an error related to saving the database changes in the UpdateInventory Function.",err);
				}
			} 
			finally 
			{
				if (cn != null) cn.Dispose();
				if (NotLocalTransaction) 
				{
					sTrans.Dispose();
				}
				if (cnInv != null) cnInv.Dispose();
			}
		}
        #endregion

        #region Internal Vars

        /// <summary>
        /// Holds the cookie container of the most recently built update-service client; each
        /// GetUpdateService call replaces it.
        /// </summary>
        private static System.Net.CookieContainer cookieJar = null;

		#endregion
	}
}
