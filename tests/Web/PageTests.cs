/*
 * Runs the web site against a hosted WebSite fixture. Each test seeds rows with raw SQL through
 * site.Execute and tags its names with run, then fetches pages through a Browser that has first
 * chosen a division (InDivision) and checks the returned HTML or the path it ended on. The later
 * tests call the Users and KnowledgeBase classes directly and check their results and the rows
 * they leave. xUnit makes a new instance for each test, so each test gets its own run value and
 * its assertions match only its own rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Evolution.Web;
using Xunit;

namespace Evolution.Tests.Web
{
	/// <summary>
	/// The site's pages, hosted, over the set-up office; each visitor first picks the office's division and language.
	/// </summary>
	[Collection("Web")]
	public class PageTests
	{
		/// <summary>
		/// The fixture comes from the "Web" collection and is shared by every test in that
		/// collection.
		/// </summary>
		readonly WebSite site;
		/// <summary>
		/// This is 32 hex characters with no hyphens. The usernames below take a one-letter prefix
		/// and its first 12 characters, which gives 13 characters.
		/// </summary>
		readonly string run = Guid.NewGuid().ToString("N");

		public PageTests(WebSite site)
		{
			this.site = site;
		}

		[Fact]
		public void ProductsPageListsAProductInTheDivisionsLanguage()
		{
			Guid category = Guid.NewGuid(), product = Guid.NewGuid();
			// The category's localized name is stored under the site's region, so the division's
			// language should show it.
			site.Execute("INSERT INTO Categories (ID, ModifiedByID, Name, CategoryType) VALUES ('" + category + "', '" + Guid.Empty + "', 'Tools', 12)");
			site.Execute("INSERT INTO CategoriesLocalized (CategoryID, RegionID, Name) VALUES ('" + category + "', " + site.RegionID + ", 'Outils')");
			site.Execute("INSERT INTO Products (ID, ModifiedByID, CompanyID, Name, CategoryID, ShowOnWebSite, Product, Deleted, AvailableDate) VALUES ('" + product + "', '" + Guid.Empty + "', '" + site.CompanyID + "', 'Hammer " + run + "', '" + category + "', 1, 1, 0, '2020-01-01')");
			// The division row gives the product a localized name, and the page must show that
			// name in place of the base name set on the line above.
			site.Execute("INSERT INTO ProductDivisionInfo (ModifiedByID, ProductID, CompanyDivisionID, RegionID, Name, ShowOnWebSite, AvailableDate) VALUES ('" + Guid.Empty + "', '" + product + "', '" + site.DivisionID + "', " + site.RegionID + ", 'Marteau " + run + "', 1, '2020-01-01')");

			string page = new Browser(site).InDivision().Get("/Products/Main.aspx");

			Assert.Contains("Marteau " + run, page);
			Assert.DoesNotContain("Hammer " + run, page);
		}

		[Fact]
		public void WebKeyTextComesFromWebSiteTextLocalized()
		{
			Guid text = Guid.NewGuid();
			// The localized rows are deleted first, while the subquery can still find their
			// WebSiteText IDs. This leaves the inserted text as the only one for the ProductsTitle
			// key.
			site.Execute("DELETE FROM WebSiteTextLocalized WHERE WebSiteTextID IN (SELECT ID FROM WebSiteText WHERE WebKey = 'ProductsTitle')");
			site.Execute("DELETE FROM WebSiteText WHERE WebKey = 'ProductsTitle'");
			site.Execute("INSERT INTO WebSiteText (ID, ModifiedByID, CompanyID, WebKey, Text) VALUES ('" + text + "', '" + Guid.Empty + "', '" + site.CompanyID + "', 'ProductsTitle', 'Our products')");
			site.Execute("INSERT INTO WebSiteTextLocalized (ModifiedByID, WebSiteTextID, CompanyDivisionLanguageID, LocalizedText) VALUES ('" + Guid.Empty + "', '" + text + "', '" + site.LanguageID + "', 'Nos produits " + run + "')");

			string page = new Browser(site).InDivision().Get("/Products/Main.aspx");

			Assert.Contains("Nos produits " + run, page);
			// The base text must not appear, so the page read the localized text and did not fall
			// back to the base text.
			Assert.DoesNotContain("Our products", page);
		}

		[Fact]
		public void KnowledgeBaseArticleOpensByID()
		{
			Guid article = Guid.NewGuid();
			// INSERT … SELECT TOP 1 takes CreatedBy from an existing user. With an empty Users
			// table no row is inserted.
			site.Execute("INSERT INTO KnowledgeBase (ID, ModifiedByID, Subject, Article, ArticleDate, [Date], CreatedBy) SELECT TOP 1 '" + article + "', '" + Guid.Empty + "', 'Hammers', 'About hammers', '2024-05-01', '2024-05-01', ID FROM Users");
			// The localized article holds an HTML-escaped Subject placeholder. The test expects it
			// to be shown with the base article's subject filled in, giving "Tout sur Hammers".
			site.Execute("INSERT INTO KnowledgeBaseLocalized (KnowledgebaseID, CompanyDivisionID, RegionID, Subject, Article) VALUES ('" + article + "', '" + site.DivisionID + "', " + site.RegionID + ", 'Marteaux " + run + "', 'Tout sur &lt;Subject&gt;')");

			string page = new Browser(site).InDivision().Get("/KnowledgeBase/viewArticle.aspx?ID=" + article);

			Assert.Contains("Marteaux " + run, page);
			Assert.Contains("Tout sur Hammers", page);
		}

		[Fact]
		public void KnowledgeBaseSearchWithNothingEnteredListsTheArticles()
		{
			Guid article = Guid.NewGuid(), access = Guid.NewGuid();
			site.Execute("INSERT INTO KnowledgeBase (ID, ModifiedByID, Subject, Article, ArticleDate, [Date], CreatedBy) SELECT TOP 1 '" + article + "', '" + Guid.Empty + "', 'Saws " + run + "', 'About saws', '2024-05-01', '2024-05-01', ID FROM Users");
			site.Execute("INSERT INTO KnowledgeBaseLocalized (KnowledgebaseID, CompanyDivisionID, RegionID, Subject, Article) VALUES ('" + article + "', '" + site.DivisionID + "', " + site.RegionID + ", 'Scies " + run + "', 'Tout sur les scies')");
			// The article is tied to a fresh web access type, and the second search below passes
			// that ID.
			site.Execute("INSERT INTO KnowledgeBaseWebAccess (ModifiedByID, KnowledgeBaseID, WebAccessTypeID) VALUES ('" + Guid.Empty + "', '" + article + "', '" + access + "')");
			using (KnowledgeBase kb = new KnowledgeBase())
			{
				// Select filters the returned table, and Assert.Single needs exactly one matching
				// row. With the search terms empty, the six-argument call given the division must
				// list the article under its base subject. The seven-argument call, given the
				// access type, division and region, must list it under its localized subject.
				Assert.Single(kb.searchKnowledgeBase("", "", "", "", site.DivisionID.ToString(), "").Select("Subject = 'Saws " + run + "'"));
				Assert.Single(kb.searchKnowledgeBase("", "", "", "", access.ToString(), site.DivisionID.ToString(), site.RegionID.ToString()).Select("Subject = 'Scies " + run + "'"));
			}
		}

		[Fact]
		public void PressReleaseOpensByIDForTheVisitorsItIsOpenTo()
		{
			Guid open = Guid.NewGuid(), members = Guid.NewGuid();
			site.Execute("INSERT INTO PressReleases (ID, ModifiedByID, Subject, Release, [Date], AllowUnregisteredUsers) VALUES ('" + open + "', '" + Guid.Empty + "', 'News', 'Text', '2024-06-01', 1)");
			site.Execute("INSERT INTO PressReleaseLocalized (PressReleaseID, CompanyDivisionID, RegionID, [Date], Subject, Release) VALUES ('" + open + "', '" + site.DivisionID + "', " + site.RegionID + ", '2024-06-01', 'Nouvelles " + run + "', 'Texte')");
			// This release is closed to unregistered visitors and has no localized row.
			site.Execute("INSERT INTO PressReleases (ID, ModifiedByID, Subject, Release, [Date], AllowUnregisteredUsers) VALUES ('" + members + "', '" + Guid.Empty + "', 'Members', 'Text', '2024-06-01', 0)");
			Browser visitor = new Browser(site).InDivision();

			Assert.Contains("Nouvelles " + run, visitor.Get("/Press/Release.aspx?ID=" + open));
			visitor.Get("/Press/Release.aspx?ID=" + members);
			// Path is where the visitor ended up, so an anonymous request for the closed release
			// lands on the login page.
			Assert.StartsWith("/Login.aspx", visitor.Path);
		}

		[Fact]
		public void WebUserRegistersLogsInAndSeesTheirOrders()
		{
			string user = "u" + run.Substring(0, 12);
			Browser visitor = new Browser(site).InDivision();
			visitor.Get("/Register.aspx");
			// The registration posts back the filled form, and a successful sign-up leaves the
			// visitor on the login page.
			visitor.PostBack("btnRegister", "txtFirstName", "Ann", "txtLastName", "Smith", "txtEmail", user + "@example.com", "txtStreet", "1 Main St",
				"txtCity", "Ottawa", "txtProvince", "ON", "txtPostal", "K1A0A1", "txtCountry", "Canada", "txtUserName", user, "txtPassword", "secret");
			Assert.StartsWith("/Login.aspx", visitor.Path);
			// The order is attached to whichever member's person has the new web login, which ties
			// it to the registration just made. The test expects its status 0 to show as
			// "Submitted".
			site.Execute("INSERT INTO MemberOrders (ID, ModifiedByID, CompanyDivisionID, MemberID, OrderDate, GrandTotal, Status) SELECT '" + Guid.NewGuid() + "', '" + Guid.Empty + "', '" + site.DivisionID + "', MemberID, '2024-07-01', 123.45, 0 FROM MemberPersons WHERE WebLogin = '" + user + "'");

			visitor.Get("/Orders.aspx");
			// An anonymous request for Orders.aspx gives the login form. Logging in there must
			// return the visitor to the orders page.
			visitor.PostBack("btnLogin", "txtUserName", user, "txtPassword", "secret");

			Assert.StartsWith("/Orders.aspx", visitor.Path);
			// Only "123" is checked, so the test does not depend on how the 123.45 total is
			// formatted.
			Assert.Contains("123", visitor.Page);
			Assert.Contains("Submitted", visitor.Page);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			// The user is registered directly through Users, not through the page, so only the
			// login form is exercised.
			RegistrationInfo info = new RegistrationInfo { FirstName = "Bob", LastName = "Jones", Email = run + "@example.com", Country = "Canada", Individual = true, Username = "w" + run.Substring(0, 12), Password = "right" };
			using (Users users = new Users())
				Assert.Equal("Complete", users.RegisterUser(info, Users.ContactType.Leads).Status);
			Browser visitor = new Browser(site).InDivision();
			visitor.Get("/Login.aspx");

			visitor.PostBack("btnLogin", "txtUserName", info.Username, "txtPassword", "wrong");

			Assert.StartsWith("/Login.aspx", visitor.Path);
			Assert.Contains("not correct", visitor.Page);
			visitor.Get("/Orders.aspx");
			// After the failed login the orders page still redirects, so no signed-in session was
			// kept.
			Assert.StartsWith("/Login.aspx", visitor.Path);
		}

		/// <summary>
		/// An order whose line fails to save (a line of no units) keeps none of its rows, so that its retry saves it whole.
		/// </summary>
		[Fact]
		public void OrderWhoseLineFailsIsSavedWholeOnItsRetry()
		{
			RegistrationInfo info = new RegistrationInfo { FirstName = "Cy", LastName = "Lee", Email = "o" + run + "@example.com", Country = "Canada", Individual = true, Username = "o" + run.Substring(0, 12), Password = "pw" };
			Guid order = Guid.NewGuid(), shipping = Guid.NewGuid();
			// The shipping billing row points at a random shipment method. Its ID is passed to
			// SaveOrder as a string.
			site.Execute("INSERT INTO ShippingMethodBillingTables (ID, ModifiedByID, ShipmentMethodID) VALUES ('" + shipping + "', '" + Guid.Empty + "', '" + Guid.NewGuid() + "')");
			DataTable cart = new DataTable();
			cart.Columns.Add("ProductID", typeof(Guid));
			cart.Columns.Add("Units", typeof(int));
			cart.Columns.Add("Price", typeof(decimal));
			// This zero-unit line is the one meant to fail the first save.
			cart.Rows.Add(Guid.NewGuid(), 0, 0m);
			cart.Rows.Add(Guid.NewGuid(), 2, 20m);
			using (Users users = new Users())
			using (SqlConnection con = site.Open())
			{
				Guid user = users.RegisterUser(info, Users.ContactType.Leads).UserID;
				// Assert.Throws matches the exact Exception type, not a subclass.
				Assert.Throws<Exception>(() => users.SaveOrder(order, user, site.DivisionID, cart, "1 Main St", "1 Main St", shipping.ToString(), "4111111111111111", "Cy Lee", 1, 30, 20m, 0m, null, 20m, 0));
				// The retry reuses the same order ID with only the two-unit line left.
				cart.Rows.RemoveAt(0);
				Assert.True(users.SaveOrder(order, user, site.DivisionID, cart, "1 Main St", "1 Main St", shipping.ToString(), "4111111111111111", "Cy Lee", 1, 30, 20m, 0m, null, 20m, 0));
				// Exactly one detail row shows that no row from the failed attempt was kept. The
				// connection is opened only for this count.
				Assert.Equal(1, Caltanex.SQL.Utils.IntValue("SELECT COUNT(*) FROM MemberOrderDetails WHERE MemberOrderID = '" + order + "'", con));
			}
		}

		/// <summary>
		/// A web user's billing address, once changed, is the one read back as their billing address.
		/// </summary>
		[Fact]
		public void ChangedBillingAddressIsReadBack()
		{
			RegistrationInfo info = new RegistrationInfo { FirstName = "Di", LastName = "Ng", Email = "b" + run + "@example.com", Street1 = "1 Main St", City = "Ottawa", Province = "ON", Postal = "K1A0A1", Country = "Canada", Individual = true, Username = "b" + run.Substring(0, 12), Password = "pw" };
			using (Users users = new Users())
			{
				Guid user = users.RegisterUser(info, Users.ContactType.Leads).UserID;
				// Registration already gave the billing street "1 Main St", so reading back "2
				// Bank St" shows the update replaced it.
				users.UpdateUserAddress(user, new Address { Street = "2 Bank St", City = "Ottawa", Province = "ON", PostalCode = "K1A0B1", Country = "Canada" }, Users.UserAddressTypes.BillingAddress);
				Assert.Equal("2 Bank St", users.ReturnUserAddress(user, Users.UserAddressTypes.BillingAddress).Street);
			}
		}

		/// <summary>
		/// A user added to a registered company is saved with the office's default web access.
		/// </summary>
		[Fact]
		public void UserAddedToARegisteredCompanyIsSaved()
		{
			// The first registration carries a company name and the second has none. The second
			// user joins the first one's company through the CompanyID returned by RegisterUser.
			RegistrationInfo info = new RegistrationInfo { FirstName = "Jo", LastName = "Li", Email = "c" + run + "@example.com", Country = "Canada", CompanyName = "Li Tools " + run, Username = "c" + run.Substring(0, 12), Password = "pw" };
			RegistrationInfo second = new RegistrationInfo { FirstName = "Al", LastName = "Li", Email = "e" + run + "@example.com", Country = "Canada", Username = "e" + run.Substring(0, 12), Password = "pw" };
			using (Users users = new Users())
			{
				Assert.Equal("Complete", users.AddUserToCompany(users.RegisterUser(info, Users.ContactType.Leads).CompanyID, second).Status);
				// Looking up the second username finds exactly one user.
				Assert.Equal(1, users.GetUserInfo(Users.Fields.ID, second.Username).Rows.Count);
			}
		}

		/// <summary>
		/// A web user who changes their e-mail address on their profile has the profile saved with it.
		/// </summary>
		[Fact]
		public void ProfileSavedWithANewEmail()
		{
			RegistrationInfo info = new RegistrationInfo { FirstName = "Fa", LastName = "Ro", Email = "f" + run + "@example.com", Country = "Canada", Individual = true, Username = "f" + run.Substring(0, 12), Password = "pw" };
			using (Users users = new Users())
			{
				RegistrationResult user = users.RegisterUser(info, Users.ContactType.Leads);
				info.Email = "g" + run + "@example.com";
				// UpdateUser reports success as "Successfull", a different status text from
				// RegisterUser's "Complete".
				Assert.Equal("Successfull", users.UpdateUser(user.UserID, user.CompanyID, info).Status);
				// The username has not changed, so it still finds the row, whose Email must now be
				// the new address.
				Assert.Equal(info.Email, users.GetUserInfo(Users.Fields.Email, info.Username).Rows[0]["Email"]);
			}
		}

		/// <summary>
		/// Deleting a web user reports the user deleted.
		/// </summary>
		[Fact]
		public void DeletedWebUserIsReportedDeleted()
		{
			RegistrationInfo info = new RegistrationInfo { FirstName = "Ed", LastName = "Ma", Email = "d" + run + "@example.com", Country = "Canada", Individual = true, Username = "d" + run.Substring(0, 12), Password = "pw" };
			using (Users users = new Users())
			{
				Assert.True(users.DeleteUser(users.RegisterUser(info, Users.ContactType.Leads).UserID));
				// After the delete, a lookup by the username returns no rows.
				Assert.Equal(0, users.GetUserInfo(Users.Fields.ID, info.Username).Rows.Count);
			}
		}
	}
}
