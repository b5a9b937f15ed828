using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Caltanex.SQL;
using Evolution.Web;
using Xunit;

namespace Evolution.Tests.Web
{
	/// <summary>
	/// The hosted site (stubs/hosting; EVOLUTION_WEB_URL, http://localhost/ when unset) and the database that its settings
	/// name (Evolution.Server of its instance), which holds the set-up office: made from the schema and tests/data/office.sql,
	/// with the office's web site set up, when it isn't there yet (before the site's first request).
	/// </summary>
	public class WebSite
	{
		public readonly string Url = Environment.GetEnvironmentVariable("EVOLUTION_WEB_URL") ?? "http://localhost/";
		public readonly Guid CompanyID, DivisionID, LanguageID;
		public readonly int RegionID;

		public WebSite()
		{
			string configFile = Program.ConfigFile;
			Program.ConfigFile = Evolution.Web.Config.AppDataPath + "EvolutionServices.config";
			Program.ConnectionString = new Server(Evolution.Web.Config.Instance).ConnectionString;
			try
			{
				Open().Dispose();
			}
			catch (SqlException)
			{
				SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(Program.ConnectionString);
				string name = sb.InitialCatalog;
				sb.InitialCatalog = "master";
				using (SqlConnection master = new SqlConnection(sb.ConnectionString))
					Utils.ExecuteCmd("CREATE DATABASE [" + name + "]", master);
				SqlConnection.ClearAllPools();
				using (SqlConnection con = Open())
				{
					Library.Database.Run("006_Evolution/Database/Evolution.sql", con);
					Library.Database.Run("tests/data/office.sql", con);
					// The office's web site, as its options and web site screens set it: a default web access type, and
					// its language shown on the web.
					Utils.ExecuteCmd("INSERT INTO WebAccessTypes (ModifiedByID, Name, isDefault) VALUES ('" + Guid.Empty + "', 'Public', 1)", con);
					Utils.ExecuteCmd("UPDATE CompanyDivisionLanguages SET ShowOnWeb = 1", con);
				}
			}
			using (Companies c = new Companies())
				CompanyID = c.ReturnCompanyID();
			using (SqlConnection con = Open())
			{
				DataRow dr = Utils.DataTable("SELECT TOP 1 CompanyDivisionLanguages.ID, CompanyDivisionID, RegionID FROM CompanyDivisionLanguages INNER JOIN CompanyDivisions ON CompanyDivisionLanguages.CompanyDivisionID = CompanyDivisions.ID WHERE CompanyDivisions.CompanyID = '" + CompanyID + "' AND ShowOnWeb = 1", con).Rows[0];
				LanguageID = (Guid)dr["ID"];
				DivisionID = (Guid)dr["CompanyDivisionID"];
				RegionID = Convert.ToInt32(dr["RegionID"]);
			}
			Program.ConfigFile = configFile;
		}

		public SqlConnection Open()
		{
			SqlConnection con = new SqlConnection(Program.ConnectionString);
			con.Open();
			return con;
		}

		public void Execute(string sql)
		{
			using (SqlConnection con = Open())
				Utils.ExecuteCmd(sql, con);
		}
	}

	[CollectionDefinition("Web")]
	public class WebCollection : ICollectionFixture<WebSite>
	{
	}

	/// <summary>
	/// A visitor of the site: keeps its cookies, follows redirects and posts forms back.
	/// </summary>
	public class Browser
	{
		readonly WebSite site;
		readonly CookieContainer cookies = new CookieContainer();
		public string Page;
		public string Path;

		public Browser(WebSite site)
		{
			this.site = site;
		}

		/// <summary>Picks the office's division and language on the home page (the site cookie).</summary>
		public Browser InDivision()
		{
			Get("/Default.aspx?DivisionID=" + site.DivisionID + "&RegionID=" + site.RegionID);
			return this;
		}

		public string Get(string path)
		{
			return Send(path, null);
		}

		/// <summary>Posts the form of the current page back with the given fields (name, value, ...) and button.</summary>
		public string PostBack(string button, params string[] fields)
		{
			StringBuilder body = new StringBuilder(HttpUtility.UrlEncode(button) + "=x");
			List<string> values = new List<string>(fields);
			foreach (Match m in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
				values.AddRange(new[] { m.Groups[1].Value, HttpUtility.HtmlDecode(m.Groups[2].Value) });
			for (int i = 0; i < values.Count; i += 2)
				body.Append("&" + HttpUtility.UrlEncode(values[i]) + "=" + HttpUtility.UrlEncode(values[i + 1]));
			string action = HttpUtility.HtmlDecode(Regex.Match(Page, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
			return Send(new Uri(new Uri(new Uri(site.Url), Path), action).PathAndQuery, body.ToString());
		}

		string Send(string path, string body)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(new Uri(site.Url), path));
			request.CookieContainer = cookies;
			if (body != null)
			{
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				using (StreamWriter w = new StreamWriter(request.GetRequestStream()))
					w.Write(body);
			}
			try
			{
				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				using (StreamReader r = new StreamReader(response.GetResponseStream()))
				{
					Path = response.ResponseUri.PathAndQuery;
					return Page = r.ReadToEnd();
				}
			}
			catch (WebException e) when (e.Response != null)
			{
				using (StreamReader r = new StreamReader(e.Response.GetResponseStream()))
					throw new Exception(path + ": " + e.Message + "\n" + r.ReadToEnd());
			}
		}
	}
}
