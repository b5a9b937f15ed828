using System;
using System.Data.SqlClient;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Evolution.Tests.Library;
using Xunit;

namespace Evolution.Tests.Start
{
	/// <summary>
	/// Runs the program's start, clsMain.Main, on a thread of its own with the settings it reads (pointing it at the
	/// fixture's database), and drives its windows from the test's thread.
	/// </summary>
	public abstract class StartTest : IDisposable
	{
		protected readonly Office office;
		readonly string settings = Common.Path(Application.ExecutablePath) + "\\Evolution.UserConfig";
		// The program reads Defaults.xml from beside itself: here beside the test host.
		readonly string defaults = Common.Path(Application.ExecutablePath) + "Defaults.xml";
		readonly bool hadDefaults;
		Thread main;
		static Exception failure;

		protected StartTest(Office office)
		{
			this.office = office;
			hadDefaults = System.IO.File.Exists(defaults);
			System.IO.File.Copy(Source("005_Evolution/src/Defaults.xml"), defaults, true);
			SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder(Program.ConnectionString);
			System.IO.File.WriteAllText(settings, "<configuration><ServerName>" + cs.DataSource + "</ServerName><DatabaseName>" + cs.InitialCatalog +
				"</DatabaseName><FirstRun>False</FirstRun><WizardPos></WizardPos></configuration>");
		}

		protected void StartProgram()
		{
			failure = null;
			main = new Thread(() =>
			{
				try
				{
					typeof(clsMain).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
				}
				catch (TargetInvocationException e)
				{
					failure = e.InnerException;
				}
			});
			main.SetApartmentState(ApartmentState.STA);
			main.IsBackground = true;
			main.Start();
		}

		/// <summary>
		/// Waits for the program's start to end (Main returns).
		/// </summary>
		protected void Ended()
		{
			for (int i = 0; i < 600 && !main.Join(100); i++)
				foreach (Form f in Forms())
					if (f is frmReportError)
						throw new Exception("The program reported an error: " + Get<Control>(f, "txtErrorMessage").Text + "\n" + Get<string>(f, "StackTraceText"));
			Assert.False(main.IsAlive, "the program did not end");
			Assert.Null(failure);
		}

		/// <summary>
		/// The open window of that type, once it is shown; an error report that the program shows instead fails the test.
		/// </summary>
		protected static T Opened<T>(Func<T, bool> Ready = null) where T : Form
		{
			for (int i = 0; i < 600; i++)
			{
				if (failure != null)
					throw new Exception("The program's start failed", failure);
				foreach (Form f in Forms())
				{
					if (f is frmReportError)
						throw new Exception("The program reported an error: " + Get<Control>(f, "txtErrorMessage").Text);
					if (f is T && f.Visible && (Ready == null || On(f, () => Ready((T)f))))
						return (T)f;
				}
				Thread.Sleep(100);
			}
			throw new TimeoutException(typeof(T).Name + " was not shown");
		}

		protected static Form[] Forms()
		{
			try
			{
				Form[] forms = new Form[Application.OpenForms.Count];
				((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
				return forms;
			}
			catch (Exception)
			{
				return new Form[0];
			}
		}

		/// <summary>
		/// Runs on the window's own thread.
		/// </summary>
		protected static R On<R>(Control c, Func<R> f)
		{
			return (R)c.Invoke(f);
		}

		protected static void On(Control c, Action a)
		{
			c.Invoke(a);
		}

		protected static T Get<T>(object o, string Field)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo fi = t.GetField(Field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (fi != null)
					return (T)fi.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, Field);
		}

		protected static void Call(object o, string Method, params object[] Args)
		{
			o.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, Args);
		}

		protected static void Login(frmLogin login, string UserName, string Password)
		{
			On(login, () =>
			{
				Get<Control>(login, "txtUserName").Text = UserName;
				Get<Control>(login, "txtPassword").Text = Password;
				Get<Button>(login, "btnLogin").PerformClick();
			});
		}

		public void Dispose()
		{
			if (main != null && main.IsAlive)
				foreach (Form f in Forms())
					f.BeginInvoke(new MethodInvoker(f.Close));
			if (main != null)
				main.Join(60000);
			// The program's windows keep their connections open while it runs: its end here is the test's end, and the
			// database's sessions end with it (as the New Office wizard's restore ends them), so that it can be dropped.
			SqlConnectionStringBuilder cs = new SqlConnectionStringBuilder(Program.ConnectionString);
			string Database = cs.InitialCatalog;
			cs.InitialCatalog = "master";
			cs.UserID = "sa";
			using (SqlConnection master = new SqlConnection(cs.ConnectionString))
			{
				master.Open();
				foreach (System.Data.DataRow dr in Caltanex.SQL.Utils.DataTable("EXEC sp_who", master).Select("dbname = '" + Database + "'"))
					Caltanex.SQL.Utils.ExecuteCmd("KILL " + dr["spid"], master);
			}
			SqlConnection.ClearAllPools();
			System.IO.File.Delete(settings);
			if (!hadDefaults)
				System.IO.File.Delete(defaults);
		}

		static string Source(string File, [System.Runtime.CompilerServices.CallerFilePath] string Test = "")
		{
			return System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Test), "../..", File);
		}
	}

	public class StartTests : StartTest, IClassFixture<Office>
	{
		public StartTests(Office office) : base(office)
		{
		}

		[Fact]
		public void StartReachesTheMainWindowWithTheAdministratorsWorkCentre()
		{
			Guid Administrator = (Guid)SQLUtils.Value("SELECT ID FROM Users WHERE UserName = 'Administrator'");
			Guid Division = (Guid)SQLUtils.Value("SELECT CompanyDivisionID FROM CompanyDivisionUsers WHERE UserID = '" + Administrator + "'");
			Guid Category = Guid.NewGuid(), Task = Guid.NewGuid();
			office.Execute("INSERT INTO Categories (ID, CategoryType, Name) VALUES (@p0, 15, 'Calls')", Category);
			office.Execute("INSERT INTO Tasks (ID, CategoryID, Subject, DueDate, PercentComplete) VALUES (@p0, @p1, 'Call the bank', @p2, 0)", Task, Category, DateTime.Today);
			office.Execute("INSERT INTO TaskUsers (TaskID, UserID, Type, ModifiedByID) VALUES (@p0, @p1, 0, @p1)", Task, Administrator);
			User.UserID = Guid.Empty;

			StartProgram();
			frmLogin login = Opened<frmLogin>();
			// The update thread that the main window starts as it loads reports its end on the status bar (the update
			// service's licence check fails: the office is not registered).
			Opened<frmMain>(f => f.Toolbar.GetItem("mnuStatusMain").Text.StartsWith("There was an error while Updating"));
			Login(login, "Administrator", "Evolution");

			// The login is over once the program has put its dialog away and runs the main window.
			frmMain main = Opened<frmMain>(f => login.IsDisposed);
			Assert.Equal(Administrator, User.UserID);
			Assert.True(User.Admin);
			Assert.Equal(office.AdminType, User.EmployeeType);
			Assert.Equal(Division, User.CompanyDivisionID);
			Assert.Equal("Administrator", User.FullName);
			On(main, () =>
			{
				C1.Win.C1FlexGrid.C1FlexGrid fgTasks = Get<C1.Win.C1FlexGrid.C1FlexGrid>(main, "fgTasks");
				Assert.Contains("|Call the bank", Rows(fgTasks));
				Assert.True(main.Toolbar.Bars["dwTasks"].Visible);
			});

			main.BeginInvoke(new MethodInvoker(main.Close));
			Ended();
		}

		static string Rows(C1.Win.C1FlexGrid.C1FlexGrid fg)
		{
			string s = string.Empty;
			for (int r = 0; r < fg.Rows.Count; r++)
				s += "|" + Caltanex.ConvertEx.ToString(fg[r, 2]);
			return s;
		}

		[Fact]
		public void LoginRefusesAWrongPassword()
		{
			User.UserID = Guid.Empty;
			using (frmMain main = new frmMain())
			using (frmLogin login = new frmLogin())
			{
				main.Show();
				login.Owner = main;
				login.Show();
				Login(login, "Administrator", "evolution");
				Assert.Equal(DialogResult.None, login.DialogResult);
				Assert.Equal(Guid.Empty, User.UserID);
				Assert.True(Get<Caltanex.TextBoxEx>(login, "txtPassword").HasErrors);
			}
		}
	}

	public class NewOfficeTests : StartTest, IClassFixture<Office>
	{
		public NewOfficeTests(Office office) : base(office)
		{
			// A new database: the schema without the set-up office's rows.
			foreach (string Table in new string[] { "CompanyDivisionUsers", "CompanyDivisionLanguages", "CompanyDivisions", "Companies", "Users", "UserTypes" })
				office.Execute("DELETE FROM " + Table);
		}

		[Fact]
		public void NewDatabaseStartsTheNewOfficeWizardWhoseRegistrationIsRefused()
		{
			StartProgram();
			frmWizardNewOffice wizard = Opened<frmWizardNewOffice>();
			On(wizard, () =>
			{
				// Welcome, then "new customer", to the registration key.
				Call(wizard, "wizard_NextClick", wizard, EventArgs.Empty);
				Call(wizard, "wizard_NextClick", wizard, EventArgs.Empty);
				Get<Control>(wizard, "txtRegistrationKey").Text = "0123-4567-89AB-CDEF-0";
			});
			wizard.BeginInvoke((Action)(() => Call(wizard, "wizard_NextClick", wizard, EventArgs.Empty)));

			// The registration service's answer, shown in a message box.
			Form answer = Opened<Form>(f => f.GetType().Name == "MessageBoxForm");
			string Message = On(answer, () => MessageText(answer));
			On(answer, () => answer.Close());
			Assert.Contains("SoapException", Message);
			Assert.Equal("pnlAuthorizeOffice", On(wizard, () => Get<Caltanex.Wizard>(wizard, "wizard").SelectedPage.Name));

			On(wizard, () => Call(wizard, "wizard_CancelClick", wizard, EventArgs.Empty));
			Ended();
			Assert.Equal(0, SQLUtils.IntValue("SELECT COUNT(*) FROM Companies"));
		}

		static string MessageText(Form f)
		{
			return (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
		}
	}

	/// <summary>
	/// The New Office wizard's set-up behind its registration (SaveInfo once the registration service has answered): the
	/// set-up office holds the rows it writes first (the Administrator, company and division); then the division type's
	/// defaults from Defaults.xml, as SaveInfo asks for them.
	/// </summary>
	public class OfficeSetupTests : StartTest, IClassFixture<Office>
	{
		public OfficeSetupTests(Office office) : base(office)
		{
		}

		static object Defaults(string Method, params object[] Args)
		{
			return typeof(clsEvolution).GetMethod(Method, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(null, Args);
		}

		[Fact]
		public void DivisionTypeGivesTheDivisionItsDefaults()
		{
			// The wizard's list of division types.
			string Type = ((System.Collections.Specialized.StringCollection)Defaults("ReturnDivisionProfiles"))[0];
			Guid Division = (Guid)SQLUtils.Value("SELECT ID FROM CompanyDivisions");
			Defaults("AddWebTags", (Guid)SQLUtils.Value("SELECT ID FROM Companies"));
			foreach (string Part in new string[] { "ChartOfAccounts", "SecurityPolicies", "Categories", "Profiles" })
				Defaults("CreateDefault" + Part, Type, Division);

			Assert.Equal("Assets", SQLUtils.StringValue("SELECT Parent.Name FROM CompanyDivisionAccounts INNER JOIN CompanyDivisionAccounts AS Parent ON Parent.ID = " +
				"CompanyDivisionAccounts.ParentAccountID WHERE CompanyDivisionAccounts.AccountNo = '1010' AND CompanyDivisionAccounts.CompanyDivisionID = '" + Division + "'"));
			// The type's restricted policy with its settings, a category with its own status, the employee profiles and the web tags.
			Assert.Equal(1, SQLUtils.IntValue("SELECT UserTypeDetails.[Value] FROM UserTypes INNER JOIN UserTypeDetails ON UserTypes.ID = UserTypeDetails.UserTypeID " +
				"WHERE UserTypes.Name = 'Sales Representative' AND UserTypes.isAdmin = 0 AND UserTypeDetails.Name = 'CustomerFilterType'"));
			Assert.Equal("Retail", SQLUtils.StringValue("SELECT Categories.Name FROM ContactStatuses INNER JOIN Categories ON Categories.ID = ContactStatuses.CategoryID " +
				"WHERE ContactStatuses.Name = 'Account Open' AND Categories.CategoryType = 4"));
			Assert.Equal(2, SQLUtils.IntValue("SELECT COUNT(*) FROM ContactStatuses WHERE CategoryID IS NULL AND MemberType = 4"));
			Assert.Equal(1, SQLUtils.IntValue("SELECT ContactOwnerType FROM Profiles WHERE Name = 'Business Development'"));
			Assert.Equal("Products", SQLUtils.StringValue("SELECT Text FROM WebSiteText WHERE WebKey = 'ProductsTitle'"));
		}
	}
}
