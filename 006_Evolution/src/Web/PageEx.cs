/*
 * Base class for ASP.NET pages that works out the company, division, region and image path on
 * load, and replaces keyed placeholder text in its controls with text stored in the database
 * before rendering. OnLoad reads these values from Evolution.User when it carries a division, or
 * otherwise from the cookie returned by Config.ReturnCookie. It then builds a SiteIdentity from
 * the request user and binds the page. Before rendering, SetText walks the whole control tree,
 * fetches every key it finds in one query against WebSiteText, and writes the results back into
 * the controls. DataGrid headers written as "<key>" are filled the same way through dg_DataBinding
 * and cached in sdHeaders, while the remaining helpers call KnowledgeBase, PressRelations and
 * Users with this page's division, region and security values.
 */
using System;
using System.Web;
using System.Web.UI;
using Caltanex;
using Caltanex.SQL;
using Caltanex.Text;
using System.Collections.Specialized;
using System.Web.UI.WebControls;
using System.Data;
using System.Data.SqlClient;

#pragma warning disable 1591

namespace Evolution.Web
{
	// Web page handler class.  Should be used by all ASP.NET pages.
	public class PageEx : Page
	{
		/// <summary>
		/// When true, SetText returns at once, so no text lookups run before rendering.
		/// </summary>
		private bool	 NoSetText					= false;
		/// <summary>
		/// Empty RegionID or DivisionID makes every lookup use the plain WebSiteText query;
		/// otherwise RegionID must parse with int.Parse or the localized query throws.
		/// </summary>
		protected string DivisionID					= String.Empty;
		protected string RegionID					= String.Empty;
		protected string CompanyID					= String.Empty;
		/// <summary>
		/// Protected cookie object
		/// </summary>
		protected HttpCookie Cookie					= null;
		/// <summary>
		/// Protected identity object
		/// </summary>
		protected SiteIdentity si					= null;
		/// <summary>
		/// Protected userid object
		/// </summary>
		protected string UserID						= String.Empty;
		/// <summary>
		/// OnLoad adds a ?main= return address only while this still equals the default, so a page
		/// passed to the string constructor is used as given.
		/// </summary>
		private string RedirectPage					= "/Default.aspx";
		/// <summary>
		/// Protected image path object
		/// </summary>
		protected string ImagePath					= String.Empty;
		/// <summary>
		/// Cache of translated grid header texts
		/// </summary>
		private StringDictionary sdHeaders			= new StringDictionary();

		/// <summary>
		/// Default constructor
		/// </summary>
		public PageEx() {}

		/// <summary>
		/// Constructor for disabling the setting of text within the page.  Can be used for
		/// performance reasons.
		/// </summary>
		public PageEx(bool NoSetText)
		{
			this.NoSetText = NoSetText;
		}

		/// <summary>
		/// Constructor to be used when expected to redirect to system homepage on logout.
		/// </summary>
		/// <param name="RedirectPage"></param>
		public PageEx(string RedirectPage)
		{
			this.RedirectPage = RedirectPage;
		}

		/// <summary>
		/// Web page load procedures
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// Example: a request for /Shop/List.aspx?id=5 gives
			// "/Default.aspx?main=%2fShop%2fList.aspx%3fid%3d5".
			if (this.RedirectPage == "/Default.aspx")
			{
				this.RedirectPage = this.RedirectPage + "?main=" + HttpUtility.UrlEncode(this.Request.RawUrl);
			}

			// A user with a division supplies the company and division directly, the image path is
			// the site root, and the region is fixed to "0", so the localized query branch runs
			// with region 0.
			if (Evolution.User.CompanyDivisionID != Guid.Empty)
			{
				this.CompanyID			= Evolution.User.CompanyID.ToString();
				this.DivisionID			= Evolution.User.CompanyDivisionID.ToString();
				this.ImagePath			= "/";
				this.RegionID			= "0";
			}
			else
			{
				//Try and create a cookie
				this.Cookie				= Config.ReturnCookie(this.Page, this.RedirectPage);
				// Without such a user, every value comes from the cookie, so any of them can be
				// empty and push the text lookups to the unlocalized query.
				this.CompanyID			= ConvertEx.ToString(this.Cookie["CompanyID"]);
				this.DivisionID			= ConvertEx.ToString(this.Cookie["DivisionID"]);
				this.RegionID			= ConvertEx.ToString(this.Cookie["RegionID"]);
				this.ImagePath			= ConvertEx.ToString(this.Cookie["ImagePath"]);
				// A non-empty path is normalized to a leading slash and no trailing slash, e.g.
				// "images/" becomes "/images"; an empty path stays empty.
				if (this.ImagePath != String.Empty)
				{
					if (this.ImagePath.EndsWith("/")) this.ImagePath = this.ImagePath.Remove(this.ImagePath.Length - 1, 1);
					if (!this.ImagePath.StartsWith("/")) this.ImagePath = "/" + this.ImagePath;
				}
			}

			// Any failure while building the identity is swallowed, leaving si null and UserID
			// empty; TrackVisit then records nothing, and the category overload of
			// RelatedKBArticles returns null.
			try
			{
				if (this.User != null)
				{
					this.si		= new SiteIdentity(this.User.Identity.Name);
					this.UserID = this.si.UserID.ToString();
				}
			}
			catch {}

			// The fields are filled before base.OnLoad so Load handlers in derived pages can read
			// them; DataBind then binds the whole page, which raises dg_DataBinding for any grid
			// wired to it.
			base.OnLoad (e);
			this.DataBind();
		}
		
		/// <summary>
		/// Actions to take before rendering
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender (e);
			// Runs after base.OnPreRender so controls added or changed by PreRender handlers are
			// included in the text lookup.
			this.SetText();
		}

		/// <summary>
		/// Gets the text for a tag passed.
		/// </summary>
		/// <param name="WebTag">Tag to lookup.</param>
		/// <returns>String result of the lookup.</returns>
		protected string GetWebTagText(string WebTag)
		{
			// Looks up a single key with the same company and localization rules as SetText; an
			// empty key returns an empty string without opening a connection.
			if (WebTag == String.Empty) return String.Empty;

			SqlConnection cn			= new SqlConnection(Program.ConnectionString);
			try
			{
				cn.Open();
				// With no company known, the ID from Companies.ReturnCompanyID is stored in the
				// field, so later lookups on this page reuse it.
				if (this.CompanyID == String.Empty)
				{
					Companies c	= new Companies();
					this.CompanyID = c.ReturnCompanyID().ToString();
					c.Dispose();
				}

				string st = String.Empty;
				if (this.RegionID == String.Empty || this.DivisionID == String.Empty)
				{
					st = Utils.StringValue("SELECT Text FROM WebSiteText WHERE (WebKey = '" + Utils.SQLSafeString(WebTag) + "') AND (CompanyID = '" + Utils.SQLSafeString(this.CompanyID) + "')", cn);
				}
				else
				{
					// The left join returns the base Text when no localized row exists for this
					// region and division, and the CASE prefers LocalizedText when one does.
					st = Utils.StringValue("SELECT CASE WHEN WebSiteTextLocalized.LocalizedText IS NULL THEN WebSiteText.Text ELSE WebSiteTextLocalized.LocalizedText END AS Text FROM WebSiteTExt LEFT OUTER JOIN (WebSiteTextLocalized INNER JOIN CompanyDivisionLanguages ON CompanyDivisionLanguages.ID = WebSiteTextLocalized.CompanyDivisionLanguageID AND CompanyDivisionLanguages.RegionID = " + int.Parse(this.RegionID).ToString() + " AND CompanyDivisionLanguages.CompanyDivisionID = '" + Utils.SQLSafeString(this.DivisionID) +"') ON WebSiteTextLocalized.WebSiteTextID = WebSiteText.ID WHERE (WebKey = '" + Utils.SQLSafeString(WebTag) + "') AND (CompanyID = '" + Utils.SQLSafeString(this.CompanyID) + "')", cn);
				}
				return st;
			}
			finally
			{
				// Closes the connection whether the query succeeds or throws.
				if (cn.State != ConnectionState.Closed) cn.Close();
			}
		}

		/// <summary>
		/// Process for setting text from the database within the page.
		/// </summary>
		protected void SetText()
		{
			if (this.NoSetText) return;

			string keys					= String.Empty;
			DataTable dt				= null;
			SqlConnection cn			= new SqlConnection(Program.ConnectionString);

			try
			{
				cn.Open();
				// The key list must be built before querying; a page with no keyed controls
				// returns here, and the finally block still closes the connection.
				this.AddChildren(ref keys, this);

				if (keys == String.Empty) return;

				if (this.CompanyID == String.Empty)
				{
					Companies c	= new Companies();
					this.CompanyID = c.ReturnCompanyID().ToString();
					c.Dispose();
				}
            
				if (this.RegionID == String.Empty || this.DivisionID == String.Empty)
				{
					dt = Utils.DataTable("SELECT WebKey, Text FROM WebSiteText WHERE (" + keys + ") AND (CompanyID = '" + Utils.SQLSafeString(this.CompanyID) + "')", cn);
				}
				else
				{
					dt = Utils.DataTable("SELECT WebSiteText.WebKey, CASE WHEN WebSiteTextLocalized.LocalizedText IS NULL THEN WebSiteText.Text ELSE WebSiteTextLocalized.LocalizedText END AS Text FROM WebSiteText LEFT OUTER JOIN (WebSiteTextLocalized INNER JOIN CompanyDivisionLanguages ON CompanyDivisionLanguages.ID = WebSiteTextLocalized.CompanyDivisionLanguageID AND CompanyDivisionLanguages.RegionID = " + int.Parse(this.RegionID).ToString() + " AND CompanyDivisionLanguages.CompanyDivisionID = '" + Utils.SQLSafeString(this.DivisionID) + "') ON WebSiteTextLocalized.WebSiteTextID = WebSiteText.ID WHERE (" + keys + ")  AND (CompanyID = '" + Utils.SQLSafeString(this.CompanyID) + "')", cn);
				}
				// Keying the table on WebKey lets SetChildren find rows by key; setting the key
				// throws if the result holds the same WebKey twice.
				dt.PrimaryKey = new DataColumn[] {dt.Columns["WebKey"]};
				this.SetChildren(dt, this);
			}
			finally
			{
				if (dt != null) dt.Dispose();
				if (cn.State != ConnectionState.Closed) cn.Close();
			}
		}
		/// <summary>
		/// Walks the control tree depth first and adds one "WebKey = 'key'" term per distinct key.
		/// The IndexOf check skips terms already present, so a key shared by several controls is
		/// queried once. Example: two labels keyed "Title" plus a checkbox with text
		/// "&lt;Agree&gt;" give "WebKey = 'Title' OR WebKey = 'Agree'". Only the first matching
		/// type in the chain counts.
		/// </summary>
		private void AddChildren(ref string Keys, Control ParentControl)
		{
			string WebTag				= string.Empty;
			foreach(Control c in ParentControl.Controls)
			{
				if (c is LabelEx)
				{
					if (ConvertEx.ToString(((LabelEx) c).WebKey).Trim() != string.Empty)
						if (Keys.IndexOf("WebKey = '" + Utils.SQLSafeString(((LabelEx) c).WebKey.Trim()) + "'") == -1)
							StringEx.Append(ref Keys, "WebKey = '" + Utils.SQLSafeString(((LabelEx) c).WebKey.Trim()) + "'", " OR ", false);
				}
				else if (c is CheckBox)
				{
					// Check boxes have no WebKey; a text wrapped in angle brackets is itself the
					// key, with the first and last characters removed.
					if ((((CheckBox) c).Text.StartsWith("<")) && (((CheckBox) c).Text.EndsWith(">")))
						if (Keys.IndexOf("WebKey = '" + Utils.SQLSafeString(((CheckBox) c).Text.Remove(((CheckBox) c).Text.Length - 1 ,1).Remove(0, 1)) + "'") == -1)
						{
							WebTag = ((CheckBox) c).Text.Remove(((CheckBox) c).Text.Length - 1, 1).Remove(0, 1);
							StringEx.Append(ref Keys, "WebKey = '" + Utils.SQLSafeString(WebTag) + "'", " OR ", false);
						}
				}
				else if (c is LiteralEx)
				{
					if (ConvertEx.ToString(((LiteralEx) c).WebKey).Trim() != string.Empty)
						if (Keys.IndexOf("WebKey = '" + Utils.SQLSafeString(((LiteralEx) c).WebKey.Trim()) + "'") == -1)
							StringEx.Append(ref Keys, "WebKey = '" + Utils.SQLSafeString(((LiteralEx) c).WebKey.Trim()) + "'", " OR ", false);
				}
				else if (c is ButtonEx)
				{
					if (ConvertEx.ToString(((ButtonEx) c).WebKey).Trim() != string.Empty)
						if (Keys.IndexOf("WebKey = '" + Utils.SQLSafeString(((ButtonEx) c).WebKey.Trim()) + "'") == -1)
							StringEx.Append(ref Keys, "WebKey = '" + Utils.SQLSafeString(((ButtonEx) c).WebKey.Trim()) + "'", " OR ", false);
				}
				else if (c is RequiredFieldValidatorEx)
				{
					if (ConvertEx.ToString(((RequiredFieldValidatorEx) c).WebKey).Trim() != string.Empty)
						if (Keys.IndexOf("WebKey = '" + Utils.SQLSafeString(((RequiredFieldValidatorEx) c).WebKey.Trim()) + "'") == -1)
							StringEx.Append(ref Keys, "WebKey = '" + Utils.SQLSafeString(((RequiredFieldValidatorEx) c).WebKey.Trim()) + "'", " OR ", false);
				}
				else if (c is CompareValidatorEx)
				{
					if (ConvertEx.ToString(((CompareValidatorEx) c).WebKey).Trim() != string.Empty)
						if (Keys.IndexOf("WebKey = '" + Utils.SQLSafeString(((CompareValidatorEx) c).WebKey.Trim()) + "'") == -1)
							StringEx.Append(ref Keys, "WebKey = '" + Utils.SQLSafeString(((CompareValidatorEx) c).WebKey.Trim()) + "'", " OR ", false);
				}
				else if (c is CustomValidatorEx)
				{
					if (ConvertEx.ToString(((CustomValidatorEx) c).WebKey).Trim() != string.Empty)
						if (Keys.IndexOf("WebKey = '" + Utils.SQLSafeString(((CustomValidatorEx) c).WebKey.Trim()) + "'") == -1)
							StringEx.Append(ref Keys, "WebKey = '" + Utils.SQLSafeString(((CustomValidatorEx) c).WebKey.Trim()) + "'", " OR ", false);
				}
				// Recurses into every control, whatever its type, so keyed controls nested inside
				// other controls are found.
				this.AddChildren(ref Keys, c);
			}
		}
		/// <summary>
		/// Uses the same type order as AddChildren. A key with no matching row leaves the control
		/// unchanged. Button, check box and literal texts have the exact tags &lt;P&gt;,
		/// &lt;/P&gt;, &lt;p&gt; and &lt;/p&gt; removed, labels keep the text whole, and validators
		/// receive it as ErrorMessage.
		/// </summary>
		private void SetChildren(DataTable dt, Control ParentControl)
		{
			string CheckBoxKey			= string.Empty;
			DataRow dr;

			foreach(Control c in ParentControl.Controls)
			{
				if (c is LabelEx)
				{
					if (ConvertEx.ToString(((LabelEx) c).WebKey).Trim() != string.Empty)
					{
						dr = dt.Rows.Find(((LabelEx) c).WebKey.Trim());
						if (dr != null)
						{
							((LabelEx) c).Text		= ConvertEx.ToString(dr["Text"]);
						}
					}
				}
				else if (c is ButtonEx)
				{
					if (ConvertEx.ToString(((ButtonEx) c).WebKey).Trim() != string.Empty)
					{
						dr = dt.Rows.Find(((ButtonEx) c).WebKey.Trim());
						if (dr != null)
						{
							((ButtonEx) c).Text = ConvertEx.ToString(dr["Text"]).Replace("<P>", "").Replace("</P>", "").Replace("<p>", "").Replace("</p>", "");
						}
					}
				}
				else if (c is CheckBox)
				{
					if (c is CheckBox)
						if (((CheckBox) c).Text.StartsWith("<") && ((CheckBox) c).Text.EndsWith(">") )
						{
							// Removes the brackets the same way AddChildren did, so the key
							// matches the row fetched for it.
							CheckBoxKey			= ((CheckBox) c).Text.Remove(((CheckBox) c).Text.Length - 1 ,1).Remove(0, 1);
							dr = dt.Rows.Find(CheckBoxKey);
							if (dr != null)
							{
								((CheckBox) c).Text = ConvertEx.ToString(dr["Text"]).Replace("<P>", "").Replace("</P>", "").Replace("<p>", "").Replace("</p>", "");
							}
						}
				}
				else if (c is LiteralEx)
				{
					if (ConvertEx.ToString(((LiteralEx) c).WebKey).Trim() != string.Empty)
					{
						dr = dt.Rows.Find(((LiteralEx) c).WebKey.Trim());
						if (dr != null)
						{
							((LiteralEx) c).Text		= ConvertEx.ToString(dr["Text"]).Replace("<P>", "").Replace("</P>", "").Replace("<p>", "").Replace("</p>", "");
						}
					}
				}
				else if (c is RequiredFieldValidatorEx)
				{
					if (ConvertEx.ToString(((RequiredFieldValidatorEx) c).WebKey).Trim() != string.Empty)
					{
						dr = dt.Rows.Find(((RequiredFieldValidatorEx) c).WebKey.Trim());
						if (dr != null)
						{
							((RequiredFieldValidatorEx) c).ErrorMessage = ConvertEx.ToString(dr["Text"]);
						}
					}
				}
				else if (c is CompareValidatorEx)
				{
					if (ConvertEx.ToString(((CompareValidatorEx) c).WebKey).Trim() != string.Empty)
					{
						dr = dt.Rows.Find(((CompareValidatorEx) c).WebKey.Trim());
						if (dr != null)
						{
							((CompareValidatorEx) c).ErrorMessage = ConvertEx.ToString(dr["Text"]);
						}
					}
				}
				else if (c is CustomValidatorEx)
				{
					if (ConvertEx.ToString(((CustomValidatorEx) c).WebKey).Trim() != string.Empty)
					{
						dr = dt.Rows.Find(((CustomValidatorEx) c).WebKey.Trim());
						if (dr != null)
						{
							((CustomValidatorEx) c).ErrorMessage = ConvertEx.ToString(dr["Text"]);
						}
					}
				}
				// Recurses into every child, as AddChildren does, so each control that contributed
				// a key is visited again here.
				this.SetChildren(dt, c);
			}
		}
		
		/// <summary>
		/// First pass: headers written as "&lt;key&gt;" are taken from sdHeaders when that holds
		/// their text; otherwise their bracket-stripped key is added to the OR list. Headers that
		/// are null or not bracketed are left alone.
		/// </summary>
		private void SetGridHeaders(DataGrid dg)
		{
			string keys					= String.Empty;
			DataTable dt				= null;
			SqlConnection cn			= new SqlConnection(Program.ConnectionString);

			foreach(DataGridColumn dgc in dg.Columns)
			{
				if (dgc.HeaderText != null)
				{
					if (dgc.HeaderText.StartsWith("<") && dgc.HeaderText.EndsWith(">"))
					{
						if (this.sdHeaders.ContainsKey(dgc.HeaderText))
						{
							dgc.HeaderText	= this.sdHeaders[dgc.HeaderText];
						}
						else
						{
							StringEx.Append(ref keys, "WebKey = '" + Utils.SQLSafeString(dgc.HeaderText.Remove(dgc.HeaderText.Length - 1, 1).Remove(0, 1)) + "'", " OR ", false);
						}
					}
				}
			}
			// Returns without opening a connection when every header was served from the cache or
			// none is bracketed.
			if (keys == String.Empty) return;

			// Here the company is resolved before the connection opens, using the same fallback as
			// SetText.
			if (this.CompanyID == String.Empty)
			{
				Companies c				= new Companies();
				this.CompanyID = c.ReturnCompanyID().ToString();
				c.Dispose();
			}

			try
			{
				cn.Open();

				if (this.RegionID == String.Empty || this.DivisionID == String.Empty)
				{
					dt = Utils.DataTable("SELECT WebKey, Text FROM WebSiteText WHERE (" + keys + ")  AND (CompanyID = '" + Utils.SQLSafeString(this.CompanyID) + "')", cn);
				}
				else
				{
					dt = Utils.DataTable("SELECT WebSiteText.WebKey, CASE WHEN WebSiteTextLocalized.LocalizedText IS NULL THEN WebSiteText.Text ELSE WebSiteTextLocalized.LocalizedText END AS Text FROM WebSiteText LEFT OUTER JOIN (WebSiteTextLocalized INNER JOIN CompanyDivisionLanguages ON CompanyDivisionLanguages.ID = WebSiteTextLocalized.CompanyDivisionLanguageID AND CompanyDivisionLanguages.RegionID = " + int.Parse(this.RegionID).ToString() + " AND CompanyDivisionLanguages.CompanyDivisionID = '" + Utils.SQLSafeString(this.DivisionID) + "') ON WebSiteTextLocalized.WebSiteTextID = WebSiteText.ID WHERE (" + keys + ") AND (CompanyID = '" + Utils.SQLSafeString(this.CompanyID) + "')", cn);
				}

				// Keyed on WebKey for Rows.Find in the second pass; duplicate keys in the result
				// would throw here.
				dt.PrimaryKey			= new DataColumn[] {dt.Columns["WebKey"]};
				string wk				= string.Empty;
				DataRow dr;
				// Second pass: each bracketed header is stripped, looked up and replaced; headers
				// whose key has no row keep their "<key>" text.
				foreach(DataGridColumn dgc in dg.Columns)
				{
					if (dgc.HeaderText != null)
					{
						if (dgc.HeaderText.StartsWith("<") && dgc.HeaderText.EndsWith(">"))
						{
							wk			= dgc.HeaderText.Remove(dgc.HeaderText.Length - 1, 1).Remove(0, 1);
							dr			= dt.Rows.Find(wk);
							if (dr != null)
							{
								dgc.HeaderText = ConvertEx.ToString(dr["Text"]);
								// StringDictionary.Add throws on an existing key, so the check
								// lets several columns or grids share a key.
								if (!this.sdHeaders.ContainsKey(ConvertEx.ToString(dr["WebKey"])))
								{
									this.sdHeaders.Add(ConvertEx.ToString(dr["WebKey"]), ConvertEx.ToString(dr["Text"]));
								}
							}
						}
					}
				}
			}	
			finally
			{
				if (dt != null) dt.Dispose();
				if (cn.State != ConnectionState.Closed) cn.Close();
			}
		}

		/// <summary>
		/// Datagrid databinding event call.
		/// </summary>
		protected virtual void dg_DataBinding(object sender, EventArgs e)
		{
			// The cast requires the sender to be a DataGrid; wiring this handler to any other
			// control throws InvalidCastException.
			this.SetGridHeaders((DataGrid) sender);
		}

		/// <summary>
		/// Returns knowledge base articles for a given category.
		/// </summary>
		/// <param name="CategoryID"></param>
		/// <param name="Random"></param>
		/// <param name="NoToReturn"></param>
		/// <returns></returns>
		protected DataTable RelatedKBArticles(string CategoryID, bool Random, int NoToReturn)
		{
			// Requests all fields sorted by Date descending, limited to NoToReturn, for the user's
			// security type and this page's division and region. Any exception, including a null
			// si, makes the method return null.
			KnowledgeBase k	= new KnowledgeBase();
			try
			{
				return k.returnContentsOfCategory(
					CategoryID, 
					KnowledgeBase.Fields.All, 
					KnowledgeBase.Fields.Date, 
					KnowledgeBase.SortOrder.Descending, 
					NoToReturn, 
					this.si.SecurityTypeID.ToString(), 
					this.DivisionID, 
					this.RegionID, 
					Random
					);
			}
			catch {return null;}
			finally
			{
				// Disposed in finally, so the KnowledgeBase object is released on both the return
				// and the null path.
				k.Dispose();
			}
		}

		/// <summary>
		/// Returns knowledge base articles for a given product.
		/// </summary>
		/// <param name="NoToReturn"></param>
		/// <param name="ProductID"></param>
		/// <param name="Random"></param>
		/// <returns></returns>
		protected DataTable RelatedKBArticles(int NoToReturn, string ProductID, bool Random)
		{
			// Unlike the category overload, a failure is rethrown as a new Exception whose message
			// carries a prefix; only the original message is kept.
			KnowledgeBase k	= new KnowledgeBase();
			try
			{
				return k.returnContentsOfProduct(
					ProductID, 
					KnowledgeBase.Fields.All, 
					NoToReturn, 
					this.si.SecurityTypeID.ToString(), 
					this.DivisionID, 
					this.RegionID, 
					Random
					);
			}
			catch (Exception msg) {throw new Exception("returnContentsOfCategory Error: " + msg.Message);}
			finally
			{
				k.Dispose();
			}
		}
		
		/// <summary>
		/// Returns press releases for a given category.
		/// </summary>
		/// <param name="SubCategoryID"></param>
		/// <param name="Random"></param>
		/// <param name="NoToReturn"></param>
		/// <returns></returns>
		protected DataTable RelatedPressReleases(string SubCategoryID, bool Random, int NoToReturn)
		{
			PressRelations p	= new PressRelations();
			try
			{
				// Any failure gives the caller null instead of an exception.
				return p.ReturnReleases6Months(SubCategoryID, this.DivisionID, this.RegionID, NoToReturn, Random);
			}
			catch {return null;}
			finally
			{
				p.Dispose();
			}
		}
		
		/// <summary>
		/// Returns press releases for a given product id.
		/// </summary>
		/// <param name="NoToReturn"></param>
		/// <param name="ProductID"></param>
		/// <param name="Random"></param>
		/// <returns></returns>
		protected DataTable RelatedPressReleases(int NoToReturn, string ProductID, bool Random)
		{
			PressRelations p	= new PressRelations();
			try
			{
				// Same contract as the category overload: null on any failure, with the
				// PressRelations object always disposed.
				return p.ReturnRelatedReleases(ProductID, this.DivisionID, this.RegionID, NoToReturn, Random);
			}
			catch {return null;}
			finally
			{
				p.Dispose();
			}
		}
		
		/// <summary>
		/// Returns a link to a knowledge base article.
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="Subject"></param>
		/// <returns></returns>
		protected string ReturnKBLink(object ID, object Subject)
		{
			// Builds an anchor to viewArticle.aspx with the ID as query value, Subject as link
			// text and the CategoryHeading class; a null ID or Subject throws
			// NullReferenceException.
			return "<a href=\"/KnowledgeBase/viewArticle.aspx?ID=" + ID.ToString() + "\" Class=\"CategoryHeading\">" + Subject.ToString() + "</a>";
		}
		
		/// <summary>
		/// Returns the link to a press release.
		/// </summary>
		/// <param name="ID"></param>
		/// <param name="Subject"></param>
		/// <returns></returns>
		protected string ReturnPRLink (object ID, object Subject)
		{
			// Same shape as ReturnKBLink but pointing to /Press/Release.aspx.
			return "<a href=\"/Press/Release.aspx?ID=" + ID.ToString() + "\" Class=\"CategoryHeading\">" + Subject.ToString() + "</a>";
		}

		/// <summary>
		/// Stores web statistics for a user
		/// </summary>
		/// <param name="Description"></param>
		protected void TrackVisit(string Description)
		{
			try
			{
				// Records a page visit only when an identity was resolved in OnLoad and its user
				// ID is not the empty Guid.
				if ((UserID != string.Empty) && (UserID != System.Guid.Empty.ToString()))
				{
					Users u		= new Users();
					u.UserStatistics(UserID, Description, Users.StatType.PageVisit);
					u.Dispose();
				}
			}
			catch (Exception msg)
			{
				// Failures are rethrown with a "TrackVisit error: " prefix; only the message of
				// the original exception is carried over.
				throw new Exception ("TrackVisit error: " + msg.Message);
			}
		}
	}
}
